/*
 * Maps event type ids, given as dotted strings, to the MonitorObjectType of the object each event
 * is classified under: cluster, host, VM, datastore, switch, port group, datacenter, storage pod
 * or VCenterServer. The static constructor builds the whole table once, and the EventDictionary
 * property returns that same instance to every caller. A lookup succeeds only on an exact key
 * match. An id that is not registered has no classification, so callers have to handle a missing
 * key. Adding a key that already exists makes initialisation throw and leaves the class unusable.
 */
using System.Collections.Generic;

namespace VpxClient.Alarm.Trigger.Event
{
    /// <summary>
    /// The class has no instance state. The single static table is the entire classification, and
    /// nothing in this class changes entries after the constructor fills it.
    /// </summary>
    public static class EventClassification
    {
        /// <summary>
        /// The field is assigned once, in the static constructor, and nowhere else. EventDictionary
        /// therefore cannot return null once the type has initialised.
        /// </summary>
        private static Dictionary<string, MonitorObjectType> mEventDictionary;

        /// <summary>
        /// Returns the shared dictionary itself, not a copy. An Add, Remove or indexer write by any
        /// caller changes the classification seen by later callers, while TryGetValue or
        /// ContainsKey leaves it untouched.
        /// </summary>
        public static Dictionary<string, MonitorObjectType> EventDictionary
        {
            // The first read of this getter triggers the static constructor, so the table is fully
            // populated before the reference is returned.
            get
            {
                return mEventDictionary;
            }
        }

