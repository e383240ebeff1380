/*
 * Constant prefix values and helpers that sort 64-bit MAC values by the bits above the low 24.
 */
using System;

namespace VpxClient.VMConfig
{
   public class EvteTo_OUIs
   {
      public const UInt64 DontUse = 0x569;

      public const UInt64 Static = 0x5056;

      public const UInt64 Generated = 0xc29;

      public static UInt64 OUIOf(
         UInt64 MACAddress)
      {
         // 0x005056123456 >> 24 gives 0x5056.
         return (MACAddress >> 24);
      }

      public static bool IsVCManualMAC(
         UInt64 MACAddress)
      {
         // For 0x005056123456, the mask gives 0x123456 & 0xc00000 = 0, so the result is true.
         return (OUIOf(MACAddress) == Static) &&
               (0 == (MACAddress & 0xc00000));
      }
   }
}
