/*
 * Tests that run with no driver started: static mappings, event dispatch through HandleEvents,
 * constructor decoding of the extra value, and argument checks that throw before any driver call.
 * The class does not derive from DriverTest, so UniControl.Init is never called here.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net;
using LorbeVan.UniFoundationNet;
using Xunit;

namespace LorbeVan.UniControlNet.Tests
{
    /// <summary>
    /// Calls and checks that run before any driver call.
    /// </summary>
    public class OfflineTests
    {
        [Fact]
        public void GrabPixelFormat_MapsColourCodes()
        {
            // Mono8 and Mono12 map to 8bpp indexed, and YUV422 and Raw12 map to 24bpp RGB. Code 11
            // gives PixelFormat.Undefined.
            Assert.Equal(PixelFormat.Format8bppIndexed, UniCamera.GrabPixelFormat(enUniColorCode.Mono8));
            Assert.Equal(PixelFormat.Format24bppRgb, UniCamera.GrabPixelFormat(enUniColorCode.YUV422));
            Assert.Equal(PixelFormat.Format8bppIndexed, UniCamera.GrabPixelFormat(enUniColorCode.Mono12));
            Assert.Equal(PixelFormat.Format24bppRgb, UniCamera.GrabPixelFormat(enUniColorCode.Raw12));
            Assert.Equal(PixelFormat.Undefined, UniCamera.GrabPixelFormat((enUniColorCode)11));
        }

        [Fact]
        public void HandleEvents_ReachesStaticEventsAndFiltersPerCamera()
        {
            uint seen = 0;
            int mine = 0, other = 0, busReset = 0;
            UniControl.OnFrameReadyHandler onReady = id => seen = id;
            UniControl.OnBusResetHandler onBusReset = () => busReset++;
            var camera = new UniCamera(7001, 0);
            var otherCamera = new UniCamera(7002, 0);
            camera.OnFrameReady += () => mine++;
            otherCamera.OnFrameReady += () => other++;
            UniControl.OnFrameReady += onReady;
            UniControl.OnBusReset += onBusReset;
            try
            {
                // HandleEvents passes the id to the static handler. Only the camera whose serial
                // equals that id, 7001, raises its own OnFrameReady. A bus reset with id 0 still
                // reaches the static bus-reset handler.
                UniControl.HandleEvents(UniControl.UniEventType.FrameReady, 7001);
                UniControl.HandleEvents(UniControl.UniEventType.BusReset, 0);
            }
            finally
            {
                UniControl.OnFrameReady -= onReady;
                UniControl.OnBusReset -= onBusReset;
            }
            Assert.Equal(7001u, seen);
            Assert.Equal(1, mine);
            Assert.Equal(0, other);
            Assert.Equal(1, busReset);
        }

        [Theory]
        [InlineData(0x03000401u, 3u, true)]   // GigE (bits 10..13), reachable bit set, card 3
        [InlineData(0x00000400u, 0u, false)]  // GigE, reachable bit clear
        [InlineData(0x02000000u, 2u, true)]   // FireWire is always reachable
        public void Constructor_DecodesCardAndReachability(uint extra, uint card, bool reachable)
        {
            // The top byte gives the card number. When bits 10 to 13 mark GigE, bit 0 decides
            // IsReachable: 0x401 is reachable and 0x400 is not. A FireWire value counts as
            // reachable without that bit.
            var camera = new UniCamera(1, extra);
            Assert.Equal(card, camera.CardNumber);
            Assert.Equal(reachable, camera.IsReachable);
        }

        [Fact]
        public void ChecksThrowBeforeAnyDriverCall()
        {
            var camera = new UniCamera(1, 0);
            // Pin indices run from 0 to 3, so 4 and -1 throw IndexOutOfRangeException. A 4×1
            // shading image and a null bitmap throw UniControlException.
            Assert.Throws<IndexOutOfRangeException>(() => camera.InputPin[4] = new InputCtrlInfo());
            Assert.Throws<IndexOutOfRangeException>(() => camera.OutputPin[-1] = new OutputCtrlInfo());
            Assert.Throws<UniControlException>(() => camera.ShadingUpload(new Bitmap(4, 1, PixelFormat.Format24bppRgb), true));
            Assert.Throws<UniControlException>(() => camera.GrabImage(null, 100));

            UniControl.OnNodelistChangeHandler none = () => { };
            UniControl.OnNodeListChanged += none; // skips the wait for the first enumeration
            try
            {
                var ipv6 = new IPConfigurationInfo { IpAddress = IPAddress.IPv6Loopback };
                // An IPv6 address is refused for an IP configuration.
                Assert.Throws<UniControlException>(() => UniControl.SetIPConfiguration(1, ipv6));
            }
            finally
            {
                UniControl.OnNodeListChanged -= none;
            }
        }
    }
}
