/*
 * Tests UniControl's static side: driver-wide events and the per-camera events they feed, Init and
 * Release, disconnect and reconnect, the driver-wide switches, CloseAllCameras and IP
 * configuration. Static events outlive a test, so each handler added to one is removed in a
 * finally block; a leftover handler would keep counting in later tests. Counters raised from frame
 * events use Interlocked, and waits poll them with Volatile reads, because at 240 fps the handlers
 * run while the test thread spins.
 */
using System.Net;
using System.Threading;
using LorbeVan.UniFoundationNet;
using Xunit;

namespace LorbeVan.UniControlNet.Tests
{
    /// <summary>
    /// UniControl's static calls and the events, through the stand-in.
    /// </summary>
    public class ControlTests : DriverTest
    {
        [Fact]
        public void Streaming_RaisesFrameStartReadyAndDropped()
        {
            var camera = Open(Mono);
            int start = 0, ready = 0, dropped = 0;
            uint readyCamera = 0;
            camera.OnFrameStart += () => Interlocked.Increment(ref start);
            camera.OnFrameReady += () => Interlocked.Increment(ref ready);
            camera.OnFrameDropped += () => Interlocked.Increment(ref dropped);
            // The static handler receives the camera id and keeps the last one it saw, which must
            // be Mono's serial.
            UniControl.OnFrameReadyHandler onReady = id => readyCamera = id;
            UniControl.OnFrameReady += onReady;
            try
            {
                camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_240);
                camera.GrabStart(1000);
                // Streaming at 240 fps continues until the driver reports a dropped frame. More
                // than four frames must have been ready by then, and each ready frame must have
                // been preceded by a frame start.
                Assert.True(SpinWait.SpinUntil(() => Volatile.Read(ref dropped) > 0, 5000));
                camera.GrabStop(enUniStopOption.CancelPending);
            }
            finally
            {
                UniControl.OnFrameReady -= onReady;
            }
            Assert.True(ready > 4);
            Assert.True(start >= ready);
            Assert.Equal(Mono, readyCamera);
        }

