/*
 * Connects to a storage-profile SOAP service through a virtual center service, and collects the
 * storage profiles to apply to a VM's disks. StoragePbmServiceHelper does its work in its
 * constructor. It builds a client spec and a connection URL from the VC service's scheme, host and
 * port, then copies the VC session cookie and timeouts onto a new extension service. It connects
 * that service and passes it to the callback. VirtualDiskTaskTrackerSpec holds either a home
 * profile to spread over every disk or per-disk profiles. Finalize turns them into
 * VirtualDiskMarker entries holding the profile, controller type, bus number and unit number;
 * GetAssociatedStorageProfilesNames lists the profile names.
 */
using System; 
using System.Collections.Generic; 
using System.Text; 
using VpxClientCommon; 
using Sps; 
 
namespace VpxClient.StoragePBM {
   public class StoragePbmServiceHelper {
      /// <summary>
      /// Replaces whatever path the VC URL has; only scheme, host and port are kept from it.
      /// </summary>
      private const string SPS_URL_PATH = "/sps/sdk"; 
      /// <summary>
      /// Header name under which the VC session cookie is sent to the new service.
      /// </summary>
      private const string KEY_VC_SESSION_COOKIE = "vcSessionCookie"; 
 
      /// <summary>
      /// Invoked once, at the end of CreateService, with the connected service, so it runs before
      /// the constructor returns; the helper keeps no reference to the service.
      /// </summary>
      private OnServiceCreated mOnServiceCreated; 
      private readonly string mSoapServiceId; 
      private readonly string mSoapVersionId; 
 
      /// <summary>
      /// Static, so it is shared by every helper instance and keyed by VC service; the shown code
      /// only adds or overwrites entries, and does so before the connection is attempted.
      /// </summary>
      private static QuabeVia.Utils.Map<VmomiSupport.Service, string> _lastAttemptedLocationMap = new QuabeVia.Utils.Map<VmomiSupport.Service, string>(); 
 
      private VmomiSupport.Service mVcService; 
 
      public StoragePbmServiceHelper(VmomiSupport.Service vcService, 
                                         String soapServiceId, 
                                         String soapVersionId, 
                                         OnServiceCreated onServiceCreatedCallback) {

         VpxDebug.Assert(vcService != null, "Cannot instantiate service with null VC Service"); 
 
         mVcService = vcService; 
         mSoapServiceId = soapServiceId; 
         mSoapVersionId = soapVersionId; 
         // The callback must be non-null: adding null to an empty delegate leaves the field null,
         // and CreateService calls it without a check.
         mOnServiceCreated += onServiceCreatedCallback; 
         // Connecting happens during construction, so any failure from EstablishConnection
         // surfaces from the constructor.
         CreateService();
      } 
 
      /// <summary>
      /// Returns an empty string for a null service or one never tried; the stored URL is recorded
      /// before the Uri is built or the connection is made, so it is available after a failed
      /// attempt too.
      /// </summary>
      public static string LastAttemptedLocation(VmomiSupport.Service vcService) {
         if( vcService == null || !_lastAttemptedLocationMap.ContainsKey(vcService) ) {
            return String.Empty;
         } else {
            return _lastAttemptedLocationMap[vcService];
         }
      } 
 
      private void CreateService() {
         QuabeVia.ClientSpec clientSpec = CreateClientSpec(); 
         // The connection spec is built before the service exists, so the attempted URL is
         // recorded even if later steps throw.
         QuabeVia.ConnectionSpec connectionSpec = CreateConnectionSpec(); 
 
         VmomiSupport.Service service = VmomiSupport.ServiceManager.NewExtensionService(clientSpec); 
         // Surrounding double quotes are stripped from the cookie value, so a value of "abc" in
         // quotes is sent as abc.
         service.Headers.AddText(KEY_VC_SESSION_COOKIE, mVcService.SessionCookie.Value.Trim('"')); 
         // The extension service uses the same sync and async timeouts as the VC service it rides
         // on.
         service.DefaultTimeoutSecs = mVcService.DefaultTimeoutSecs; 
         service.DefaultAsyncTimeoutSecs = mVcService.DefaultAsyncTimeoutSecs; 
         service.EstablishConnection(connectionSpec);

         mOnServiceCreated(service);
      }

