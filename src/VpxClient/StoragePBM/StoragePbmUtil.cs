using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using VpxClient.Common;
using VpxClient.Common.Localization;


using QuabeVia;
using QuabeVia.Utils;

using Service = VmomiSupport.Service;
using PrivilegeId = VmomiSupport.PrivilegeId;


namespace VpxClient.StoragePBM {

    public class StoragePbmUtil {

        /// <summary>
        /// String length defintions
        /// </summary>
        public static int STORAGE_CAPABILITY_NAME_MAX_LENGTH = 512;
        public static int STORAGE_CAPABILITY_DESC_MAX_LENGTH = 512;
        public static int STORAGE_PROFILE_NAME_MAX_LENGTH = 512;
        public static int STORAGE_PROFILE_DESC_MAX_LENGTH = 512;
        
        #region RetrieveStorageCapabilties

        /// <summary>
        /// Fetches label-capability information from the storage capability service and keeps only
        /// entries whose Capability is a TStorageCapabilityType. The caller holds no reference to
        /// the instance; it lives on through the delegates it registers. Its callback receives null
        /// when the service could not be obtained, an empty map when the query fails, and otherwise
        /// the filtered map, which may also be empty.
        /// </summary>
        private class StorageCapabilitiesRetriever<TStorageCapabilityType> where TStorageCapabilityType : Sps.Datastore.StorageCapability {

            /// <summary>
            /// Invoked exactly once on each path through the handlers below: service missing, query
            /// error, or query success.
            /// </summary>
            private readonly OnCapabilitiesRetrieved mOnCapabilitiesRetrievedCallback;
            /// <summary>
            /// Keyed by capability object, so if the server returns the same capability twice the
            /// later Information entry overwrites the earlier one.
            /// </summary>
            private readonly Map<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information> mStorageCapabilitiesInformationMap;

            /// <summary>
            /// Returned on query errors so callers get an empty map rather than null, the same
            /// shape as a successful query that matched nothing; null is kept for the case where
            /// the service itself was unavailable.
            /// </summary>
            private readonly Map<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information> mEmptyResultOnError = new Map<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information>(0);

            public StorageCapabilitiesRetriever(Service vcService, OnCapabilitiesRetrieved onCapabilitiesRetrieved) {
                this.mOnCapabilitiesRetrievedCallback = onCapabilitiesRetrieved;
                this.mStorageCapabilitiesInformationMap = new Map<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information>();

                // The service arrives through a callback, so the constructor returns before any
                // result exists and nothing is delivered synchronously.
                StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(vcService, OnStorageCapabilityServiceCreated);
            }

            private void OnStorageCapabilityServiceCreated(Sps.Datastore.StorageCapabilityService storageCapabilityService) {
                if (null == storageCapabilityService) {
                    mOnCapabilitiesRetrievedCallback(null);
                    return;
                }

                // The query is not restricted by type here; the TStorageCapabilityType filter is
                // applied locally when the results arrive.
                storageCapabilityService.QueryLabelCapabilityInfo(null, OnQueryLabelCapabilityInfo);
            }

            private void OnQueryLabelCapabilityInfo(MethodInvocation mi) {
                if (null != mi.Error) {
                    // The error is reported to the user first, and then the caller still gets a
                    // callback with the empty map so its own flow can continue.
                    StoragePbmError.SPBMErrorHandler(null, mi, false);
                    this.mOnCapabilitiesRetrievedCallback(mEmptyResultOnError);
                    return;
                }

                // The 'as' cast yields null for a missing or differently typed return value; in
                // that case the map stays empty and is still passed to the callback below.
                Sps.Datastore.StorageLabelCapability.InformationArray informationArray = mi.ReturnValue as Sps.Datastore.StorageLabelCapability.InformationArray;
                if (null != informationArray) {
                    foreach (Sps.Datastore.StorageLabelCapability.Information information in informationArray) {
                        // 'is' also accepts subclasses: with TStorageCapabilityType set to
                        // StorageCapability every entry passes, while a narrower subtype such as
                        // SystemLabelCapability keeps only those entries.
                        if (information.Capability is TStorageCapabilityType) {
                            mStorageCapabilitiesInformationMap[information.Capability] = information;
                        }
                    }
                }
                mOnCapabilitiesRetrievedCallback(mStorageCapabilitiesInformationMap);
            }
        }

        /// <summary>
        /// The type argument selects which capability subtype survives the filter. The method
        /// returns at once, and the result arrives only through onCapabilitiesRetrieved.
        /// </summary>
        public static void RetrieveStorageCapabilties<TStorageCapabilityType>(Service vcService, OnCapabilitiesRetrieved onCapabilitiesRetrieved) where TStorageCapabilityType : Sps.Datastore.StorageCapability {
            new StorageCapabilitiesRetriever<TStorageCapabilityType>(vcService, onCapabilitiesRetrieved);
        }
        
        #endregion RetrieveStorageCapabilties

        #region RetrieveDatastoreCapabilityInfo

        /// <summary>
        /// Receives one entry per requested datastore, or an empty map when no capability
        /// information could be obtained.
        /// </summary>
        public delegate void OnDatastoreInfoRetrieved(Map<Vmomi.Datastore, CapabilityInfoPair> result);

        /// <summary>
        /// Pairs each requested datastore with the system-label and custom-label Information that
        /// lists it. It does this by fetching every capability and inverting the
        /// capability-to-datastores relation into a datastore-to-labels map.
        /// </summary>
        private class DatastoreCapabilityInfoRetriever {

