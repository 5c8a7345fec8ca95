/*
 * Tests UniCamera against the driver started by DriverTest: camera identity, the open variants,
 * and each way a frame reaches the caller, which are single grabs into a Bitmap, raw byte buffers,
 * continuous streaming and multi-shot. Each test opens its own camera by serial, and most pick a
 * format and mode with PrepareFixedGrab before grabbing. Sampled pixels are then compared with
 * Pixels.Scene or Pixels.Luminance for the frame number the grab should have produced. Refused
 * calls are checked through Refused, so a test fails both when no UniControlException is thrown
 * and when the exception carries a different status code.
 */
using System.Drawing;
using System.Drawing.Imaging;
using LorbeVan.UniFoundationNet;
using Xunit;

namespace LorbeVan.UniControlNet.Tests
{
    /// <summary>
    /// Opening cameras and grabbing, through the stand-in.
    /// </summary>
    public class CameraTests : DriverTest
    {
        /// <summary>
        /// Each row pairs a serial from DriverTest with the family its model name must begin with.
        /// The expected prefix is built from the enum member's name, so renaming a member changes
        /// what the text must start with.
        /// </summary>
        [Theory]
        [InlineData(Mono, enUniCameraFamily.Guppy)]
        [InlineData(Interlaced, enUniCameraFamily.Dolphin)]
        [InlineData(GigE, enUniCameraFamily.Manta)]
        public void Identity_ModelNameAndFamily(uint serial, enUniCameraFamily family)
        {
            // The camera is never opened here, so ModelName and Family have to be readable on an
            // unopened camera.
            var camera = new UniCamera(serial, 0);
            Assert.StartsWith("LorbeVan " + family, camera.ModelName);
            Assert.Equal(family, camera.Family);
        }

        [Fact]
        public void Open_OnTheCardTheCameraSitsOn()
        {
            // The extra value 0x01000000 puts card 1 in the top byte, the same layout under which
            // 0x03000401 gives card 3 in OfflineTests. The same serial with extra 0 is refused
            // with NotFound, so the card takes part in finding the camera.
            var camera = new UniCamera(OnCard1, 0x01000000);
            Assert.Equal(1u, camera.CardNumber);
            camera.Open();
            camera.Close();
            Refused(NotFound, () => new UniCamera(OnCard1, 0).Open());
        }

        [Fact]
        public void OpenVariants_OpenAndClose()
        {
            var camera = new UniCamera(Mono, 0);
            // While the camera is open, a second Open on the same object is refused with Busy.
            // After the last Close, another Close reports NotOpen. OpenEx with serial 4711, which
            // matches no camera here, reports NotFound.
            camera.Open(2);
            Refused(Busy, () => camera.Open());
            camera.Close();
            camera.OpenEx(Mono);
            camera.Close();
            camera.OpenEx(Mono, 1);
            camera.Close();
            Refused(NotOpen, () => camera.Close());
            Refused(NotFound, () => camera.OpenEx(4711));
        }

        [Fact]
        public void ReadOnlyOpen_RefusesWrites()
        {
            var camera = new UniCamera(Mono, 0);
            // A read-only open allows GetRegister but refuses register and feature writes with
            // ReadOnly. The closing plain Open shows that the restriction ends with Close.
            camera.OpenReadOnly();
            Refused(ReadOnly, () => camera.SetRegister(enUniCsr.AdvTimeBase, 1));
            camera.GetRegister(enUniCsr.CurVMode);
            camera.Close();
            camera.OpenReadOnlyEx(Mono);
            Refused(ReadOnly, () => camera.SetFeatureValue(enUniFeature.Brightness, 1));
            camera.Close();
            camera.OpenReadOnlyEx(Mono, 2);
            camera.Close();
            camera.Open();
            camera.SetRegister(enUniCsr.AdvTimeBase, 1);
        }

        [Fact]
        public void GrabImage_8bppShowsTheScene()
        {
            var camera = Open(Mono);
            // Format 0, mode 5 fills the 640×480 8bpp bitmap. The first grab is frame 1, so at (5,
            // 7) Scene gives (6, 9, 12) and Luminance gives (6 + 18 + 12) / 4 = 9.
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_30);
            var bitmap = new Bitmap(640, 480, PixelFormat.Format8bppIndexed);
            camera.GrabImage(bitmap, 1000);
            byte[] pixels = Pixels.Read8(bitmap);
            for (int y = 0; y < 480; y += 7)
                for (int x = 0; x < 640; x += 5)
                    Assert.Equal(Pixels.Luminance(x, y, 1), pixels[y * 640 + x]);
        }

