/*
 * Sorts entities into VC, solution and three host collections by ESX version range, with
 * AllEntities, lookup by UniqueId and Clear. Add methods exist only for VC and host entities.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface LicenseEntityView
   {
      ICollection<VcLicenseEntity> VCList { get; }
      ICollection<SolutionLicenseEntity> SolutionEntities { get; }
      ICollection<HostLicenseEntity> Esx4XOrHigher { get; }
      ICollection<HostLicenseEntity> Esx3X { get; }
      ICollection<HostLicenseEntity> Esx2XOrOlder { get; }
      IEnumerable<LicenseEntity> AllEntities { get; }
      LicenseEntity GetEntityByUid(UniqueId uid);
      void AddVcLicenseEntity(VcLicenseEntity entity);
      void AddHostLicenseEntity(HostLicenseEntity entity);
      void Clear();
   }
}
