using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Vmomi;
using System.Net.Sockets;
using static Vmomi.VApp.IpPool;

namespace VpxClient.Voe {
   /// <summary>
   /// A class for common IPv4 and IPv6 helpers.
   /// </summary>
   public static class IpHelper {
      private const int IPV4_ADDRESS_SIZE = 32;
      private const int IPV6_ADDRESS_SIZE = 128;
      private const int IPV6_MULTIPLIER = 4;

      #region API methods
      /// <summary>
      /// Adds n to the end of the ip. If doing so it results in a value overflow an exception is thrown.
      /// </summary>
      /// <param name="ip">Base ip</param>
      /// <param name="n">Value to add</param>
      /// <returns>The sum of the ip and n</returns>
      /// <exception cref="OverflowException"></exception>
      public static IPAddress Add(IPAddress ip, uint n) {
         // With zero to add, the same instance is returned and no copy is made.
         if(n == 0) {
            return ip;
         }

         byte[] address = ip.GetAddressBytes();
         byte[] locateBytes = new byte[address.Length];

         byte carry = 0;                     // Carry (overflow value) added to the addresses
         // Bytes are walked from the last, least significant byte toward the first, so a carry
         // moves toward the front the way it does in ordinary addition.
         for(int i = 0; i < address.Length; i++) {
            // Evaluate from the end to the start of addres bytes
            int ignorantIndex = address.Length - 1 - i;
            byte adr_byte = address[ignorantIndex];
            // A short holds the byte sum plus carry, at most 255 + 255 + 1, without wrapping
            // before the carry is split off.
            short value = (short)(adr_byte + carry);

            // Only the four lowest address bytes take bytes of n, because n is 32 bits wide.
            // Higher IPv6 bytes change only through carry.
            if(i < 4) {
               byte n_byte = (byte)((n >> (i * 8)) & 0xFF);
               value += n_byte;
            }

            locateBytes[ignorantIndex] = (byte)(value & 0xFF);

            // Save carry bits (if any)
            carry = (byte)(value / 256);  // shift 8 bits
         }

         if(carry > 0) {
            // carry value left in the case of an overflow
            throw new OverflowException(string.Format("Overflow when adding {0} to {1}", n, ip));
         }

         return new IPAddress(locateBytes);
      }

      /// <summary>
      /// Get an Ipv4 netmask based on the number of network bits.
      /// </summary>
      /// <param name="networkBits">The number of network bits</param>
      /// <returns>The Ipv4 netmask</returns>
      public static IPAddress GetIpv4Netmask(int networkBits) {
         VpxDebug.Assert(networkBits <= IPV4_ADDRESS_SIZE, "IPv4 network bits must be in the range 0 - 32");
         VpxDebug.Assert(networkBits >= 0, "IPv4 network bits must be in the range 0 - 32");
         // Out of range values are clamped so that release builds, where the asserts are absent,
         // still get a valid mask.
         if(networkBits > IPV4_ADDRESS_SIZE) {
            networkBits = IPV4_ADDRESS_SIZE;
         } else if(networkBits < 0) {
            networkBits = 0;
         }
         return GetNetmask(networkBits, 1);
      }

      /// <summary>
      /// Get an Ipv6 netmask based on the number of network bits.
      /// </summary>
      /// <param name="networkBits">The number of network bits</param>
      /// <returns>The Ipv6 netmask</returns> 
      public static IPAddress GetIpv6Netmask(int networkBits) {
         VpxDebug.Assert(networkBits <= IPV6_ADDRESS_SIZE, "IPv6 network bits must be in the range 0 - 128");
         VpxDebug.Assert(networkBits >= 0, "IPv6 network bits must be in the range 0 - 128");         
         // Clamped the same way as IPv4, to the range 0 to 128.
         if(networkBits > IPV6_ADDRESS_SIZE) {
            networkBits = IPV6_ADDRESS_SIZE;
         } else if(networkBits < 0) {
            networkBits = 0;
         }
         return GetNetmask(networkBits, IPV6_MULTIPLIER);
      }