        [Fact]
        public void GrabImage_24bppShowsTheScene()
        {
            var camera = Open(Colour);
            camera.PrepareFixedGrab(0, 4, enUniFrameRate.Fps_30);
            // After this PrepareFixedGrab on the colour camera, the bitmap has to be 24bpp RGB.
            Assert.Equal(PixelFormat.Format24bppRgb, camera.GrabPixelFormat());
            var bitmap = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
            camera.GrabImage(bitmap, 1000);
            // The second grab is frame 2, which is why Scene is called with n = 2 below. A 24bpp
            // bitmap stores blue, green, red, so the expected tuple is reversed: at (0, 0) Scene
            // gives (2, 4, 0) and the bytes must read 0, 4, 2.
            camera.GrabImage(bitmap, 1000);
            byte[] bgr = Pixels.Read24(bitmap);
            for (int y = 0; y < 480; y += 7)
                for (int x = 0; x < 640; x += 5)
                {
                    var (r, g, b) = Pixels.Scene(x, y, 2);
                    int i = (y * 640 + x) * 3;
                    Assert.Equal(new[] { b, g, r }, new int[] { bgr[i], bgr[i + 1], bgr[i + 2] });
                }
        }

        [Fact]
        public void GrabImage_RefusesWrongSizeAndUnsupportedMode()
        {
            var camera = Open(Mono);
            // Only the exception type is fixed for the 320×240 bitmap, and no status code is
            // checked. Mode 7 of format 0 and any mode of format 3 report NotSupported.
            Assert.Throws<UniControlException>(() => camera.GrabImage(new Bitmap(320, 240, PixelFormat.Format8bppIndexed), 1000));
            Refused(NotSupported, () => camera.PrepareFixedGrab(0, 7, enUniFrameRate.Fps_30));
            Refused(NotSupported, () => camera.PrepareFixedGrab(3, 0, enUniFrameRate.Fps_30));
        }

