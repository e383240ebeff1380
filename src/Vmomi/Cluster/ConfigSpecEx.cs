// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Counterpart of ConfigInfoEx: it takes the same DasConfigInfo, DrsConfigInfo and DpmConfigInfo
   /// objects but carries arrays of Spec items instead of Info items.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConfigSpecEx : global::Vmomi.ComputeResource.ConfigSpec {
      /// <summary>
      /// Hides the base factory, so the caller receives a ConfigSpecEx directly.
      /// </summary>
      public static new global::Vmomi.Cluster.ConfigSpecEx NewInstance() {
         return (global::Vmomi.Cluster.ConfigSpecEx)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.ConfigSpecEx));
      }
      /// <summary>
      /// Every member of this class carries the Optional attribute, so any subset may be left null,
      /// unlike ConfigInfoEx where DasConfig and DrsConfig are not optional.
      /// </summary>
      protected global::Vmomi.Cluster.DasConfigInfo mDasConfig;
      /// <summary>
      /// Each DasVmConfigSpec element carries the DasVmConfigInfo it concerns in its Info property.
      /// </summary>
      protected global::Vmomi.Cluster.DasVmConfigSpecArray mDasVmConfigSpec;
      protected global::Vmomi.Cluster.DrsConfigInfo mDrsConfig;
      protected global::Vmomi.Cluster.DrsVmConfigSpecArray mDrsVmConfigSpec;
      /// <summary>
      /// Field, property and attribute all use the plural "rulesSpec" with a RuleSpecArray type,
      /// while ConfigInfoEx calls its array "rule".
      /// </summary>
      protected global::Vmomi.Cluster.RuleSpecArray mRulesSpec;
      protected global::Vmomi.Cluster.GroupSpecArray mGroupSpec;
      /// <summary>
      /// The same DpmConfigInfo type that ConfigInfoEx exposes as DpmConfigInfo; here the name is
      /// dpmConfig.
      /// </summary>
      protected global::Vmomi.Cluster.DpmConfigInfo mDpmConfig;
      protected global::Vmomi.Cluster.DpmHostConfigSpecArray mDpmHostConfigSpec;
      [global::QuabeVia.FilteredAsAttribute("dasConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasConfigInfo DasConfig {
         get { return this.mDasConfig; }
         set { this.mDasConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dasVmConfigSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasVmConfigSpecArray DasVmConfigSpec {
         get { return this.mDasVmConfigSpec; }
         set { this.mDasVmConfigSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("drsConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsConfigInfo DrsConfig {
         get { return this.mDrsConfig; }
         set { this.mDrsConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("drsVmConfigSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsVmConfigSpecArray DrsVmConfigSpec {
         get { return this.mDrsVmConfigSpec; }
         set { this.mDrsVmConfigSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rulesSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.RuleSpecArray RulesSpec {
         get { return this.mRulesSpec; }
         set { this.mRulesSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("groupSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.GroupSpecArray GroupSpec {
         get { return this.mGroupSpec; }
         set { this.mGroupSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dpmConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DpmConfigInfo DpmConfig {
         get { return this.mDpmConfig; }
         set { this.mDpmConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dpmHostConfigSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DpmHostConfigSpecArray DpmHostConfigSpec {
         get { return this.mDpmHostConfigSpec; }
         set { this.mDpmHostConfigSpec = value; }
      }
   }
}
