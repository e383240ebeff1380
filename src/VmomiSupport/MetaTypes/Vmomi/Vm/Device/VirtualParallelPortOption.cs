// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Node for the parallel-port option type, used to build property paths. Apart from its nested
   /// backing-option types it declares no members of its own, so any further paths come from
   /// VirtualDeviceOption.
   /// </summary>
   public class VirtualParallelPortOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// This reflected type is returned by GetMyType. PropertyPath also passes it as the first
      /// constructor argument when it builds the root node.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualParallelPortOption);
      public VirtualParallelPortOption(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overrides the base hook so this node reports the parallel-port option type instead of the
      /// general device-option type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each get builds a new root node, with MirroredType as the first argument and an empty
      /// path. Paths built from it therefore start with no prefix, and the result is never cached.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPortOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPortOption(MirroredType, ""); }
      }
      public class DeviceBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// Inside this nested class, this field hides the outer class's MirroredType. GetMyType
         /// here therefore reports the nested backing-option type, not the port option.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption);
         public DeviceBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPortOption.DeviceBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// The only member is Length; there is no indexer for single elements.
      /// </summary>
      public class DeviceBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // The path is _Path, then _Resolver, then "length": with path P and resolver R the
            // result is P + R + "length". No value type is passed, unlike the typed leaf paths in
            // the other nodes.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      public class FileBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         /// <summary>
         /// Like DeviceBackingOption, this node has its own MirroredType that hides the outer one,
         /// but its base is the file-backing option, not the plain backing option.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption);
         public FileBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualParallelPortOption.FileBackingOption(MirroredType, ""); }
         }
      }
      public class FileBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public FileBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array container for the port option itself. Like the nested arrays, its only member is
   /// Length.
   /// </summary>
   public class VirtualParallelPortOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualParallelPortOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