            private List<Vmomi.Datastore> mDatastores;
            private OnDatastoreInfoRetrieved mCallback;

            private Map<Vmomi.Datastore, CapabilityInfoPair> mInfoMap;

            public DatastoreCapabilityInfoRetriever(Service service, List<Vmomi.Datastore> datastores, OnDatastoreInfoRetrieved callback) {
                // In a build where the assert does not stop execution, a null argument makes the
                // constructor do nothing at all, and the callback is never invoked.
                VpxDebug.Assert(datastores != null && callback != null);

                if (datastores != null && callback != null) {
                    this.mDatastores = datastores;
                    this.mCallback = callback;
                    mInfoMap = new Map<Vmomi.Datastore, CapabilityInfoPair>();
                    // An empty datastore list is answered synchronously with an empty map, before
                    // any server call is made.
                    if (mDatastores.Count == 0) {
                        mCallback(mInfoMap);
                        return;
                    }
                    
                    RetrieveCapabilityInfo(service);
                }
            }

            /// <summary>
            /// Asks for the base StorageCapability type so that both system and custom labels come
            /// back in one result.
            /// </summary>
            private void RetrieveCapabilityInfo(Service service) {
                RetrieveStorageCapabilties<Sps.Datastore.StorageCapability>(service,
                    delegate(Map<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information> result) {
                        // A null result (service unavailable) or an empty one ends here with
                        // mInfoMap still empty: no datastore gets even an empty pair, unlike the
                        // normal path below.
                        if ((result == null) || (result.Count == 0)) {
                            mCallback(mInfoMap);
                            return;
                        }

                        // Every requested datastore gets a fresh pair first, so datastores that no
                        // capability mentions still appear in the result with both fields null.
                        foreach (Vmomi.Datastore datastore in mDatastores) {
                            mInfoMap.Add(datastore, new CapabilityInfoPair());
                        }

                        foreach (KeyValuePair<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information> entry in result) {
                            if (entry.Value.Datastore != null) {
                                foreach (Vmomi.Datastore datastore in entry.Value.Datastore) {
                                    // Each datastore reference carried in the Information is
                                    // resolved by its Id through service.ManagedObjects, and the
                                    // resolved object is used for the key lookup into mInfoMap.
                                    // Datastores that were not requested fail ContainsKey and are
                                    // ignored.
                                    Vmomi.Datastore targetDatastore = service.ManagedObjects.GetObject<Vmomi.Datastore>(datastore.Id);
                                    if (mInfoMap.ContainsKey(targetDatastore)) {
                                        // Only the system and custom label subtypes are recorded,
                                        // and other capability types are skipped. If several
                                        // capabilities of the same kind list one datastore, the
                                        // one enumerated last wins.
                                        if (entry.Key is Sps.Datastore.SystemLabelCapability) {
                                            mInfoMap[targetDatastore].SystemLabelInfo = entry.Value;
                                        } else if (entry.Key is Sps.Datastore.CustomLabelCapability) {
                                            mInfoMap[targetDatastore].CustomLabelInfo = entry.Value;
                                        }
                                    }
                                }
                            }
                        }
                    
                        mCallback(mInfoMap);
                    });
            }
        }

        /// <summary>
        /// Holder for one datastore's label information; either field stays null when no capability
        /// of that kind lists the datastore.
        /// </summary>
        public class CapabilityInfoPair {
            public Sps.Datastore.StorageLabelCapability.Information SystemLabelInfo;
            public Sps.Datastore.StorageLabelCapability.Information CustomLabelInfo;
        }

        public static void RetrieveDatastoreCapabilityInfo(Service service, List<Vmomi.Datastore> datastores,
                OnDatastoreInfoRetrieved callback) {

            new DatastoreCapabilityInfoRetriever(service, datastores, callback);
        }
        #endregion
        #region RetrieveLabels

        /// <summary>
        /// Delivers a map from each capability of type T to its Label string, built on
        /// RetrieveStorageCapabilties&lt;T&gt;.
        /// </summary>
        public static void RetrieveLabels< T>(Service service, OnLabelsRetrieved callback) where T : Sps.Datastore.StorageCapability {
            new StorageLabelsRetiever<T>(service, callback);
        }

        /// <summary>
        /// Converts the capability-to-Information map into a capability-to-label map for the
        /// callback.
        /// </summary>
        private class StorageLabelsRetiever<T> where T : Sps.Datastore.StorageCapability {
            private Map<Sps.Datastore.StorageCapability, string> mLabelMap;
            private OnLabelsRetrieved mCallback;

            public StorageLabelsRetiever(Service service, OnLabelsRetrieved callback) {
                this.mLabelMap = new Map<Sps.Datastore.StorageCapability, string>();
                this.mCallback = callback;

                RetrieveStorageCapabilties<T>(service,
                    delegate(Map<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information> result) {
                        // A null result (service unavailable) and a failed query (empty map) both
                        // reach the caller as an empty label map, so the callback always receives
                        // a non-null map.
                        if (result != null) {
                            foreach (KeyValuePair<Sps.Datastore.StorageCapability, Sps.Datastore.StorageLabelCapability.Information> entry in result) {
                                // Keys come from the source map, so each capability is added only
                                // once.
                                mLabelMap.Add(entry.Key, entry.Value.Label);
                            }
                        }
                        this.mCallback(mLabelMap);
                    });
            }
        }

        #endregion RetrieveLabels

        #region RetrieveStorageProfiles

        /// <summary>
        /// Same pattern as the capability retriever, but for storage profiles: the callback
        /// receives null when the profile manager is unavailable, an empty map when the query
        /// fails, and otherwise every returned profile mapped to its ConfigInfo.
        /// </summary>
        private class StorageProfilesRetriever {

