/*
 * Contract for license-to-entity assignment. Checks return a LicenseAssignmentError instead of a
 * bool. Assignments are set, removed or undone for a single entity or for an array of entities.
 * Changes can be read back through GetUpdates and GetUpdate as LicenseAssignmentUpdate records, or
 * dropped together with UndoUpdates.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   /// <summary>
   /// None is the first member, so a default-initialized LicenseAssignmentError equals None, which
   /// is 0.
   /// </summary>
   public enum LicenseAssignmentError
   {
      None, 
      Unknown, 
      NoProductInLicense,
      ProductNameDoesNotMatch,
      ProductVersionDoesNotMatch,
      ExpiredEvaluation,
      ExpiredLicense,
      UnsufficientCapacity,
      MemoryRestricted
   }

   public interface LicenseAssignmentEditor
   {
      LicenseAssignmentError IsLicenseAvailable( LicenseEntity entity, LicenseData license );
      LicenseAssignmentError IsLicenseAvailable( LicenseEntity[] entities, LicenseData license );
      LicenseData GetLicenseAvailableForAssignment( LicenseEntity[] entities, LicenseData license );
      LicenseAssignmentError IsLicenseAssignable( LicenseEntity entity, LicenseData license );
      LicenseAssignmentError IsLicenseAssignable( LicenseEntity[] entities, LicenseData license );
      LicenseAssignmentUpdate[] GetUpdates();
      LicenseAssignmentUpdate GetUpdate( LicenseEntity entity );
      LicenseData GetAssignedLicense( LicenseEntity entity );
      IDictionary<LicenseEntity, LicenseData> GetAssignedLicenses( LicenseEntity[] entities );
      bool IsLicenseAssigned( string licenseKey);
      bool IsEntityLicensed(LicenseEntity entity);
      /// <summary>
      /// Takes a license key string but returns LicenseData, so the caller gets the license object
      /// back from the assignment.
      /// </summary>
      LicenseData SetAssignedLicense( LicenseEntity entity, string licenseKey );
      LicenseData SetAssignedLicense(LicenseEntity[] entities, string licenseKey);
      void RemoveAssignedLicense( LicenseEntity entity );
      void UndoAssignedLicense(LicenseEntity entity);      
      void RemoveAssignedLicense(LicenseEntity[] entities);      
      /// <summary>
      /// Returns one array and hands a second through the out parameter, giving two license lists
      /// from one call; the bool selects DLF-based filtering.
      /// </summary>
      LicenseData[] GetAvailableLicenses(LicenseEntity[] entities, out LicenseData[] unassignableLicenses, bool filterLicensesByDLF);
      void UndoUpdates();
   }
}
