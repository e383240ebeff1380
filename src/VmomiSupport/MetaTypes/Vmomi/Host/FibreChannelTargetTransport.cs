// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Extends the TargetTransport navigator and overrides GetMyType to report the Fibre Channel
   /// transport type. Its world wide name members repeat those of FibreChannelHba instead of
   /// inheriting them, so a change to one doesn't reach the other.
   /// </summary>
   public class FibreChannelTargetTransport : global::VmomiSupport.MetaTypes.Vmomi.Host.TargetTransport {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FibreChannelTargetTransport);
      public FibreChannelTargetTransport(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelTargetTransport PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelTargetTransport(MirroredType, ""); }
      }
      /// <summary>
      /// Typed long, the same as the identically named FibreChannelHba members. Keep the two types
      /// aligned if either changes.
      /// </summary>
      public global::QuabeVia.PropertyPath PortWorldWideName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portWorldWideName", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath NodeWorldWideName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "nodeWorldWideName", typeof(long)); }
      }
   }
   /// <summary>
   /// Exposes only Length. There's no indexer, so transports can't be picked by key here.
   /// </summary>
   public class FibreChannelTargetTransportArray : global::VmomiSupport.PropertyContainer {
      public FibreChannelTargetTransportArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