            private OnStorageProfilesRetrieved mOnStorageProfilesRetrievedCallback;
            private Map<Sps.Profile.StorageProfile, Sps.Profile.StorageProfile.ConfigInfo> mStorageProfilesConfigInfoMap;

            private readonly Map<Sps.Profile.StorageProfile, Sps.Profile.StorageProfile.ConfigInfo> mEmptyResultOnError = new Map<Sps.Profile.StorageProfile, Sps.Profile.StorageProfile.ConfigInfo>(0);

            public StorageProfilesRetriever(Service vcService, OnStorageProfilesRetrieved onStorageProfilesRetrieved) {
                this.mOnStorageProfilesRetrievedCallback = onStorageProfilesRetrieved;
                mStorageProfilesConfigInfoMap = new Map<Sps.Profile.StorageProfile, Sps.Profile.StorageProfile.ConfigInfo>();

                StoragePbmServicesFactory.GetStorageProfileManagerInstance(vcService, OnProfileManagerCreated);
            }

            private void OnProfileManagerCreated(Sps.Profile.ProfileManager profileManager) {
                if (null == profileManager) {
                    mOnStorageProfilesRetrievedCallback(null);
                    return;
                }

                // The completion handler receives the raw MethodInvocation and interprets it
                // below.
                profileManager.QueryProfileConfigInfo(null, OnQueryProfileConfigInfo);
            }

            private void OnQueryProfileConfigInfo(MethodInvocation mi) {

                if (null != mi.Error) {
                    StoragePbmError.SPBMErrorHandler(null, mi, false);
                    this.mOnStorageProfilesRetrievedCallback(mEmptyResultOnError);
                    return;
                }

                Sps.Profile.StorageProfile.ConfigInfoArray configInfoArray = mi.ReturnValue as Sps.Profile.StorageProfile.ConfigInfoArray;
                if (null != configInfoArray) {
                    foreach (Sps.Profile.StorageProfile.ConfigInfo configInfo in configInfoArray) {
                        // Keyed by the profile object inside each ConfigInfo; if a profile appears
                        // twice, the later ConfigInfo replaces the earlier one.
                        mStorageProfilesConfigInfoMap[configInfo.StorageProfile] = configInfo;
                    }
                }

                this.mOnStorageProfilesRetrievedCallback(mStorageProfilesConfigInfoMap);
            }
        }

        public static void RetrieveStorageProfiles(Service vcService, OnStorageProfilesRetrieved onStorageProfilesRetrieved) {
            new StorageProfilesRetriever(vcService, onStorageProfilesRetrieved);
        }

        #endregion RetrieveStorageProfiles

        /// <summary>
        /// Label lists are read from a profile policy whose PolicyOption.Id equals this value.
        /// Inside that policy, the parameter keyed SYSTEM_LABEL_KEY or CUSTOM_LABEL_KEY holds a
        /// StringArray of label names.
        /// </summary>
        private static string AGGREGATE_LABEL_OPTION = "AggregateLabelOption";
        private static string SYSTEM_LABEL_KEY = "systemLabel";
        private static string CUSTOM_LABEL_KEY = "customLabel";

        /// <summary>
        /// Thin wrapper that selects the system-label parameter key; see
        /// GetLabelsForProfileConfigInfo for the search.
        /// </summary>
        public static QuabeVia.StringArray GetSystemLabelsFromProfileConfig(Sps.Profile.StorageProfile.ConfigInfo configInfo) {
            return GetLabelsForProfileConfigInfo(SYSTEM_LABEL_KEY, configInfo);
        }

        public static QuabeVia.StringArray GetCustomLabelsFromProfileConfig(Sps.Profile.StorageProfile.ConfigInfo configInfo) {
            return GetLabelsForProfileConfigInfo(CUSTOM_LABEL_KEY, configInfo);
        }

        /// <summary>
        /// Scans policies in order and returns the first parameter matching labelKey inside any
        /// policy with the aggregate option Id. If an aggregate policy lacks the key, the search
        /// continues with later policies. Example: one aggregate policy whose only parameter is
        /// systemLabel gives the system labels for SYSTEM_LABEL_KEY and an empty array for
        /// CUSTOM_LABEL_KEY. configInfo, its Profile and Policy must be non-null.
        /// </summary>
        private static QuabeVia.StringArray GetLabelsForProfileConfigInfo(string labelKey, Sps.Profile.StorageProfile.ConfigInfo configInfo) {
            foreach (Vmomi.Profile.Policy policy in configInfo.Profile.Policy) {
                if (policy.PolicyOption.Id.Equals(AGGREGATE_LABEL_OPTION)) {
                    foreach (Vmomi.KeyAnyValue entry in policy.PolicyOption.Parameter) {
                        if (entry.Key.Equals(labelKey)) {
                            // The parameter value is expected to be a StringArray; any other type
                            // makes this cast throw InvalidCastException.
                            return (QuabeVia.StringArray)entry.Value;
                        }
                    }
                }
            }
            // A new zero-capacity array is returned on every call, so callers never receive null
            // from the two public wrappers.
            return new QuabeVia.StringArray(0);
        }


        #region StorageProfileOperations

