// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualFloppyOption type. Its nested classes give one wrapper per
   /// backing option. Each nested class has a matching array wrapper that exposes only a length
   /// path.
   /// </summary>
   public class VirtualFloppyOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// This field is private and static, so each class reads its own. The nested option classes
      /// declare their own field with this name rather than sharing this one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppyOption);
      /// <summary>
      /// The base receives pt and pp unchanged. Whatever path prefix the caller supplies becomes
      /// the start of every path that this instance's members build.
      /// </summary>
      public VirtualFloppyOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read returns a new instance with an empty path, rooted at VirtualFloppyOption.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption(MirroredType, ""); }
      }
      /// <summary>
      /// Derives from the generic BackingOption wrapper, so option members defined there apply with
      /// this type's path.
      /// </summary>
      public class DeviceBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption);
         /// <summary>
         /// The constructor only passes through, so all path state lives in the base.
         /// </summary>
         public DeviceBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Reports the nested floppy option type instead of the base BackingOption type.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption.DeviceBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// This wrapper exposes only Length. There is no indexer here, so individual device backing
      /// options cannot be addressed through it.
      /// </summary>
      public class DeviceBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Unlike the other two backing options, this one derives from FileBackingOption, so it gains
      /// file-backing option members rather than only the generic ones.
      /// </summary>
      public class ImageBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption);
         public ImageBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption.ImageBackingOption(MirroredType, ""); }
         }
      }
      public class ImageBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public ImageBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Derives from BackingOption directly, as DeviceBackingOption does. The remote variant adds
      /// no members of its own.
      /// </summary>
      public class RemoteDeviceBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption);
         public RemoteDeviceBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppyOption.RemoteDeviceBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array wrapper with only a count path, like the other option arrays in this type.
      /// </summary>
      public class RemoteDeviceBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public RemoteDeviceBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Collection wrapper for floppy options. Unlike VirtualFloppyArray it has no indexer, so only
   /// the count can be addressed.
   /// </summary>
   public class VirtualFloppyOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualFloppyOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The count path is this container's path, then _Resolver, then "length".
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
