// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   /// <summary>
   /// Each getter returns a new object whose path is this _Path, then _Resolver, then the server
   /// field name. This lets getters be chained, and no object is changed by reading.
   /// </summary>
   public class VmConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.VmConfigInfo);
      public VmConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VmConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         // This returns a VirtualMachine wrapper rather than a leaf, so the caller can keep
         // walking into the VM's own members from this path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // The leaf is declared bool?, so an unset value can be represented as null.
         // IntraVmAffinity and ClientTag below are declared the same way.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Behavior {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "behavior", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IntraVmAffinity {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "intraVmAffinity", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec IntraVmAntiAffinity {
         // This hands off to the rule spec wrapper. For example,
         // VmConfigInfo.PropertyPath.IntraVmAntiAffinity.DiskId builds "" + R +
         // "intraVmAntiAffinity" + R + "diskId", where R is _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.VirtualDiskAntiAffinityRuleSpec(this._Provider, this._Path + this._Resolver + "intraVmAntiAffinity"); }
      }
      public global::QuabeVia.PropertyPath ClientTag {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "clientTag", typeof(bool?)); }
      }
   }
   /// <summary>
   /// This array wrapper offers only Length. It has no indexer, so single elements can't be
   /// addressed through it.
   /// </summary>
   public class VmConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public VmConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Unlike the field leaves, the Length path is built without a value type argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
