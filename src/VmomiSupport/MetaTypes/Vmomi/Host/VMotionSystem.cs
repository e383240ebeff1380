// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Follows the StorageSystem pattern. Three MethodName fields are filled by the static
   /// constructor, and getters lead to an IpConfig node and a nested NetConfig structure.
   /// </summary>
   public class VMotionSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VMotionSystem);
      /// <summary>
      /// These start as null and are assigned in the static constructor below, which C# runs before
      /// any of them can be read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName DeselectVnic = null;
      public static readonly global::QuabeVia.MethodName SelectVnic = null;
      public static readonly global::QuabeVia.MethodName UpdateIpConfig = null;
      public VMotionSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem(MirroredType, ""); }
      }
      /// <summary>
      /// Builds one provider over MirroredType, which its initializer has already set, and takes
      /// each method's name from it.
      /// </summary>
      static VMotionSystem() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         DeselectVnic = mnp["DeselectVnic", "DeselectVnic"];
         SelectVnic = mnp["SelectVnic", "SelectVnic"];
         UpdateIpConfig = mnp["UpdateIpConfig", "UpdateIpConfig"];
      }
      /// <summary>
      /// Returns an IpConfig node one _Resolver step below this path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig IpConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.IpConfig(this._Provider, this._Path + this._Resolver + "ipConfig"); }
      }
      /// <summary>
      /// The underscore avoids a clash with the nested NetConfig class. Trace:
      /// VMotionSystem.PropertyPath.NetConfig_.SelectedVnic gives _Resolver + "netConfig" +
      /// _Resolver + "selectedVnic".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.NetConfig NetConfig_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.NetConfig(this._Provider, this._Path + this._Resolver + "netConfig"); }
      }
      public class NetConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer MirroredType inside NetConfig, so its GetMyType reports the
         /// nested mirrored type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VMotionSystem.NetConfig);
         public NetConfig(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.NetConfig PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.NetConfig(MirroredType, ""); }
         }
         /// <summary>
         /// Returns a VirtualNic node rather than a leaf, so the path can go on from the selected
         /// NIC.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic SelectedVnic {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNic(this._Provider, this._Path + this._Resolver + "selectedVnic"); }
         }
      }
      /// <summary>
      /// Exposes Length only, with no indexer.
      /// </summary>
      public class NetConfigArray : global::VmomiSupport.PropertyContainer {
         public NetConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class VMotionSystemArray : global::VmomiSupport.PropertyContainer {
      public VMotionSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem this[global::Vmomi.Host.VMotionSystem key] {
         // Passes the whole key object to QK, as StorageSystemArray does, and appends QK's return
         // with no _Resolver between them.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