      /// <summary>
      /// Build a netmask made of a number of 32 bit groups.
      /// </summary>
      /// <param name="networkBits">The number of network bits</param>
      /// <param name="multiplier">The number of 32 bit groups</param>
      /// <returns>The netmask</returns>
      private static IPAddress GetNetmask(int networkBits, int multiplier) {
         byte[] maskBytes = new byte[4 * multiplier];

         for(int i = 0; i < multiplier; i++) {
            long groupMask = 0;
            // Each 32 bit group gets the part of networkBits that falls inside it, between 0 and
            // 32. Example: 40 bits in IPv6 gives 32 to group 0, 8 to group 1 and 0 to the rest.
            int groupBits = Math.Min(networkBits - 32 * i, 32);
            groupBits = Math.Max(groupBits, 0);
            for(int j = 0; j < groupBits; j++) {
               // The long keeps 1 << 31 from landing on the int sign bit. Bits are set from the
               // top down, so 20 bits gives 0xFFFFF000, which is 255.255.240.0.
               groupMask |= 1L << (31 - j);
            }
            // Bytes are written most significant first, the network byte order that the IPAddress
            // constructor expects.
            maskBytes[multiplier * i] = (byte)((groupMask >> 24) & 0xFF);
            maskBytes[multiplier * i + 1] = (byte)((groupMask >> 16) & 0xFF);
            maskBytes[multiplier * i + 2] = (byte)((groupMask >> 8) & 0xFF);
            maskBytes[multiplier * i + 3] = (byte)(groupMask & 0xFF);
         }

         return new IPAddress(maskBytes);
      }

      /// <summary>
      /// Less than comparison between IPs; ip1 &lt; ip2
      /// </summary>
      /// <param name="ip1">Ip to compare</param>
      /// <param name="ip2">Ip to compare with</param>
      /// <returns>True if ip1 is less than ip2, otherwise false</returns>
      public static bool LessThan(IPAddress ip1, IPAddress ip2) {
         byte[] byteIp1 = ip1.GetAddressBytes();
         byte[] byteIp2 = ip2.GetAddressBytes();

         VpxDebug.Assert(byteIp1.Length == byteIp2.Length, "Can only compare IP addresses of same family");

         // Addresses are compared byte by byte from the front. Since the bytes are in network
         // order, this gives numeric order.
         for(int i = 0; i < byteIp1.Length; i++) {
            if(byteIp1[i] != byteIp2[i]) {
               return byteIp1[i] < byteIp2[i];
            }
         }
         // ip1 == ip2
         return false;
      }

      /// <summary>
      /// Get the highest address based from a start address and the number of network bits.
      /// </summary>
      /// <param name="start">The start address</param>
      /// <param name="networkBits">The number of network bits</param>
      /// <returns>The highest address</returns>
      public static IPAddress MaxAddress(IPAddress start, int networkBits) {
         IPAddress netmask;
         // The mask is built for the family of start, so the two byte arrays line up in length.
         if(AddressFamily.InterNetwork == start.AddressFamily) {
            netmask = IpHelper.GetIpv4Netmask(networkBits);
         } else if(AddressFamily.InterNetworkV6 == start.AddressFamily) {
            netmask = IpHelper.GetIpv6Netmask(networkBits);
         } else {
            throw new NotSupportedException("Only IPv4 and IPv6 addresses supported");
         }

         byte[] adrBytes = start.GetAddressBytes();
         byte[] nmBytes = netmask.GetAddressBytes();

         VpxDebug.Assert(adrBytes.Length == nmBytes.Length, "IP addresses not of same family");
         byte[] maxBytes = new byte[adrBytes.Length];

         for(int i = 0; i < adrBytes.Length; i++) {
            byte a = (byte)~nmBytes[i];
            maxBytes[i] = (byte)(a | adrBytes[i]);
         }
         
         return new IPAddress(maxBytes);
      }

      /// <summary>
      /// Try add two ip-addresses
      /// </summary>
      /// <param name="ip">Ip to add</param>
      /// <param name="n">Ip which will be to added to ip</param>
      /// <param name="resultIp">Result</param>
      /// <returns>True on success added, false on failure</returns>
      public static bool TryAdd(IPAddress ip, uint n, out IPAddress resultIp) {
         try {
            resultIp = Add(ip, n);
            return true;
         } catch(OverflowException) {
            resultIp = null;
            return false;
         }
      }

