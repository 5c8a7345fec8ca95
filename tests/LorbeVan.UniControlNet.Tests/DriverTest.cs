/*
 * Base class for every test that talks to the driver. xUnit builds a new instance for each test,
 * so the constructor starts UniControl before each test and Dispose releases it afterwards, giving
 * every test a fresh driver. The helpers open a camera by serial and check the status code of a
 * refused call.
 */
using System;
using Xunit;

namespace LorbeVan.UniControlNet.Tests
{
    /// <summary>
    /// Starts the driver (the stand-in) before each test and releases it after.
    /// </summary>
    public abstract class DriverTest : IDisposable
    {
        // Cameras of stubs/UniControl/cameras.txt.
        protected const uint Mono = 1001, Colour = 1002, Interlaced = 1003, GigE = 2001, OnCard1 = 1004;

        // The stand-in's status codes.
        protected const uint NotInitialized = 0x88000001, NotFound = 0x88000002, Busy = 0x88000003,
            NotOpen = 0x88000004, BadParameter = 0x88000005, ReadOnly = 0x88000006, TimedOut = 0x88000007,
            FileError = 0x88000008, NotSupported = 0x88000012, NoState = 0x88000014;

        protected DriverTest()
        {
            // enUseFrameStart is what makes OnFrameStart fire. ControlTests re-initialises with
            // enNotSet to show the difference.
            UniControl.Init(UniControl.enUniControlInit.enUseFrameStart);
        }

        public void Dispose()
        {
            // Release reports NotInitialized when a test has already released the driver itself.
            // Swallowing that exception keeps cleanup from failing such a test.
            try { UniControl.Release(); }
            catch (UniControlException) { }
        }

        protected static UniCamera Open(uint serial, uint extra = 0)
        {
            var camera = new UniCamera(serial, extra);
            camera.Open();
            return camera;
        }

        protected static void Refused(uint status, Action action)
        {
            Assert.Equal(status, Assert.Throws<UniControlException>(action).ReturnCode);
        }
    }
}
