// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Wraps the switch info type the same way as the portgroup info node: every getter appends
   /// _Resolver and a wire name to _Path and returns a new node.
   /// </summary>
   public class DistributedVirtualSwitchInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualSwitchInfo);
      public DistributedVirtualSwitchInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// A root with an empty path, so DistributedVirtualSwitch taken from it yields _Resolver
      /// followed by "distributedVirtualSwitch".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath SwitchName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath SwitchUuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchUuid", typeof(string)); }
      }
      /// <summary>
      /// Returns the switch wrapper itself, so further switch members chain onto this step instead
      /// of ending it.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch DistributedVirtualSwitch {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch(this._Provider, this._Path + this._Resolver + "distributedVirtualSwitch"); }
      }
   }
   /// <summary>
   /// Like the other array wrappers here it exposes Length only, with no way to pick out a single
   /// element.
   /// </summary>
   public class DistributedVirtualSwitchInfoArray : global::VmomiSupport.PropertyContainer {
      public DistributedVirtualSwitchInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
