// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds server property paths for Vmomi.Capability by name. Each getter returns a new node
   /// whose path is this node's _Path, then _Resolver, then the quoted field name, so chained reads
   /// spell out a nested path.
   /// </summary>
   public class Capability : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Capability);
      public Capability(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts a chain from an empty path. For example, Capability.PropertyPath.SupportedEVCMode
      /// yields an EVCModeArray node at "" + _Resolver + "supportedEVCMode".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Capability PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Capability(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.EVCModeArray SupportedEVCMode {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.EVCModeArray(this._Provider, this._Path + this._Resolver + "supportedEVCMode"); }
      }
      public global::QuabeVia.PropertyPath UserShellAccessSupported {
         // A leaf, passed typeof(bool) as its third argument. Unlike SupportedEVCMode, it returns
         // a plain PropertyPath, so nothing chains below it here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userShellAccessSupported", typeof(bool)); }
      }
   }
   public class CapabilityArray : global::VmomiSupport.PropertyContainer {
      public CapabilityArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
