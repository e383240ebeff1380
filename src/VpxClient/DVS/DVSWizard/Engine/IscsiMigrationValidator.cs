/*
 * Validates, for one host, how moving VMkernel adapters and physical NICs onto the distributed
 * switch affects their iSCSI port bindings. The constructor caches the host's wizard info, the
 * switch info and the host's uplink ports. UpdateMigratedVnicsIscsiInfo is then called for each
 * migrated vnic and appends one VnicIscsiMigrationValidator per iSCSI binding to a shared list,
 * recording the destination uplink and the source and destination port keys.
 * GetVnicIscsiValidationResults runs per-item and list-wide checks over that list and converts
 * each item through the nested factory. ValidatePnicsIscsiBindings is a separate path that adds
 * host-reported migration blocks and pnics moved without their bound vnic.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using static Vmomi.Host.IscsiManager;
using Vmomi.Host;
using Vmomi.Dvs;
using VpxClientCommon.Util;
using VpxClient.DVS.DVSWizard.Data;
using VpxClient.HostConfig.iSCSIInitiators.IscsiMigration;

using Message = VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message;

namespace VpxClient.DVS.DVSWizard.Engine
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   public class IscsiMigrationValidator : IDvsWizardColleague
   {
      /// <summary>
      /// Every host, portgroup, switch-info and UUID lookup in this class goes through this
      /// mediator.
      /// </summary>
      public IDvsWizardMediator DvsWizardMediator
      {
         set { mDvsWizardMediator = value; }
         get { return mDvsWizardMediator; }
      }

      /// <summary>
      /// The constructor reads the mediator through the property just assigned. Host info and
      /// switch info are therefore taken once here, and replacing the mediator later does not
      /// refresh them.
      /// </summary>
      public IscsiMigrationValidator( IDvsWizardMediator dvsWizardMediator, DvsWizardConfiguration.HostUpdateInfo hostUpdateInfo )
      {
         VpxDebug.Assert( null != hostUpdateInfo, "hostUpdateInfo is not specified" );

         this.mDvsWizardMediator = dvsWizardMediator;
         this.mHost = hostUpdateInfo.Host;
         this.mHostInfo = DvsWizardMediator.GetHostItemInfo( mHost );
         this.mHostUpdateInfo = hostUpdateInfo;
         this.mDvsInfo = DvsWizardMediator.GetDvsInfo();

         VpxDebug.Assert( null != mHostInfo, "mHostInfo cannot be initialized" );
         VpxDebug.Assert( null != mDvsInfo, "mDvsInfo cannot be initialized" );

         // A host with no entry leaves mUplinkPorts null, which later skips the port-key search.
         mDvsInfo.UplinkPortsByHost.TryGetValue( mHost, out mUplinkPorts );

         mVnicMigrationDependencies = new List<VnicIscsiMigrationValidator>();
      }

      /// <summary>
      /// Call once per vnic migrated on this host, before GetVnicIscsiValidationResults. Input for
      /// another host, a vnic without a device name or an empty portgroup name is ignored. Each
      /// iSCSI dependency of the vnic that names a pnic becomes one validator, recording whether
      /// the pnic is added, updated or already on this switch, plus the uplinks and port keys.
      /// </summary>
      public void UpdateMigratedVnicsIscsiInfo( VnicInfo vnicInfo, string detinationPortgroupName )
      {
         if ((null == vnicInfo) || (null == vnicInfo.VNic) || String.IsNullOrEmpty( vnicInfo.VNic.Device ) || (vnicInfo.Host != mHost) || String.IsNullOrEmpty( detinationPortgroupName ))
            return;

         DVPortgroupInfo destinationPortgroup = DvsWizardMediator.GetPortgroupInfo( detinationPortgroupName );

         // Only a definite true yields a destination uplink. False or null leave destinationUplink
         // null, so no port name matches it below and the factory emits no success record.
         bool? isCompatiblePolicy = DVSWizardUtil.IsIscsiPortBindingPolicyCompatible( destinationPortgroup.DefaultPortgroupConfig );
         string destinationUplink = null;

         // Find the corresponding uplink

         if (isCompatiblePolicy.GetValueOrDefault() && isCompatiblePolicy.HasValue)
         {
            // A compatible policy is assumed to be the EvteTo port policy. Otherwise portConfig is
            // null and the next line throws.
            EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy portConfig =
               destinationPortgroup.DefaultPortgroupConfig as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;

            // The destination is the first standby uplink when the standby list is non-empty,
            // otherwise the first active one. For example, active [uplink1] with no standby gives
            // uplink1, and active [uplink1] with standby [uplink2] gives uplink2.
            EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy order = portConfig.UplinkTeamingPolicy.UplinkPortOrder;

            // the source uplink has to be found in ActiveUplinkPort
            destinationUplink = DVSWizardUtil.IsEmptyUplinkPolicy( order.StandbyUplinkPort ) ? order.ActiveUplinkPort[0] : order.StandbyUplinkPort[0];

            VpxDebug.Assert( !string.IsNullOrEmpty( destinationUplink ) );
         }

         IscsiDependencyEntityArray entities;

         // Keyed by vnic device; a vnic with no iSCSI dependencies adds nothing.
         if (mHostInfo.IscsiDependency.VnicDependencies.TryGetValue( vnicInfo.VNic.Device, out entities ))
         {
            foreach (IscsiDependencyEntity entity in entities)
            {
               // associated vnic has to have pnic (first migrate pnic and than vnic)
               if (!string.IsNullOrEmpty( entity.PnicDevice ))
               {
                  VnicIscsiMigrationValidator migrationDependency = new VnicIscsiMigrationValidator();

                  // Added before being filled; the list holds the same object, so the assignments
                  // below are seen by validation.
                  mVnicMigrationDependencies.Add( migrationDependency );

                  migrationDependency.DependencyEntity = entity;
                  migrationDependency.VnicDevice = vnicInfo.VNic.Device;
                  migrationDependency.PnicDevice = entity.PnicDevice;
                  migrationDependency.DestinationPortgroup = detinationPortgroupName;
                  migrationDependency.IsCompatiblePolicy = isCompatiblePolicy;
                  migrationDependency.DestinationUplink = destinationUplink;

                  string optionalDestinationUplinkPortgroupKey;
                  // Checked against pnics to add, then pnics to update. A portgroup key from the
                  // update map replaces one from the add map, and an empty key never overwrites.
                  migrationDependency.IsPnicAdded = ContainsPnic( mHostUpdateInfo.PnicsToAdd, entity.PnicDevice, out optionalDestinationUplinkPortgroupKey );

                  if (!String.IsNullOrEmpty( optionalDestinationUplinkPortgroupKey ))
                     migrationDependency.DestinationUplinkPortgroupKey = optionalDestinationUplinkPortgroupKey;

                  migrationDependency.IsPnicUpdated = ContainsPnic( mHostUpdateInfo.PnicsToUpdate, entity.PnicDevice, out optionalDestinationUplinkPortgroupKey );

                  if (!String.IsNullOrEmpty( optionalDestinationUplinkPortgroupKey ))
                     migrationDependency.DestinationUplinkPortgroupKey = optionalDestinationUplinkPortgroupKey;

                  // the pnic is not updated if it's already in this dvSwitch
                  if (!migrationDependency.IsPnicAssigned)
                  {
                     // The pnic counts as already on this switch only if its switch is a proxy
                     // switch whose DVS UUID equals the wizard's.
                     object pnicSwitch = mHostInfo.GetSwitchOfPnic( entity.PnicDevice );

                     if ((pnicSwitch is HostProxySwitch) && ((pnicSwitch as HostProxySwitch).DvsUuid == DvsWizardMediator.GetDvsUuid()))
                     {
                        migrationDependency.IsPnicAlreadyAssigned = true;
                     }
                  }

                  // calculate port keys
                  if (null != mUplinkPorts)
                  {
                     // A named port wired to this pnic becomes the source, when the pnic is
                     // already here or being updated, and is skipped for the destination test. A
                     // port named like the destination uplink supplies the destination key and
                     // current NIC, with the last match winning. It also supplies its portgroup
                     // key only when none is set yet.
                     foreach (DistributedVirtualPort uplinkPort in mUplinkPorts)
                     {
                        if ((null != uplinkPort.Config) && !string.IsNullOrEmpty( uplinkPort.Config.Name ))
                        {
                           // source port key
                           if (migrationDependency.IsPnicAlreadyAssigned || migrationDependency.IsPnicUpdated)
                           {
                              if (null != uplinkPort.Connectee && ( uplinkPort.Connectee.NicKey == entity.PnicDevice) )
                              {
                                 migrationDependency.SourceUplink = uplinkPort.Config.Name;
                                 migrationDependency.SourceUplinkPortKey = uplinkPort.Key;
                                 continue;
                              }
                           }

                           // destination port key
                           if (uplinkPort.Config.Name == destinationUplink)
                           {
                              migrationDependency.DestinationUplinkPortKey = uplinkPort.Key;

                              if (null != uplinkPort.Connectee)
                                 migrationDependency.DestinationConnectee = uplinkPort.Connectee.NicKey;

                              if (string.IsNullOrEmpty( migrationDependency.DestinationUplinkPortgroupKey ))
                                 migrationDependency.DestinationUplinkPortgroupKey = uplinkPort.PortgroupKey;
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Runs each item's own checks, then the two list-wide checks over all items together, then
      /// converts every item with the factory. Validation reruns on each call over everything
      /// accumulated so far, and a new list is returned each time.
      /// </summary>
      public IEnumerable<HostIscsiValidationResult> GetVnicIscsiValidationResults()
      {
         List<HostIscsiValidationResult> resultsList = new List<HostIscsiValidationResult>();

         // perform general validation
         foreach (VnicIscsiMigrationValidator migrationValidator in mVnicMigrationDependencies)
            migrationValidator.ValidateMigrationInfo();

         VnicIscsiMigrationValidator.ValidateUplinkReservations( mVnicMigrationDependencies );
         VnicIscsiMigrationValidator.ValidatePnicReservations( mVnicMigrationDependencies );

         // prepare error collection
         foreach (VnicIscsiMigrationValidator migrationValidator in mVnicMigrationDependencies)
         {
            IEnumerable<HostIscsiValidationResult> validationResults = IscsiValidationResultFactory.GetValidationResults( mHostInfo, migrationValidator );
            resultsList.AddRange( validationResults );
         }

         return resultsList;
      }

      /// <summary>
      /// Appends to the caller's list: first host-reported migration blocks, then pnics being added
      /// without their iSCSI vnic.
      /// </summary>
      public void ValidatePnicsIscsiBindings( List<HostIscsiValidationResult> resultsList )
      {
         ValidIscsiAPD( resultsList );
         ValidateMigratedPnic( resultsList );
      }

      #region Private members

      /// <summary>
      /// Collects device names of vnics in VnicsToUpdate, skipping entries without VNic, and asks
      /// the configuration which pnics depend on them. It then asks the host's iSCSI data whether
      /// migrating those is allowed. Only an explicit disallow adds results; a null async result or
      /// null dependency adds nothing.
      /// </summary>
      private void ValidIscsiAPD(List<HostIscsiValidationResult> resultsList)
      {
         List<string> vnicToAddList = new List<string>();

         foreach (VnicInfo vnic in mHostUpdateInfo.VnicsToUpdate.Keys)
         {
            if(null != vnic.VNic)
               vnicToAddList.Add( vnic.VNic.Device );
         }

         StringArray dependentPnics =  DvsWizardMediator.DvsWizardConfiguration.GetDependentPnics( mHostInfo, vnicToAddList );

         IscsiMigrationAsyncResult iscsiAsyncResult = mHostInfo.IscsiDependency.GetMigrationDependency(dependentPnics);

         if (null != iscsiAsyncResult)
         {
            if (null != iscsiAsyncResult.IscsiMigrationDependency)
            {
               if (!iscsiAsyncResult.IscsiMigrationDependency.MigrationAllowed)
               {
                  resultsList.AddRange( IscsiValidationResultFactory.GetAPDValidationResults( mHostInfo, iscsiAsyncResult ) );
               }
            }
         }
      }

      /// <summary>
      /// Only pnics in PnicsToAdd are checked. For each binding of such a pnic that names a vnic,
      /// the vnic counts as migrated if it is in VnicsToUpdate or already on a proxy switch of this
      /// switch; otherwise one MigratePnicWoVnic result is added.
      /// </summary>
      private void ValidateMigratedPnic( List<HostIscsiValidationResult> resultsList )
      {
         foreach (string pnicToAdd in mHostUpdateInfo.PnicsToAdd.Keys)
         {
            IscsiDependencyEntityArray pnicDependencies;

            if (mHostInfo.IscsiDependency.PnicDependencies.TryGetValue( pnicToAdd, out pnicDependencies ))
            {
               foreach (IscsiDependencyEntity entity in pnicDependencies)
               {
                  if (!string.IsNullOrEmpty( entity.VnicDevice ))
                  {
                     bool isVnicMigrated = ContainsVnic( mHostUpdateInfo.VnicsToUpdate.Keys, entity.VnicDevice );

                     if (!isVnicMigrated)
                     {
                        VnicInfo vnicInfo;

                        if (mHostInfo.VnicMap.TryGetValue( entity.VnicDevice, out vnicInfo ) && (vnicInfo.Switch is HostProxySwitch) && ((vnicInfo.Switch as HostProxySwitch).DvsUuid == DvsWizardMediator.GetDvsUuid()))
                        {
                           isVnicMigrated = true;
                        }
                     }

                     if (!isVnicMigrated)
                        resultsList.Add( IscsiValidationResultFactory.GetPnicValidationError( mHostInfo, entity ) );
                  }
               }
            }
         }
      }

      /// <summary>
      /// Linear scan by key. Returns true on a match even when the value is null or has no
      /// portgroup key. The out key is string.Empty in those cases, and also when the map is null
      /// or has no match.
      /// </summary>
      private bool ContainsPnic(IDictionary<string, DvsWizardConfiguration.PnicUpdateInfo> pnicsMap, string pnicDevice, out string destinationPortgroupKey)
      {
         bool result = false;
         destinationPortgroupKey = string.Empty;

         if (pnicsMap != null)
         {
            foreach (KeyValuePair<String, DvsWizardConfiguration.PnicUpdateInfo> kvp in pnicsMap)
            {
               if (kvp.Key == pnicDevice)
               {
                  result = true;

                  if ((null == kvp.Value) || string.IsNullOrEmpty(kvp.Value.PortgroupKey))
                     break;

                  destinationPortgroupKey = kvp.Value.PortgroupKey;
                  break;
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Matches by VNic device name, skipping null entries and entries without VNic; a null list
      /// gives false.
      /// </summary>
      private bool ContainsVnic(IEnumerable<VnicInfo> vnicList, string vnic)
      {
         bool result = false;

         if (null != vnicList)
         {
            foreach (VnicInfo vnicInfo in vnicList)
            {
               if ((null != vnicInfo) && (null != vnicInfo.VNic) && (vnicInfo.VNic.Device == vnic))
               {
                  result = true;
                  break;
               }
            }
         }

         return result;
      }

      #region IscsiValidationResultFactory

      /// <summary>
      /// Stateless conversion of validator state and host replies into HostIscsiValidationResult
      /// records.
      /// </summary>
      private static class IscsiValidationResultFactory
      {
         public static IEnumerable<HostIscsiValidationResult> GetValidationResults( HostItemInfo hostInfo, VnicIscsiMigrationValidator migrationValidator )
         {
            List<HostIscsiValidationResult> results = new List<HostIscsiValidationResult>();

            // Collect migration-related errors.

            bool contains_erros_indicating_problems = migrationValidator.ContainsAnyError( 
               HostIscsiValidationResult.IscsiValidationError.MigrateVnicWoPnic, 
               HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationOccupied,
               HostIscsiValidationResult.IscsiValidationError.ImplicitPnicMigrationDestinationReserved,
               HostIscsiValidationResult.IscsiValidationError.DestinationUplinkPortOccupied,
               HostIscsiValidationResult.IscsiValidationError.IncompatiblePortgroupPolicy,
               HostIscsiValidationResult.IscsiValidationError.DestinationUplinkPortReserved,
               HostIscsiValidationResult.IscsiValidationError.MigrateDependentVnicsToIncompatiblePortgroups);

            // The listed errors leave out MigratePnicWoVnic, ImplicitPnicMigration and
            // MigrationDisallowed, so those don't suppress the success record. For example, errors
            // [ImplicitPnicMigration] with uplink2 and vmnic1 give an OK record with DVUplink
            // uplink2 plus an ImplicitPnicMigration warning record.
            if (!contains_erros_indicating_problems && !string.IsNullOrEmpty( migrationValidator.DestinationUplink ) && !string.IsNullOrEmpty( migrationValidator.PnicDevice ))
            {
               HostIscsiValidationResult result = new HostIscsiValidationResult( hostInfo );
               result.DVUplink = migrationValidator.DestinationUplink;
               result.PnicDevice = migrationValidator.PnicDevice;

               if (!string.IsNullOrEmpty( migrationValidator.DestinationUplinkPortKey ))
                  result.UplinkPortKey = migrationValidator.DestinationUplinkPortKey;

               if (!string.IsNullOrEmpty( migrationValidator.DestinationUplinkPortgroupKey ))
                  result.UplinkPortgroupKey = migrationValidator.DestinationUplinkPortgroupKey;

               results.Add( result );
            }

            // Every error record copies the same entity and names, so AddFormattedMessages has
            // what any error kind's format needs.
            foreach (HostIscsiValidationResult.IscsiValidationError error in migrationValidator.ValidationErrors)
            {
               HostIscsiValidationResult validationError = new HostIscsiValidationResult( hostInfo );

               validationError.ValidationError = error;
               validationError.ConflictEntity = migrationValidator.DependencyEntity;
               
               // initial destination uplink
               validationError.DVUplink = migrationValidator.DestinationUplink;

               // corrected destination uplink
               validationError.CorrectedDVUplink = migrationValidator.CorrectedDestinationUplink;
               
               // the following data filed is required for the error message formatting
               validationError.VnicDevice = migrationValidator.VnicDevice;
               validationError.PortGroup = migrationValidator.DestinationPortgroup;

               results.Add( validationError );
            }

            return results;
         }


         public static IEnumerable<HostIscsiValidationResult> GetAPDValidationResults(HostItemInfo hostInfo, IscsiMigrationAsyncResult iscsiAsyncResult)
         {
            List<HostIscsiValidationResult> resultsList = new List<HostIscsiValidationResult>();
            
            VpxDebug.Assert(null != iscsiAsyncResult.IscsiMigrationDependency.DisallowReason 
                        && null != iscsiAsyncResult.IscsiMigrationDependency.DisallowReason.Reason 
                        && iscsiAsyncResult.IscsiMigrationDependency.DisallowReason.Reason.Count > 0,
                        "Disallow reason is not provided");

            // Independently of the assertion, this check turns a missing reason list into an empty
            // result; otherwise each fault becomes one MigrationDisallowed record.
            if (null != iscsiAsyncResult.IscsiMigrationDependency.DisallowReason && null != iscsiAsyncResult.IscsiMigrationDependency.DisallowReason.Reason)
            {
               foreach (MethodFault fault in iscsiAsyncResult.IscsiMigrationDependency.DisallowReason.Reason)
               {
                  HostIscsiValidationResult result = new HostIscsiValidationResult( hostInfo );
                  result.ValidationError = HostIscsiValidationResult.IscsiValidationError.MigrationDisallowed;
                  result.Fault = fault;

                  resultsList.Add( result );
               }
            }

            return resultsList;
         }

         /// <summary>
         /// The entity supplies the vnic, pnic and vmhba names the MigratePnicWoVnic message
         /// formats.
         /// </summary>
         public static HostIscsiValidationResult GetPnicValidationError( HostItemInfo hostInfo, IscsiDependencyEntity entity )
         {
            return new HostIscsiValidationResult( hostInfo )
                       {
                          ValidationError = HostIscsiValidationResult.IscsiValidationError.MigratePnicWoVnic,
                          ConflictEntity = entity
                       };
         }
      }

      #endregion

      #endregion

      #region members
      private IDvsWizardMediator mDvsWizardMediator;

      /// <summary>
      /// Grows with each UpdateMigratedVnicsIscsiInfo call; nothing in this class removes entries.
      /// </summary>
      private readonly List<VnicIscsiMigrationValidator> mVnicMigrationDependencies;
      private readonly Vmomi.HostSystem mHost;
      private readonly HostItemInfo mHostInfo;
      private readonly DvsWizardConfiguration.HostUpdateInfo mHostUpdateInfo;
      private readonly DvsInfo mDvsInfo;
      private readonly DistributedVirtualPortArray mUplinkPorts;

      #endregion
   }
}