        /// <summary>
        /// Returns the first StorageProfile found among the context's Data values, or null when the
        /// context, its Data or any such value is missing. Which profile is "first" depends on the
        /// enumeration order of Data.Values.
        /// </summary>
        public static Sps.Profile.StorageProfile GetStorageProfileFromContext(EvteTo.Vim.Ui.Framework.VimContext vimContext) {
            if (null != vimContext && null != vimContext.Data) {
                foreach (object obj in vimContext.Data.Values) {
                    if (obj is Sps.Profile.StorageProfile) {
                        return (Sps.Profile.StorageProfile)obj;
                    }
                }
            }
            return null;
        }
        #endregion


        #region Manage Storage capabilities

        /// <summary>
        /// Shows the capability management form modally and disposes it on close; the dialog result
        /// is not examined or returned.
        /// </summary>
        public static void ManageDatastoreCapability(ArrayList datastores) {
            using (VpxClient.StoragePBM.StorageCapabilies.ManageDatastoreCapabilityForm form =
                    new VpxClient.StoragePBM.StorageCapabilies.ManageDatastoreCapabilityForm(datastores)) {

                form.ShowDialog();
            }
        }
        #endregion 

        #region Check Entity Association States
        /// <summary>
        /// Groups the disks by their owning VM. Every VM in virtualMachines gets an entry even if
        /// it has no disks, and a disk whose VM is not in that list adds its own entry. Example:
        /// VMs A and B with disks a1, a2 and c1 (VM C) give A:[a1,a2], B:[], C:[c1]. Both arrays
        /// are enumerated, so neither may be null.
        /// </summary>
        public static Map<Vmomi.VirtualMachine, Sps.Profile.VirtualMachineDiskArray> BuildVirualMachineDisksRelations(Vmomi.ManagedEntityArray virtualMachines, Sps.Profile.VirtualMachineDiskArray virtualMachineDisks) {
            Map<Vmomi.VirtualMachine, Sps.Profile.VirtualMachineDiskArray> virtualMachineDisksMap = new Map<Vmomi.VirtualMachine,Sps.Profile.VirtualMachineDiskArray>();

            //Initialize the dictionary
            foreach (Vmomi.VirtualMachine virtualMachine in virtualMachines) {
                virtualMachineDisksMap[virtualMachine] = new Sps.Profile.VirtualMachineDiskArray();
            }

            //Add information
            foreach (Sps.Profile.VirtualMachineDisk virtualMachineDisk in virtualMachineDisks) {
                if (!virtualMachineDisksMap.ContainsKey(virtualMachineDisk.Vm)) {
                    virtualMachineDisksMap[virtualMachineDisk.Vm] = new Sps.Profile.VirtualMachineDiskArray();
                }
                virtualMachineDisksMap[virtualMachineDisk.Vm].Append(virtualMachineDisk);
            }

            //Return the disks map
            return virtualMachineDisksMap;
        }

        /// <summary>
        /// Collects the entities and the disks associated with one profile by issuing both queries
        /// on the profile itself. It returns both through one callback after both queries have
        /// completed.
        /// </summary>
        private class StorageProfileAssociatedEntitiesRetriever {

            private readonly OnStorageProfileAssociatedEntitiesRetrieved mOnStorageProfileAssociatedEntitiesRetrievedCallback;

            private Vmomi.ManagedEntityArray mVirtualMachines;
            private Sps.Profile.VirtualMachineDiskArray mVirtualMachineDisks;

            /// <summary>
            /// Set to the number of queries issued in the constructor. Each completion handler
            /// decrements it once, and the callback fires when it reaches zero, whatever the
            /// completion order. Adding or removing a query requires changing this count.
            /// </summary>
            private int mExpectedItemsCount = 2;

            public StorageProfileAssociatedEntitiesRetriever(Sps.Profile.StorageProfile storageProfile, OnStorageProfileAssociatedEntitiesRetrieved onStorageProfileAssociatedEntitiesRetrieved) {
                this.mOnStorageProfileAssociatedEntitiesRetrievedCallback = onStorageProfileAssociatedEntitiesRetrieved;
                // A null profile is answered synchronously with (null, null), and no query is
                // started.
                if (null == storageProfile) {
                    mOnStorageProfileAssociatedEntitiesRetrievedCallback(null, null);
                    return;
                }

                // Both queries are started back to back without waiting; either may complete
                // first.
                storageProfile.QueryEntity(OnAssociatedVirtualMachinesRetrieved);
                storageProfile.QueryAssociatedDisk(OnAssociatedVirtualDisksRetrieved);
            }

            private void OnAssociatedVirtualDisksRetrieved(MethodInvocation method) {
                // On error the field stays null but the count is still decremented, so the caller
                // is called back anyway and must accept null for this array.
                if (null != method.Error) {
                    StoragePbmError.SPBMErrorHandler(null, method, false);
                }
                else {
                    // Hard cast: the return value must be a VirtualMachineDiskArray or null.
                    mVirtualMachineDisks = (Sps.Profile.VirtualMachineDiskArray)method.ReturnValue;
                }
                mExpectedItemsCount--;
                ReturnResultIfCollected();
            }

            private void OnAssociatedVirtualMachinesRetrieved(MethodInvocation method) {
                if (null != method.Error) {
                    StoragePbmError.SPBMErrorHandler(null, method, false);
                }
                else {
                    // Hard cast: the return value must be a ManagedEntityArray or null.
                    mVirtualMachines = (Vmomi.ManagedEntityArray)method.ReturnValue;
                }
                mExpectedItemsCount--;
                ReturnResultIfCollected();
            }

            private void ReturnResultIfCollected() {
                // Only the second completion passes this check, so the callback is invoked once.
                if (mExpectedItemsCount != 0) return;

                mOnStorageProfileAssociatedEntitiesRetrievedCallback(mVirtualMachines, mVirtualMachineDisks);
            }
        }

