using VpxClient.Common.Util;
using Xunit;

namespace VpxClient.Tests.Common
{
    /// <summary>
    /// The server address rule of the shared client code (a host name or address with an optional
    /// port), checked without contacting the network as the licensing forms check it.
    /// </summary>
    public class HostNameValidaterTests
    {
        [Fact]
        public void AddressWithPortNeedsAValidHostAndAPortInRange()
        {
            Assert.True(new HostNameValidater("vc01.example.com:902").IsValidNoConnect());
            Assert.True(new HostNameValidater("127.0.0.1:27000").IsValidNoConnect());
            Assert.True(new HostNameValidater("esx01").IsValidNoConnect());

            Assert.False(new HostNameValidater("127.0.0.1:70000").IsValidNoConnect());
            Assert.False(new HostNameValidater("vc01.example.com:port").IsValidNoConnect());
            Assert.False(new HostNameValidater("ab").IsValidNoConnect());
            Assert.False(new HostNameValidater("host.invalidtld").IsValidDomainNameNoConnect());
        }
    }
}
