// Stand-in for the management server (see Program.cs): the storage profile service, which the
// client reaches at /sps/sdk with the session of its login in the vcSessionCookie header. Its
// objects are in the data file. Storage capabilities are labels on datastores: system labels come
// from storage providers, of which the stand-in has none, so the labels are the user's (custom
// labels, at most one a datastore). A storage profile names labels; a datastore matches it when it
// carries one of them, and a datastore cluster when all its datastores do. Profiles are attached
// to virtual machines (their home) and to their disks when the client hands the task that made or
// changed the machine to the task tracker; a machine complies when its home datastore matches its
// profile, a disk when its datastore does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private const string LabelOption = "AggregateLabelOption";

      private readonly Dictionary<ManagedObject, string> mCapabilityDescriptions = new Dictionary<ManagedObject, string>();
      private readonly Dictionary<ManagedObject, List<object>> mCapabilityDatastores = new Dictionary<ManagedObject, List<object>>();

      /// <summary>
      /// A disk's storage profile: the profile, the machine and the disk's key.
      /// </summary>
      private class DiskProfile {
         public ManagedObject Profile;
         public ManagedObject Vm;
         public int DiskKey;
      }

      private readonly List<DiskProfile> mDiskProfiles = new List<DiskProfile>();

      private void DefineSps() {
         // The data file's capabilities: labels on the objects, descriptions and datastores in storageCapability.
         foreach (object info in Store.Items(mStore.ReadData("storageCapability", typeof(Sps.Datastore.StorageLabelCapability.InformationArray)))) {
            ManagedObject capability = (ManagedObject)Data.Get(info, "capability");
            mCapabilityDescriptions[capability] = (string)Data.Get(info, "description");
            mCapabilityDatastores[capability] = Store.Items(Data.Get(info, "datastore"));
         }
         On("Sps.StorageProfileServer.QueryServerGuid", c => mStore.Get(mStore.Find<ServiceInstance>(), "content.about.instanceUuid"));

         // ---- capabilities
         On("Sps.Datastore.StorageCapabilityService.QueryLabelCapabilityInfo", c => (c["capability"] == null ? mCapabilityDatastores.Keys.ToList()
            : Store.Items(c["capability"]).Cast<ManagedObject>().ToList()).Select(CapabilityInfo).ToList());
         On("Sps.Datastore.StorageCapabilityService.QueryDatastoreCapability", c => CapabilitiesOf(c.Arg<ManagedObject>("datastore")));
         On("Sps.Datastore.StorageCapabilityService.QueryStoragePODCapability", c => {
            List<object> datastores = Store.Items(mStore.Get(c.Arg<ManagedObject>("pod"), "childEntity"));
            return mCapabilityDatastores.Where(k => datastores.Count > 0 && datastores.All(k.Value.Contains)).Select(k => k.Key).ToList();
         });
         On("Sps.Datastore.StorageCapabilityService.CreateCustomLabelCapability", c => {
            string label = (string)c["label"];
            if (string.IsNullOrEmpty(label) || mCapabilityDatastores.Keys.Any(k => (string)mStore.Get(k, "label") == label)) {
               throw Fault<Vmomi.Fault.DuplicateName>("The capability '" + label + "' already exists.");
            }
            ManagedObject capability = mStore.Create(typeof(Sps.Datastore.CustomLabelCapability), "capability", null, null);
            mStore.Set(capability, "label", label);
            mCapabilityDescriptions[capability] = (string)c["description"];
            mCapabilityDatastores[capability] = new List<object>();
            return capability;
         });
         On("Sps.Datastore.StorageLabelCapability.QueryInformation", c => CapabilityInfo(Capability(c.Target)));
         On("Sps.Datastore.CustomLabelCapability.UpdateDescription", c => mCapabilityDescriptions[Capability(c.Target)] = (string)c["description"]);
         On("Sps.Datastore.CustomLabelCapability.Destroy", c => {
            mCapabilityDatastores.Remove(Capability(c.Target));
            mCapabilityDescriptions.Remove(c.Target);
            mStore.Remove(new[] { c.Target });
         });
         On("Sps.Datastore.StorageCapability.AssociateDatastore", c => {
            List<object> datastores = Store.Items(c["datastore"]);
            foreach (KeyValuePair<ManagedObject, List<object>> k in mCapabilityDatastores.Where(k => k.Key is Sps.Datastore.CustomLabelCapability)) {
               k.Value.RemoveAll(datastores.Contains);
            }
            mCapabilityDatastores[Capability(c.Target)].AddRange(datastores);
         });
         On("Sps.Datastore.StorageCapability.DissociateDatastore", c =>
            mCapabilityDatastores[Capability(c.Target)].RemoveAll(Store.Items(c["datastore"]).Contains));

         // ---- profiles
         On("Sps.Profile.ProfileManager.QueryProfile", c => StorageProfiles());
         On("Sps.Profile.ProfileManager.QueryProfileConfigInfo", c => (c["profile"] == null ? StorageProfiles()
            : Store.Items(c["profile"]).Cast<ManagedObject>().ToList()).Select(StorageProfileConfig).ToList());
         On("Sps.Profile.ProfileManager.CreateStorageProfile", c => {
            StorageProfileName((string)Data.Get(c["createSpec"], "name"), null);
            ManagedObject profile = mStore.Create(typeof(Sps.Profile.StorageProfile), "storageProfile", null, null);
            mStore.Set(profile, "createdTime", DateTime.UtcNow);
            mStore.Set(profile, "complianceStatus", "unknown");
            mStore.Set(profile, "entity", new List<object>());
            SetStorageProfile(profile, c["createSpec"]);
            return profile;
         });
         On("Sps.Profile.ProfileManager.UpdateStorageProfile", c => {
            ManagedObject profile = StorageProfile(c.Arg<ManagedObject>("profile"));
            StorageProfileName((string)Data.Get(c["updateSpec"], "name") ?? (string)mStore.Get(profile, "name"), profile);
            SetStorageProfile(profile, c["updateSpec"]);
         });
         On("Sps.Profile.ProfileManager.FindAssociatedStorageProfile", c => StorageProfiles()
            .Where(p => Store.Items(mStore.Get(p, "entity")).Contains(c["vm"])).ToList());
         On("Sps.Profile.ProfileManager.FindAssociatedProfileForDisk", c => mDiskProfiles
            .Where(d => d.Vm == Data.Get(c["vmDisk"], "vm") && Equals(d.DiskKey, Data.Get(c["vmDisk"], "diskKey"))).Select(d => d.Profile).ToList());
         On("Sps.Profile.StorageProfile.QueryConfigInfo", c => StorageProfileConfig(StorageProfile(c.Target)));
         On("Sps.Profile.StorageProfile.QueryName", c => mStore.Get(StorageProfile(c.Target), "name"));
         On("Sps.Profile.StorageProfile.QueryEntity", c => Store.Items(mStore.Get(StorageProfile(c.Target), "entity"))
            .Concat(mDiskProfiles.Where(d => d.Profile == c.Target).Select(d => d.Vm)).Distinct().ToList());
         On("Sps.Profile.StorageProfile.QueryAssociatedDisk", c => mDiskProfiles.Where(d => d.Profile == StorageProfile(c.Target))
            .Select(d => Data.New(typeof(Sps.Profile.VirtualMachineDisk), "vm", d.Vm, "diskKey", d.DiskKey)).ToList());
         On("Sps.Profile.StorageProfile.QueryMatchingDatastore", c => (c["datastore"] == null
            ? mStore.Objects.OfType<Datastore>().Cast<object>().ToList() : Store.Items(c["datastore"]))
            .Where(d => Matches(StorageProfile(c.Target), (ManagedObject)d)).ToList());
         On("Sps.Profile.StorageProfile.QueryMatchingStoragePod", c => (c["pod"] == null
            ? mStore.Objects.OfType<StoragePod>().Cast<object>().ToList() : Store.Items(c["pod"]))
            .Where(p => PodMatches(StorageProfile(c.Target), (ManagedObject)p)).ToList());
         On("Sps.Profile.StorageProfile.DestroyStorageProfile", c => {
            mDiskProfiles.RemoveAll(d => d.Profile == StorageProfile(c.Target));
            mCompliance.RemoveAll(r => Data.Get(r, "profile") == c.Target);
            mStore.Remove(new[] { c.Target });
         });

         // ---- compliance
         On("Sps.Profile.ComplianceManager.CheckStorageProfileCompliance", c => StorageProfilesOf(c["profile"])
            .SelectMany(p => Store.Items(c["entity"] ?? mStore.Get(p, "entity")).Cast<ManagedObject>()
               .Select(e => StorageCompliance(p, e, null))).ToList());
         On("Sps.Profile.ComplianceManager.CheckComplianceForVmDisk", c => DisksOf(c["profile"], c["vmDisk"])
            .Select(d => StorageCompliance(d.Profile, d.Vm, d)).ToList());
         On("Sps.Profile.ComplianceManager.QueryComplianceStatusForVmDisk", c => mCompliance.OfType<Sps.Profile.ComplianceResultForVmDisk>()
            .Where(r => DisksOf(c["profile"], c["vmDisk"]).Any(d => d.Profile == r.Profile && d.Vm == r.Entity
               && Equals(d.DiskKey, Data.Get(r, "vmDisk.diskKey")))).Select(Data.Copy).ToList());
         On("Sps.Profile.ComplianceManager.CheckRollupCompliance", c => Store.Items(c["vm"]).Cast<ManagedObject>()
            .Select(vm => Rollup(vm, true)).ToList());
         On("Sps.Profile.ComplianceManager.QueryRollupComplianceStatus", c => Store.Items(c["vm"]).Cast<ManagedObject>()
            .Select(vm => Rollup(vm, false)).ToList());
         On("Sps.Profile.ComplianceManager.QueryMatchingDatastore", c => (c["datastore"] == null
            ? mStore.Objects.OfType<Datastore>().Cast<object>().ToList() : Store.Items(c["datastore"]))
            .Where(d => Store.Items(c["vm"]).Cast<ManagedObject>().All(vm => StorageProfilesOfVm(vm).All(p => Matches(p, (ManagedObject)d)))).ToList());
         On("Sps.Profile.ComplianceManager.QueryMatchingStoragePod", c => (c["pod"] == null
            ? mStore.Objects.OfType<StoragePod>().Cast<object>().ToList() : Store.Items(c["pod"]))
            .Where(pod => Store.Items(c["vm"]).Cast<ManagedObject>().All(vm => StorageProfilesOfVm(vm).All(p => PodMatches(p, (ManagedObject)pod)))).ToList());

         // The stand-in's tasks have ended when the client hands them on: the profiles are
         // attached at once when the task succeeded, or else when it is not to be undone.
         On("Sps.VirtualDiskTaskTracker.TrackTask", c => {
            object info = mStore.Get(c.Arg<ManagedObject>("task"), "info");
            bool failed = Convert.ToString(Data.Get(info, "state")) == "error";
            ManagedObject vm = c.Arg<ManagedObject>("vm") ?? Data.Get(info, "result") as VirtualMachine;
            if (failed && (bool)c["removeOnFailure"] || vm == null) {
               return;
            }
            ManagedObject home = c.Arg<ManagedObject>("homeProfile");
            foreach (ManagedObject p in StorageProfiles()) {
               mStore.RemoveItem(p, "entity", vm);
            }
            if (home != null) {
               mStore.Append(StorageProfile(home), "entity", vm);
            }
            List<object> devices = Store.Items(mStore.Get(vm, "config.hardware.device"));
            foreach (object marker in Store.Items(c["disk"])) {
               object disk = devices.FirstOrDefault(d => d is Vmomi.Vm.Device.VirtualDisk && (Equals(Data.Get(d, "key"), Data.Get(marker, "diskKey"))
                  || Equals(Data.Get(d, "unitNumber"), Data.Get(marker, "unitNumber"))));
               if (disk == null) {
                  continue;
               }
               int key = (int)Data.Get(disk, "key");
               mDiskProfiles.RemoveAll(d => d.Vm == vm && d.DiskKey == key);
               if (Data.Get(marker, "profile") != null) {
                  mDiskProfiles.Add(new DiskProfile { Profile = StorageProfile((ManagedObject)Data.Get(marker, "profile")), Vm = vm, DiskKey = key });
               }
            }
         });
      }

      /// <summary>
      /// The session a request to a service served beside the server (the storage profile
      /// service) names in its vcSessionCookie header.
      /// </summary>
      private static string HeaderSession(string envelope) {
         Match m = Regex.Match(envelope, "<vcSessionCookie>([^<]*)</vcSessionCookie>");
         return m.Success ? m.Groups[1].Value : null;
      }

      private ManagedObject Capability(ManagedObject capability) {
         if (capability == null || !mCapabilityDatastores.ContainsKey(capability)) {
            throw Fault<Vmomi.Fault.NotFound>("The storage capability was not found");
         }
         return capability;
      }

      private object CapabilityInfo(ManagedObject capability) {
         return Data.New(typeof(Sps.Datastore.StorageLabelCapability.Information), "capability", capability,
            "label", mStore.Get(Capability(capability), "label"), "description", mCapabilityDescriptions[capability],
            "datastore", mCapabilityDatastores[capability].ToList());
      }

      private List<object> CapabilitiesOf(ManagedObject datastore) {
         return mCapabilityDatastores.Where(k => k.Value.Contains(datastore)).Select(k => (object)k.Key).ToList();
      }

      private List<ManagedObject> StorageProfiles() {
         return mStore.Objects.OfType<Sps.Profile.StorageProfile>().Cast<ManagedObject>().ToList();
      }

      private List<ManagedObject> StorageProfilesOf(object profiles) {
         return profiles == null ? StorageProfiles() : Store.Items(profiles).Cast<ManagedObject>().Select(StorageProfile).ToList();
      }

      private List<ManagedObject> StorageProfilesOfVm(ManagedObject vm) {
         return StorageProfiles().Where(p => Store.Items(mStore.Get(p, "entity")).Contains(vm))
            .Concat(mDiskProfiles.Where(d => d.Vm == vm).Select(d => d.Profile)).Distinct().ToList();
      }

      private ManagedObject StorageProfile(ManagedObject profile) {
         if (!(profile is Sps.Profile.StorageProfile) || !mStore.Exists(profile)) {
            throw Fault<Vmomi.Fault.NotFound>("The storage profile was not found");
         }
         return profile;
      }

      private void StorageProfileName(string name, ManagedObject self) {
         if (string.IsNullOrEmpty(name)) {
            throw Fault<Vmomi.Fault.InvalidArgument>("A storage profile needs a name", "invalidProperty", "name");
         }
         ManagedObject same = StorageProfiles().FirstOrDefault(p => p != self && (string)mStore.Get(p, "name") == name);
         if (same != null) {
            throw Fault<Vmomi.Fault.DuplicateName>("The name '" + name + "' already exists.");
         }
      }

      /// <summary>
      /// Gives the profile the spec's name, description and labels, the labels as the option of
      /// its one policy.
      /// </summary>
      private void SetStorageProfile(ManagedObject profile, object spec) {
         string name = (string)Data.Get(spec, "name") ?? (string)mStore.Get(profile, "name");
         List<object> labels = new List<object>();
         foreach (string key in new[] { "systemLabel", "customLabel" }) {
            labels.Add(Data.New(typeof(KeyAnyValue), "key", key, "value", Data.ToArray(typeof(StringArray), Store.Items(Data.Get(spec, key)))));
         }
         object policy = Data.New(typeof(Vmomi.Profile.Policy), "id", LabelOption,
            "policyOption", Data.New(typeof(Vmomi.Profile.PolicyOption), "id", LabelOption, "parameter", labels));
         mStore.Set(profile, "name", name);
         mStore.Set(profile, "config", Data.New(typeof(Vmomi.Profile.Profile.ConfigInfo), "name", name,
            "annotation", Data.Get(spec, "annotation"), "policy", new List<object> { policy }));
         mStore.Set(profile, "modifiedTime", DateTime.UtcNow);
      }

      private object StorageProfileConfig(ManagedObject profile) {
         object config = Data.Copy(mStore.Get(StorageProfile(profile), "config"));
         return Data.New(typeof(Sps.Profile.StorageProfile.ConfigInfo), "storageProfile", profile, "name", Data.Get(config, "name"),
            "annotation", Data.Get(config, "annotation"), "profile", config);
      }

      /// <summary>
      /// The profile's labels, system and custom alike.
      /// </summary>
      private List<string> LabelsOf(ManagedObject profile) {
         return Store.Items(Data.Get(mStore.Get(profile, "config"), "policy"))
            .Where(p => (string)Data.Get(p, "policyOption.id") == LabelOption)
            .SelectMany(p => Store.Items(Data.Get(p, "policyOption.parameter")))
            .SelectMany(kv => Store.Items(Data.Get(kv, "value"))).Cast<string>().ToList();
      }

      private bool Matches(ManagedObject profile, ManagedObject datastore) {
         List<string> labels = LabelsOf(profile);
         return CapabilitiesOf(datastore).Cast<ManagedObject>().Any(k => labels.Contains((string)mStore.Get(k, "label")));
      }

      private bool PodMatches(ManagedObject profile, ManagedObject pod) {
         List<object> datastores = Store.Items(mStore.Get(pod, "childEntity"));
         return datastores.Count > 0 && datastores.All(d => Matches(profile, (ManagedObject)d));
      }

      /// <summary>
      /// The disk profiles of the profiles (all, when none is given) and of the disks (all,
      /// when none is given).
      /// </summary>
      private List<DiskProfile> DisksOf(object profiles, object disks) {
         List<ManagedObject> wanted = StorageProfilesOf(profiles);
         return mDiskProfiles.Where(d => wanted.Contains(d.Profile) && (disks == null || Store.Items(disks)
            .Any(x => Data.Get(x, "vm") == d.Vm && Equals(Data.Get(x, "diskKey"), d.DiskKey)))).ToList();
      }

      /// <summary>
      /// Checks a machine's home (disk null) or a disk against the profile, and keeps the result.
      /// </summary>
      private object StorageCompliance(ManagedObject profile, ManagedObject vm, DiskProfile disk) {
         ManagedObject datastore = disk == null ? Store.Items(mStore.Get(vm, "datastore")).FirstOrDefault() as ManagedObject
            : Data.Get(Store.Items(mStore.Get(vm, "config.hardware.device")).FirstOrDefault(d => Equals(Data.Get(d, "key"), disk.DiskKey)),
               "backing.datastore") as ManagedObject;
         string status = datastore == null ? "unknown" : Matches(profile, datastore) ? "compliant" : "nonCompliant";
         object result = disk == null
            ? Data.New(typeof(Vmomi.Profile.ComplianceResult), "profile", profile, "entity", vm, "checkTime", DateTime.UtcNow, "complianceStatus", status)
            : Data.New(typeof(Sps.Profile.ComplianceResultForVmDisk), "profile", profile, "entity", vm, "checkTime", DateTime.UtcNow,
               "complianceStatus", status, "vmDisk", Data.New(typeof(Sps.Profile.VirtualMachineDisk), "vm", vm, "diskKey", disk.DiskKey));
         KeepCompliance(result);
         ProfileStatus(profile);
         return result;
      }

      /// <summary>
      /// A machine's compliance over its home and disks: checked anew, or as last checked.
      /// </summary>
      private object Rollup(ManagedObject vm, bool check) {
         if (check) {
            foreach (ManagedObject p in StorageProfiles().Where(p => Store.Items(mStore.Get(p, "entity")).Contains(vm))) {
               StorageCompliance(p, vm, null);
            }
            foreach (DiskProfile d in mDiskProfiles.Where(d => d.Vm == vm).ToList()) {
               StorageCompliance(d.Profile, vm, d);
            }
         }
         List<object> results = mCompliance.Where(r => Data.Get(r, "entity") == vm && Data.Get(r, "profile") is Sps.Profile.StorageProfile).ToList();
         List<string> states = results.Select(r => Convert.ToString(Data.Get(r, "complianceStatus"))).ToList();
         return Data.New(typeof(Sps.Profile.RollupComplianceResult), "entity", vm, "result", results.Select(Data.Copy).ToList(),
            "oldestCheckTime", results.Select(r => (DateTime)Data.Get(r, "checkTime")).DefaultIfEmpty(DateTime.UtcNow).Min(),
            "rollupComplianceStatus", states.Contains("nonCompliant") ? "nonCompliant"
               : states.Count > 0 && states.All(s => s == "compliant") ? "compliant" : "unknown");
      }
   }
}
