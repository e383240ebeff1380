// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Builds property paths for Vmomi.Event.ProfileEventArgument, deriving from DynamicData rather
   /// than EntityEventArgument like its sibling event arguments. PropertyPath gives a root with an
   /// empty path and the mirrored type. Profile returns a Profile.Profile path object, extending
   /// the current path with _Resolver and "profile". The array class exposes only Length, also
   /// formed by appending _Resolver and a fixed name.
   /// </summary>
   public class ProfileEventArgument : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ProfileEventArgument);
      public ProfileEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the static mirrored server type, which the base uses in place of the constructor's
      /// pt.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ProfileEventArgument(MirroredType, ""); }
      }
      /// <summary>
      /// The segment name "profile" must match the server's property name, because it is
      /// concatenated into the path string verbatim.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile Profile {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile(this._Provider, this._Path + this._Resolver + "profile"); }
      }
   }
   public class ProfileEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public ProfileEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
