#region Using Directives


#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   /// <summary>
   /// The management server itself as a license entity; like a host, it records the license file
   /// version it reports.
   /// </summary>
   public interface VcLicenseEntity : DormantLicenseEntity, LicenseEntity
   {
   }
}