      private QuabeVia.ClientSpec CreateClientSpec() { 
         QuabeVia.ClientSpec clientSpec = VmomiSupport.ServiceManager.NewClientSpec(); 
         // SOAP type information comes from the assembly that contains Sps.Profile.ProfileManager,
         // with the service and version ids given to the constructor.
         clientSpec.SoapServiceInfo = new QuabeVia.Soap.SoapServiceInfo(typeof(Sps.Profile.ProfileManager).Assembly); 
         clientSpec.SoapServiceInfo.SoapServiceId = mSoapServiceId; 
         clientSpec.SoapServiceInfo.SoapVersionId = mSoapVersionId; 
         clientSpec.SoapServiceInfo.UseInternalApi = false; 
 
         return clientSpec; 
      } 
 
      private QuabeVia.ConnectionSpec CreateConnectionSpec() {
         QuabeVia.ConnectionSpec connectionSpec = VmomiSupport.ServiceManager.NewConnectionSpec(); 
         try {
            string url = String.Format("{0}://{1}:{2}{3}", mVcService.ConnectionInfo.Url.Scheme, mVcService.ConnectionInfo.Url.Host, 
               mVcService.ConnectionInfo.Url.Port, SPS_URL_PATH); 
            _lastAttemptedLocationMap[mVcService] = url;
            VpxDebug.Log.Trace( String.Format("[SPBM] Connecting to SPBM service at location: {0}", url) ); 
            connectionSpec.Url = new Uri(url); 
         } catch(Exception e) {
            VpxDebug.Log.Trace("[SPBM] Failed to construct SPBM endpoint URL", e);
         } 
 
          
         return connectionSpec; 
      } 
   }
 
   public class VirtualDiskTaskTrackerSpec {
      /// <summary>
      /// One entry per AddDiskProfile disk id; the config info is kept so
      /// GetAssociatedStorageProfilesNames can read the profile name.
      /// </summary>
      private class DiskProfileData {
         public readonly int DiskID;
         public Sps.Profile.StorageProfile Profile;
         public Sps.Profile.StorageProfile.ConfigInfo ProfileConfigInfo;

         public DiskProfileData(int id, Sps.Profile.StorageProfile profile, Sps.Profile.StorageProfile.ConfigInfo profileConfigInfo) {
            DiskID = id;
            Profile = profile;
            ProfileConfigInfo = profileConfigInfo;
         }
      }
      private Vmomi.VirtualMachine mVirtualMachine; 
 
      private Sps.Profile.StorageProfile mHomeProfile; 
      /// <summary>
      /// Empty when SetHomeProfile got a null config or a config with a null name; the home profile
      /// is then left out of the name list.
      /// </summary>
      private string mHomeProfileName = String.Empty;
      private readonly VirtualDiskMarkerArray mVirtualDiskMarkerArray = new VirtualDiskMarkerArray();

      // this is only set if we are only changing one specific disk profile, 
      // such as in the profile wizard 
      private Dictionary<int, DiskProfileData> mDiskProfilesMap;

      /// <summary>
      /// Disk device key to profile, filled by SetVirtualDiskStorageProfile and
      /// MergeCloneDeployConfig; only Finalize(ConfigSpec) reads it.
      /// </summary>
      private readonly QuabeVia.Utils.Map<int, Sps.Profile.StorageProfile> mDiskProfiles = new QuabeVia.Utils.Map<int, Sps.Profile.StorageProfile>(); 

      /// <summary>
      /// When true, Finalize gives every disk the home profile. AddDiskProfile and
      /// SetVirtualDiskStorageProfile clear it, so the order of calls decides which mode wins.
      /// </summary>
      private Boolean mPropagateHomeProfileToDisks;
      /// <summary>
      /// Once set through Finalized, every Finalize overload returns at once and leaves the marker
      /// array untouched.
      /// </summary>
      private Boolean mIsFinalized;
      /// <summary>
      /// When true, GetAssociatedStorageProfilesNames returns null.
      /// </summary>
      private Boolean mPreventExecuting;
 
