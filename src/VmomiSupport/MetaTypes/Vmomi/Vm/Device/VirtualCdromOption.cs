// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   /// <summary>
   /// Mirror of VirtualCdromOption on the VirtualDeviceOption mirror. Its nested backing-option
   /// mirrors parallel the backing-info mirrors nested in VirtualCdrom.
   /// </summary>
   public class VirtualCdromOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// The nested classes below each hide this field with their own.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdromOption);
      public VirtualCdromOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root typed as VirtualCdromOption.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption(MirroredType, ""); }
      }
      /// <summary>
      /// ATAPI option mirror on the BackingOption mirror, with no members of its own.
      /// </summary>
      public class AtapiBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         /// <summary>
         /// Private to this nested class, so GetMyType reports the nested AtapiBackingOption type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption);
         public AtapiBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            // Returns this class's own mirrored type rather than the outer option type.
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption PropertyPath {
            // Empty-path root for AtapiBackingOption.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// The option array mirrors have Length but no indexer.
      /// </summary>
      public class AtapiBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public AtapiBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The only nested option mirror here built on FileBackingOption rather than BackingOption,
      /// so it carries file-option members instead.
      /// </summary>
      public class IsoBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.FileBackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption);
         public IsoBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// Reports the nested IsoBackingOption type.
         /// </summary>
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root path typed as IsoBackingOption.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.IsoBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array mirror for ISO options.
      /// </summary>
      public class IsoBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public IsoBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Passthrough option mirror on BackingOption. Unlike PassthroughBackingInfo, it has no
      /// Exclusive leaf.
      /// </summary>
      public class PassthroughBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption);
         public PassthroughBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            // Returns the nested PassthroughBackingOption type.
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption PropertyPath {
            // Empty-path root.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Length-only array mirror.
      /// </summary>
      public class PassthroughBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public PassthroughBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The remote option mirrors derive directly from BackingOption, whereas their backing-info
      /// counterparts use RemoteDeviceBackingInfo.
      /// </summary>
      public class RemoteAtapiBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption);
         public RemoteAtapiBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            // Reports RemoteAtapiBackingOption through this class's own field.
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption PropertyPath {
            // Root for the remote ATAPI option.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.RemoteAtapiBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array mirror with only a length path.
      /// </summary>
      public class RemoteAtapiBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public RemoteAtapiBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Remote passthrough option mirror, also on BackingOption and without an Exclusive leaf.
      /// </summary>
      public class RemotePassthroughBackingOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption.BackingOption {
         private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption);
         public RemotePassthroughBackingOption(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            // Returns the nested RemotePassthroughBackingOption type.
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption PropertyPath {
            // Empty-path root for this type.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualCdromOption.RemotePassthroughBackingOption(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Array mirror for remote passthrough options.
      /// </summary>
      public class RemotePassthroughBackingOptionArray : global::VmomiSupport.PropertyContainer {
         public RemotePassthroughBackingOptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Outer option array mirror. Unlike VirtualCdromArray, it has no key indexer, so only Length is
   /// reachable.
   /// </summary>
   public class VirtualCdromOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualCdromOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Builds the "length" segment with _Resolver and no value type argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
