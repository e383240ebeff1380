// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Extends ComputeResource.ConfigInfo with single DAS, DRS and DPM configuration objects plus
   /// arrays of per-VM, rule, group and per-host entries.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigInfoEx : global::Vmomi.ComputeResource.ConfigInfo {
      /// <summary>
      /// Hides the base factory so the result is typed as ConfigInfoEx without a cast by the
      /// caller.
      /// </summary>
      public static new global::Vmomi.Cluster.ConfigInfoEx NewInstance() {
         return (global::Vmomi.Cluster.ConfigInfoEx)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.ConfigInfoEx));
      }
      /// <summary>
      /// DasConfig and DrsConfig are the only members here without the Optional attribute; every
      /// array and the DPM object may be null.
      /// </summary>
      protected global::Vmomi.Cluster.DasConfigInfo mDasConfig;
      /// <summary>
      /// This class holds the Info arrays, whereas ConfigSpecEx carries the matching Spec arrays,
      /// such as DasVmConfigSpecArray in place of this one.
      /// </summary>
      protected global::Vmomi.Cluster.DasVmConfigInfoArray mDasVmConfig;
      protected global::Vmomi.Cluster.DrsConfigInfo mDrsConfig;
      protected global::Vmomi.Cluster.DrsVmConfigInfoArray mDrsVmConfig;
      protected global::Vmomi.Cluster.RuleInfoArray mRule;
      protected global::Vmomi.Cluster.GroupInfoArray mGroup;
      protected global::Vmomi.Cluster.DpmConfigInfo mDpmConfigInfo;
      protected global::Vmomi.Cluster.DpmHostConfigInfoArray mDpmHostConfig;
      [global::QuabeVia.FilteredAsAttribute("dasConfig")]
      public global::Vmomi.Cluster.DasConfigInfo DasConfig {
         get { return this.mDasConfig; }
         set { this.mDasConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dasVmConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasVmConfigInfoArray DasVmConfig {
         get { return this.mDasVmConfig; }
         set { this.mDasVmConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("drsConfig")]
      public global::Vmomi.Cluster.DrsConfigInfo DrsConfig {
         get { return this.mDrsConfig; }
         set { this.mDrsConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("drsVmConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsVmConfigInfoArray DrsVmConfig {
         get { return this.mDrsVmConfig; }
         set { this.mDrsVmConfig = value; }
      }
      /// <summary>
      /// The attribute name is "rule" though the property holds a RuleInfoArray; ConfigSpecEx names
      /// its counterpart "rulesSpec".
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("rule")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.RuleInfoArray Rule {
         get { return this.mRule; }
         set { this.mRule = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("group")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.GroupInfoArray Group {
         get { return this.mGroup; }
         set { this.mGroup = value; }
      }
      /// <summary>
      /// Property and attribute both say dpmConfigInfo here, while ConfigSpecEx exposes the same
      /// DpmConfigInfo type as DpmConfig.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("dpmConfigInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DpmConfigInfo DpmConfigInfo {
         get { return this.mDpmConfigInfo; }
         set { this.mDpmConfigInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dpmHostConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DpmHostConfigInfoArray DpmHostConfig {
         get { return this.mDpmHostConfig; }
         set { this.mDpmHostConfig = value; }
      }
   }
}
