// Stand-in for the management server (see Program.cs): what a cluster's configuration calls add
// to the plain merge of a spec into the configuration (Methods.Reconfigure): an admission control
// policy of another kind replaces the one there; the spec's changes to the configuration's lists
// (the machines' HA and DRS settings, the rules, the groups, the hosts' power settings) add, edit
// and remove their entries by key; the spec's power management settings (dpmConfig) go where the
// configuration keeps them (dpmConfigInfo). DRS has no load to balance here, so refreshing its
// recommendations leaves none. The cluster's EVC calls are in EvcMethods.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineCluster() {
         On("ClusterComputeResource.RefreshRecommendation", c => mStore.Set(c.Target, "recommendation", new List<object>()));
         DefineEvc();
      }

      /// <summary>
      /// Applies a compute resource's (or cluster's) spec to its configuration.
      /// </summary>
      private void ReconfigureComputeResource(ManagedObject cr, object spec) {
         Reconfigure(cr, "configurationEx", spec);
         object info = mStore.Get(cr, "configurationEx");
         if (spec == null || info == null) {
            return;
         }
         object policy = Data.Get(spec, "dasConfig.admissionControlPolicy");
         if (policy != null && Data.Get(info, "dasConfig") != null) {
            Data.Set(Data.Get(info, "dasConfig"), "admissionControlPolicy", Data.Copy(policy));
         }
         UpdateList(info, "dasVmConfig", Data.Get(spec, "dasVmConfigSpec"), "key");
         UpdateList(info, "drsVmConfig", Data.Get(spec, "drsVmConfigSpec"), "key");
         UpdateList(info, "rule", Data.Get(spec, "rulesSpec"), "key");
         UpdateList(info, "group", Data.Get(spec, "groupSpec"), "name");
         UpdateList(info, "dpmHostConfig", Data.Get(spec, "dpmHostConfigSpec"), "key");
         object dpm = Data.Get(spec, "dpmConfig");
         if (dpm != null && Data.Field(info.GetType(), "dpmConfigInfo") != null) {
            if (Data.Get(info, "dpmConfigInfo") == null) {
               Data.Set(info, "dpmConfigInfo", Data.Copy(dpm));
            } else {
               Data.Merge(dpm, Data.Get(info, "dpmConfigInfo"));
            }
         }
         mStore.Touch(cr, "configurationEx");
      }

      /// <summary>
      /// Applies array update specs to the list in the info's field: an entry added (a new rule
      /// gets the next free key), edited (the spec's info merged into it) or removed, by key.
      /// </summary>
      private static void UpdateList(object info, string field, object changes, string key) {
         if (changes == null || Data.Field(info.GetType(), field) == null) {
            return;
         }
         List<object> items = Store.Items(Data.Get(info, field));
         foreach (object change in Store.Items(changes)) {
            string operation = Convert.ToString(Data.Get(change, "operation"));
            object entry = Data.Copy(Data.Get(change, "info"));
            object id = operation == "remove" ? Data.Get(change, "removeKey") : Data.Get(entry, key);
            object old = items.FirstOrDefault(i => Equals(Data.Get(i, key), id));
            items.Remove(old);
            if (operation == "edit" && old != null) {
               Data.Merge(entry, old);
               entry = old;
            } else if (operation == "add" && field == "rule") {
               Data.Set(entry, key, items.Select(i => Convert.ToInt32(Data.Get(i, key))).DefaultIfEmpty(0).Max() + 1);
            }
            if (operation != "remove") {
               items.Add(entry);
            }
         }
         Data.Set(info, field, items);
      }
   }
}