      /// <summary>
      /// Try to get from a textual representation of a network mask the amount of network bits.
      /// </summary>
      /// <param name="networkMask">The textual network mask</param>
      /// <param name="networkBits">The amount of network bits</param>
      /// <returns>True on success, false on failure.</returns>
      public static bool TryGetNetworkBits(string networkMask, out int networkBits) {
         networkBits = 0;
         
         // On every false return networkBits is left at 0.
         if(string.IsNullOrEmpty(networkMask)) {
            return false;
         }

         IPAddress adr;
         if(false == IPAddress.TryParse(networkMask, out adr)) {
            return false;
         }

         byte[] adrBytes = adr.GetAddressBytes();
         foreach(byte b in adrBytes) {
            for(int j = 7; j >= 0; j--) {
               if(false == (0 < (b & (1 << j)))) {
                  // All network bits counted up
                  return true;
               }
               networkBits++;
            }
         }
         return true;
      }

      /// <summary>
      /// Validate that the gateway is within the subnet and that the gateway is not equal to the network or broadcast address.
      /// </summary>
      /// <param name="subnet">The subnet</param>
      /// <param name="gateway">The gateway</param>
      /// <param name="networkBits">The number of network bits</param>
      /// <returns>True if the gateway is valid, false otherwise</returns>
      public static bool ValidateIpv4Gateway(IPAddress subnet, IPAddress gateway, int networkBits) {
         IPAddress netmask = GetIpv4Netmask(networkBits);
         if(!IsIpInNetwork(gateway, subnet, netmask)) {
            return false;
         }

         byte[] nmBytes = netmask.GetAddressBytes();
         byte[] gwBytes = gateway.GetAddressBytes();

         VpxDebug.Assert(nmBytes.Length == gwBytes.Length,
                       "Netmask and gateway must be of same address family");
         bool allBitsClear = true;  // Is result equal to zero
         bool allBitsSet = true;    // Is result equal to ~netmask

         for(int i = 0; i < nmBytes.Length; i++) {
            // The inverted mask keeps only the host bits of the gateway.
            byte b = (byte)~nmBytes[i];  // Inverse the netmask bytes
            // Skip all subnet bytes
            byte value = (byte)(gwBytes[i] & b);

            allBitsClear &= value == 0;
            allBitsSet &= value == b;
         }

         // A host part of all zeros is the network address and one of all ones is the broadcast
         // address, so both are refused. With 32 network bits there are no host bits, both flags
         // stay true, and every gateway is refused.
         return (!allBitsClear && !allBitsSet);
      }

      /// <summary>
      /// Validate the gateway
      /// </summary>
      /// <param name="subnet">The subnet</param>
      /// <param name="gateway">The gateway</param>
      /// <param name="networkBits">The number of network bits</param>
      /// <returns>True if the gateway is valid, false otherwise</returns>
      public static bool ValidateIpv6Gateway(IPAddress subnet, IPAddress gateway, int networkBits) {
         IPAddress netmask = GetIpv6Netmask(networkBits);
         // IPv6 has no broadcast address, so only membership in the subnet is checked.
         return IsIpInNetwork(gateway, subnet, netmask);
      }

