// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Wrapper for the server's VirtualFloppy type. An instance holds a property path, not device
   /// data. Each member returns a new wrapper whose path extends this one, so a chain of member
   /// reads builds the path one step at a time.
   /// </summary>
   public class VirtualFloppy : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// This field is per class and is returned by GetMyType. Each nested class declares its own
      /// field with this name, which hides this one inside that class, so every nested wrapper
      /// reports its own mirrored type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppy);
      /// <summary>
      /// pt and pp go straight to the base. The static PropertyPath passes the mirrored type with
      /// an empty path, while VirtualFloppyArray's indexer passes its _Provider with an extended
      /// path.
      /// </summary>
      public VirtualFloppy(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overrides the base hook so the base works with VirtualFloppy rather than the VirtualDevice
      /// type it was built for.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root entry point. Every read builds a fresh instance with an empty path, so callers never
      /// share one wrapper and its path always starts from nothing.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy(MirroredType, ""); }
      }
      /// <summary>
      /// Wrapper for the floppy's device backing. It derives from the generic
      /// VirtualDevice.DeviceBackingInfo wrapper, so members defined there are reachable while
      /// GetMyType reports the floppy-specific type.
      /// </summary>
      public class DeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo);
         public DeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Like the outer PropertyPath, this starts an empty path. It is rooted at the nested
         /// mirrored type, not at VirtualFloppy.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// The array wrappers for the backings offer only Length. Unlike VirtualFloppyArray they have
      /// no indexer, so single elements cannot be selected through them.
      /// </summary>
      public class DeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public DeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// The result is this container's path, then _Resolver, then the literal "length". No
         /// value type is passed, unlike the typed string and short members elsewhere.
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The image backing derives from the shared file-backing wrapper rather than
      /// DeviceBackingInfo, so it carries the file-backing members instead of the device-backing
      /// ones.
      /// </summary>
      public class ImageBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo);
         public ImageBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo(MirroredType, ""); }
         }
      }
      public class ImageBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public ImageBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The remote backing derives from the shared RemoteDeviceBackingInfo wrapper. It adds no
      /// members beyond its own mirrored type.
      /// </summary>
      public class RemoteDeviceBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo);
         public RemoteDeviceBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// This has the same shape as the other backing arrays: a count path only, with no element
      /// access.
      /// </summary>
      public class RemoteDeviceBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RemoteDeviceBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Collection wrapper for VirtualFloppy values. It is a plain PropertyContainer, not a device
   /// wrapper, so the only members it has are the indexer and Length.
   /// </summary>
   public class VirtualFloppyArray : global::VmomiSupport.PropertyContainer {
      public VirtualFloppyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects one element by the Key of the given device object. The path becomes this path plus
      /// QK(key.Key), with no _Resolver between them. The result is a full VirtualFloppy wrapper,
      /// so further members chain on from that element.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy this[global::Vmomi.Vm.Device.VirtualFloppy key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualFloppy(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// The element count as a path. Unlike the indexer, this inserts _Resolver before its literal
      /// segment.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
