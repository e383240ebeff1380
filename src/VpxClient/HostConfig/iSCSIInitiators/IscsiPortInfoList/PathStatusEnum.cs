/*
 * Wraps the server-given name of each iSCSI path status in a fixed instance, so a raw status
 * string can be matched against a known value, without letter case mattering, through Equals.
 */
using System;
using QuabeVia.Utils;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiPortInfoList
{
   /// <summary>Enumeration of PathStatus_.</summary>
   internal class PathStatusEnum
   {
      /// <summary>
      /// Each instance holds the server-given name of one PathStatus value, for comparison against
      /// the raw PathStatus_ string.
      /// </summary>
      public static PathStatusEnum NOT_USED = new PathStatusEnum(TypeOps.ServerGivenEnumName(Vmomi.Host.IscsiManager.IscsiPortInfo.PathStatus.notUsed));
      public static PathStatusEnum ACTIVE = new PathStatusEnum(TypeOps.ServerGivenEnumName(Vmomi.Host.IscsiManager.IscsiPortInfo.PathStatus.active));
      public static PathStatusEnum STAND_BY = new PathStatusEnum(TypeOps.ServerGivenEnumName(Vmomi.Host.IscsiManager.IscsiPortInfo.PathStatus.standBy));
      public static PathStatusEnum LAST_ACTIVE = new PathStatusEnum(TypeOps.ServerGivenEnumName(Vmomi.Host.IscsiManager.IscsiPortInfo.PathStatus.lastActive));

      /// <summary>
      /// The empty default is overwritten by the constructor; if the server-given name is null or
      /// empty, Equals returns false for every input.
      /// </summary>
      private readonly string mStatus = string.Empty;

      private PathStatusEnum(string status) {
         this.mStatus = status;
      }

      /// <summary>Expecting status. </summary>
      public bool Equals(string status) {
         // An empty or null value on either side never matches, so two empty strings are not
         // equal.
         if (string.IsNullOrEmpty(status) || string.IsNullOrEmpty(this.mStatus)) {
            return false;
         }
         // Ordinal comparison ignoring case, so strings that differ only in letter case match.
         return this.mStatus.Equals(status, StringComparison.OrdinalIgnoreCase);
      }
   }
}
