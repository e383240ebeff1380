// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualCdrom : global::Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Hides the inherited NewInstance with new so the result is typed as VirtualCdrom. The
      /// object comes from DataObject.New for this exact type, and the cast throws
      /// InvalidCastException if that factory returns anything else.
      /// </summary>
      public static new global::Vmomi.Vm.Device.VirtualCdrom NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualCdrom)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdrom));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AtapiBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IsoBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PassthroughBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo));
         }
         /// <summary>
         /// Unset, this reads false, the bool default. The same field and property pair is declared
         /// again in RemotePassthroughBackingInfo rather than shared through a base class, so the
         /// two flags are unrelated members.
         /// </summary>
         protected bool mExclusive;
         [global::QuabeVia.FilteredAsAttribute("exclusive")]
         public bool Exclusive {
            get { return this.mExclusive; }
            set { this.mExclusive = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemoteAtapiBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class RemotePassthroughBackingInfo : global::Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         public static new global::Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo NewInstance() {
            return (global::Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo));
         }
         protected bool mExclusive;
         [global::QuabeVia.FilteredAsAttribute("exclusive")]
         public bool Exclusive {
            get { return this.mExclusive; }
            set { this.mExclusive = value; }
         }
      }
   }
   [System.Serializable]
   public class VirtualCdromArray : global::QuabeVia.ArrayObject {
      public VirtualCdromArray() {
      }
      public VirtualCdromArray(int capacity) : base(capacity) {
      }
      public VirtualCdromArray(global::Vmomi.Vm.Device.VirtualCdrom[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain VirtualCdrom[] be assigned or passed where a VirtualCdromArray is expected;
      /// the array is handed to the base constructor as is.
      /// </summary>
      public static implicit operator VirtualCdromArray(global::Vmomi.Vm.Device.VirtualCdrom[] rhs) {
         return new VirtualCdromArray(rhs);
      }
      public new global::Vmomi.Vm.Device.VirtualCdrom this[int index] {
         // A stored element that is not a VirtualCdrom makes this cast throw InvalidCastException;
         // a null element comes back as null.
         get { return (global::Vmomi.Vm.Device.VirtualCdrom)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Device.VirtualCdrom item) {
         // The object cast makes this bind to the inherited overload. Without it, overload
         // resolution would pick this method again and recurse until the stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Device.VirtualCdrom val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Device.VirtualCdrom item) {
         Remove((object)item);
      }
   }
}
