/*
 * Solution entity whose CostUnit is a string, unlike the CostUnit type used elsewhere.
 */
#region Using Directives


#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface SolutionLicenseEntity : LicenseEntity
   {
      string CostUnit { get; }
   }
}
