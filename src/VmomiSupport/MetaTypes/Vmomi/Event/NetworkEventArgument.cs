// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Builds typed property paths for the server type Vmomi.Event.NetworkEventArgument. The static
   /// PropertyPath getter starts a chain from an empty path with the mirrored type. Network then
   /// appends _Resolver and "network" to the current path, passing _Provider on, so chained members
   /// compose one segment at a time. The array class offers only Length, built the same way.
   /// </summary>
   public class NetworkEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.NetworkEventArgument);
      public NetworkEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports the mirrored server type, not the pt given to the constructor, so each subclass
      /// can name its own type.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.NetworkEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.NetworkEventArgument(MirroredType, ""); }
      }
      /// <summary>
      /// From a root r, Network yields r._Path + r._Resolver + "network", and a member read on that
      /// result appends another _Resolver and name.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Network Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "network"); }
      }
   }
   public class NetworkEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public NetworkEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