        [Fact]
        public void InterlacedCamera_8bppComesBackInLineOrder()
        {
            var camera = Open(Interlaced);
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_30);
            var bitmap = new Bitmap(640, 480, PixelFormat.Format8bppIndexed);
            camera.GrabImage(bitmap, 1000);
            byte[] pixels = Pixels.Read8(bitmap);
            // Column 11 on every third row matches the progressive scene, so the two fields have
            // to be woven back into line order before the bitmap is filled.
            for (int y = 0; y < 480; y += 3)
                Assert.Equal(Pixels.Luminance(11, y, 1), pixels[y * 640 + 11]);
        }

        [Theory]
        [InlineData(0u)]
        [InlineData(1u)]
        public void InterlacedCamera_24bppDemosaicsColourBars(uint mode)
        {
            var camera = Open(Interlaced);
            // TestImage is set after PrepareFixedGrab, and both modes of format 7 must give the
            // same bars.
            camera.PrepareFixedGrab(7, mode, enUniFrameRate.Fps_30);
            camera.TestImage = 1;
            var bitmap = new Bitmap(640, 480, PixelFormat.Format24bppRgb);
            camera.GrabImage(bitmap, 1000);
            byte[] bgr = Pixels.Read24(bitmap);
            for (int bar = 0; bar < 8; bar++)
            {
                // Eight bars, each 80 pixels wide, fill the 640-pixel row, and the sample is taken
                // at each bar's centre on row 101. Bit 0 of the bar index picks blue, bit 1 green
                // and bit 2 red: for bar 5 (binary 101) the expected values are B 120, G 20, R
                // 200.
                int i = (101 * 640 + bar * 80 + 40) * 3;
                Assert.Equal(new[] { (bar & 1) != 0 ? 120 : 60, (bar & 2) != 0 ? 160 : 20, (bar & 4) != 0 ? 200 : 40 },
                             new int[] { bgr[i], bgr[i + 1], bgr[i + 2] });
            }
        }

        [Fact]
        public void Stream_GetImageCountsFrames()
        {
            var camera = Open(Mono);
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_60);
            // Once GrabStart runs, frames flow without further calls, and GetImage returns the
            // frame number through its ref argument.
            camera.GrabStart(1000);
            var bitmap = new Bitmap(640, 480, PixelFormat.Format8bppIndexed);
            uint first = 0, second = 0;
            camera.GetImage(bitmap, ref first, 1000);
            camera.GetImage(bitmap, ref second, 1000);
            // A single-frame grab is refused with Busy while the stream is running.
            Refused(Busy, () => camera.GrabNativeImage(new byte[640 * 480], 1000));
            camera.GrabStop(enUniStopOption.CancelPending);
            Assert.True(second > first);
            // The bitmap holds frame `second`, so that number is passed to Luminance.
            Assert.Equal(Pixels.Luminance(33, 44, (int)second), Pixels.Read8(bitmap)[44 * 640 + 33]);
        }

        [Fact]
        public void Stream_GetNativeImageExGivesTheFormat()
        {
            var camera = Open(Colour);
            camera.PrepareFixedGrab(0, 4, enUniFrameRate.Fps_60);
            camera.GrabStart(1000);
            var frame = new byte[640 * 480 * 3];
            var info = new UniTransportFormatInfo();
            uint count = 0;
            // An RGB8 frame needs 640 × 480 × 3 bytes, so a buffer of 640 × 480 throws. The second
            // call fills `frame`, `info` and `count`.
            Assert.Throws<UniControlException>(() => camera.GetNativeImageEx(new byte[640 * 480], info, 1000));
            camera.GetNativeImageEx(frame, info, ref count, 1000);
            camera.GrabStop(enUniStopOption.CancelPending);
            Assert.Equal(enUniColorCode.RGB8, info.ColorCode);
            Assert.Equal(24u, info.BitsPerPixel);
            Assert.Equal(enUniBayerPattern.CYGM, info.BayerPattern);
            var (r, g, b) = Pixels.Scene(5, 6, (int)count);
            int i = (6 * 640 + 5) * 3;
            // Unlike a Bitmap, the raw buffer holds red, green, blue in that order, so the tuple
            // is compared without reversing.
            Assert.Equal(new[] { r, g, b }, new int[] { frame[i], frame[i + 1], frame[i + 2] });
        }

        [Fact]
        public void GrabNativeImage_GivesOneRawFrame()
        {
            var camera = Open(Mono);
            camera.PrepareFixedGrab(7, 0, enUniFrameRate.Fps_30);
            var frame = new byte[640 * 480];
            // Format 7, mode 0 delivers one byte per pixel in a 640 × 480 buffer. A 100-byte
            // buffer throws.
            camera.GrabNativeImage(frame, 1000);
            Assert.Equal(Pixels.Luminance(100, 200, 1), frame[200 * 640 + 100]);
            Assert.Throws<UniControlException>(() => camera.GrabNativeImage(new byte[100], 1000));
        }

        [Fact]
        public void MultiShot_DeliversNFramesThenTimesOut()
        {
            var camera = Open(Mono);
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_240);
            // With three shots requested, three GetImage calls succeed and a fourth times out
            // after 300 ms. A shot count of 0 is refused with BadParameter.
            camera.MultiShotStart(3);
            var bitmap = new Bitmap(640, 480, PixelFormat.Format8bppIndexed);
            for (int i = 0; i < 3; i++) camera.GetImage(bitmap, 1000);
            Refused(TimedOut, () => camera.GetImage(bitmap, 300));
            camera.MultiShotStop();
            Refused(BadParameter, () => camera.MultiShotStart(0));
        }

        [Theory]
        [InlineData(enUniStopOption.DeliverPending, true)]
        [InlineData(enUniStopOption.CancelPending, false)]
        public void GrabStop_KeepsOrDropsPendingFrames(enUniStopOption option, bool delivered)
        {
            var camera = Open(Mono);
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_240);
            int ready = 0;
            // The counter is changed through Interlocked and read through Volatile.Read, because
            // the handler can fire while the test thread spins.
            camera.OnFrameReady += () => System.Threading.Interlocked.Increment(ref ready);
            camera.GrabStart(1000);
            Assert.True(System.Threading.SpinWait.SpinUntil(() => System.Threading.Volatile.Read(ref ready) > 0, 5000));
            // The stop waits until at least one frame is ready. With DeliverPending, that frame is
            // still retrievable within 100 ms. With CancelPending, it is dropped and the fetch
            // times out.
            camera.GrabStop(option);
            var frame = new byte[640 * 480];
            if (delivered) camera.GetNativeImageEx(frame, null, 100);
            else Refused(TimedOut, () => camera.GetNativeImageEx(frame, null, 100));
        }
    }
}
