// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Device {
   public class VirtualVideoCard : global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualDevice {
      /// <summary>
      /// Mirrored server type for GetMyType and the static root.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Device.VirtualVideoCard);
      public VirtualVideoCard(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a fresh root on each read, from MirroredType and an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVideoCard PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVideoCard(MirroredType, ""); }
      }
      /// <summary>
      /// Each member path is _Path, _Resolver and a segment; here the segment is enable3DSupport,
      /// with type bool?.
      /// </summary>
      public global::QuabeVia.PropertyPath Enable3DSupport {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enable3DSupport", typeof(bool?)); }
      }
      /// <summary>
      /// Typed int?, while VideoRamSizeInKB below uses long?; the IntOption and LongOption members
      /// of VirtualVideoCardOption line up with these two types.
      /// </summary>
      public global::QuabeVia.PropertyPath NumDisplays {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numDisplays", typeof(int?)); }
      }
      /// <summary>
      /// A bool? path for useAutoDetect, paired with the BoolOption of the same name on
      /// VirtualVideoCardOption.
      /// </summary>
      public global::QuabeVia.PropertyPath UseAutoDetect {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "useAutoDetect", typeof(bool?)); }
      }
      /// <summary>
      /// Typed long?, the 64-bit counterpart of the int? on NumDisplays; the segment keeps the InKB
      /// suffix of the member name.
      /// </summary>
      public global::QuabeVia.PropertyPath VideoRamSizeInKB {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "videoRamSizeInKB", typeof(long?)); }
      }
   }
   public class VirtualVideoCardArray : global::VmomiSupport.PropertyContainer {
      public VirtualVideoCardArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Builds the element path from QK(key.Key) appended to _Path, with no _Resolver.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVideoCard this[global::Vmomi.Vm.Device.VirtualVideoCard key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Device.VirtualVideoCard(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