      public Vmomi.VirtualMachine VirtualMachine {
         get { return mVirtualMachine; } 
         set { mVirtualMachine = value; } 
      } 
       
      public Sps.Profile.StorageProfile HomeProfile {
         get { return mHomeProfile; } 
         set { mHomeProfile = value; } 
      } 
       
      public Boolean Finalized {
         set { mIsFinalized = value; } 
      } 
 
      /// <summary>
      /// Calling this with propagateToDisks true after disk profiles were added turns propagation
      /// back on; a later per-disk call turns it off again.
      /// </summary>
      public void SetHomeProfile(Sps.Profile.StorageProfile profile, Sps.Profile.StorageProfile.ConfigInfo config, Boolean propagateToDisks) {
         mHomeProfile = profile; 
         mPropagateHomeProfileToDisks = propagateToDisks; 
         mHomeProfileName = config != null ? config.Name ?? String.Empty : String.Empty;
      }

      /// <summary>
      /// A repeated disk id updates the existing entry's profile and config in place rather than
      /// adding a second entry.
      /// </summary>
      public void AddDiskProfile(int diskId, Sps.Profile.StorageProfile profile, Sps.Profile.StorageProfile.ConfigInfo config) {
         mPropagateHomeProfileToDisks = false; 
         if (mDiskProfilesMap == null) {
            mDiskProfilesMap = new Dictionary<int, DiskProfileData>();
         }
         if (!mDiskProfilesMap.ContainsKey(diskId)) {
            mDiskProfilesMap.Add(diskId, new DiskProfileData(diskId, profile, config));
         } else {
            mDiskProfilesMap[diskId].Profile = profile;
            mDiskProfilesMap[diskId].ProfileConfigInfo = config;
         }
      } 
 
      public VirtualDiskMarkerArray VirtualDiskMarkerArray {
         get { return mVirtualDiskMarkerArray; } 
      } 
 
      public Boolean PropagateHomeProfileToDisks {
         get { return mPropagateHomeProfileToDisks; } 
         set { mPropagateHomeProfileToDisks = value; } 
      } 
 
      public void SetVirtualDiskStorageProfile(Vmomi.Vm.Device.VirtualDisk disk, Sps.Profile.StorageProfile profile) {
         VpxDebug.Assert(mDiskProfiles != null); 
         // A null disk is ignored and does not clear the propagation flag.
         if (disk == null) {
            return;
         }
          
         int key = GetVirtualDiskKey(disk);
          
         SetVirtualDiskStorageProfile(key, profile);
      } 
 
      public QuabeVia.Utils.Map<int, Sps.Profile.StorageProfile> DiskProfiles {
         get { return mDiskProfiles; } 
      } 
 
      public Boolean PreventExecuting {
         get { return mPreventExecuting; } 
         set { mPreventExecuting = value; } 
      }
 
      /// <summary> 
      /// Sets the disk's home profile 
      /// </summary> 
      public void SetVirtualDiskStorageProfile(int diskKey, Sps.Profile.StorageProfile profile) {
         VpxDebug.Assert(mDiskProfiles != null); 
 
         if (mDiskProfiles == null) {
            return;
         }

         // Any per-disk assignment disables home-profile propagation, even if an earlier
         // SetHomeProfile enabled it.
         mPropagateHomeProfileToDisks = false; 

         if (!mDiskProfiles.ContainsKey(diskKey)) {
            mDiskProfiles.Add(diskKey, profile);
         } else {
            mDiskProfiles[diskKey] = profile;
         }
      } 
 
      private static int GetVirtualDiskKey(Vmomi.Vm.Device.VirtualDisk disk) {
         VpxDebug.Assert(disk != null);
         // Yields 0 for a null disk, so such a disk would share key 0.
         return disk != null ? disk.Key : 0;
      } 
 
