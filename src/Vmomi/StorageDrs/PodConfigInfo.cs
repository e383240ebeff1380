// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PodConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.StorageDrs.PodConfigInfo NewInstance() {
         return (global::Vmomi.StorageDrs.PodConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.PodConfigInfo));
      }
      /// <summary>
      /// A plain bool with no OptionalAttribute, so an object never assigned reads false. That
      /// value can't be told apart from a false that was really set.
      /// </summary>
      protected bool mEnabled;
      protected bool mIoLoadBalanceEnabled;
      /// <summary>
      /// Starts as an empty string, so reading DefaultVmBehavior on a fresh object gives "" and not
      /// null. PodConfigSpec's matching field has no start value.
      /// </summary>
      protected string mDefaultVmBehavior = "";
      /// <summary>
      /// Nullable, so null stands for "no interval given", while 0 would be a real value.
      /// </summary>
      protected int? mLoadBalanceInterval;
      protected bool? mDefaultIntraVmAffinity;
      /// <summary>
      /// Both load-balance configs are optional references and read null until assigned.
      /// </summary>
      protected global::Vmomi.StorageDrs.SpaceLoadBalanceConfig mSpaceLoadBalanceConfig;
      protected global::Vmomi.StorageDrs.IoLoadBalanceConfig mIoLoadBalanceConfig;
      /// <summary>
      /// Holds rule info and option value lists. PodConfigSpec uses RuleSpecArray and
      /// OptionSpecArray for the same names.
      /// </summary>
      protected global::Vmomi.Cluster.RuleInfoArray mRule;
      protected global::Vmomi.Option.OptionValueArray mOption;
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      public bool Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioLoadBalanceEnabled")]
      public bool IoLoadBalanceEnabled {
         get { return this.mIoLoadBalanceEnabled; }
         set { this.mIoLoadBalanceEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultVmBehavior")]
      public string DefaultVmBehavior {
         get { return this.mDefaultVmBehavior; }
         set { this.mDefaultVmBehavior = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("loadBalanceInterval")]
      [global::QuabeVia.OptionalAttribute()]
      public int? LoadBalanceInterval {
         get { return this.mLoadBalanceInterval; }
         set { this.mLoadBalanceInterval = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultIntraVmAffinity")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? DefaultIntraVmAffinity {
         get { return this.mDefaultIntraVmAffinity; }
         set { this.mDefaultIntraVmAffinity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("spaceLoadBalanceConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.SpaceLoadBalanceConfig SpaceLoadBalanceConfig {
         get { return this.mSpaceLoadBalanceConfig; }
         set { this.mSpaceLoadBalanceConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioLoadBalanceConfig")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.IoLoadBalanceConfig IoLoadBalanceConfig {
         get { return this.mIoLoadBalanceConfig; }
         set { this.mIoLoadBalanceConfig = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("rule")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.RuleInfoArray Rule {
         get { return this.mRule; }
         set { this.mRule = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("option")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionValueArray Option {
         get { return this.mOption; }
         set { this.mOption = value; }
      }
      /// <summary>
      /// Nested enum with a single member. DefaultVmBehavior is typed string, so nothing here
      /// converts between the two. Behavior.Automated.ToString() yields "Automated" if the string
      /// form is needed.
      /// </summary>
      public enum Behavior {
         Automated,
      }
   }
}