        public static void RetrieveStorageProfileAssociatedEntities(Sps.Profile.StorageProfile storageProfile, OnStorageProfileAssociatedEntitiesRetrieved onStorageProfileAssociatedEntitiesRetrieved) {
            new StorageProfileAssociatedEntitiesRetriever(storageProfile, onStorageProfileAssociatedEntitiesRetrieved);
        }
        #endregion Check Entity Association States

        #region Check Compliance Status

        /// <summary>
        /// Gets compliance results for one profile at two levels, entity and virtual-machine disk,
        /// using the same two-query countdown as the associated-entities retriever. triggerCheck
        /// chooses between running a new check and reading the stored status.
        /// </summary>
        private class StorageProfileComplianceStatusRetriever {

            private readonly OnStorageProfileComplianceStatusRetrieved mOnStorageProfileComplianceStatusRetrievedCallback;

            private Vmomi.Profile.ComplianceResultArray mComplianceResultArray;
            private Sps.Profile.ComplianceResultForVmDiskArray mComplianceResultForVmDiskArray;
            /// <summary>
            /// Two calls are issued for either value of triggerCheck, matching this starting count.
            /// </summary>
            private int mExpectedItemsCount = 2;

            public StorageProfileComplianceStatusRetriever(Service vcService, Sps.Profile.StorageProfile storageProfile, bool triggerCheck, OnStorageProfileComplianceStatusRetrieved onStorageProfileComplianceStatusRetrieved) {
                this.mOnStorageProfileComplianceStatusRetrievedCallback = onStorageProfileComplianceStatusRetrieved;
                // A null profile is answered synchronously with (null, null) and no manager is
                // requested.
                if (null == storageProfile) {
                    mOnStorageProfileComplianceStatusRetrievedCallback(null, null);
                    return;
                }

                // The manager arrives asynchronously; if it is unavailable, the caller receives
                // (null, null) and no compliance call is made.
                StoragePbmServicesFactory.GetComplianceManagerInstance(vcService, delegate(Sps.Profile.ComplianceManager complianceManager) {
                    if (null == complianceManager) {
                        mOnStorageProfileComplianceStatusRetrievedCallback(null, null);
                        return;
                    }
                    //ProfileArray
                    Vmomi.Profile.ProfileArray profileArray = new Vmomi.Profile.ProfileArray(new Vmomi.Profile.Profile[] { storageProfile });
                    // true runs the Check* operations; false runs the Query* operations. The
                    // entity-level query is invoked through the base
                    // Vmomi.Profile.ComplianceManager type. Both branches route to the same two
                    // completion handlers.
                    if (triggerCheck) {
                        complianceManager.CheckStorageProfileCompliance(profileArray, null, OnEntityComplianceStatusRetrieved);
                        complianceManager.CheckComplianceForVmDisk(profileArray, null, OnVmDiskComplianceStatusRetrieved);
                    }
                    else {
                        ((Vmomi.Profile.ComplianceManager)complianceManager).QueryComplianceStatus(profileArray, null, OnEntityComplianceStatusRetrieved);
                        complianceManager.QueryComplianceStatusForVmDisk(profileArray, null, OnVmDiskComplianceStatusRetrieved);
                    }
                });
            }

            private void OnEntityComplianceStatusRetrieved(MethodInvocation method) {
                if (null != method.Error) {
                    StoragePbmError.SPBMErrorHandler(null, method, false);
                }
                else {
                    // Entity-level results; this field stays null if this call failed.
                    mComplianceResultArray = (Vmomi.Profile.ComplianceResultArray)method.ReturnValue;
                }
                mExpectedItemsCount--;
                ReturnResultIfCollected();
            }

            private void OnVmDiskComplianceStatusRetrieved(MethodInvocation method) {
                if (null != method.Error) {
                    StoragePbmError.SPBMErrorHandler(null, method, false);
                }
                else {
                    // Per-disk results; this field stays null if this call failed.
                    mComplianceResultForVmDiskArray = (Sps.Profile.ComplianceResultForVmDiskArray)method.ReturnValue;
                }
                mExpectedItemsCount--;
                ReturnResultIfCollected();
            }

            private void ReturnResultIfCollected() {
                if (mExpectedItemsCount != 0) return;

                // Passes the entity-level and disk-level results together; either may be null when
                // its call failed.
                mOnStorageProfileComplianceStatusRetrievedCallback(mComplianceResultArray, mComplianceResultForVmDiskArray);
            }
        }

        public static void RetrieveStorageProfileComplianceStatus(Service vcService, Sps.Profile.StorageProfile storageProfile, bool triggerCheck, OnStorageProfileComplianceStatusRetrieved onStorageProfileComplianceStatusRetrieved) {
            new StorageProfileComplianceStatusRetriever(vcService, storageProfile, triggerCheck, onStorageProfileComplianceStatusRetrieved);
        }
        #endregion Check Compliance Status

        #region Rollup Compliance Check

        /// <summary>
        /// Starts a rollup compliance check for the given VMs without returning any result; only
        /// failures surface, through the error handler. A null or empty list does nothing.
        /// </summary>
        public static void CheckVirtualDiskProfilesCompliance(ArrayList virtualMachines) {
            if (null == virtualMachines || virtualMachines.Count == 0) {
                return;
            }
            
            // Every element of the ArrayList must be a Vmomi.VirtualMachine, or the foreach cast
            // below throws.
            Vmomi.VirtualMachineArray virtualMachineArray = new Vmomi.VirtualMachineArray(virtualMachines.Count);
            foreach (Vmomi.VirtualMachine virtualMachine in virtualMachines) {
                virtualMachineArray.Append(virtualMachine);
            }

            //Get the service from the first VM. Should belong to the same VC.
            StoragePbmServicesFactory.GetComplianceManagerInstance(virtualMachineArray[0].Service, delegate(Sps.Profile.ComplianceManager complianceManager) {
                // Without a compliance manager the request is dropped silently.
                if (null == complianceManager) return;
                // The completion handler only reports errors; results are not passed back to the
                // caller.
                complianceManager.CheckRollupCompliance(virtualMachineArray, OnCheckRollupCompliance);
            });
        }