      private static bool IsIpInNetwork(IPAddress ip, IPAddress subnet, IPAddress netmask) {
         byte[] subnetBytes = subnet.GetAddressBytes();
         byte[] netmaskBytes = netmask.GetAddressBytes();
         byte[] ipBytes = ip.GetAddressBytes();

         VpxDebug.Assert(subnetBytes.Length == netmaskBytes.Length && subnetBytes.Length == ipBytes.Length);
         for(int i = 0; i < subnetBytes.Length; i++) {
            byte ipValue = (byte)(ipBytes[i] & netmaskBytes[i]);
            byte subnetValue = (byte)(subnetBytes[i] & netmaskBytes[i]);
            if(ipValue != subnetValue) {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Validate the subnet: max value is network id.
      /// </summary>
      /// <param name="subnet">The subnet</param>
      /// <param name="networkBits">The number of network bits</param>
      /// <returns>True if the subnet is valid</returns>
      public static bool ValidateIpv4Subnet(IPAddress subnet, int networkBits) {
         if(subnet == null) {
            return false;
         }
         IPAddress netmask = GetIpv4Netmask(networkBits);
         return ValidateSubnet(subnet, netmask);
      }

      /// <summary>
      /// Validate the subnet: max value is network id.
      /// </summary>
      /// <param name="subnet">The subnet</param>
      /// <param name="networkBits">The number of network bits</param>
      /// <returns>True if the subnet is valid</returns>
      public static bool ValidateIpv6Subnet(IPAddress subnet, int networkBits) {
         if(subnet == null) {
            return false;
         }
         IPAddress netmask = GetIpv6Netmask(networkBits);
         return ValidateSubnet(subnet, netmask);
      }

      private static bool ValidateSubnet(IPAddress subnet, IPAddress netmask) {
         // This also guards the loop, since both arrays then have the same length.
         if(subnet.AddressFamily != netmask.AddressFamily) {
            return false;
         }
         byte[] b1 = subnet.GetAddressBytes();
         byte[] b2 = netmask.GetAddressBytes();
         for(int i = 0; i < b1.Length; i++) {
            byte b = (byte)(b1[i] & b2[i]);
            if(b != b1[i]) {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Test if the ip is within IP-Pool network (netmask + subnetaddress)
      /// </summary>
      /// <param name="ip">The ip</param>
      /// <param name="pool">The ip-pool configs</param>
      /// <returns>True if the ip is within the ip-pool network limit, false otherwise</returns>
      public static bool IsIpWithinIpPoolNetwork(IPAddress ip, IpPoolConfigInfo pool) {
         IPAddress subnetAdr;
         if(false == IPAddress.TryParse(pool.SubnetAddress, out subnetAdr)) {
            return false;
         }
         // Addresses of another family never match, and the later byte comparisons need arrays of
         // the same length.
         if(ip.AddressFamily != subnetAdr.AddressFamily) {
            return false;
         }
         IPAddress netmask;
         if(false == IPAddress.TryParse(pool.Netmask, out netmask)) {
            return false;
         }
         VpxDebug.Assert(netmask.AddressFamily == subnetAdr.AddressFamily);

         IPAddress gatewayMask;
         // A gateway that does not parse is ignored. A parsed gateway is never counted as part of
         // the pool network.
         if(IPAddress.TryParse(pool.Gateway, out gatewayMask)) {
            if(gatewayMask.Equals(ip)) {
               return false;
            }
         }

         return IsIpInNetwork(ip, subnetAdr, netmask);
      }

      /// <summary>
      /// Test if the ip is within IP-Pool ranges.
      /// </summary>
      /// <param name="ip">The ip</param>
      /// <param name="pool">The ip-pool configs</param>
      /// <returns>True if the ip is within the ip-pool range limit, false otherwise</returns>
      public static bool IsIpWithinIpPoolRanges(IPAddress ip, IpPoolConfigInfo pool) {
         // A pool that is disabled or has no value for IpPoolEnabled has no usable ranges.
         if(!pool.IpPoolEnabled.GetValueOrDefault(false)) {
            return false;
         }

         IPAddress subnetAdr;
         if(!IPAddress.TryParse(pool.SubnetAddress, out subnetAdr)) {
            return false;
         }
         if(ip.AddressFamily != subnetAdr.AddressFamily) {
            return false;
         }
         IPAddress netmask;
         if(false == IPAddress.TryParse(pool.Netmask, out netmask)) {
            return false;
         }
         VpxDebug.Assert(netmask.AddressFamily == subnetAdr.AddressFamily);

         // The subnet address starts at zero, but we don't allow the
         // user to enter 0 in the start or end range, so we'll update
         // the range to reflect this.
         var rangeStart = (subnetAdr.AddressFamily == AddressFamily.InterNetwork ? IpHelper.Add(subnetAdr, 1) : subnetAdr);
         var ranges = AddressRange.ParseRanges(pool.Range, rangeStart);

         return AddressRange.IsWithin(ranges, ip);
      }

      /// <summary>
      /// Test if the ip-address is equal to gateway ip.
      /// </summary>
      /// <param name="ip">The ip</param>
      /// <param name="pool">The ip-pool configs</param>
      /// <returns>True if the ip-addre4ss is equal to gateway, false otherwise</returns>
      public static bool IsGatewayInIpPoolNetwork(IPAddress ip, IpPoolConfigInfo pool) {
         IPAddress gateway;
         // False when the gateway is missing or does not parse.
         return IPAddress.TryParse(pool.Gateway, out gateway) && gateway.Equals(ip);
      }
      #endregion
   }
}
