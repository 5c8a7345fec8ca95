/*
 * Drives each camera setting through the driver and reads it back, mostly by decoding the raw
 * register with a Csr decoder rather than trusting the property that wrote it. Each test opens its
 * own cameras, and refusals are checked by status code through Refused. Trigger settings read
 * through a second, unopened UniCamera for the same serial match what the first one wrote.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using LorbeVan.UniFoundationNet;
using Xunit;

namespace LorbeVan.UniControlNet.Tests
{
    /// <summary>
    /// Registers, features, LUT, shading, pins, trigger, serial IO and the other camera settings,
    /// through the stand-in.
    /// </summary>
    public class SettingsTests : DriverTest
    {
        [Fact]
        public void Registers_ReadBackWhatWasWritten()
        {
            var camera = Open(Mono);
            camera.SetRegister(enUniCsr.AdvTimeBase, 0x1234u);
            // The raw address 0xF1000210 is read back through enUniCsr.AdvTestPicture, so the raw
            // address and that enum value name the same register.
            camera.SetRegister(0xF1000210u, 0x80000002u);
            Assert.Equal(0x1234u, camera.GetRegister(enUniCsr.AdvTimeBase));
            Assert.Equal(0x80000002u, camera.GetRegister((uint)enUniCsr.AdvTestPicture));
            camera.PrepareFixedGrab(0, 3, enUniFrameRate.Fps_15);
            // PrepareFixedGrab with mode 3 and Fps_15 shows up as Mode3 in CurDcamMode and as rate
            // code 3 in the CurVFrameRate register.
            Assert.Equal(enUniDCamMode.Mode3, camera.CurDcamMode);
            Assert.Equal(3u, new CsrCurVFrmRate(camera.GetRegister(enUniCsr.CurVFrameRate)).FrameRate);
            camera.Close();
            Refused(NotOpen, () => camera.GetRegister(enUniCsr.CurVMode));
        }

        [Fact]
        public void Features_SetAndReadBackThroughTheirRegisters()
        {
            var mono = Open(Mono);
            var colour = Open(Colour);
            Assert.True(colour.HasFeature(enUniFeature.Hue));
            Assert.False(mono.HasFeature(enUniFeature.Hue));
            Assert.True(mono.HasFeatureStatus(enUniFeature.AutoExposure, enUniFeatureState.Auto));
            Assert.False(mono.HasFeatureStatus(enUniFeature.Gamma, enUniFeatureState.Auto));

            mono.SetFeatureValue(enUniFeature.Brightness, 300);
            mono.SetFeatureStatus(enUniFeature.AutoExposure, enUniFeatureState.Auto);
            Assert.Equal(300u, new CsrBrightness(mono.GetRegister(enUniCsr.Brightness)).Value);
            Assert.True(new CsrAutoExposure(mono.GetRegister(enUniCsr.AutoExposure)).AMMode);
            Assert.Equal(1023u, new CsrBrightnessInq(mono.GetRegister(enUniCsr.BrightnessInq)).MaxValue);

            // 5000 is above Brightness's maximum, which the inquiry register gives as 1023. Gamma
            // has no Auto state, so setting it reports NoState. Hue, absent on the mono camera,
            // reports status 0x88000013.
            Refused(BadParameter, () => mono.SetFeatureValue(enUniFeature.Brightness, 5000));
            Refused(NoState, () => mono.SetFeatureStatus(enUniFeature.Gamma, enUniFeatureState.Auto));
            Refused(0x88000013u, () => mono.SetFeatureValue(enUniFeature.Hue, 1));
        }

        [Fact]
        public void Lut_LoadedFromCsvMapsGrabbedValues()
        {
            var camera = Open(Mono);
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_30);
            string path = Path.GetTempFileName();
            // The CSV has a header row and 256 "index;value" rows mapping i to 255 - i.
            File.WriteAllLines(path, new[] { "index;value" }.Concat(Enumerable.Range(0, 256).Select(i => i + ";" + (255 - i))));
            try
            {
                Assert.True(camera.HasLut);
                camera.LutLoadFromCSV(path);
                camera.SetFeatureStatus(enUniFeature.Lut, enUniFeatureState.On);
                var bitmap = new Bitmap(640, 480, PixelFormat.Format8bppIndexed);
                camera.GrabImage(bitmap, 1000);
                // With the LUT on, a grabbed pixel reads 255 minus its luminance. At (9, 8) in
                // frame 1, Scene gives (10, 10, 17), and (10 + 20 + 17) / 4 = 11, so the pixel
                // reads 244.
                Assert.Equal(255 - Pixels.Luminance(9, 8, 1), Pixels.Read8(bitmap)[8 * 640 + 9]);
                // The extra arguments 0 and 2 are refused with BadParameter. Once the file is
                // deleted, loading it reports FileError.
                Refused(BadParameter, () => camera.LutLoadFromCSV(path, 0, 2));
            }
            finally
            {
                File.Delete(path);
            }
            Refused(FileError, () => camera.LutLoadFromCSV(path));
        }

        [Fact]
        public void Shading_UploadAndBuild()
        {
            var mono = Open(Mono);
            mono.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_30);
            // ShadingImageSize is 640 for the 640-wide mono mode and 800 × 3 for the freshly
            // opened colour camera. The uploaded image must match it, so a width of 320 throws.
            Assert.Equal(640u, mono.ShadingImageSize);
            Assert.Equal(800u * 3, Open(Colour).ShadingImageSize);
            Assert.True(mono.ShadingUpload(new Bitmap(640, 1, PixelFormat.Format8bppIndexed), true));
            Assert.Throws<UniControlException>(() => mono.ShadingUpload(new Bitmap(320, 1, PixelFormat.Format8bppIndexed), true));
            // A blocking build of 4 frames returns true, and a build of 0 frames is refused with
            // BadParameter.
            Assert.True(mono.ShadingBuild(4, true));
            Refused(BadParameter, () => mono.ShadingBuild(0, true));
        }

        [Theory]
        [InlineData(4u, UniCamera.AsyncResult.Ok)]
        [InlineData(0u, UniCamera.AsyncResult.Fail)]
        public void ShadingBuild_NonBlockingReportsThroughOnAsyncReady(uint frames, UniCamera.AsyncResult expected)
        {
            var camera = Open(Mono);
            var done = new ManualResetEventSlim();
            UniCamera.AsyncResult result = UniCamera.AsyncResult.TimeOut;
            camera.OnAsyncReady += (op, r) => { result = r; done.Set(); };
            // A non-blocking build returns false at once and reports through OnAsyncReady. Zero
            // frames give Fail there instead of an exception.
            Assert.False(camera.ShadingBuild(frames, false));
            Assert.True(done.Wait(5000));
            Assert.Equal(expected, result);
        }

        [Fact]
        public void BitRates_MustSuitTheInterface()
        {
            var fireWire = Open(Mono);
            // The extra value 0x4001 marks the camera as GigE with the reachable bit set, the
            // layout decoded in OfflineTests.
            var gigE = Open(GigE, 0x4001);
            fireWire.StreamSpeed = enUni1394Speed.S400;
            fireWire.DataBitRate = enUniDataBitRate.S800;
            gigE.DataBitRate = enUniDataBitRate.GigE1000;
            // Each rate must suit the interface. The FireWire camera accepts S400 and S800 but
            // refuses GigE1000, and the GigE camera refuses any StreamSpeed.
            Refused(NotSupported, () => fireWire.DataBitRate = enUniDataBitRate.GigE1000);
            Refused(NotSupported, () => gigE.StreamSpeed = enUni1394Speed.S400);
        }

        [Fact]
        public void TestImage_ChangesTheFrames()
        {
            var camera = Open(Mono);
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_30);
            var bitmap = new Bitmap(640, 480, PixelFormat.Format8bppIndexed);
            camera.TestImage = 2;
            camera.GrabImage(bitmap, 1000);
            // The test image replaces the scene. After TestImage is reset, the next grab is frame
            // 2, so pixel 10 of row 0 reads Luminance(10, 0, 2): Scene gives (12, 4, 10) and (12 +
            // 8 + 10) / 4 = 7. TestImage 99 is refused with BadParameter.
            Assert.Equal((40 + 2 * 20 + 120) / 4, Pixels.Read8(bitmap)[10]); // bar 1: R 40, G 20, B 120
            camera.TestImage = 0;
            camera.GrabImage(bitmap, 1000);
            Assert.Equal(Pixels.Luminance(10, 0, 2), Pixels.Read8(bitmap)[10]);
            Refused(BadParameter, () => camera.TestImage = 99);
        }

        [Fact]
        public void Pins_SetGetAndEnumerate()
        {
            var camera = Open(Mono);
            camera.InputPin[1] = new InputCtrlInfo { InputMode = enInputMode.Trigger, Polarity = true };
            camera.OutputPin[2] = new OutputCtrlInfo { OutputMode = enOutputMode.PWM, Polarity = true, State = true };
            InputCtrlInfo input = camera.InputPin[1];
            OutputCtrlInfo output = camera.OutputPin[2];
            Assert.Equal(enInputMode.Trigger, input.InputMode);
            Assert.True(input.Polarity);
            Assert.Equal(enOutputMode.PWM, output.OutputMode);
            Assert.True(output.State);
            // Enumerating the pins yields four entries, and only input pin 1 has Polarity set.
            // Input mode value 5 is refused with BadParameter.
            Assert.Equal(new[] { false, true, false, false }, camera.InputPin.Cast<InputCtrlInfo>().Select(p => p.Polarity));
            Assert.Equal(4, camera.OutputPin.Cast<OutputCtrlInfo>().Count());
            Refused(BadParameter, () => camera.InputPin[0] = new InputCtrlInfo { InputMode = (enInputMode)5 });
        }

        [Fact]
        public void Trigger_SetAndGet()
        {
            var camera = Open(Mono);
            // The settings take effect only on Update. An unopened UniCamera for the same serial
            // then reads mode 3, active and inverted.
            TriggerCtrlInfo trigger = camera.Trigger;
            Assert.False(trigger.Active);
            trigger.Mode = 3;
            trigger.Active = true;
            trigger.Invert = true;
            trigger.Update();
            TriggerCtrlInfo readBack = new UniCamera(Mono, 0).Trigger;
            Assert.Equal(3u, readBack.Mode);
            Assert.True(readBack.Active);
            Assert.True(readBack.Invert);
            Assert.True(new CsrTrigger(camera.GetRegister(enUniCsr.Trigger)).OnOff);
            trigger.Mode = 9;
            // Mode 9 is refused with BadParameter when Update sends it.
            Refused(BadParameter, () => trigger.Update());
        }

        [Fact]
        public void Trigger_AssignedToAnotherCameraReachesIt()
        {
            var mono = Open(Mono);
            var colour = Open(Colour);
            TriggerCtrlInfo trigger = mono.Trigger;
            trigger.Mode = 2;
            trigger.Active = true;
            // Assigning the mono camera's trigger object to the colour camera writes mode 2 and
            // OnOff there. Mono's own register stays off, because Update was never called on it.
            colour.Trigger = trigger;
            var onColour = new CsrTrigger(colour.GetRegister(enUniCsr.Trigger));
            Assert.True(onColour.OnOff);
            Assert.Equal(2u, onColour.Mode);
            Assert.False(new CsrTrigger(mono.GetRegister(enUniCsr.Trigger)).OnOff);
        }

        [Fact]
        public void SerialIO_ConfigAndSingleFields()
        {
            var camera = Open(Mono);
            camera.SerialIO_Config = new UniSioConfig
            {
                BaudRate = enSioBaudRate.Rate9600, CharType = enSioCharType.ASCII_8, Parity = enSioParity.None,
                StopBits = enSioStopBits.Bita_1, Mode = enSioMode.Transmit,
            };
            camera.SerialIO_BaudRate = enSioBaudRate.Rate115200;
            camera.SerialIO_CharType = enSioCharType.ASCII_7;
            camera.SerialIO_Parity = enSioParity.Even;
            // The single-field setters overwrite what the config set. The register then reads baud
            // code 9, char length 7, parity 2 and stop bits 2. Transmit mode enabled TX, and
            // switching to Receive enables RX and turns TX off.
            camera.SerialIO_StopBits = enSioStopBits.Bits_2;
            var mode = new CsrSioMode(camera.GetRegister(enUniCsr.OptSioMode));
            Assert.Equal(new uint[] { 9, 7, 2, 2 }, new[] { mode.BaudRate, mode.CharLength, mode.Parity, mode.StopBit });
            Assert.True(new CsrSioCtrl(camera.GetRegister(enUniCsr.OptSioCtrl)).TXEnable);
            camera.SerialIO_Mode = enSioMode.Receive;
            var control = new CsrSioCtrl(camera.GetRegister(enUniCsr.OptSioCtrl));
            Assert.True(control.RXEnable);
            Assert.False(control.TXEnable);
            Refused(BadParameter, () => camera.SerialIO_Parity = (enSioParity)7);
        }

        [Fact]
        public void AutoFunctionAOI_MustFitTheImage()
        {
            var camera = Open(Mono);
            camera.PrepareFixedGrab(0, 1, enUniFrameRate.Fps_30);
            camera.AutoFunctionAOI = new UniAutoFunctionAOI { FeatureState = enUniFeatureState.On, Aoi = new Rectangle(10, 10, 300, 200) };
            // The first area fits the mode 1 image. Moving the same size to (100, 100) puts its
            // far corner at (400, 300), which is refused with BadParameter.
            Refused(BadParameter, () => camera.AutoFunctionAOI = new UniAutoFunctionAOI { FeatureState = enUniFeatureState.On, Aoi = new Rectangle(100, 100, 300, 200) });
        }

        [Fact]
        public void UserProfiles_SaveAndLoad()
        {
            var camera = Open(Mono);
            camera.SetFeatureValue(enUniFeature.Gain, 50);
            camera.UserProfile_Save(2);
            camera.SetFeatureValue(enUniFeature.Gain, 60);
            camera.UserProfile_Load(2);
            // The Gain register is read with the same decoder as brightness. Loading profile 0
            // resets gain to 0, saving to profile 0 is refused with ReadOnly, and profile 3 cannot
            // be made the default.
            Assert.Equal(50u, new CsrBrightness(camera.GetRegister(enUniCsr.Gain)).Value);
            camera.UserProfile_Load(0);
            Assert.Equal(0u, new CsrBrightness(camera.GetRegister(enUniCsr.Gain)).Value);
            Refused(ReadOnly, () => camera.UserProfile_Save(0));
            Refused(BadParameter, () => camera.UserProfile_SetDefault(3));
        }

        [Fact]
        public void ParameterUpdate_HoldsChangesUntilEnd()
        {
            var camera = Open(Mono);
            camera.ParameterUpdateBegin();
            camera.SetFeatureValue(enUniFeature.Brightness, 77);
            // Between Begin and End, writes are held, so Brightness still reads 16. End applies
            // 77, and a second End with no Begin is refused with BadParameter.
            Assert.Equal(16u, new CsrBrightness(camera.GetRegister(enUniCsr.Brightness)).Value);
            camera.ParameterUpdateEnd();
            Assert.Equal(77u, new CsrBrightness(camera.GetRegister(enUniCsr.Brightness)).Value);
            Refused(BadParameter, () => camera.ParameterUpdateEnd());
        }
    }
}
