// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Option node for this controller. Each member returns an IntOption subnode, not a typed leaf,
   /// so callers keep walking into the option's members.
   /// </summary>
   public class VirtualSIOControllerOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualControllerOption {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualSIOControllerOption);
      public VirtualSIOControllerOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSIOControllerOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualSIOControllerOption(MirroredType, ""); }
      }
      /// <summary>
      /// Path is _Path + _Resolver + "numFloppyDrives", wrapped as an IntOption that shares this
      /// node's _Provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption NumFloppyDrives {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "numFloppyDrives"); }
      }
      /// <summary>
      /// Same construction as the floppy-drive option, with the name "numParallelPorts".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption NumParallelPorts {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "numParallelPorts"); }
      }
      /// <summary>
      /// Same construction again, named "numSerialPorts". The three options differ only in the name
      /// appended after _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption NumSerialPorts {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "numSerialPorts"); }
      }
   }
   /// <summary>
   /// Array container whose only member is Length; there is no indexer.
   /// </summary>
   public class VirtualSIOControllerOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualSIOControllerOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
