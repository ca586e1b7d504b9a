using System;
using BririMex.FrameWork;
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
    }
}