      /// <summary>
      /// Copies AddDiskProfile choices into mDiskProfiles, overwriting equal keys and keeping other
      /// entries; it must run before Finalize(ConfigSpec) for those choices to produce markers
      /// there.
      /// </summary>
      public void MergeCloneDeployConfig() {
         if (mDiskProfilesMap == null) {
            return;
         }
         foreach (int diskID in mDiskProfilesMap.Keys) {
            mDiskProfiles[diskID] = mDiskProfilesMap[diskID].Profile;
         }
      }
 
      public void Finalize(Vmomi.Vm.ConfigSpec configSpec) {
         // Same as the two-argument overload with no override profiles.
         Finalize(configSpec, null);
      }

      public void Finalize(Vmomi.Vm.ConfigSpec configSpec, QuabeVia.Utils.Map<int, Sps.Profile.StorageProfile> newDiskProfiles) {
         if (mIsFinalized) {
            return; 
         } 
 
         if (configSpec == null) {
            // A null spec is reported as NullReferenceException with an explicit message, not as a
            // dereference failure further down.
            throw new NullReferenceException("FinalizeVirtualDiskTaskTrackerSpec: configSpec is null"); 
         } 
 
         Vmomi.Vm.Device.VirtualDeviceSpecArray hardDiskDevices = new Vmomi.Vm.Device.VirtualDeviceSpecArray(); 
 
         foreach (Vmomi.Vm.Device.VirtualDeviceSpec spec in configSpec.DeviceChange) {
            // Removed devices get no marker; added or edited VirtualDisk devices are collected for
            // the passes below.
            if (spec.Operation_ == Vmomi.Vm.Device.VirtualDeviceSpec.Operation.remove) {
               continue;
            } 
 
            if (spec.Device is Vmomi.Vm.Device.VirtualDisk) {
               hardDiskDevices.Append(spec); 
            } 
         } 
 
         QuabeVia.Utils.Map<int, VirtualDiskMarker> diskIDToVirtualDiskMarkers = new QuabeVia.Utils.Map<int, VirtualDiskMarker>();

         if (mPropagateHomeProfileToDisks) {
            // Markers are only built while the array is empty, so a second call in propagation
            // mode adds nothing.
            if (mVirtualDiskMarkerArray.Count == 0) { 
               foreach (Vmomi.Vm.Device.VirtualDeviceSpec hardDiskSpec in hardDiskDevices) {
                  Vmomi.Vm.Device.VirtualDisk vd = (Vmomi.Vm.Device.VirtualDisk) hardDiskSpec.Device; 
                  // The controller is looked up only among the spec's device changes; a disk whose
                  // controller is not in DeviceChange gets no marker.
                  Vmomi.Vm.Device.VirtualDeviceSpec controllerSpec = VMConfig.ConfigHelpers.FindDevice( configSpec.DeviceChange, vd.ControllerKey.Value); 
                  if (controllerSpec != null) {
                     Vmomi.Vm.Device.VirtualController vc = (Vmomi.Vm.Device.VirtualController)controllerSpec.Device;
                     VirtualDiskMarker spbmVDiskMarker = new VirtualDiskMarker();
                     spbmVDiskMarker.Profile = mHomeProfile;
                     spbmVDiskMarker.ControllerType = vc.GetType();
                     spbmVDiskMarker.UnitNumber = vd.UnitNumber;
                     spbmVDiskMarker.BusNumber = vc.BusNumber;
                     mVirtualDiskMarkerArray.Append(spbmVDiskMarker);
                     // Remembered by disk key so newDiskProfiles below can replace the profile on
                     // this same marker instead of adding another.
                     diskIDToVirtualDiskMarkers.Add(vd.Key, spbmVDiskMarker);
                  } 
               }
            }
         } else {
            // Without propagation, only disks that have an entry in mDiskProfiles get a marker;
            // earlier markers in the array are kept.
            foreach (Vmomi.Vm.Device.VirtualDeviceSpec hardDiskSpec in hardDiskDevices) { 
               Vmomi.Vm.Device.VirtualDisk vd = (Vmomi.Vm.Device.VirtualDisk) hardDiskSpec.Device; 
               if (mDiskProfiles.ContainsKey(vd.Key)) {
                  Vmomi.Vm.Device.VirtualDeviceSpec controllerSpec = VMConfig.ConfigHelpers.FindDevice(configSpec.DeviceChange, vd.ControllerKey.Value); 
                  if (controllerSpec != null) {
                     Vmomi.Vm.Device.VirtualController vc = (Vmomi.Vm.Device.VirtualController)controllerSpec.Device; 
                     VirtualDiskMarker spbmVDiskMarker = new VirtualDiskMarker(); 
                     spbmVDiskMarker.Profile = mDiskProfiles[GetVirtualDiskKey(vd)]; 
                     spbmVDiskMarker.ControllerType = vc.GetType(); 
                     spbmVDiskMarker.UnitNumber = vd.UnitNumber; 
                     spbmVDiskMarker.BusNumber = vc.BusNumber; 
                     mVirtualDiskMarkerArray.Append(spbmVDiskMarker); 
                     diskIDToVirtualDiskMarkers.Add(vd.Key, spbmVDiskMarker);
                  } 
               } 
            }
         }

         // Overrides run last: for disk 2001 with a marker from above, only its Profile changes;
         // without one, a new marker is appended if its controller is in DeviceChange.
         if (newDiskProfiles != null) {
            foreach (int diskID in newDiskProfiles.Keys) {
               // Each override key is matched against every collected disk; keys of disks absent
               // from the spec are skipped.
               foreach (Vmomi.Vm.Device.VirtualDeviceSpec hardDiskSpec in hardDiskDevices) { 
                  Vmomi.Vm.Device.VirtualDisk vd = (Vmomi.Vm.Device.VirtualDisk)hardDiskSpec.Device; 
                  if (diskID == vd.Key) { 
                     if (diskIDToVirtualDiskMarkers.ContainsKey(diskID)) {
                        diskIDToVirtualDiskMarkers[diskID].Profile = newDiskProfiles[diskID]; 
                     } else {
                        Vmomi.Vm.Device.VirtualDeviceSpec controllerSpec = VMConfig.ConfigHelpers.FindDevice(configSpec.DeviceChange, vd.ControllerKey.Value); 
                        if (controllerSpec != null) {
                           Vmomi.Vm.Device.VirtualController vc = (Vmomi.Vm.Device.VirtualController)controllerSpec.Device; 
                           VirtualDiskMarker spbmVDiskMarker = new VirtualDiskMarker(); 
                           spbmVDiskMarker.Profile = newDiskProfiles[diskID]; 
                           spbmVDiskMarker.ControllerType = vc.GetType(); 
                           spbmVDiskMarker.UnitNumber = vd.UnitNumber; 
                           spbmVDiskMarker.BusNumber = vc.BusNumber; 
                           mVirtualDiskMarkerArray.Append(spbmVDiskMarker);
                        }
                     }
                  }
               }
            }
         }
      }
 
