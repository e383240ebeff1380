// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Cluster-wide settings made of four nullable value fields and an option array, all marked
   /// optional. An instance straight from NewInstance reads null on every property until each one
   /// is set.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DrsConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DrsConfigInfo NewInstance() {
         return (global::Vmomi.Cluster.DrsConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DrsConfigInfo));
      }
      protected bool? mEnabled;
      protected bool? mEnableVmBehaviorOverrides;
      /// <summary>
      /// The default uses DrsBehavior, nested below. DrsVmConfigInfo.Behavior uses the same enum
      /// for its per-machine value.
      /// </summary>
      protected global::Vmomi.Cluster.DrsConfigInfo.DrsBehavior? mDefaultVmBehavior;
      protected int? mVmotionRate;
      /// <summary>
      /// This field is a reference type, so it needs no nullable marker. Null means no options are
      /// given, and callers must check for it before indexing.
      /// </summary>
      protected global::Vmomi.Option.OptionValueArray mOption;
      [global::QuabeVia.FilteredAsAttribute("enabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Enabled {
         get { return this.mEnabled; }
         set { this.mEnabled = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("enableVmBehaviorOverrides")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? EnableVmBehaviorOverrides {
         get { return this.mEnableVmBehaviorOverrides; }
         set { this.mEnableVmBehaviorOverrides = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultVmBehavior")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DrsConfigInfo.DrsBehavior? DefaultVmBehavior {
         get { return this.mDefaultVmBehavior; }
         set { this.mDefaultVmBehavior = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmotionRate")]
      [global::QuabeVia.OptionalAttribute()]
      public int? VmotionRate {
         get { return this.mVmotionRate; }
         set { this.mVmotionRate = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("option")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Option.OptionValueArray Option {
         get { return this.mOption; }
         set { this.mOption = value; }
      }
      /// <summary>
      /// A separate type from DpmBehavior. Both enums have a manual member, but the two are
      /// distinct values of distinct types, so a value of one can't be assigned to a property of
      /// the other without an explicit cast.
      /// </summary>
      public enum DrsBehavior {
         manual,
         partiallyAutomated,
         fullyAutomated,
      }
   }
}
