// Stand-in for the management server (see Program.cs): what a cluster's configuration calls add
// to the plain merge of a spec into the configuration (Methods.Reconfigure): the spec's power
// management settings (dpmConfig) go where the configuration keeps them (dpmConfigInfo). DRS has
// no load to balance here, so refreshing its recommendations leaves none.
using System.Collections.Generic;
using QuabeVia;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineCluster() {
         On("ClusterComputeResource.RefreshRecommendation", c => mStore.Set(c.Target, "recommendation", new List<object>()));
      }

      /// <summary>
      /// Applies a compute resource's (or cluster's) spec to its configuration.
      /// </summary>
      private void ReconfigureComputeResource(ManagedObject cr, object spec) {
         Reconfigure(cr, "configurationEx", spec);
         object dpm = Data.Get(spec, "dpmConfig");
         object info = mStore.Get(cr, "configurationEx");
         if (dpm == null || Data.Field(info.GetType(), "dpmConfigInfo") == null) {
            return;
         }
         if (Data.Get(info, "dpmConfigInfo") == null) {
            Data.Set(info, "dpmConfigInfo", Data.Copy(dpm));
         } else {
            Data.Merge(dpm, Data.Get(info, "dpmConfigInfo"));
         }
         mStore.Touch(cr, "configurationEx");
      }
   }
}
