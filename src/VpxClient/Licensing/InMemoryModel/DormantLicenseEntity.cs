/*
 * Extends LicenseEntity with a settable DLF file version string, which HostLicenseEntity inherits.
 */
#region Using Directives

using EvteTo.Vim;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface DormantLicenseEntity : LicenseEntity
   {
      string DlfFileVersion { get; set; }
   }
}
