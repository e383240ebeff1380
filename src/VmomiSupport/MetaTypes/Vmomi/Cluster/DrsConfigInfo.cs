// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.DrsConfigInfo. Its DrsBehavior enum also types
   /// DrsVmConfigInfo.Behavior, so cluster defaults and per-VM values can be compared as one type.
   /// </summary>
   public class DrsConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DrsConfigInfo);
      public DrsConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsConfigInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // Both flags are typed bool?, so an unset value is represented as null rather than as
         // false.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath EnableVmBehaviorOverrides {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enableVmBehaviorOverrides", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath DefaultVmBehavior {
         // A nullable DrsBehavior leaf. Its enum type is nested in the mirrored server class, not
         // in this mirror.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultVmBehavior", typeof(global::Vmomi.Cluster.DrsConfigInfo.DrsBehavior?)); }
      }
      public global::QuabeVia.PropertyPath VmotionRate {
         // An int? leaf; no range is checked here, because only a path is built.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmotionRate", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray Option {
         // Returns an OptionValueArray container rather than a leaf, so callers reach the option
         // list's own members from this path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray(this._Provider, this._Path + this._Resolver + "option"); }
      }
   }
   /// <summary>
   /// Only Length is exposed; there is no indexer for picking a single DrsConfigInfo.
   /// </summary>
   public class DrsConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public DrsConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
