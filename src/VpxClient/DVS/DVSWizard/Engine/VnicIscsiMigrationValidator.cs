using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClient.DVS.Localization;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Util;

namespace VpxClient.DVS.DVSWizard.Engine {
   /// <summary>
   /// Holds the migration plan for one iSCSI vmknic and collects its validation errors. The errors
   /// are appended and never cleared here, so each validation step adds to what earlier steps left.
   /// </summary>
   public class VnicIscsiMigrationValidator {
      private readonly List<HostIscsiValidationResult.IscsiValidationError> mValidationErrors = new List<HostIscsiValidationResult.IscsiValidationError>();

      public Vmomi.Host.IscsiManager.IscsiDependencyEntity DependencyEntity {
         get { return mDependencyEntity; }
         set { mDependencyEntity = value; }
      }
      public string VnicDevice {
         get { return mVnicDevice; }
         set { mVnicDevice = value; }
      }
      public string PnicDevice {
         get { return mPnicDevice; }
         set { mPnicDevice = value; }
      }
      public string DestinationPortgroup {
         get { return mDestinationPortgroup; }
         set { mDestinationPortgroup = value; }
      }
      public bool? IsCompatiblePolicy {
         get { return mIsCompatiblePolicy; }
         set { mIsCompatiblePolicy = value; }
      }

      public bool IsPnicAdded {
         get { return mIsPnicAdded; }
         set { mIsPnicAdded = value; }
      }
      public bool IsPnicUpdated {
         get { return mIsPnicUpdated; }
         set { mIsPnicUpdated = value; }
      }
      public bool IsPnicAlreadyAssigned {
         get { return mIsPnicAlreadyAssigned; }
         set { mIsPnicAlreadyAssigned = value; }
      }
      /// <summary>
      /// A physical nic counts as assigned when the system adds one, updates one, or one is already
      /// on the port.
      /// </summary>
      public bool IsPnicAssigned {
         get { return IsPnicAdded || IsPnicUpdated || IsPnicAlreadyAssigned; }
      }
      public string SourceUplink {
         get { return mSourceUplink; }
         set { mSourceUplink = value; }
      }
      public string SourceUplinkPortKey {
         get { return mSourceUplinkPortKey; }
         set { mSourceUplinkPortKey = value; }
      }
      public string DestinationUplink {
         get { return mDestinationUplink; }
         set { mDestinationUplink = value; }
      }
      public string CorrectedDestinationUplink {
         get { return mCorrectedDestinationUplink; }
         set { mCorrectedDestinationUplink = value; }
      }
      public string DestinationUplinkPortKey {
         get { return mDestinationUplinkPortKey; }
         set { mDestinationUplinkPortKey = value; }
      }
      public string DestinationUplinkPortgroupKey {
         get { return mDestinationUplinkPortgroupKey; }
         set { mDestinationUplinkPortgroupKey = value; }
      }
      public string DestinationConnectee {
         get { return mDestinationConnectee; }
         set { mDestinationConnectee = value; }
      }

      public List<HostIscsiValidationResult.IscsiValidationError> ValidationErrors {
         get { return mValidationErrors; }
      }

      /// <summary>
      /// Run this on every validator before the static reservation checks, because those checks
      /// read the errors it records. Calling it twice adds the same errors twice.
      /// </summary>
      public void ValidateMigrationInfo() {
         // Is a physical nic assigned to the destination portgroup?
         if(!IsPnicAssigned && DependencyEntity != null && !string.IsNullOrEmpty(DestinationPortgroup)) {
            // All iSCSI vmknics need to be migrated to a portgroup with a valid unique uplink or an active uplink.
            // If a physical nic cannot be assigned to the destination portgroup by the system ensure that a physical nic is already assigned to the port.
            ValidationErrors.Add(HostIscsiValidationResult.IscsiValidationError.MigrateVnicWoPnic);
         }
         // A null DestinationConnectee selects the Reserved error and a non-null one selects the
         // Occupied error.
         if(IsPnicAlreadyAssigned && !IsPnicUpdated && !string.IsNullOrEmpty(DestinationUplink) && SourceUplink != DestinationUplink) {
            // Standalone case
            // If implicit physical nic addition/updation fails the source physical nic will be updated in standalone case with the destination uplink
            // to offload the data transfer from source to destination physical nic however the port will be marked as occupied.
            // In case of dependent vnic migration implicit physical nic could not be generated if destination uplink is occupied or marked for removal,
            // hence the port will be marked as dependency reassignment or VC admin has to change the connectee of destination uplink port.
            ValidationErrors.Add(DestinationConnectee == null ? HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationReserved
                                                              : HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationOccupied);
         }
         if(IsPnicAdded || IsPnicUpdated) {
            // Standalone/Dependent case
            // If the destination uplink is occupied by a physical nic and
            // a. Source uplink is different from destination uplink, source vnic has to communicate using the occupied destination uplink hence the port becomes occupied.
            // b. Source uplink is same as destination uplink, destination physical nic can still assigned to the destination port
            if(!string.IsNullOrEmpty(DestinationUplink) && SourceUplink != DestinationUplink && DestinationConnectee != null) {
               // Raised only when the vnic actually changes uplink onto a port that already has a
               // connectee. Keeping the same uplink never raises it.
               ValidationErrors.Add(HostIscsiValidationResult.IscsiValidationError.DestinationUplinkPortOccupied);
            }
         }
         // Only an explicit false raises this. A null (unknown) policy never produces
         // IncompatiblePortgroupPolicy.
         if(IsCompatiblePolicy == false && IsPnicAssigned && !string.IsNullOrEmpty(DestinationPortgroup)) {
            // All iSCSI vmknics need to be migrated to a portgroup with a valid unique uplink or an active uplink.
            // If the destination uplink is not compatible with iSCSI due to a port policy, the vmknic cannot be migrated to the destination port
            ValidationErrors.Add(HostIscsiValidationResult.IscsiValidationError.IncompatiblePortgroupPolicy);
         }
      }

