using System;

namespace EvteTo.CustomControls.Util
{
   /// <summary>
   /// Kinds of network address an input accepts; they combine.
   /// </summary>
   [Flags]
   public enum NetworkAddressType
   {
      None = 0,
      IPv4 = 1,
      Ipv4 = IPv4,
      IPv6 = 2,
      Ipv6 = IPv6,
      /// <summary>An IPv4 or an IPv6 address.</summary>
      IPv4And6 = IPv4 | IPv6,
      Mixed = IPv4And6,
      ipv46 = IPv4And6,
      IPAddress = IPv4And6,
      /// <summary>A host (DNS) name.</summary>
      HostName = 4,
      Hostname = HostName,
      DnsName = HostName,
      Host = HostName,
      /// <summary>Any address or host name.</summary>
      ipv46host = IPv4 | IPv6 | HostName,
      FullySupported = ipv46host
   }
}
