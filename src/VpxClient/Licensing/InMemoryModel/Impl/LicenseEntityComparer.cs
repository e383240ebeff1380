/*
 * Orders license entities by their cost under one cost unit fixed at construction, highest first:
 * y's cost is compared with x's, so costs 4 (x) and 2 (y) give -1 and put x first. Compare throws
 * ArgumentException when either argument is null or not a LicenseEntity.
 */
using System.Collections;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   public class LicenseEntityComparer : IComparer
   {
      private readonly CostUnit mCostUnit;

      public LicenseEntityComparer(CostUnit costUnit)
      {
         mCostUnit = costUnit;
      }

      #region IComparer Members

      public int Compare(object x, object y)
      {
         LicenseEntity firstEntity = x as LicenseEntity;
         if (firstEntity == null)
         {
            throw new System.ArgumentException("Object x is not of type LicenseEntity");
         }

         LicenseEntity secondEntity = y as LicenseEntity;
         if (secondEntity == null)
         {
            throw new System.ArgumentException("Object y is not of type LicenseEntity");
         }

         double xCost = firstEntity.LicenseCost(mCostUnit);
         return secondEntity.LicenseCost(mCostUnit).CompareTo(xCost);
      }

      #endregion
   }
}
