// Stand-in for the management server (see Program.cs): Storage DRS of the datastore clusters. The
// storage resource manager applies a Storage DRS spec to the pod's configuration (its pod settings
// field by field, its machines' settings added, edited or removed by machine, or the whole
// configuration replaced when the spec is not a modification). There is no load on the stand-in's
// datastores, so refreshing a pod's recommendations leaves none. A pod's summary (capacity, free
// space) is the sum of its datastores', at start and after each move into a folder.
using System.Collections.Generic;
using System.Linq;
using QuabeVia;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineStorageDrs() {
         lock (mStore.Lock) {
            SumPods();
         }
         On("StorageResourceManager.ConfigureStorageDrsForPod", c => ConfigureStorageDrs(c.Arg<ManagedObject>("pod"), c["spec"],
            (bool)c["modify"]));
         On("StorageResourceManager.RefreshRecommendation", c => mStore.Set(c.Arg<ManagedObject>("pod"),
            "podStorageDrsEntry.recommendation", new List<object>()));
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
