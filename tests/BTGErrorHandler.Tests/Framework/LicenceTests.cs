/*
 * Checks that the framework's licence checks refuse this build with UnauthorizedAccessException,
 * both for the Receiver block directly and for a splash screen started after
 * HelperMethods.Initialize.
 */
using System;
using BririMex.FrameWork;
using BririMex.FrameWork.UIControls;
using Xunit;

namespace BTGErrorHandler.Tests.Framework
{
    public class LicenceTests
    {
        [Fact]
        public void IsValidModuleRefusesTheReceiversBlock()
        {
            Assert.Throws<UnauthorizedAccessException>(() => HelperMethods.IsValidModule(Blocks.Receiver));
        }

        [Theory]
        [InlineData("<SECURE_MESSAGE_BLOCK>")]
        [InlineData(Blocks.Receiver)]
        public void SplashScreenRefusesTheInitialisedApplication(string block)
        {
            // Each case starts the splash screen between Initialize and End, whichever block it
            // was initialised with.
            HelperMethods.Initialize(block);
            using (SplashScreen splash = new SplashScreen())
            {
                Assert.Throws<UnauthorizedAccessException>(() => splash.Start());
            }
            HelperMethods.End();
        }
    }
}