      /// <summary>
      /// Variant for an existing VM: it reads the current hardware list instead of device changes,
      /// and uses only the home profile or AddDiskProfile entries, never mDiskProfiles.
      /// </summary>
      public void Finalize(Vmomi.Vm.ConfigInfo config) {
         if (mIsFinalized) {
            return; 
         } 

         if (config == null) {
            throw new NullReferenceException("FinalizeVirtualDiskTaskTrackerSpec: configSpec is null");
         }

         if (mPropagateHomeProfileToDisks) {
            if (mVirtualDiskMarkerArray.Count == 0) {
               foreach (Vmomi.Vm.Device.VirtualDevice device in config.Hardware.Device) {
                  if (device is Vmomi.Vm.Device.VirtualDisk) {
                     Vmomi.Vm.Device.VirtualDisk vd = (Vmomi.Vm.Device.VirtualDisk)device;
                     // The controller is searched in the whole hardware list; if the found device
                     // is not a VirtualController, as yields null and the disk is skipped.
                     Vmomi.Vm.Device.VirtualController vc = VMConfig.ConfigHelpers.FindDevice(config.Hardware.Device, vd.ControllerKey.Value) as Vmomi.Vm.Device.VirtualController;
                     if (vc != null) {
                        VirtualDiskMarker spbmVDiskMarker = new VirtualDiskMarker();
                        spbmVDiskMarker.Profile = mHomeProfile;
                        spbmVDiskMarker.ControllerType = vc.GetType();
                        spbmVDiskMarker.UnitNumber = vd.UnitNumber;
                        spbmVDiskMarker.BusNumber = vc.BusNumber;
                        mVirtualDiskMarkerArray.Append(spbmVDiskMarker);
                     } 
                  } 
               } 
            }
         } else {
            // With no AddDiskProfile entries nothing is done, and the marker array is not cleared.
            if (mDiskProfilesMap == null) {
               return;
            }
            // Cleared first, so the result holds only markers for the AddDiskProfile entries.
            mVirtualDiskMarkerArray.Clear();
            foreach (DiskProfileData diskProfile in mDiskProfilesMap.Values) {
               foreach (Vmomi.Vm.Device.VirtualDevice device in config.Hardware.Device) {
                  if (device is Vmomi.Vm.Device.VirtualDisk) {
                     Vmomi.Vm.Device.VirtualDisk vd = (Vmomi.Vm.Device.VirtualDisk)device;
                     // A marker is made only when a hardware disk key equals the stored disk id;
                     // ids with no matching disk are dropped.
                     if (vd.Key == diskProfile.DiskID) {
                        Vmomi.Vm.Device.VirtualController vc = VMConfig.ConfigHelpers.FindDevice(config.Hardware.Device, vd.ControllerKey.Value) as Vmomi.Vm.Device.VirtualController;
                        if (vc != null) {
                           VirtualDiskMarker spbmVDiskMarker = new VirtualDiskMarker();
                           spbmVDiskMarker.Profile = diskProfile.Profile;
                           spbmVDiskMarker.ControllerType = vc.GetType();
                           spbmVDiskMarker.UnitNumber = vd.UnitNumber;
                           spbmVDiskMarker.BusNumber = vc.BusNumber;
                           mVirtualDiskMarkerArray.Append(spbmVDiskMarker);
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns the home profile name first, then each distinct disk profile's name, joined by ",
      /// ". For a named home profile A and disks with A, B, B, the result is "A, B".
      /// </summary>
      public String GetAssociatedStorageProfilesNames() {
         if (mPreventExecuting) {
            return null;
         }
         QuabeVia.Utils.Set<Sps.Profile.StorageProfile> uniqueProfiles = new QuabeVia.Utils.Set<Sps.Profile.StorageProfile>();
         StringBuilder profileNames = new StringBuilder();
         if (mHomeProfile != null && !String.IsNullOrEmpty(mHomeProfileName)) {
            uniqueProfiles.Add(mHomeProfile);
            profileNames.Append(mHomeProfileName);
         }

         // In propagation mode, disk profile names are ignored; null comes back unless the home
         // profile was counted.
         if (mPropagateHomeProfileToDisks) {
            if (uniqueProfiles.Count == 0) {
               return null;
            }
            return profileNames.ToString();
         }
         if (mDiskProfilesMap != null) {
            foreach (DiskProfileData diskProfile in mDiskProfilesMap.Values) {
               // A profile already in the set, including the home profile, is skipped, so each
               // profile is named once.
               if (diskProfile != null && diskProfile.Profile != null && !uniqueProfiles.Contains(diskProfile.Profile)) {
                  if (diskProfile.ProfileConfigInfo != null && !String.IsNullOrEmpty(diskProfile.ProfileConfigInfo.Name)) {
                     if (uniqueProfiles.Count != 0) {
                        profileNames.Append(", ");
                     }
                     profileNames.Append(diskProfile.ProfileConfigInfo.Name);
                  }
                  // A profile without a name is still counted, so the result can be an empty
                  // string rather than null when no counted profile has a name.
                  uniqueProfiles.Add(diskProfile.Profile);
               }
            }
         }
         if (uniqueProfiles.Count == 0) {
            return null;
         }
         return profileNames.ToString();
      }
   } 
} 
