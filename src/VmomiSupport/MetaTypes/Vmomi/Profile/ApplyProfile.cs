// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Wraps an ApplyProfile value. Each getter appends a wire name to this instance's path, and
   /// ApplyProfileProperty.Profile reaches these members through ApplyProfileArray.
   /// </summary>
   public class ApplyProfile : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ApplyProfile);
      public ApplyProfile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfile(MirroredType, ""); }
      }
      /// <summary>
      /// Typed as a non-nullable bool.
      /// </summary>
      public global::QuabeVia.PropertyPath Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
      }
      /// <summary>
      /// Returns the PolicyArray wrapper from the Profile namespace, so further members can be
      /// chained on after "policy".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyArray Policy {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyArray(this._Provider, this._Path + this._Resolver + "policy"); }
      }
      /// <summary>
      /// ProfileTypeName and ProfileVersion are both plain string paths.
      /// </summary>
      public global::QuabeVia.PropertyPath ProfileTypeName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "profileTypeName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ProfileVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "profileVersion", typeof(string)); }
      }
   }
   /// <summary>
   /// Returned by ApplyProfileProperty.Profile; it exposes only Length.
   /// </summary>
   public class ApplyProfileArray : global::VmomiSupport.PropertyContainer {
      public ApplyProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
