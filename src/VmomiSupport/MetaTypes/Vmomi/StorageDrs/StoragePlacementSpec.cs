// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class StoragePlacementSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Names the API spec type that GetMyType reports for every instance of this mirror.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.StoragePlacementSpec);
      /// <summary>
      /// Member getters below call their targets' constructors in this same (System.Type, string)
      /// shape, passing _Provider as the type.
      /// </summary>
      public StoragePlacementSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StoragePlacementSpec PropertyPath {
         // Root with an empty path. For example, PodSelectionSpec.StoragePod read from here
         // appends _Resolver + "podSelectionSpec" and then _Resolver + "storagePod".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.StoragePlacementSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Type {
         // The property is named Type but carries a string value, not a System.Type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Priority {
         // The ? inside typeof compiles only because MovePriority is a value type, so the tag is
         // Nullable of that type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "priority", typeof(global::Vmomi.VirtualMachine.MovePriority?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec PodSelectionSpec {
         // Chains into the PodSelectionSpec mirror, whose StoragePod and InitialVmConfig getters
         // extend the path further.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.PodSelectionSpec(this._Provider, this._Path + this._Resolver + "podSelectionSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.CloneSpec CloneSpec {
         // CloneSpec, ConfigSpec and RelocateSpec return Vm mirrors, while CloneName next to them
         // is a plain string-valued path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.CloneSpec(this._Provider, this._Path + this._Resolver + "cloneSpec"); }
      }
      public global::QuabeVia.PropertyPath CloneName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cloneName", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec ConfigSpec {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.ConfigSpec(this._Provider, this._Path + this._Resolver + "configSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec RelocateSpec {
         // Uses the Vm namespace RelocateSpec mirror, the same one the two action classes return.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.RelocateSpec(this._Provider, this._Path + this._Resolver + "relocateSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourcePool ResourcePool {
         // ResourcePool, Host and Folder each return their own mirror, under the wire names
         // "resourcePool", "host" and "folder"; the property Host maps to the HostSystem mirror.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "resourcePool"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Folder Folder {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "folder"); }
      }
   }
   public class StoragePlacementSpecArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Forwards unchanged to PropertyContainer and offers only Length.
      /// </summary>
      public StoragePlacementSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
