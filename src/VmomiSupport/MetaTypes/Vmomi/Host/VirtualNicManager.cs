// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mirrors the host virtual NIC manager. Unlike the data wrappers it derives directly from
   /// PropertyContainer, and besides its Info path it exposes method-name handles for SelectVnic
   /// and DeselectVnic.
   /// </summary>
   public class VirtualNicManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualNicManager);
      /// <summary>
      /// Initialised to null here, then assigned in the static constructor, where readonly static
      /// fields may be written. The runtime runs that constructor before any outside access to the
      /// class, so callers see the looked-up values.
      /// </summary>
      public static readonly global::QuabeVia.MethodName DeselectVnic = null;
      public static readonly global::QuabeVia.MethodName SelectVnic = null;
      public VirtualNicManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager(MirroredType, ""); }
      }
      /// <summary>
      /// Static field initialisers run in textual order before this body, so MirroredType is
      /// already set when the MethodNameProvider is built from it. A field initialiser placed above
      /// MirroredType that used it would see null instead.
      /// </summary>
      static VirtualNicManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The provider's indexer takes two strings, and both positions get the same method name
         // here.
         DeselectVnic = mnp["DeselectVnic", "DeselectVnic"];
         SelectVnic = mnp["SelectVnic", "SelectVnic"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManagerInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManagerInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
      public class NetConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VirtualNicManager.NetConfig);
         public NetConfig(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.NetConfig PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.NetConfig(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath NicType {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nicType", typeof(string)); }
         }
         /// <summary>
         /// Returns the VirtualNicArray wrapper, so selected NICs are indexed by a VirtualNic
         /// object, and that object's Key is what goes into the path.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicArray SelectedVnic {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicArray(this._Provider, this._Path + this._Resolver + "selectedVnic"); }
         }
      }
      public class NetConfigArray : global::VmomiSupport.PropertyContainer {
         public NetConfigArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class VirtualNicManagerArray : global::VmomiSupport.PropertyContainer {
      public VirtualNicManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager this[global::Vmomi.Host.VirtualNicManager key] {
         // Passes the whole key object to QK, not a Key property as VirtualNicArray does, and
         // appends the result with no _Resolver in between.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
