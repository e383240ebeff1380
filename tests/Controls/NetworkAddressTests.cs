/*
 * Checks the static NetworkAddress helpers with plain assertions and no shared state. ToUri must
 * turn typed host text into a Uri. The tests also cover the subnet mask, IPv4, IPv6, prefix-split
 * and host-address checks.
 */
using EvteTo.CustomControls.Util;
using Xunit;

namespace VpxClient.Tests.Controls
{
    /// <summary>
    /// The address rules behind the address inputs: what the add-host page makes of a typed
    /// host, and which masks and prefixes pass.
    /// </summary>
    public class NetworkAddressTests
    {
        [Fact]
        public void TypedHostBecomesAUriWithItsPortAndBracketedIPv6()
        {
            Assert.Equal("esx1.example.test", NetworkAddress.ToUri("esx1.example.test").Host);
            Assert.Equal(8443, NetworkAddress.ToUri("10.0.0.5:8443").Port);
            // A bare IPv6 literal without brackets is still read as an address, and Uri.Host
            // reports it with brackets.
            Assert.Equal("[fe80::1]", NetworkAddress.ToUri("fe80::1").Host);
            Assert.True(NetworkAddress.ToUri("host").IsDefaultPort);
        }

        [Fact]
        public void MasksMustBeContiguousAndPrefixesOnlyWhereAllowed()
        {
            Assert.True(NetworkAddress.ValidateSubnetMask("255.255.254.0"));
            Assert.False(NetworkAddress.ValidateSubnetMask("255.0.255.0"));
            Assert.True(NetworkAddress.ValidateIPv6Address("2001:db8::1/64", true));
            // The second argument decides whether a /prefix suffix is accepted, so the same text
            // fails when it is false.
            Assert.False(NetworkAddress.ValidateIPv6Address("2001:db8::1/64", false));
            Assert.False(NetworkAddress.ValidateIPv4Address("10.0.0.256", false));

            string address, prefix;
            NetworkAddress.ExtractAddressPrefix("2001:db8::1/64", out address, out prefix);
            Assert.Equal("2001:db8::1", address);
            Assert.Equal("64", prefix);
            NetworkAddress.ExtractAddressPrefix("10.0.0.1", out address, out prefix);
            // With no slash in the text, the prefix comes back null.
            Assert.Null(prefix);

            Assert.True(NetworkAddress.ValidateHostAddress("[fe80::1]:902", NetworkAddressType.IPv6));
            // A bracketed IPv6 literal with a port passes as an IPv6 host address, but a host name
            // with a port does not pass under IPv4And6.
            Assert.False(NetworkAddress.ValidateHostAddress("host.test:902", NetworkAddressType.IPv4And6));
        }
    }
}