      // Only implicit physical nic additions or updative updations (to migrate vnic) lead to uplink reservation.
      // Hence use all the vnics that have physical nics assigned (from the above cases) and check for common uplink for two distinct iSCSI physical nics.
      // 1. If uplinks are unique and/or unreserved no conflicts
      // 2. If source physical nic is same as destination physical nic no conflicts
      // 3. If source physical nic is different from destination physical nic and uplinks are reserved, then one or more dependent vnics are migrating
      //    to port groups having the same uplink, mark all but one of them as having a reserved destination uplink.
      public static void ValidateUplinkReservations(IList<VnicIscsiMigrationValidator> vnicMigrationDependencies) {
         // A null list returns with no changes.
         if(vnicMigrationDependencies == null) { return; }

         // Construct a list of dependency entities per destination uplink that have a physical nic already present
         SortedDictionary<string, List<VnicIscsiMigrationValidator>> dependenciesByDestinationUplink = new SortedDictionary<string, List<VnicIscsiMigrationValidator>>();
         // Input order matters: the first validator in each group is never marked, so reordering
         // the list changes which vnic gets the error.
         foreach(VnicIscsiMigrationValidator validator in vnicMigrationDependencies) {
            if(validator.IsPnicAssigned) {
               // Vnics already flagged as occupied are left out of grouping, so they never also
               // receive a reserved error.
               if(!validator.ContainsAnyError(HostIscsiValidationResult.IscsiValidationError.DestinationUplinkPortOccupied,
                                              HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationOccupied) && 
                  !string.IsNullOrEmpty(validator.DestinationUplink)) {
                  List<VnicIscsiMigrationValidator> conflictedMigrations;
                  if(!dependenciesByDestinationUplink.TryGetValue(validator.DestinationUplink, out conflictedMigrations)) {
                     conflictedMigrations = new List<VnicIscsiMigrationValidator>();
                     dependenciesByDestinationUplink[validator.DestinationUplink] = conflictedMigrations;
                  }
                  conflictedMigrations.Add(validator);
               }
            }
         }

         // For each destination uplink, check to see if any of the vnics are different from each other, they cannot share the same destination port
         foreach(List<VnicIscsiMigrationValidator> conflictedMigrations in dependenciesByDestinationUplink.Values) {
            // A group of one means the uplink has no competitor.
            if(conflictedMigrations.Count > 1) {
               // We have more than one pnic that may need to be created, mark all except one pnic that may be created or updated to point to the same destination port.
               string firstDivergedPnicDevice = conflictedMigrations[0].PnicDevice;
               for(int index = 1; index < conflictedMigrations.Count; ++index) {
                  // Each entry is compared only with the first entry's pnic. For pnics [A, B, B],
                  // both B entries are marked; for [A, A, B], only B is marked.
                  if(conflictedMigrations[index].PnicDevice != firstDivergedPnicDevice) {
                     if(conflictedMigrations[index].ContainsAnyError(HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigration)) {
                        // Replace the warning to implicit migration destination reserved if one of the dependencies tried to create a physical nic (as opposed to only update the physical nic)
                        conflictedMigrations[index].ValidationErrors.Remove(HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigration);
                        conflictedMigrations[index].ValidationErrors.Add(HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationReserved);
                     } else {
                        conflictedMigrations[index].ValidationErrors.Add(HostIscsiValidationResult.IscsiValidationError.DestinationUplinkPortReserved);
                     }
                  }
               }
            }
         }
      }
      // Only updative updations (to migrate physical nic) lead to pnic reservations. New pnics are being created on port configuration, hence
      // that will be validated by VC, so only focus on pnic updations.
      // Hence use all the pnics with updative migrations and check for common physical nic for two distinct iSCSI vmknic.
      // 1. If vmknics are using unique physical nics no conflicts
      // 2. If source uplink is different from destination uplink for two distinct vmknic there are no conflicts
      // 3. If source uplink is the same as destination uplink and physical nics are reserved, then all but one of the vmknics had different port policies, hence
      //    mark all but one of them with the error "Two dependent vnics are migrated to two incompatible portgroups with the same uplink."
      public static void ValidatePnicReservations(IList<VnicIscsiMigrationValidator> vnicMigrationDependencies) {
         // Construct a list of dependency entities per pnic only for the vnics that actually update the pnic of the dependency entity
         SortedDictionary<string, List<VnicIscsiMigrationValidator>> dependenciesByPnicDevice = new SortedDictionary<string, List<VnicIscsiMigrationValidator>>();
         // Run this after ValidateUplinkReservations, because it skips vnics already marked
         // reserved or occupied by that pass.
         foreach(VnicIscsiMigrationValidator validator in vnicMigrationDependencies) {
            if(validator.IsPnicAssigned) {
               if(!validator.ContainsAnyError(HostIscsiValidationResult.IscsiValidationError.DestinationUplinkPortOccupied,
                                              HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationOccupied,
                                              HostIscsiValidationResult.IscsiValidationError.DestinationUplinkPortReserved,
                                              HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationReserved) && 
                  !string.IsNullOrEmpty(validator.PnicDevice) && !string.IsNullOrEmpty(validator.DestinationUplink)) {
                  List<VnicIscsiMigrationValidator> conflictedMigrations;
                  if(!dependenciesByPnicDevice.TryGetValue(validator.PnicDevice, out conflictedMigrations)) {
                     conflictedMigrations = new List<VnicIscsiMigrationValidator>();
                     dependenciesByPnicDevice[validator.PnicDevice] = conflictedMigrations;
                  }
                  conflictedMigrations.Add(validator);
               }
            }
         }

         // For each pnic, check to see if any of the vnics are different from each other, they cannot be migrated to the same pnic
         foreach(List<VnicIscsiMigrationValidator> conflictedMigrations in dependenciesByPnicDevice.Values) {
            // Only a pnic claimed by two or more vnics can conflict.
            if(conflictedMigrations.Count > 1) {
               // We have more than one pnic that are updated, mark all except one pnic that are updated to the same uplink as the first one.
               string firstDivergedDestinationUplink = conflictedMigrations[0].DestinationUplink;
               for(int index = 1; index < conflictedMigrations.Count; ++index) {
                  // Example: vmnic1 is wanted by three vnics with uplinks U1, U2, U1. Only the
                  // second entry differs from the first, so only it gets
                  // CorrectedDestinationUplink = U1 and the error.
                  if(conflictedMigrations[index].DestinationUplink != firstDivergedDestinationUplink) {
                     conflictedMigrations[index].CorrectedDestinationUplink = firstDivergedDestinationUplink;
                     conflictedMigrations[index].ValidationErrors.Add(HostIscsiValidationResult.IscsiValidationError.MigrateDependentVnicsToIncompatiblePortgroups);
                     // This has no effect when the implicit migration warning is absent.
                     conflictedMigrations[index].ValidationErrors.Remove(HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigration);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns true if any of the given errors is present. A null or empty argument returns
      /// false.
      /// </summary>
      public bool ContainsAnyError(params HostIscsiValidationResult.IscsiValidationError[] errors) {
         if(errors != null) {
            foreach(var error in errors) {
               if(ValidationErrors.Contains(error)) { return true; }
            }
         }
         return false;
      }

      private Vmomi.Host.IscsiManager.IscsiDependencyEntity mDependencyEntity;
      private string mVnicDevice;
      private string mPnicDevice;
      private string mDestinationPortgroup;
      private bool? mIsCompatiblePolicy;
      private bool mIsPnicAdded = false;
      private bool mIsPnicUpdated = false;
      private bool mIsPnicAlreadyAssigned = false;
      private string mSourceUplink;
      private string mSourceUplinkPortKey;
      private string mDestinationUplink;
      private string mCorrectedDestinationUplink;
      private string mDestinationUplinkPortKey;
      private string mDestinationUplinkPortgroupKey;
      private string mDestinationConnectee;
   }
}
