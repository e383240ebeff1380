// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirror of Device.VirtualCdrom on the VirtualDevice mirror. It hosts one nested mirror, with a
   /// matching array mirror, for each backing type nested in the server's VirtualCdrom.
   /// </summary>
   public class VirtualCdrom : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Outer field; each nested class declares its own private MirroredType, which takes
      /// precedence inside that class's body.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdrom);
      public VirtualCdrom(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root typed as VirtualCdrom with an empty path.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom(MirroredType, ""); }
      }
      /// <summary>
      /// ATAPI backing mirror on the DeviceBackingInfo mirror, with no members of its own.
      /// </summary>
      public class AtapiBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         /// <summary>
         /// Hides the outer VirtualCdrom.MirroredType inside this class, so GetMyType below reports
         /// the nested AtapiBackingInfo type rather than VirtualCdrom.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo);
         public AtapiBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// No member of VirtualCdrom returns this mirror, so in this file it is reachable only
         /// through this static root.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// The nested array mirrors in this file have Length but no key indexer, unlike
      /// VirtualCdromArray.
      /// </summary>
      public class AtapiBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public AtapiBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The ISO backing mirror derives from FileBackingInfo rather than DeviceBackingInfo, so it
      /// carries the file-backing members instead.
      /// </summary>
      public class IsoBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.FileBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo);
         public IsoBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Returns the nested IsoBackingInfo type held by this class's own MirroredType field.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Static root typed as IsoBackingInfo.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array mirror for ISO backings, with Length only.
      /// </summary>
      public class IsoBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public IsoBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Passthrough backing mirror on DeviceBackingInfo; unlike the ATAPI mirror, it adds the
      /// Exclusive leaf.
      /// </summary>
      public class PassthroughBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo);
         public PassthroughBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Uses this class's own MirroredType, not the outer VirtualCdrom one.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo PropertyPath {
            // Empty-path root for this nested type.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Exclusive {
            // Typed as plain bool; the segment is "exclusive".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "exclusive", typeof(bool)); }
         }
      }
      /// <summary>
      /// Array mirror for passthrough backings.
      /// </summary>
      public class PassthroughBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public PassthroughBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Remote ATAPI backing mirror on the RemoteDeviceBackingInfo mirror, adding nothing beyond
      /// it.
      /// </summary>
      public class RemoteAtapiBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo);
         public RemoteAtapiBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Reports the nested RemoteAtapiBackingInfo type.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root path for RemoteAtapiBackingInfo.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Length-only array mirror.
      /// </summary>
      public class RemoteAtapiBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RemoteAtapiBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Has the same Exclusive leaf as PassthroughBackingInfo but a different base. The two
      /// mirrors are not related by inheritance, so one cannot be passed where the other is
      /// expected.
      /// </summary>
      public class RemotePassthroughBackingInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo);
         public RemotePassthroughBackingInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            // Returns this class's own field, which names the nested RemotePassthroughBackingInfo
            // type.
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo PropertyPath {
            // Empty-path root.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Exclusive {
            // Same segment and bool value type as the local passthrough Exclusive.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "exclusive", typeof(bool)); }
         }
      }
      /// <summary>
      /// Array mirror for remote passthrough backings.
      /// </summary>
      public class RemotePassthroughBackingInfoArray : global::VmomiSupport.PropertyContainer {
         public RemotePassthroughBackingInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Outer array mirror, and the only type in this file with a key indexer.
   /// </summary>
   public class VirtualCdromArray : global::VmomiSupport.PropertyContainer {
      public VirtualCdromArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom this[global::Vmomi.Vm.Device.VirtualCdrom key] {
         // Trace: if _Path is "p", the element path is "p" + QK(key.Key), returned as a
         // VirtualCdrom mirror. A null key fails at key.Key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdrom(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length path for the whole CD-ROM list, joined with _Resolver.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
