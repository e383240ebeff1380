// Stand-in for the management server (see Program.cs): Storage DRS of the datastore clusters. The
// storage resource manager applies a Storage DRS spec to the pod's configuration (its pod settings
// field by field, its rules and advanced options added, edited or removed by key as a cluster's
// rules are, its machines' settings added, edited or removed by machine, or the whole
// configuration replaced when the spec is not a modification). There is no load on the stand-in's
// datastores, so refreshing a pod's recommendations leaves none. A pod's summary (capacity, free
// space) is the sum of its datastores', at start and after each move into a folder. Placing a
// machine or its disks in a pod is recommended on the pod's datastore with the most free space;
// applying the recommendations performs the placement's operation (create, reconfigure, clone or
// relocate) with the files on the datastores recommended.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// The storage placement recommendations made, by key: the placement spec and the datastore
      /// recommended in the pod.
      /// </summary>
      private readonly Dictionary<string, (object Spec, ManagedObject Pod, ManagedObject Datastore)> mPlacements =
         new Dictionary<string, (object, ManagedObject, ManagedObject)>();

      private void DefineStorageDrs() {
         lock (mStore.Lock) {
            SumPods();
         }
         On("StorageResourceManager.ConfigureStorageDrsForPod", c => ConfigureStorageDrs(c.Arg<ManagedObject>("pod"), c["spec"],
            (bool)c["modify"]));
         On("StorageResourceManager.RefreshRecommendation", c => mStore.Set(c.Arg<ManagedObject>("pod"),
            "podStorageDrsEntry.recommendation", new List<object>()));
         On("StorageResourceManager.RecommendDatastores", c => RecommendDatastores(c["storageSpec"]));
         On("StorageResourceManager.ApplyRecommendation", c => ApplyPlacements(Store.Items(c["key"]).Cast<string>()));
      }

      /// <summary>
      /// A recommendation for each pod of the placement spec (the machine's, and those of its
      /// disks): its datastore with the most free space, for the machine's files (a pod given for
      /// the machine) and for its disks in the pod.
      /// </summary>
      private object RecommendDatastores(object spec) {
         ManagedObject home = Data.Get(spec, "podSelectionSpec.storagePod") as ManagedObject;
         List<object> configs = Store.Items(Data.Get(spec, "podSelectionSpec.initialVmConfig"));
         List<object> recommendations = new List<object>();
         foreach (ManagedObject pod in new[] { home }.Concat(configs.Select(v => Data.Get(v, "storagePod") as ManagedObject))
               .Where(p => p != null).Distinct().ToList()) {
            ManagedObject ds = Store.Items(mStore.Get(pod, "childEntity")).OfType<Vmomi.Datastore>()
               .OrderByDescending(d => System.Convert.ToInt64(mStore.Get(d, "summary.freeSpace") ?? 0L)).FirstOrDefault();
            if (ds == null) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The datastore cluster " + mStore.Get(pod, "name") + " has no datastore",
                  "invalidProperty", "storagePod");
            }
            List<object> disks = configs.Where(v => Data.Get(v, "storagePod") == pod).SelectMany(v => Store.Items(Data.Get(v, "disk")))
               .Select(d => Data.New(typeof(Vmomi.Vm.RelocateSpec.DiskLocator), "diskId", Data.Get(d, "diskId"), "datastore", ds)).ToList();
            long capacity = System.Convert.ToInt64(mStore.Get(ds, "summary.capacity") ?? 0L);
            float used = capacity == 0 ? 0 : 100f * (capacity - System.Convert.ToInt64(mStore.Get(ds, "summary.freeSpace") ?? 0L)) / capacity;
            List<object> actions = new List<object>();
            foreach (List<object> placed in new[] { pod == home ? new List<object>() : null, disks.Count > 0 ? disks : null }.Where(p => p != null)) {
               actions.Add(Data.New(typeof(Vmomi.StorageDrs.StoragePlacementAction), "type", "StoragePlacementV1",
                  "target", Data.Get(spec, "vm") ?? ds, "vm", Data.Get(spec, "vm"), "destination", ds, "spaceUtilBefore", used,
                  "relocateSpec", Data.New(typeof(Vmomi.Vm.RelocateSpec), "datastore", ds, "disk", placed)));
            }
            string key = (mPlacements.Count + 1).ToString();
            mPlacements[key] = (spec, pod, ds);
            recommendations.Add(Data.New(typeof(Vmomi.Cluster.Recommendation), "key", key, "rating", 5,
               "reasonText", "The datastore of the cluster with the most free space", "target", pod, "action", actions));
         }
         return Data.New(typeof(Vmomi.StorageDrs.StoragePlacementResult), "recommendations", recommendations);
      }

      /// <summary>
      /// Performs the placements of the recommendations: each placement spec's operation, with the
      /// machine's files on the datastore recommended for its pod and each disk in a pod on the one
      /// recommended for that pod; the result is the machine a create or clone made.
      /// </summary>
      private object ApplyPlacements(IEnumerable<string> keys) {
         object result = null;
         foreach (IGrouping<object, (object Spec, ManagedObject Pod, ManagedObject Datastore)> placement in keys
               .Where(mPlacements.ContainsKey).Select(k => mPlacements[k]).GroupBy(p => p.Spec)) {
            object spec = placement.Key;
            ManagedObject home = placement.Where(p => p.Pod == Data.Get(spec, "podSelectionSpec.storagePod")).Select(p => p.Datastore).FirstOrDefault();
            Dictionary<object, ManagedObject> disks = new Dictionary<object, ManagedObject>();
            foreach (object config in Store.Items(Data.Get(spec, "podSelectionSpec.initialVmConfig"))) {
               foreach (object disk in Store.Items(Data.Get(config, "disk"))) {
                  disks[Data.Get(disk, "diskId")] = placement.Where(p => p.Pod == Data.Get(config, "storagePod")).Select(p => p.Datastore).FirstOrDefault();
               }
            }
            object configSpec = Data.Get(spec, "configSpec") ?? Data.Get(spec, "cloneSpec.config");
            foreach (object change in Store.Items(Data.Get(configSpec, "deviceChange"))) {
               ManagedObject ds;
               object backing = Data.Get(change, "device.backing");
               if (disks.TryGetValue(Data.Get(change, "device.key"), out ds) && ds != null && Data.Field(backing.GetType(), "fileName") != null) {
                  Data.Set(backing, "fileName", OnDatastore((string)Data.Get(backing, "fileName"), ds));
                  Data.Set(backing, "datastore", ds);
               }
            }
            ManagedObject vm = Data.Get(spec, "vm") as ManagedObject;
            switch (System.Convert.ToString(Data.Get(spec, "type"))) {
               case "create":
                  if (home != null) {
                     Data.Set(Data.Get(configSpec, "files"), "vmPathName", OnDatastore((string)Data.Get(configSpec, "files.vmPathName"), home));
                  }
                  ManagedObject pool = Data.Get(spec, "resourcePool") as ManagedObject;
                  result = NewVm(Data.Get(spec, "folder") as ManagedObject ?? VmFolderOf(pool), configSpec, pool, Data.Get(spec, "host") as ManagedObject);
                  break;
               case "reconfigure":
                  ReconfigureVm(vm, configSpec);
                  break;
               case "clone":
                  object cloneSpec = Data.Get(spec, "cloneSpec");
                  if (home != null) {
                     Data.Set(Data.Get(cloneSpec, "location"), "datastore", home);
                  }
                  result = CloneVm(vm, Data.Get(spec, "folder") as ManagedObject ?? VmFolderOf(vm), (string)Data.Get(spec, "cloneName"), cloneSpec);
                  break;
               case "relocate":
                  object relocate = Data.Get(spec, "relocateSpec");
                  Relocate(vm, Data.Get(relocate, "pool") as ManagedObject, Data.Get(relocate, "host") as ManagedObject,
                     home ?? Data.Get(relocate, "datastore") as ManagedObject);
                  break;
            }
         }
         return result;
      }

      /// <summary>
      /// The file path on the datastore: "[datastore] path" in place of the path's own datastore.
      /// </summary>
      private string OnDatastore(string path, ManagedObject ds) {
         path = path ?? "";
         return "[" + mStore.Get(ds, "name") + "]" + (path.StartsWith("[") && path.Contains("]") ? path.Substring(path.IndexOf(']') + 1) : path == "" ? "" : " " + path);
      }

      /// <summary>
      /// Each pod's capacity and free space: those of the datastores it holds, added up.
      /// </summary>
      private void SumPods() {
         foreach (ManagedObject pod in mStore.Objects.OfType<Vmomi.StoragePod>().ToList()) {
            List<ManagedObject> members = Store.Items(mStore.Get(pod, "childEntity")).OfType<Vmomi.Datastore>().Cast<ManagedObject>().ToList();
            foreach (string field in new[] { "capacity", "freeSpace" }) {
               long sum = members.Sum(ds => System.Convert.ToInt64(mStore.Get(ds, "summary." + field) ?? 0L));
               if (!Equals(mStore.Get(pod, "summary." + field), sum)) {
                  mStore.Set(pod, "summary." + field, sum);
               }
            }
         }
      }

      private void ConfigureStorageDrs(ManagedObject pod, object spec, bool modify) {
         if (!(pod is Vmomi.StoragePod) || !mStore.Exists(pod)) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The pod is not a datastore cluster", "invalidProperty", "pod");
         }
         object config = mStore.Get(pod, "podStorageDrsEntry.storageDrsConfig");
         if (!modify || config == null) {
            config = Data.New(typeof(Vmomi.StorageDrs.ConfigInfo), "podConfig", Data.New(typeof(Vmomi.StorageDrs.PodConfigInfo)));
         }
         if (Data.Get(spec, "podConfigSpec") != null) {
            Data.Merge(Data.Get(spec, "podConfigSpec"), Data.Get(config, "podConfig"));
            UpdateList(Data.Get(config, "podConfig"), "rule", Data.Get(spec, "podConfigSpec.rule"), "key");
            UpdateList(Data.Get(config, "podConfig"), "option", Data.Get(spec, "podConfigSpec.option"), "key", "option");
         }
         List<object> vms = Store.Items(Data.Get(config, "vmConfig"));
         foreach (object change in Store.Items(Data.Get(spec, "vmConfigSpec"))) {
            object info = Data.Get(change, "info");
            object vm = Data.Get(info, "vm") ?? Data.Get(change, "removeKey");
            vms.RemoveAll(v => Data.Get(v, "vm") == vm);
            if (System.Convert.ToString(Data.Get(change, "operation")) != "remove") {
               vms.Add(Data.Copy(info));
            }
         }
         Data.Set(config, "vmConfig", vms);
         if (mStore.Get(pod, "podStorageDrsEntry") == null) {
            mStore.Set(pod, "podStorageDrsEntry", Data.New(typeof(Vmomi.StorageResourceManager.PodStorageDrsEntry)));
         }
         mStore.Set(pod, "podStorageDrsEntry.storageDrsConfig", config);
      }
   }
}