        /// <summary>
        /// Unlike the retrievers above, this handler passes true as the third argument to
        /// SPBMErrorHandler.
        /// </summary>
        private static void OnCheckRollupCompliance(MethodInvocation method) {
            if (null != method.Error) {
                StoragePbmError.SPBMErrorHandler(null, method, true);
            }
        }

        /// <summary>
        /// Returns the error message to show when there is a connection issue with the Storage profile manager.
        /// </summary>
        /// <param name="vcService"></param>
        /// <returns></returns>
        public static string GetSpbmConnectionErrorMessage(Service vcService) {
            // The location last tried for vcService is formatted into the localized message.
            return string.Format(Resource.GetString("StoragePBM.CannotConnectErrorMessage"), StoragePbmServiceHelper.LastAttemptedLocation(vcService));
        }
        #endregion

        #region Create/Destroy/Update Storage Profile
        /// <summary>
        /// Runs the creation wizard modally. Only when Run returns true is the profile created,
        /// asynchronously. A DuplicateName fault gets its own message, other faults go to the
        /// generic handler, and the optional callback runs only on success. A missing context or
        /// service makes the method return without showing anything.
        /// </summary>
        public static void CreateStorageProfile(EvteTo.Vim.Ui.Framework.VimContext vimContext, OnStoragePbmOperationCompleted onCreateStorageProfileCompleted) {
            if (null == vimContext || null == vimContext.Service) {
                return;
            }

            using (VpxClient.StoragePBM.CreateStorageProfileWizard.CreateStorageProfileWizard form
                    = new VpxClient.StoragePBM.CreateStorageProfileWizard.CreateStorageProfileWizard()) {
                
                form.VimContext = vimContext;

                //Show as a dialog
                if (true == form.Run(Globals.TheApp)) {
                    form.CreateStorageProfile(delegate(MethodInvocation method) {
                        if (null != method.Error) {
                            // A name collision gets a specific, localized validation message
                            // instead of the generic error handling.
                            if (method.Error is Vmomi.Fault.DuplicateName) {
                                VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("StoragePBM.StorageProfiles.DuplicatePolicyName"),
                                    Resource.GetString("StoragePBM.StorageProfiles.NameValidationErrorMessageCaption"));
                            }
                            else {
                                StoragePbmError.SPBMErrorHandler(null, method, false);
                            }
                        }
                        else {
                            if (null != onCreateStorageProfileCompleted) {
                                onCreateStorageProfileCompleted();
                            }
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Shows the edit form modally. The optional callback runs only when the form closes with
        /// DialogResult.OK; Cancel or any other result does nothing further. storageProfile is
        /// passed to the form without a null check.
        /// </summary>
        public static void EditStorageProfile(EvteTo.Vim.Ui.Framework.VimContext vimContext, Sps.Profile.StorageProfile storageProfile, OnStoragePbmOperationCompleted onEditStorageProfileCompleted) {
            if (null == vimContext || null == vimContext.Service) {
                return;
            }

            using (EditStorageProfileForm form = new EditStorageProfileForm(vimContext.Service, storageProfile)) {
                if (DialogResult.OK == form.ShowDialog()) {
                    if (null != onEditStorageProfileCompleted) {
                        onEditStorageProfileCompleted();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with Yes as the default button and destroys the profile only on
        /// Yes. The optional callback runs only after a successful destroy; errors go to the
        /// handler.
        /// </summary>
        public static void DeleteStorageProfile(Sps.Profile.StorageProfile storageProfile, OnStoragePbmOperationCompleted onDeleteStorageProfileCompleted) {
            if (VpxClientCommon.Util.Dialogs.ShowWarning(Resource.GetString("StoragePBM.StorageProfiles.RemoveStorageProfileWarningText"),
                    Resource.GetString("StoragePBM.StorageProfiles.RemoveStorageProfileWarningCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {

                storageProfile.DestroyStorageProfile(delegate(MethodInvocation method) {
                    if (null != method.Error) {
                        StoragePbmError.SPBMErrorHandler(null, method, false);
                    }
                    else {
                        if (null != onDeleteStorageProfileCompleted) {
                            onDeleteStorageProfileCompleted();
                        }
                    }
                });
            }
        }
        #endregion

        #region Check Storage and Spbm privileges

        /// <summary>
        /// Returns true if the user have privileges to view Policies and Profiles.
        /// </summary>
        /// <param name="vcService"></param>
        /// <returns></returns>
        public static bool HasViewPrivilege(Service vcService) {
            // A null service counts as no privilege. The privilege is checked on the inventory
            // root folder only, not on a specific profile.
            if (null == vcService) return false;

            return vcService.PermissionsManager.IsPrivilegeGrantedOnEntity(vcService.Inventory.RootFolder, PrivilegeId.From(PRIV_ID_VIEW));
        }

        /// <summary>
        /// Returns true if the user have privileges to Edit and create Policies and Profiles.
        /// </summary>
        /// <param name="vcService"></param>
        /// <returns></returns>
        public static bool HasUpdatePrivilege(Service vcService) {
            // Same root-folder check as HasViewPrivilege, using the update privilege Id.
            if (null == vcService) return false;

            return vcService.PermissionsManager.IsPrivilegeGrantedOnEntity(vcService.Inventory.RootFolder, PrivilegeId.From(PRIV_ID_UPDATE));
        }

        /// <summary>
        /// Priviledge Id for editing a storage profile
        /// </summary>
        public static string PRIV_ID_UPDATE          = "StorageProfile.Update";
        /// <summary>
        /// Priviledge Id for viewing a storage profile
        /// </summary>
        public static string PRIV_ID_VIEW            = "StorageProfile.View";

        #endregion
        #region compliance status helper funcitons

        /// <summary>
        /// Matched against server status strings with ==, which is an ordinal, case-sensitive
        /// comparison: "Compliant" does not match COMPLIANT.
        /// </summary>
        public static string COMPLIANT = "compliant";
        public static string NONCOMPLIANT = "nonCompliant";
        public static string UNKNOWN = "unknown";

        /// <summary>
        /// A null result leaves all three outputs at their defaults: empty text, null compliance
        /// and empty time.
        /// </summary>
        public static void GetComplianceStatus(Vmomi.Profile.ComplianceResult complianceResult, out string complianceStatusText, out bool? isCompliant, out string lastCheckedTime) {

            complianceStatusText = string.Empty;
            isCompliant = null;
            lastCheckedTime = string.Empty;

            if (null == complianceResult) {
                return;
            }

            GetComplianceStatus(complianceResult.ComplianceStatus, complianceResult.CheckTime, out complianceStatusText, out isCompliant, out lastCheckedTime);
        }

        /// <summary>
        /// The rollup variant uses the oldest check time, so lastCheckedTime reflects the least
        /// recent check in the rollup.
        /// </summary>
        public static void GetRollupComplianceStatus(Sps.Profile.RollupComplianceResult rollupComplianceResult, out string complianceStatusText, out bool? isCompliant, out string lastCheckedTime) {

            complianceStatusText = string.Empty;
            isCompliant = null;
            lastCheckedTime = string.Empty;

            if (null == rollupComplianceResult) {
                return;
            }

            GetComplianceStatus(rollupComplianceResult.RollupComplianceStatus, rollupComplianceResult.OldestCheckTime, out complianceStatusText, out isCompliant, out lastCheckedTime);
        }

        /// <summary>
        /// Maps the status string to localized text and a tri-state flag. "compliant" gives true,
        /// "nonCompliant" gives false, and "unknown" gives text but leaves the flag null. Any other
        /// string, including null, leaves empty text and null. Example: "nonCompliant" with a time
        /// gives the NonCompliant text, false and the formatted time.
        /// </summary>
        private static void GetComplianceStatus(string complianceStatus, DateTime? lastChecked, out string complianceStatusText, out bool? isCompliant, out string lastCheckedTime) {

            complianceStatusText = string.Empty;
            isCompliant = null;
            lastCheckedTime = string.Empty;

            if (complianceStatus == COMPLIANT) {
                complianceStatusText = Resource.GetString("ComplianceStatus.Compliant");
                isCompliant = true;
            }
            else if (complianceStatus == NONCOMPLIANT) {
                complianceStatusText = Resource.GetString("ComplianceStatus.NonCompliant");
                isCompliant = false;
            }
            else if (complianceStatus == UNKNOWN) {
                complianceStatusText = Resource.GetString("ComplianceStatus.Unknown");
            }

            // The time is formatted independently of the status, so an unrecognized status can
            // still produce a time string.
            if (lastChecked != null) {
                // DateTime.ToString() without arguments uses the current culture's general format.
                lastCheckedTime = lastChecked.Value.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Builds a marker that ties a new disk to a profile by controller type, bus number and
        /// unit number. The disk's controller spec is taken from deviceChange through
        /// ConfigHelpers.FindDevice using the disk's ControllerKey. null is returned when any
        /// argument is null, the device is not a VirtualDisk, no controller spec is found, or the
        /// found device is not a VirtualController.
        /// </summary>
        public static Sps.VirtualDiskMarker CreateVirtualDiskMarker(Vmomi.Vm.Device.VirtualDeviceSpec virtualDiskSpec, Vmomi.Vm.Device.VirtualDeviceSpecArray deviceChange, Sps.Profile.StorageProfile storageProfile) {
            if ((null == virtualDiskSpec) ||
                (null == deviceChange) ||
                (null == storageProfile)) {

                return null;
            }
            //Obtain the parent device
            Vmomi.Vm.Device.VirtualDisk virtualDisk = virtualDiskSpec.Device as Vmomi.Vm.Device.VirtualDisk;
            if (null == virtualDisk) {
                return null;
            }
            // ControllerKey must have a value; on a disk without one, .Value throws
            // InvalidOperationException.
            Vmomi.Vm.Device.VirtualDeviceSpec parentSpec = VpxClient.VMConfig.ConfigHelpers.FindDevice(deviceChange, virtualDisk.ControllerKey.Value);
            if ((null == parentSpec) ||
                (null == parentSpec.Device)) {

                return null;
            }

            //Obtain the parent controller
            Vmomi.Vm.Device.VirtualController virtualController = parentSpec.Device as Vmomi.Vm.Device.VirtualController;
            if (null == virtualController) {
                return null;
            }

            // ControllerType holds the controller's runtime Type, that is its concrete class,
            // rather than a name string.
            return new Sps.VirtualDiskMarker() {
                ControllerType = virtualController.GetType(),
                UnitNumber = virtualDisk.UnitNumber,
                BusNumber = virtualController.BusNumber,
                Profile = storageProfile
            };
        }

        /// <summary>
        /// Returns the first non-null marker whose UnitNumber equals unitNumber, or null if none
        /// matches or the array is null. Markers with a null UnitNumber never match. Example: for
        /// unit 2 and markers [null, {Unit=null}, {Unit=2}], the third is returned.
        /// </summary>
        public static Sps.VirtualDiskMarker GetMarkerByUnitNumber(Sps.VirtualDiskMarkerArray array, int unitNumber) {
            if (null == array) {
                return null;
            }
            Sps.VirtualDiskMarker retMarker = null;
            foreach (Sps.VirtualDiskMarker marker in array) {
                if (null != marker) {
                    if ((unitNumber == marker.UnitNumber) &&
                        (null != marker.UnitNumber)) {
                        retMarker = marker;
                        break;
                    }
                }
            }
            return retMarker;
        }

        /// <summary>
        /// Matches on unit number alone, so when disks on different controllers share a unit
        /// number, the first one in array order is returned. Unlike GetMarkerByUnitNumber, each
        /// spec and its Device must be non-null.
        /// </summary>
        public static Vmomi.Vm.Device.VirtualDeviceSpec GetDeviceSpecByUnitNumber(Vmomi.Vm.Device.VirtualDeviceSpecArray array, int unitNumber) {
            if (null == array) {
                return null;
            }

            Vmomi.Vm.Device.VirtualDeviceSpec retDeviceSpec = null;
            foreach (Vmomi.Vm.Device.VirtualDeviceSpec deviceSpec in array) {
                if ((unitNumber == deviceSpec.Device.UnitNumber) &&
                    (null != deviceSpec.Device.UnitNumber)) {
                    retDeviceSpec = deviceSpec;
                    break;
                }
            }
            return retDeviceSpec;
        }


        /// <summary>
        /// Registers a reconfigure-type task with the virtual disk task tracker, along with the VM,
        /// home profile and disk markers from the spec. Nothing happens when the spec is null or
        /// marked PreventExecuting, the task is null, the inventory is single-host, or the user
        /// lacks the update privilege. The null task test must stay before the task.Service
        /// accesses, because || short-circuits left to right.
        /// </summary>
        public static void HandleStoragePbmConfiguration(Vmomi.Task task, VirtualDiskTaskTrackerSpec virtualDiskTaskTrackerSpec) {
            if ((null == virtualDiskTaskTrackerSpec) ||
                (virtualDiskTaskTrackerSpec.PreventExecuting) ||
                (null == task) ||
                task.Service.Inventory.IsSingleHost ||
                (false == HasUpdatePrivilege(task.Service))) {

                return;
            }

            // The tracker arrives asynchronously; when none is returned, the task is simply not
            // tracked.
            StoragePbmServicesFactory.GetVirtualDiskTaskTrackerInstance(task.Service, delegate(Sps.VirtualDiskTaskTracker virtualDiskTaskTracker) {
                if (null != virtualDiskTaskTracker) {
                    // The completion delegate passes every MethodInvocation, successful or not, to
                    // SPBMErrorHandler; no result is returned to the caller.
                    virtualDiskTaskTracker.TrackTask(task, virtualDiskTaskTrackerSpec.VirtualMachine, virtualDiskTaskTrackerSpec.HomeProfile,
                        virtualDiskTaskTrackerSpec.VirtualDiskMarkerArray, true, delegate(MethodInvocation method) {
                            //return value - No task result to observer here
                            StoragePbmError.SPBMErrorHandler(null, method, true);
                            //  Don't do anything with the task result.
                            //  Either the task succeeded or the error will be ignored.
                        });
                }
            });
        }

        /// <summary>
        /// Returns true only when the name contains none of the listed characters. Example: "Gold
        /// 1" returns true because space is not in the set, while "Gold_1" returns false because
        /// the underscore is. The hyphen is not in the set. A null name makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        public static bool ValidateNameAgainstSpecialChars(string name) {
            //If special characters are present in the input name then, the condition gets true.
            return (!Regex.IsMatch(name, @"[`~!@#$%\^&*()=+_{}\\|;:.',<>/?]+", RegexOptions.IgnoreCase));
        }

        /// <summary>
        /// Counts ComputeResource objects in a PropertyCollector result whose SpbmEnabled property
        /// is present and true. Other object types and null values are skipped. Example: three
        /// compute resources with true, false and unset give 1. method.Error is not checked here;
        /// ReturnValue must be an ObjectContentArray, and a null one makes the foreach throw.
        /// </summary>
        public static int GetSpbmEnabledComputeResourcesCount(MethodInvocation method) {
            int numClusters = 0;
            Vmomi.Core.PropertyCollector.ObjectContentArray result = (Vmomi.Core.PropertyCollector.ObjectContentArray)method.ReturnValue;
            foreach (Vmomi.Core.PropertyCollector.ObjectContent content in result) {
                if (content.Obj is Vmomi.ComputeResource) {
                    foreach (Vmomi.DynamicProperty propset in content.PropSet) {
                        if (propset.Val != null &&
                            propset.Name == VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled) {

                            // The value is cast to bool? and a null is treated as false by the ??
                            // below.
                            bool? spbmEnabled = (bool?)propset.Val;
                            if (spbmEnabled ?? false) {
                                ++numClusters;
                            }
                        }
                    }
                }
            }
            return numClusters;
        }
    }
}
