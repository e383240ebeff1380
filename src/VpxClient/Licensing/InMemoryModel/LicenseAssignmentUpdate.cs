/*
 * Public read-only pairing of an entity with its new and old license. The internal variant
 * redeclares both with the implementation type and setters, and adds a nullable old VC license
 * cost.
 */
#region Using Directives


#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface LicenseAssignmentUpdate
   {
      LicenseEntity Entity { get; }
      LicenseData NewLicense { get; }
      LicenseData OldLicense { get; }
   }

   internal interface LicenseAssignmentUpdateInternal : LicenseAssignmentUpdate
   {
      Impl.LicenseDataImpl NewLicense { get; set; }
      Impl.LicenseDataImpl OldLicense { get; set; }
      double? OldVcLicenseCost { get; set; }
   }
}
