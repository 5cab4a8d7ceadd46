using System;
using System.Linq;
using CALRIBEX.ASF.Model.Twinfield.Service;
using Xunit;

namespace CALRIBEX.ASF.Model.Twinfield.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void Smoke()
        {
            Assert.Equal("x", new TwinfieldAuthenticationException().Message);
        }
    }
}
