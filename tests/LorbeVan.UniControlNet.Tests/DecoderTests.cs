/*
 * Checks the Csr register decoders on fixed 32-bit words, with no driver call. Each test builds a
 * decoder from one raw word and compares the fields it exposes with the bits placed there. The
 * assembly-wide attribute turns off parallel runs for every test class here, because the other
 * classes start and release UniControl's static driver state around each test.
 */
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
            // In 0x83000ABC, Value comes from the low bits as 0xABC. The top byte 0x83 sets bits
            // 31, 25 and 24, matching the three flags asserted true. RawValue returns the word
            // unchanged.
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
            // In 0x8D0013FF, the low 12 bits give MaxValue 0x3FF (1023) and bits 12 to 23 give
            // MinValue 1. The top byte 0x8D carries the capability flags, and Auto's bit is clear.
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
            // Starting from 0x00001234, setting OnOff raises only bit 31, and clearing it gives
            // back the original word. The setter therefore keeps every other bit.
            var iso = new CsrIsoEnable(0x00001234u);
            iso.OnOff = true;
            Assert.Equal(0x80001234u, iso.RawValue);
            iso.OnOff = false;
            Assert.Equal(0x00001234u, iso.RawValue);
        }

        [Fact]
        public void ToString_NamesTypeRawValueAndFields()
        {
            // 0x82000010 gives Value 16. The text must contain the register name, the raw word in
            // hex, and each field as "Name :  value" with two spaces before the number.
            string text = new CsrBrightness(enUniCsr.Brightness, 0x82000010u).ToString();
            Assert.Contains("Brightness", text);
            Assert.Contains("0x82000010", text);
            Assert.Contains("Value :  16", text);
        }
        [Fact]
        public void SixteenBitPairs_ReadHighAndLowHalves()
        {
            const uint raw = 0x028001E0u; // 640 in bits 16..31, 480 in bits 0..15
            // All six decoders split the word the same way, so one value checks every high/low
            // pair.
            var size = new CsrImageSize(raw);
            var pos = new CsrImagePos(raw);
            var unitSize = new CsrUnitSize(raw);
            var unitPos = new CsrUnitPos(raw);
            var packetInq = new CsrPacketParamInq(raw);
            var packet = new CsrPacketmParam(raw);
            Assert.Equal(new uint[] { 640, 640, 640, 640, 640, 640 },
                new[] { size.Width, pos.Left, unitSize.HUnit, unitPos.HPosUnit, packetInq.UnitBytePerPacket, packet.BytePerPackt });
            Assert.Equal(new uint[] { 480, 480, 480, 480, 480, 480 },
                new[] { size.Height, pos.Top, unitSize.VUnit, unitPos.VPosUnit, packetInq.MaxBytePerPacke, packet.RecBytePerPacket });
        }

        [Fact]
        public void TopByteFields_ReadBits24To31()
        {
            // Both decoders read only the top byte, 0x8A of 0x8A123456.
            Assert.Equal(0x8Au, new CsrFormat7ColorId(0x8A123456u).HPosUnit);
            Assert.Equal(0x8Au, new CsrDataDepthInq(0x8A123456u).DataDepth);
        }

        [Fact]
        public void ShotCount_ReadsTheLow16Bits()
        {
            // 0x2A in the low 16 bits is 42. Above the count only bit 30 is set, and it reads as
            // MultiShot, not OneShot.
            var shot = new CsrShot(0x4000002Au);
            Assert.Equal(42u, shot.ShotCount);
            Assert.True(shot.MultiShot);
            Assert.False(shot.OneShot);
        }

        [Fact]
        public void WhiteShading_ReadsOneByteEach()
        {
            // Below the top byte, 0x82302010 splits into the bytes 0x30, 0x20 and 0x10 for red,
            // green and blue. The top byte 0x82 turns OnOff on.
            var shading = new CsrWhiteShading(0x82302010u);
            Assert.Equal(new uint[] { 0x30, 0x20, 0x10 }, new[] { shading.RedValue, shading.GreenValue, shading.BlueValue });
            Assert.True(shading.OnOff);
        }

        [Fact]
        public void Trigger_FieldsDoNotOverlap()
        {
            // present, on (25), polarity (24), source 5 (21..23), value (20), mode 3 (16..19), param 0x123
            var trigger = new CsrTrigger(0x83B30123u);
            // Each field's bits are set in a pattern its neighbours lack, so a mask shifted by one
            // bit changes some other asserted value.
            Assert.Equal(0x123u, trigger.Param);
            Assert.Equal(3u, trigger.Mode);
            Assert.Equal(5u, trigger.TriggerSource);
            Assert.True(trigger.TriggerValue);
            Assert.True(trigger.OnOff);
            Assert.True(trigger.Polarity);
        }

        [Fact]
        public void TriggerDelay_ReadsValueLikeEveryFeatureRegister()
        {
            // 0x82000ABC decodes like a brightness register: Value 0xABC from the low bits, with
            // OnOff from bit 25, the only flag set besides bit 31.
            var delay = new CsrTriggerDelay(0x82000ABCu);
            Assert.Equal(0xABCu, delay.Value);
            Assert.True(delay.OnOff);
        }
    }
}