        /// <summary>
        /// The runtime runs this once, before the first use of EventDictionary, and makes other
        /// threads wait until it finishes. If any Add throws, the type fails to initialise and
        /// later accesses raise TypeInitializationException. A single repeated key therefore
        /// disables all classification, not just the new entry.
        /// </summary>
        static EventClassification()
        {
            // The dictionary uses the default string comparer, which is ordinal and
            // case-sensitive. A lookup must match a key exactly, including its prefix
            // ("vim.event.", "com.evteto.", "esx." or "vprob.") and the case of every segment.
            mEventDictionary = new Dictionary<string, MonitorObjectType>();
            // Cluster problem events. For example,
            // EventDictionary["vim.event.HostOvercommittedEvent"] yields Cluster although the name
            // starts with Host, so the first word of an event name does not decide its object
            // type.
            mEventDictionary.Add("vim.event.ClusterOvercommittedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.DasHostFailedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.HostOvercommittedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.InsufficientFailoverResourcesEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ResourceViolatedEvent", MonitorObjectType.Cluster);

            // Cluster lifecycle and configuration events also map to Cluster. The blank-line
            // grouping means nothing to the dictionary, and no lookup depends on insertion order.
            mEventDictionary.Add("vim.event.ClusterCreatedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ClusterComplianceCheckedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ClusterDestroyedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ClusterReconfiguredEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ClusterStatusChangedEvent", MonitorObjectType.Cluster);
            // Enabled and disabled variants are separate keys. Registering one state does not
            // cover the other, because matching is on the whole string.
            mEventDictionary.Add("vim.event.DasAdmissionControlDisabledEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.DasAdmissionControlEnabledEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.DasDisabledEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.DasEnabledEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.DrsDisabledEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.DrsEnabledEvent", MonitorObjectType.Cluster);
            // This key has no Event suffix. Building a key by appending "Event" to a name would
            // miss it, so keys must be written exactly as the event source spells them.
            mEventDictionary.Add("vim.event.FailoverLevelRestored", MonitorObjectType.Cluster);
            // Another Host-named key that resolves to Cluster, as does HostStatusChangedEvent on
            // the next entry.
            mEventDictionary.Add("vim.event.HostMonitoringStateChangedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.HostStatusChangedEvent", MonitorObjectType.Cluster);
            // Resource pool create, destroy, move and reconfigure events are classified as
            // Cluster. None of the values used in this table is specific to resource pools.
            mEventDictionary.Add("vim.event.ResourcePoolCreatedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ResourcePoolDestroyedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ResourcePoolMovedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("vim.event.ResourcePoolReconfiguredEvent", MonitorObjectType.Cluster);
            // Starts with Vm but maps to Cluster, so it is handled with the cluster entries, not
            // with the VM keys further down.
            mEventDictionary.Add("vim.event.VmHealthMonitoringStateChangedEvent", MonitorObjectType.Cluster);
            // Datastore creation and growth events map to Datastore. A lookup of
            // "vim.event.NASDatastoreCreatedEvent" only matches with NAS, and VMFS in the keys
            // below, in upper case as written.
            mEventDictionary.Add("vim.event.DatastoreCapacityIncreasedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.DatastoreDiscoveredEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.LocalDatastoreCreatedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.NASDatastoreCreatedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.VMFSDatastoreCreatedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.VMFSDatastoreExpandedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.VMFSDatastoreExtendedEvent", MonitorObjectType.Datastore);

            // Switch-level events map to DistributedVirtualSwitch. This includes per-port events
            // such as link up and link down, which are classified by switch, not by port group.
            mEventDictionary.Add("vim.event.DvsHostWentOutOfSyncEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsCreatedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsDestroyedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsHostBackInSyncEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsHostJoinedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsHostLeftEvent", MonitorObjectType.DistributedVirtualSwitch);
            // These two Dvs keys resolve to Datacenter, unlike their neighbours. A merged or
            // renamed switch event is therefore not returned with the DistributedVirtualSwitch
            // value.
            mEventDictionary.Add("vim.event.DvsMergedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.DvsRenamedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.DvsPortBlockedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortConnectedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortCreatedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortDeletedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortDisconnectedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortLinkDownEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortLinkUpEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortReconfiguredEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortUnblockedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsReconfiguredEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsUpgradeAvailableEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsUpgradedEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsUpgradeInProgressEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsUpgradeRejectedEvent", MonitorObjectType.DistributedVirtualSwitch);
            // Another key without the Event suffix, matched only in this exact spelling.
            mEventDictionary.Add("vim.event.DvsHostStatusUpdated", MonitorObjectType.DistributedVirtualSwitch);
            // The entered and exited passthru keys are registered separately, and both map to
            // DistributedVirtualSwitch.
            mEventDictionary.Add("vim.event.DvsPortEnteredPassthruEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortExitedPassthruEvent", MonitorObjectType.DistributedVirtualSwitch);

            // Host problem events map to Host. DatastoreDuplicatedEvent is among them, so that
            // datastore-named event resolves to Host, not Datastore.
            mEventDictionary.Add("vim.event.ChangeOwnerOfFileFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.DatastoreDuplicatedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.DrsExitStandbyModeFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.DrsResourceConfigureFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.ExitStandbyModeFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.GeneralHostErrorEvent", MonitorObjectType.Host);
            // The HostCnxFailed family has one key per failure reason plus the generic
            // HostCnxFailedEvent. A reason-specific id does not fall back to the generic key,
            // because the dictionary does no prefix or hierarchy matching.
            mEventDictionary.Add("vim.event.HostCnxFailedAccountFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedAlreadyManagedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedBadCcagentEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedBadUsernameEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedBadVersionEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedCcagentUpgradeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedNetworkErrorEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedNoAccessEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedNoConnectionEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedNoLicenseEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedNotFoundEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCnxFailedTimeoutEvent", MonitorObjectType.Host);
            // Connection loss is registered separately from the HostCnxFailed keys and also
            // resolves to Host.
            mEventDictionary.Add("vim.event.HostConnectionLostEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostEnableAdminFailedEvent", MonitorObjectType.Host);
            // HostLicenseExpiredEvent maps to Host, while the bare LicenseExpiredEvent further
            // down maps to Datacenter. Two similar names give two different types.
            mEventDictionary.Add("vim.event.HostLicenseExpiredEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostMissingNetworksEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostNoAvailableNetworksEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostNonCompliantEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostNoRedundantManagementNetworkEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostNotInClusterEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostReconnectionFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostSyncFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostUpgradeFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostWwnConflictEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.IncorrectHostInformationEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.VcAgentUninstallFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.VcAgentUpgradeFailedEvent", MonitorObjectType.Host);
            // Written with capital V and M. This host-scoped license key resolves to Host.
            mEventDictionary.Add("vim.event.VMotionLicenseExpiredEvent", MonitorObjectType.Host);
            // The "vprob." and "esx." ids use a different dotted lowercase form but share the same
            // table. Ids match whole, so "vprob.net.connectivity.lost" is registered while
            // "esx.problem.net.connectivity.lost" is a different, unlisted key.
            mEventDictionary.Add("vprob.net.connectivity.lost", MonitorObjectType.Host);
			// Clearing ids map to the same Host value as the problems they clear. The returned
			// type cannot tell a problem from its recovery; only the id itself can.
			mEventDictionary.Add("esx.clear.net.connectivity.restored", MonitorObjectType.Host);
			// Matched as one literal string, digits included. It maps to Host, the value carried
			// by every "vprob." key in this table.
			mEventDictionary.Add("vprob.net.e1000.tso6.notsupported", MonitorObjectType.Host);
			// Storage connectivity loss is keyed to Host, not Datastore, so it follows host
			// classification.
			mEventDictionary.Add("vprob.storage.connectivity.lost", MonitorObjectType.Host);
			mEventDictionary.Add("vprob.net.redundancy.degraded", MonitorObjectType.Host);
			mEventDictionary.Add("vprob.net.redundancy.lost", MonitorObjectType.Host);
			// These "esx.problem.net.dvport." ids resolve to Host, not to
			// DistributedVirtualSwitch, even though they concern switch ports.
			mEventDictionary.Add("esx.problem.net.dvport.connectivity.lost", MonitorObjectType.Host);
			mEventDictionary.Add("esx.clear.net.dvport.connectivity.restored", MonitorObjectType.Host);
			mEventDictionary.Add("esx.problem.net.dvport.redundancy.lost", MonitorObjectType.Host);
			mEventDictionary.Add("esx.clear.net.dvport.redundancy.restored", MonitorObjectType.Host);
			mEventDictionary.Add("esx.problem.net.dvport.redundancy.degraded", MonitorObjectType.Host);
			// Net redundancy losses are registered under "vprob." while this restore uses
			// "esx.clear.". A problem and its clearing id need not share a prefix, and each must
			// be listed on its own.
			mEventDictionary.Add("esx.clear.net.redundancy.restored", MonitorObjectType.Host);
			// Storage redundancy ids resolve to Host rather than Datastore, like the storage
			// connectivity id above.
			mEventDictionary.Add("vprob.storage.redundancy.degraded", MonitorObjectType.Host);
			mEventDictionary.Add("vprob.storage.redundancy.lost", MonitorObjectType.Host);

            // Host warning events map to the same Host value as the errors above, so severity is
            // not encoded in the returned type.
            mEventDictionary.Add("vim.event.GeneralHostWarningEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostAdminDisableEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostAdminEnableEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostWwnChangedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.TimedOutHostOperationEvent", MonitorObjectType.Host);

            // Account, file-ownership and password-check events are all keyed to Host, with no
            // separate value for user or file objects.
            mEventDictionary.Add("vim.event.AccountCreatedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.AccountRemovedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.AccountUpdatedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.AdminPasswordNotChangedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.CanceledHostOperationEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.ChangeOwnerOfFileEvent", MonitorObjectType.Host);
            // This key uses the "com.evteto.vc." form and still maps to Host, so the prefix alone
            // does not decide the object type.
            mEventDictionary.Add("com.evteto.vc.cim.CIMGroupHealthStateChanged", MonitorObjectType.Host);
            //ClusterOvercommittedEvent - Cluster based
            mEventDictionary.Add("vim.event.DatastorePrincipalConfigured", MonitorObjectType.Host);
            // The Drs standby keys come in entering, entered, exiting and exited forms. Each phase
            // is a separate entry, and a phase not listed is not classified.
            mEventDictionary.Add("vim.event.DrsEnteredStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.DrsEnteringStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.DrsExitedStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.DrsExitingStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.DrsResourceConfigureSyncedEvent", MonitorObjectType.Host);
            //DasHostFailedEvent - Cluster based
            mEventDictionary.Add("vim.event.DuplicateIpDetectedEvent", MonitorObjectType.Host);
            // The maintenance keys use Entered, Entering and Exit (not Exited), while the standby
            // keys use Exited. Only the literal spelling matches.
            mEventDictionary.Add("vim.event.EnteredMaintenanceModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.EnteredStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.EnteringMaintenanceModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.EnteringStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.ExitedStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.ExitingStandbyModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.ExitMaintenanceModeEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.GeneralHostInfoEvent", MonitorObjectType.Host);
            // Ghost proxy switch events resolve to Host, not DistributedVirtualSwitch.
            mEventDictionary.Add("vim.event.GhostDvsProxySwitchDetectedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.GhostDvsProxySwitchRemovedEvent", MonitorObjectType.Host);
            // This sits among host entries but resolves to VCenterServer. It is one of two
            // "vim.event." keys with that value; being placed in a block does not imply a shared
            // type.
            mEventDictionary.Add("vim.event.HealthStatusChangedEvent", MonitorObjectType.VCenterServer);
            //Host Info starts
            mEventDictionary.Add("vim.event.HostAddedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostComplianceCheckedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostCompliantEvent", MonitorObjectType.Host);
            // HostDasEnabledEvent gives Host, whereas DasEnabledEvent near the top gives Cluster.
            // Both the Host prefix and the vim.event form are part of the key.
            mEventDictionary.Add("vim.event.HostDasEnabledEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostConnectedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostDisconnectedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostIpChangedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostProfileAppliedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostShutdownEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostVnicConnectedToCustomizedDVPortEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.NoDatastoresConfiguredEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.UpdatedAgentBeingRestartedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.UserPasswordChanged", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.VcAgentUninstallEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.VcAgentUpgradedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.VimAccountPasswordChangedEvent", MonitorObjectType.Host);
            // VmDeployedEvent resolves to Host, while VmDeployFailedEvent in the VM error block
            // resolves to VM. Success and failure of the same operation land on different types.
            mEventDictionary.Add("vim.event.VmDeployedEvent", MonitorObjectType.Host);
            //Host Info end

            //Virtual Switch - Host Info starts
            mEventDictionary.Add("vim.event.DVPortgroupCreatedEvent", MonitorObjectType.DistributedVirtualPortGroup);
            mEventDictionary.Add("vim.event.DVPortgroupDestroyedEvent", MonitorObjectType.DistributedVirtualPortGroup);
            mEventDictionary.Add("vim.event.DVPortgroupRenamedEvent", MonitorObjectType.DistributedVirtualPortGroup);
            mEventDictionary.Add("vim.event.DVPortgroupReconfiguredEvent", MonitorObjectType.DistributedVirtualPortGroup);
            //Virtual Switch - Host Info end

            //VM error events starts
            mEventDictionary.Add("vim.event.CustomizationSysprepFailed", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.CustomizationUnknownFailure", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.GeneralVmErrorEvent", MonitorObjectType.VM);
            // Migration errors resolve to VM, including MigrationHostErrorEvent, whose name
            // mentions a host.
            mEventDictionary.Add("vim.event.MigrationErrorEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.MigrationHostErrorEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.MigrationResourceErrorEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmCloneFailedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmDateRolledBackEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedMigrateEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedRelayoutEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedRelayoutOnVmfs2DatastoreEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedRelocatedEvent", MonitorObjectType.VM);
            // Secondary start, update and timeout failures are separate keys, all resolving to VM.
            mEventDictionary.Add("vim.event.VmFailedStartingSecondaryEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedToPowerOffEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedToPowerOnEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedToRebootGuestEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedToResetEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedToShutdownGuestEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedToStandbyGuestEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFailedToSuspendEvent", MonitorObjectType.VM);
            // A key without the Event suffix, matched only in this exact form.
            mEventDictionary.Add("vim.event.VmFailedUpdatingSecondaryConfig", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmFaultToleranceVmTerminatedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmInstanceUuidConflictEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMacConflictEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMessageErrorEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmNoCompatibleHostForSecondaryEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmPrimaryFailoverEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRelocateFailedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmStaticMacConflictEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmTimedoutStartingSecondaryEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmUuidConflictEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmWwnConflictEvent", MonitorObjectType.VM);
            // The deploy, disk and upgrade failures close the error group. VmDeployFailedEvent
            // gives VM, while VmDeployedEvent gives Host.
            mEventDictionary.Add("vim.event.VmDeployFailedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmDiskFailedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmUpgradeFailedEvent", MonitorObjectType.VM);
            //VM error events ends

            //VM general and warning events starts
            mEventDictionary.Add("vim.event.GeneralVmWarningEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.MigrationHostWarningEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.MigrationResourceWarningEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.MigrationWarningEvent", MonitorObjectType.VM);
            // VmDasResetFailedEvent is placed with the warnings and resolves to VM like them. The
            // error and warning groups exist only in this listing, not in the stored value.
            mEventDictionary.Add("vim.event.VmDasResetFailedEvent", MonitorObjectType.VM);
            // Another key without the Event suffix.
            mEventDictionary.Add("vim.event.VmFailoverFailed", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMacChangedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMessageWarningEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmNoNetworkAccessEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmOrphanedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRenamedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmUnsupportedStartingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmUuidChangedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmWwnChangedEvent", MonitorObjectType.VM);
            //VM general and warning events ends

            //VM info and other events begins
            mEventDictionary.Add("vim.event.CustomizationStartedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.CustomizationSucceeded", MonitorObjectType.VM);
            // DrsVmMigratedEvent and DrsVmPoweredOnEvent give VM, while DrsInvocationFailedEvent
            // in the later block gives Datacenter. The Drs prefix does not fix the type.
            mEventDictionary.Add("vim.event.DrsVmMigratedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.DrsVmPoweredOnEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.GeneralVmInfoEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.NoMaintenanceModeDrsRecommendationForVM", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.NotEnoughResourcesToStartVmEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmAutoRenameEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmBeingClonedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmBeingClonedNoFolderEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmBeingCreatedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmBeingDeployedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmBeingHotMigratedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmBeingMigratedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmBeingRelocatedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmConfigMissingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmConnectedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmCreatedEvent", MonitorObjectType.VM);
            // The plain reset key and the screenshot variant are two separate entries. A lookup of
            // one does not find the other.
            mEventDictionary.Add("vim.event.VmDasBeingResetEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmDasBeingResetWithScreenshotEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmDisconnectedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmDiscoveredEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmEmigratingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmEndRecordingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmEndReplayingEvent", MonitorObjectType.VM);
            // The fault tolerance state change resolves to VM, like the fault tolerance
            // termination and turned-off keys elsewhere.
            mEventDictionary.Add("vim.event.VmFaultToleranceStateChangedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmGuestRebootEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmGuestShutdownEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmGuestStandbyEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmInstanceUuidAssignedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmInstanceUuidChangedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMacAssignedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMessageEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMigratedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmPoweredOffEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmPoweredOnEvent", MonitorObjectType.VM);
            // Resolves to VM, while HostVnicConnectedToCustomizedDVPortEvent resolves to Host. The
            // customized port detail does not select the switch or port group value.
            mEventDictionary.Add("vim.event.VmPoweringOnWithCustomizedDVPortEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmPowerOffOnIsolationEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmReconfiguredEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRegisteredEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRelayoutSuccessfulEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRelayoutUpToDateEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRelocateSpecPoolEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRemoteConsoleConnectedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRemoteConsoleDisconnectedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmResettingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmResourcePoolMovedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmResourceReallocatedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmRestartedOnAlternateHostEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmResumingEvent", MonitorObjectType.VM);
            // The secondary added, disabled, enabled, removed and started keys each resolve to VM.
            // VmSecondaryDisabledBySystemEvent is registered separately further down.
            mEventDictionary.Add("vim.event.VmSecondaryAddedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmSecondaryDisabledEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmSecondaryEnabledEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmSecondaryRemovedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmSecondaryStartedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmShutdownOnIsolationEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmStartingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmStartingSecondaryEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmStartRecordingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmStartReplayingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmStoppingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmSuspendedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmSuspendingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmUpgradingEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmUuidAssignedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmWwnAssignedEvent", MonitorObjectType.VM);
            // The last VM info key, registered with the VM value like the rest of the group.
            mEventDictionary.Add("vim.event.VmAcquiredMksTicketEvent", MonitorObjectType.VM);
            //VM info and other events ends

            //Others starts...
            mEventDictionary.Add("vim.event.AlarmEmailFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmScriptFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmSnmpFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.BadUsernameSessionEvent", MonitorObjectType.Datacenter);
            // These two customization failures resolve to Datacenter, unlike the VM-valued
            // customization keys earlier.
            mEventDictionary.Add("vim.event.CustomizationLinuxIdentityFailed", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.CustomizationNetworkSetupFailed", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.DrsInvocationFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ErrorUpgradeEvent", MonitorObjectType.Datacenter);
            // HostAddFailedEvent and HostInventoryFullEvent carry Host in their names but resolve
            // to Datacenter, while HostAddedEvent resolves to Host.
            mEventDictionary.Add("vim.event.HostAddFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.HostInventoryFullEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.HostShortNameInconsistentEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.InvalidEditionEvent", MonitorObjectType.Datacenter);
            // LicenseExpiredEvent and ServerLicenseExpiredEvent give Datacenter, while
            // HostLicenseExpiredEvent gives Host.
            mEventDictionary.Add("vim.event.LicenseExpiredEvent", MonitorObjectType.Datacenter);
            // The one VCenterServer entry in this otherwise Datacenter block.
            mEventDictionary.Add("vim.event.LicenseNonComplianceEvent", MonitorObjectType.VCenterServer);
            mEventDictionary.Add("vim.event.LicenseRestrictedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.LicenseServerUnavailableEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.NoAccessUserEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.NoLicenseEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.OptionFileRestrictionEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskEmailFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ServerLicenseExpiredEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.LockerMisconfiguredEvent", MonitorObjectType.Datacenter);
            // OutOfSyncDvsHost resolves to Datacenter, while DvsHostWentOutOfSyncEvent resolves to
            // DistributedVirtualSwitch. Two ids for a similar condition return different types.
            mEventDictionary.Add("vim.event.OutOfSyncDvsHost", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.WarningUpgradeEvent", MonitorObjectType.Datacenter);
            //Others ends...
            mEventDictionary.Add("vim.event.AlarmActionTriggeredEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmCreatedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmEmailCompletedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmReconfiguredEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmRemovedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmScriptCompleteEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmSnmpCompletedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlarmStatusChangedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AllVirtualMachinesLicensedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.AlreadyAuthenticatedSessionEvent", MonitorObjectType.Datacenter);
            // Every "com.evteto.license." key in the table resolves to VCenterServer, including
            // the ones registered further down.
            mEventDictionary.Add("com.evteto.license.AddLicenseEvent", MonitorObjectType.VCenterServer);
            mEventDictionary.Add("com.evteto.license.AssignLicenseEvent", MonitorObjectType.VCenterServer);
            mEventDictionary.Add("com.evteto.license.RemoveLicenseEvent", MonitorObjectType.VCenterServer);
            mEventDictionary.Add("com.evteto.license.UnassignLicenseEvent", MonitorObjectType.VCenterServer);
            mEventDictionary.Add("com.evteto.license.DefaultLicenseKeyChangedEvent", MonitorObjectType.VCenterServer);
            // Custom field definition and value changes resolve to Datacenter.
            mEventDictionary.Add("vim.event.CustomFieldDefAddedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.CustomFieldDefRemovedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.CustomFieldDefRenamedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.CustomFieldValueChangedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.DatacenterCreatedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.DatacenterRenamedEvent", MonitorObjectType.Datacenter);
            // DatastoreRenamedEvent and DatastoreRenamedOnHostEvent give Datacenter,
            // DatastoreRemovedOnHostEvent gives Host, and DatastoreFileCopiedEvent gives
            // Datastore.
            mEventDictionary.Add("vim.event.DatastoreRenamedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.DatastoreRenamedOnHostEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.DrsRecoveredFromFailureEvent", MonitorObjectType.Datacenter);
            // A generic name like GeneralEvent matches only the exact id "vim.event.GeneralEvent".
            // It is not a fallback for unlisted ids.
            mEventDictionary.Add("vim.event.GeneralEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.GlobalMessageChangedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.InfoUpgradeEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.LicenseServerAvailableEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.LockerReconfiguredEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.PermissionAddedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.PermissionRemovedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.PermissionUpdatedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ProfileCreatedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ProfileRemovedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.RoleAddedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.RoleRemovedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.RoleUpdatedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskCompletedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskCreatedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskEmailCompletedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskReconfiguredEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskRemovedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ScheduledTaskStartedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.ServerStartedSessionEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.SessionTerminatedEvent", MonitorObjectType.Datacenter);
            // TaskEvent and TaskTimeoutEvent resolve to Datacenter, and like GeneralEvent they
            // match only their own exact ids.
            mEventDictionary.Add("vim.event.TaskEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.TaskTimeoutEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.TemplateBeingUpgradedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.TemplateUpgradedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.TemplateUpgradeFailedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.UnlicensedVirtualMachinesEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.UnlicensedVirtualMachinesFoundEvent", MonitorObjectType.Datacenter);
            // These user group keys have no Event suffix and must be matched as written.
            mEventDictionary.Add("vim.event.UserAssignedToGroup", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.UserLoginSessionEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.UserLogoutSessionEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.UserUnassignedFromGroup", MonitorObjectType.Datacenter);
            // VmClonedEvent, VmDasUpdateOkEvent, VmRelocatedEvent and VmUpgradeCompleteEvent
            // resolve to Datacenter, while VmBeingClonedEvent, VmRelocateFailedEvent and
            // VmUpgradingEvent resolve to VM.
            mEventDictionary.Add("vim.event.VmClonedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.VmDasUpdateOkEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.VmRelocatedEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.VmUpgradeCompleteEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.GeneralUserEvent", MonitorObjectType.Datacenter);
            mEventDictionary.Add("vim.event.UserUpgradeEvent", MonitorObjectType.Datacenter);

            // Datastore file copy, delete and move events resolve to Datastore.
            mEventDictionary.Add("vim.event.DatastoreFileCopiedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.DatastoreFileDeletedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("vim.event.DatastoreFileMovedEvent", MonitorObjectType.Datastore);
            // DvsEvent, the plain name, is itself a key, but it matches only that exact id and not
            // the more specific Dvs ids.
            mEventDictionary.Add("vim.event.DvsEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortJoinPortgroupEvent", MonitorObjectType.DistributedVirtualSwitch);
            mEventDictionary.Add("vim.event.DvsPortLeavePortgroupEvent", MonitorObjectType.DistributedVirtualSwitch);

            // Further host events resolve to Host.
            mEventDictionary.Add("vim.event.HostConfigAppliedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostInventoryUnreadableEvent", MonitorObjectType.Host);
            mEventDictionary.Add("vim.event.HostNoHAEnabledPortGroupsEvent", MonitorObjectType.Host);
            // The "vprob." form again, resolving to Host.
            mEventDictionary.Add("vprob.net.migrate.bindtovmk", MonitorObjectType.Host);
            // DatastoreRemovedOnHostEvent gives Host, while DatastoreRenamedOnHostEvent gives
            // Datacenter. The verb in the name changes the type.
            mEventDictionary.Add("vim.event.DatastoreRemovedOnHostEvent", MonitorObjectType.Host);
            // The fault tolerance turned-off, restart-count and system-disabled secondary keys
            // resolve to VM.
            mEventDictionary.Add("vim.event.VmFaultToleranceTurnedOffEvent", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmMaxFTRestartCountReached", MonitorObjectType.VM);
            mEventDictionary.Add("vim.event.VmSecondaryDisabledBySystemEvent", MonitorObjectType.VM);
            // A license key in the "com.evteto.license." form, resolving to VCenterServer.
            mEventDictionary.Add("com.evteto.license.LicenseAssignFailedEvent", MonitorObjectType.VCenterServer);

            // LicenseExpiryEvent gives VCenterServer, while "vim.event.LicenseExpiredEvent" gives
            // Datacenter. Near-identical names in different forms land on different types.
            mEventDictionary.Add("com.evteto.license.LicenseExpiryEvent", MonitorObjectType.VCenterServer);
            // DrsRuleViolationEvent resolves to VM.
            mEventDictionary.Add("vim.event.DrsRuleViolationEvent", MonitorObjectType.VM);
            // VCHealthStateChangedEvent gives VCenterServer, while the CIMGroupHealthStateChanged
            // key in the same "com.evteto.vc." form gives Host.
            mEventDictionary.Add("com.evteto.vc.VCHealthStateChangedEvent", MonitorObjectType.VCenterServer);
            mEventDictionary.Add("com.evteto.license.LicenseUserThresholdExceededEvent", MonitorObjectType.VCenterServer);
            // These three "sdrs." keys are the only entries that use StoragePod.
            mEventDictionary.Add("com.evteto.vc.sdrs.StorageDrsNewRecommendationPendingEvent", MonitorObjectType.StoragePod);
            mEventDictionary.Add("com.evteto.vc.sdrs.StorageDrsNotSupportedHostConnectedToPodEvent", MonitorObjectType.StoragePod);
            mEventDictionary.Add("com.evteto.vc.sdrs.DatastoreInMultipleDatacentersEvent", MonitorObjectType.StoragePod);
            // Workload detection on a datastore resolves to Datastore.
            mEventDictionary.Add("vim.event.NonVIWorkloadDetectedOnDatastoreEvent", MonitorObjectType.Datastore);
            // The "sioc." key resolves to Datastore, not Host, although its name mentions an
            // unsupported host.
            mEventDictionary.Add("com.evteto.vc.sioc.NotSupportedHostConnectedToDatastoreEvent", MonitorObjectType.Datastore);
            // HA events in the "com.evteto.vc.HA." form are split three ways: cluster-wide master
            // and failover events map to Cluster, per-host agent and isolation events map to Host,
            // and protection and restart events map to VM.
            mEventDictionary.Add("com.evteto.vc.HA.ClusterFailoverActionInitiatedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("com.evteto.vc.HA.ClusterFailoverActionCompletedEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("com.evteto.vc.HA.VcCannotFindMasterEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("com.evteto.vc.HA.VcConnectedToMasterEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("com.evteto.vc.HA.VcDisconnectedFromMasterEvent", MonitorObjectType.Cluster);
            mEventDictionary.Add("com.evteto.vc.HA.HostAgentErrorEvent", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.DasHostIsolatedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.HostPartitionedFromMasterEvent", MonitorObjectType.Host);
            // The HA form of DasHostFailedEvent resolves to Host, while
            // "vim.event.DasHostFailedEvent" resolves to Cluster. The prefix is part of the key,
            // so both coexist.
            mEventDictionary.Add("com.evteto.vc.HA.DasHostFailedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.HostDasAgentHealthyEvent", MonitorObjectType.Host);
            // This key uses lowercase "ha" while its neighbours use "HA". Because lookups are
            // case-sensitive, only an event id spelled exactly this way will match it, and
            // "com.evteto.vc.HA.VmRestartedByHAEvent" would not be found.
            mEventDictionary.Add("com.evteto.vc.ha.VmRestartedByHAEvent", MonitorObjectType.VM);
            // Written with uppercase HA, unlike the restart key above it. It resolves to VM.
            mEventDictionary.Add("com.evteto.vc.HA.FailedRestartAfterIsolationEvent", MonitorObjectType.VM);
            // The "vcp." key resolves to VM, the same value as the HA restart keys.
            mEventDictionary.Add("com.evteto.vc.vcp.VmRestartFailedEvent", MonitorObjectType.VM);
            // The capacity-exceeded license key resolves to VCenterServer.
            mEventDictionary.Add("com.evteto.license.LicenseCapacityExceededEvent", MonitorObjectType.VCenterServer);
            // The "sms." LUN threshold and capability keys resolve to Datastore. Init, crossed or
            // met, and cleared or not-met are separate entries.
            mEventDictionary.Add("com.evteto.vc.sms.ThinProvisionedLunThresholdInitEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("com.evteto.vc.sms.ThinProvisionedLunThresholdCrossedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("com.evteto.vc.sms.ThinProvisionedLunThresholdClearedEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("com.evteto.vc.sms.LunCapabilityInitEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("com.evteto.vc.sms.LunCapabilityMetEvent", MonitorObjectType.Datastore);
            mEventDictionary.Add("com.evteto.vc.sms.LunCapabilityNotMetEvent", MonitorObjectType.Datastore);
            // The fault tolerance secondary start keys in the HA form resolve to VM.
            mEventDictionary.Add("com.evteto.vc.HA.StartFTSecondaryFailedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("com.evteto.vc.HA.StartFTSecondarySucceededEvent", MonitorObjectType.VM);
            // A key without the Event suffix, resolving to Cluster.
            mEventDictionary.Add("com.evteto.vc.HA.InvalidMaster", MonitorObjectType.Cluster);
            // The pingable and not-pingable address checks resolve to Host.
            mEventDictionary.Add("com.evteto.vc.HA.AllHostAddrsPingable", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.NotAllHostAddrsPingable", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.HostUnconfiguredWithProtectedVms", MonitorObjectType.Host);
            // Heartbeat datastore changes and shortfalls resolve to Host, not Datastore.
            mEventDictionary.Add("com.evteto.vc.HA.HeartbeatDatastoreChanged", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.HeartbeatDatastoreNotSufficient", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.HostUnconfigureError", MonitorObjectType.Host);
            // The user-removed heartbeat datastore resolves to Cluster, unlike the other heartbeat
            // datastore keys, which give Host.
            mEventDictionary.Add("com.evteto.vc.HA.UserHeartbeatDatastoreRemoved", MonitorObjectType.Cluster);
            // The protected, unprotected and not-protected keys are three distinct entries, all
            // resolving to VM.
            mEventDictionary.Add("com.evteto.vc.HA.VmProtectedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("com.evteto.vc.HA.VmUnprotectedEvent", MonitorObjectType.VM);
            mEventDictionary.Add("com.evteto.vc.HA.VmNotProtectedEvent", MonitorObjectType.VM);
            // "com.evteto.vc.HA.HostStateChangedEvent" gives Host, while
            // "vim.event.HostStatusChangedEvent" gives Cluster.
            mEventDictionary.Add("com.evteto.vc.HA.HostStateChangedEvent", MonitorObjectType.Host);
            mEventDictionary.Add("com.evteto.vc.HA.AllIsoAddrsPingable", MonitorObjectType.Host);
            // Where a key sits in this list has no effect on lookup. A key already present
            // anywhere above must not be added again, or Add throws during type initialisation.
            mEventDictionary.Add("com.evteto.vc.HA.HostHasNoIsolationAddrsDefined", MonitorObjectType.Host);
        }
    }
}
