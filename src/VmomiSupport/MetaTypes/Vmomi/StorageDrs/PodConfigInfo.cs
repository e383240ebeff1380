// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class PodConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Each mirror class keeps its own private static MirroredType, reachable only through the
      /// GetMyType override below.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.PodConfigInfo);
      public PodConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodConfigInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // Tagged typeof(bool), while PodConfigSpec.Enabled uses typeof(bool?) for the same wire
         // name; keep the two distinct when editing either.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath IoLoadBalanceEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ioLoadBalanceEnabled", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath DefaultVmBehavior {
         // Carries a string value type, as the spec's DefaultVmBehavior does.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultVmBehavior", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath LoadBalanceInterval {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "loadBalanceInterval", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath DefaultIntraVmAffinity {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultIntraVmAffinity", typeof(bool?)); }
      }
      /// <summary>
      /// The property shares its type's name, which C# allows; the fully qualified names keep the
      /// lookup unambiguous. For example, SpaceLoadBalanceConfig.SpaceUtilizationThreshold appends
      /// _Resolver + "spaceLoadBalanceConfig" and then _Resolver + "spaceUtilizationThreshold".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.SpaceLoadBalanceConfig SpaceLoadBalanceConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.SpaceLoadBalanceConfig(this._Provider, this._Path + this._Resolver + "spaceLoadBalanceConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.IoLoadBalanceConfig IoLoadBalanceConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.IoLoadBalanceConfig(this._Provider, this._Path + this._Resolver + "ioLoadBalanceConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfoArray Rule {
         // Rule comes from the Cluster mirrors as RuleInfoArray, whereas PodConfigSpec.Rule uses
         // RuleSpecArray under the same wire name "rule".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RuleInfoArray(this._Provider, this._Path + this._Resolver + "rule"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray Option {
         // Points to Option.OptionValueArray, while the spec counterpart uses
         // StorageDrs.OptionSpecArray, so the two classes are not interchangeable even where their
         // wire names agree.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValueArray(this._Provider, this._Path + this._Resolver + "option"); }
      }
   }
   public class PodConfigInfoArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Only length is reachable, so a PodConfigInfoArray gives no way to chain into the members
      /// of a single PodConfigInfo.
      /// </summary>
      public PodConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
