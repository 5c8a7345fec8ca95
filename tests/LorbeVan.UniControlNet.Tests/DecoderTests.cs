using LorbeVan.UniFoundationNet;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorbeVan.UniControlNet.Tests
{
    public class DecoderTests
    {
        [Fact]
        public void ControlValueRegister_DecodesValueAndFlags()
        {
            var csr = new CsrBrightness(enUniCsr.Brightness, 0x83000ABCu);
            Assert.Equal(0xABCu, csr.Value);
            Assert.True(csr.AMMode);
            Assert.True(csr.OnOff);
            Assert.False(csr.OnePush);
            Assert.True(csr.Present);
            Assert.Equal(0x83000ABCu, csr.RawValue);
        }

        [Fact]
        public void InquiryRegister_DecodesRangeAndCapabilities()
        {
            var inq = new CsrBrightnessInq(0x8D0013FFu);
            Assert.Equal(1u, inq.MinValue);
            Assert.Equal(0x3FFu, inq.MaxValue);
            Assert.True(inq.Manual);
            Assert.False(inq.Auto);
            Assert.True(inq.OnOff);
            Assert.True(inq.ReadOut);
            Assert.True(inq.Present);
        }

        [Fact]
        public void FlagRegister_SettersChangeOnlyTheirBit()
        {
            var iso = new CsrIsoEnable(0x00001234u);
            iso.OnOff = true;
            Assert.Equal(0x80001234u, iso.RawValue);
            iso.OnOff = false;
            Assert.Equal(0x00001234u, iso.RawValue);
        }

        [Fact]
        public void ToString_NamesTypeRawValueAndFields()
        {
            string text = new CsrBrightness(enUniCsr.Brightness, 0x82000010u).ToString();
            Assert.Contains("Brightness", text);
            Assert.Contains("0x82000010", text);
            Assert.Contains("Value :  16", text);
        }
    }
}
