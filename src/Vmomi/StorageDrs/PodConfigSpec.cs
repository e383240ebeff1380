// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.StorageDrs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PodConfigSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Same NewInstance pattern as the other types: it hides the base version, and the cast
      /// throws if DataObject.New returns another type.
      /// </summary>
      public static new global::Vmomi.StorageDrs.PodConfigSpec NewInstance() {
         return (global::Vmomi.StorageDrs.PodConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageDrs.PodConfigSpec));
      }
      /// <summary>
      /// Every field of this class starts null and every property carries OptionalAttribute, so a
      /// fresh object sets nothing until a caller assigns the members it wants. These two are
      /// nullable where PodConfigInfo uses plain bool, so an unset value (null) stays distinct from
      /// an explicit false.
      /// </summary>
      protected bool? mEnabled;
      protected bool? mIoLoadBalanceEnabled;
      /// <summary>
      /// Has no start value, unlike PodConfigInfo's "" field, so it reads null until set.
      /// </summary>
      protected string mDefaultVmBehavior;
      /// <summary>
      /// Nullable int and nullable bool, so null means "not given" rather than 0 or false.
      /// </summary>
      protected int? mLoadBalanceInterval;
      protected bool? mDefaultIntraVmAffinity;
      protected global::Vmomi.StorageDrs.SpaceLoadBalanceConfig mSpaceLoadBalanceConfig;
      protected global::Vmomi.StorageDrs.IoLoadBalanceConfig mIoLoadBalanceConfig;
      /// <summary>
      /// Typed as a list of rule specs, where PodConfigInfo holds a RuleInfoArray under the same
      /// "rule" name.
      /// </summary>
      protected global::Vmomi.Cluster.RuleSpecArray mRule;
      /// <summary>
      /// Each OptionSpec element wraps one OptionValue, whereas PodConfigInfo.Option lists
      /// OptionValue objects directly.
      /// </summary>
      protected global::Vmomi.StorageDrs.OptionSpecArray mOption;
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("ioLoadBalanceEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? IoLoadBalanceEnabled {
         get { return this.mIoLoadBalanceEnabled; }
         set { this.mIoLoadBalanceEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultVmBehavior")]
      [global::QuabeVia.OptionalAttribute()]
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
      /// <summary>
      /// Both list members are optional. A null list and an empty list are different states for a
      /// caller to keep apart.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("rule")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.RuleSpecArray Rule {
         get { return this.mRule; }
         set { this.mRule = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("option")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.StorageDrs.OptionSpecArray Option {
         get { return this.mOption; }
         set { this.mOption = value; }
      }
   }
}
