/*
 * Returns sorted copies of license groups, license entities or strings. Each overload copies the
 * input into a new List before sorting, so the caller's collection keeps its order. Groups sort by
 * their ToString text, entities by Name, and strings by the default comparer.
 */
using System;
using System.Collections.Generic;
using static VpxClient.Licensing.Util;
using VpxClient.Licensing.InMemoryModel;


namespace VpxClient.Licensing.Controls
{
   public class SortingHelper
   {
      private class LicenseGroupComparer : IComparer<LicenseGroup>
      {
         #region IComparer Members

         /// <summary>
         /// String.Compare is culture-sensitive and puts a null string before any non-null one. A
         /// null LicenseGroup argument throws.
         /// </summary>
         public int Compare(LicenseGroup x, LicenseGroup y)
         {
            return   String.Compare( x.ToString(), y.ToString());
         }

         #endregion
      }

      private class LicenseEntityComparer : IComparer<LicenseEntity>
      {
         #region IComparer Members

         /// <summary>
         /// Follows the same rule, using Name. Entities with null names sort first.
         /// </summary>
         public int Compare(LicenseEntity x, LicenseEntity y)
         {
            return String.Compare(x.Name, y.Name);
         }
         #endregion
      }

      internal static List<LicenseGroup> SortCollection(ICollection<LicenseGroup> collection)
      {
         List<LicenseGroup> retVal = new List<LicenseGroup>(collection);
         // List.Sort is not stable, so groups with equal text may come back in any order.
         retVal.Sort(new LicenseGroupComparer());
         return retVal;
      }

      public static List<LicenseEntity> SortCollection(ICollection<LicenseEntity> collection)
      {
         List<LicenseEntity> retVal = new List<LicenseEntity>(collection);
         retVal.Sort(new LicenseEntityComparer());
         return retVal;
      }

      public static List<string> SortCollection(ICollection<string> collection)
      {
         List<string> retVal = new List<string>(collection);
         // Uses the default string comparer, which is culture-sensitive like the comparers above.
         retVal.Sort();
         return retVal;
      }
   }
}
