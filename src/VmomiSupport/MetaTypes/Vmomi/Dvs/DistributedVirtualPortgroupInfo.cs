// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Wraps the portgroup info type as a node in a tree of property paths. Each getter below
   /// returns a new child node whose path is this node's _Path, then _Resolver, then the member's
   /// wire name, so chained getters spell out a nested path and nothing is cached between calls.
   /// </summary>
   public class DistributedVirtualPortgroupInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType and the static PropertyPath root both read this field, so they report the
      /// mirrored Vmomi type and not this wrapper class.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.DistributedVirtualPortgroupInfo);
      public DistributedVirtualPortgroupInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starting point for a chain: the root gets the mirrored type and an empty path, so
      /// PropertyPath.SwitchName yields just _Resolver followed by "switchName".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroupInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath SwitchName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath SwitchUuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "switchUuid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PortgroupName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroupName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath PortgroupKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroupKey", typeof(string)); }
      }
      /// <summary>
      /// The only member here recorded as bool; the other four leaf paths record string.
      /// </summary>
      public global::QuabeVia.PropertyPath UplinkPortgroup {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkPortgroup", typeof(bool)); }
      }
      /// <summary>
      /// Returns a wrapper instead of a leaf path, so members of the referenced portgroup can be
      /// chained onto "portgroup".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup Portgroup {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualPortgroup(this._Provider, this._Path + this._Resolver + "portgroup"); }
      }
   }
   /// <summary>
   /// Offers only Length and no indexer, so single elements of this array can't be addressed from
   /// this wrapper.
   /// </summary>
   public class DistributedVirtualPortgroupInfoArray : global::VmomiSupport.PropertyContainer {
      public DistributedVirtualPortgroupInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// No value type is passed here, unlike the element members, so this path records none.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
