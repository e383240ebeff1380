/*
 * Front end of the in-memory licensing model, exposing the license lists, the assignment editor
 * and the entity view. Adding licenses, decoding and committing each come in a blocking form and
 * an Async form that reports through a handler. Loading is offered only asynchronously.
 * LicenseEditorReturnHandler receives a list of faults rather than a single one.
 */
#region Using Directives

using System.Collections.Generic;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public delegate void LicenseEditorReturnHandler(IList<LicenseEditorFault> faultList);

   public interface LicenseEditor
   {
      bool Ready { get; }
      LicenseAssignmentEditor LicenseAssignmentEditor { get; }
      LicenseEntityView LicenseEntities { get; }
      LicenseData[] AddedLicenses { get; }
      LicenseData[] RemovedLicenses { get; }
      LicenseData[] Licenses { get; }
      void CancelReturnHandlers();
      /// <summary>
      /// Besides the returned array, hands back three more arrays through out parameters named for
      /// existing, expired and invalid keys.
      /// </summary>
      LicenseData[] AddLicenses(string[] licenseKeys, string label, 
         out LicenseData[] existingKeys, out LicenseData[] expiredKeys, out LicenseData[] invalidKeys);
      void AddLicensesAsync(string[] licenseKeys, string label, AddLicensesReturnHandler rh);
      void RemoveLabel(string licenseKey);
      void UpdateLabel(string licenseKey, string label);
      void RemoveLicenses(string[] licenseKeys);
      LicenseData DecodeLicense(string licenseKey);
      void DecodeLicenseAsync(string licenseKey, DecodeLicenseReturnHandler rh);
      /// <summary>
      /// Unlike the assignment editor overloads, this takes an edition key and a CostUnit and
      /// returns an array of entities.
      /// </summary>
      LicenseEntity[] SetAssignedLicense(LicenseEntity[] entities, string editionKey, CostUnit costUnit);
      IEnumerable<HostLicenseEntity> SearchHost(IEnumerable<string> searchCriteria);
      IEnumerable<VcLicenseEntity> SearchVC(IEnumerable<string> searchCriteria);
      bool IsEntityDlfFileVersionSupported(LicenseEntity entity);
	  IEnumerable<SolutionLicenseEntity> SearchSolutions(IEnumerable<string> searchCriteria);
      Vmomi.LicenseManager.AvailabilityInfoArray GetVI3LicenseFeaturesInfo();
      /// <summary>
      /// Commit exists with and without CommitOptions, in both blocking and async form.
      /// </summary>
      void CommitAsync(LicenseEditorReturnHandler rh);
      void Commit();
      void Commit(CommitOptions commitOptions);
      void CommitAsync(CommitOptions commitOptions, LicenseEditorReturnHandler rh);      
      void LoadAsync(LoadEntitiesSpec entitiesSpec, LicenseEditorReturnHandler rh);
      void LoadLicensesAsync(LicenseEditorReturnHandler rh);
   }
}