        [Fact]
        public void GetTimeout_RaisesFrameError()
        {
            var camera = Open(Mono);
            int errors = 0;
            camera.OnFrameError += () => errors++;
            // At Fps_1_875 no frame arrives within 1 ms. The timed-out GetImage must raise
            // OnFrameError exactly once.
            camera.PrepareFixedGrab(0, 5, enUniFrameRate.Fps_1_875);
            var bitmap = new System.Drawing.Bitmap(640, 480, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            camera.GrabStart(1000);
            uint count = 0;
            Refused(TimedOut, () => camera.GetImage(bitmap, ref count, 1));
            camera.GrabStop(enUniStopOption.CancelPending);
            Assert.Equal(1, errors);
        }

        [Fact]
        public void FrameStart_OnlyWithUseFrameStart()
        {
            UniControl.Release();
            // Re-initialising with enNotSet leaves out the frame-start option that DriverTest
            // passes. A single grab then raises OnFrameReady but never OnFrameStart.
            UniControl.Init(UniControl.enUniControlInit.enNotSet);
            var camera = Open(Mono);
            int start = 0, ready = 0;
            camera.OnFrameStart += () => start++;
            camera.OnFrameReady += () => ready++;
            camera.GrabNativeImage(new byte[640 * 480], 1000);
            Assert.Equal(0, start);
            Assert.Equal(1, ready);

            UniControl.Release();
            // A second Release reports NotInitialized, which is the case DriverTest.Dispose
            // swallows.
            Refused(NotInitialized, () => UniControl.Release());
        }

        [Fact]
        public void NodeListChangedOnOpen_BusResetOnReconnect()
        {
            int nodeList = 0, busReset = 0;
            UniControl.OnNodelistChangeHandler onNodeList = () => nodeList++;
            UniControl.OnBusResetHandler onBusReset = () => busReset++;
            UniControl.OnNodeListChanged += onNodeList;
            UniControl.OnBusReset += onBusReset;
            try
            {
                // Opening a camera raises OnNodeListChanged once. Disconnecting and reconnecting
                // all cameras raises OnBusReset twice in total.
                Open(Mono);
                Assert.Equal(1, nodeList);
                UniControl.DisconnectAllCameras();
                UniControl.ReconnectAllCameras(true);
                Assert.Equal(2, busReset);
            }
            finally
            {
                UniControl.OnNodeListChanged -= onNodeList;
                UniControl.OnBusReset -= onBusReset;
            }
        }

        [Fact]
        public void DriverWideSwitches_NeedTheDriverStarted()
        {
            UniControl.ListAllCameras = true;
            UniControl.DetectExternallyControlledCameras = true;
            UniControl.Release();
            // The switches can be set while the driver runs. After Release, setting them is
            // refused with NotInitialized.
            Refused(NotInitialized, () => UniControl.ListAllCameras = false);
            Refused(NotInitialized, () => UniControl.DetectExternallyControlledCameras = false);
        }

        [Fact]
        public void CloseAllCameras_ClosesEveryCamera()
        {
            var mono = Open(Mono);
            var colour = Open(Colour);
            // CloseAllCameras also closes UniCamera objects the test still holds, so their
            // register reads report NotOpen. Such an object can be opened again afterwards.
            UniControl.CloseAllCameras();
            Refused(NotOpen, () => mono.GetRegister(enUniCsr.CurVMode));
            Refused(NotOpen, () => colour.GetRegister(enUniCsr.CurVMode));
            mono.Open();
        }

        [Fact]
        public void Reconnect_RestoresSettingsOrTheDefaultProfile()
        {
            var camera = Open(Mono);
            camera.SetFeatureValue(enUniFeature.Brightness, 100);
            camera.UserProfile_Save(1);
            // Profile 1 holds brightness 100 and becomes the default, while the live value is 200.
            camera.UserProfile_SetDefault(1);
            camera.SetFeatureValue(enUniFeature.Brightness, 200);

            UniControl.DisconnectAllCameras();
            // While the cameras are disconnected, register reads report NotFound.
            Refused(NotFound, () => camera.GetRegister(enUniCsr.Brightness));
            UniControl.ReconnectAllCameras(true);
            // Reconnecting with true keeps the live value of 200. Reconnecting with false loads
            // the default profile, so brightness reads 100.
            Assert.Equal(200u, new CsrBrightness(camera.GetRegister(enUniCsr.Brightness)).Value);

            UniControl.DisconnectAllCameras();
            UniControl.ReconnectAllCameras(false);
            Assert.Equal(100u, new CsrBrightness(camera.GetRegister(enUniCsr.Brightness)).Value);
        }

        [Fact]
        public void SetIPConfiguration_OnlyOnGigE()
        {
            UniControl.OnNodelistChangeHandler none = () => { };
            UniControl.OnNodeListChanged -= none; // a stray remove must not undo the next add
            UniControl.OnNodeListChanged += none;
            try
            {
                var config = new IPConfigurationInfo
                {
                    ConfigurationMode = enUniIPConfigurationMode.Persistent,
                    IpAddress = IPAddress.Loopback,
                    SubnetMask = IPAddress.Parse("255.0.0.0"),
                };
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // With a node-list subscriber in place, this call must return within a second. A
                // FireWire camera is refused with NotSupported, and mode value 3 is refused with
                // BadParameter.
                UniControl.SetIPConfiguration(GigE, config);
                Assert.True(watch.ElapsedMilliseconds < 1000, "a subscriber skips the enumeration wait");
                Refused(NotSupported, () => UniControl.SetIPConfiguration(Mono, config));
                config.ConfigurationMode = (enUniIPConfigurationMode)3;
                Refused(BadParameter, () => UniControl.SetIPConfiguration(GigE, config));
            }
            finally
            {
                UniControl.OnNodeListChanged -= none;
            }
        }
    }
}
