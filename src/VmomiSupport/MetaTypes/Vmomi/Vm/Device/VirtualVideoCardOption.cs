// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualVideoCardOption : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDeviceOption {
      /// <summary>
      /// Mirrored server type returned by GetMyType.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualVideoCardOption);
      public VirtualVideoCardOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a new root on every read from MirroredType and an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVideoCardOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVideoCardOption(MirroredType, ""); }
      }
      /// <summary>
      /// Returns an IntOption node, matching the int? type of VirtualVideoCard.NumDisplays. The
      /// node shares this object's _Provider and extends its path with _Resolver and numDisplays.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption NumDisplays {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(this._Provider, this._Path + this._Resolver + "numDisplays"); }
      }
      /// <summary>
      /// The BoolOption counterpart of VirtualVideoCard.UseAutoDetect, built the same way.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption UseAutoDetect {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(this._Provider, this._Path + this._Resolver + "useAutoDetect"); }
      }
      /// <summary>
      /// Returns a LongOption, matching the long? of VirtualVideoCard.VideoRamSizeInKB; changing
      /// one kind without the other leaves the option and device paths typed apart.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption VideoRamSizeInKB {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption(this._Provider, this._Path + this._Resolver + "videoRamSizeInKB"); }
      }
   }
   public class VirtualVideoCardOptionArray : global::VmomiSupport.PropertyContainer {
      public VirtualVideoCardOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The Length path has no type argument.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
