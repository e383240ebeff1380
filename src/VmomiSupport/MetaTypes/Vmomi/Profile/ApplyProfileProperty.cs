// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Wraps an ApplyProfileProperty value, linking a property name to a list of ApplyProfile
   /// values.
   /// </summary>
   public class ApplyProfileProperty : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ApplyProfileProperty);
      public ApplyProfileProperty(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfileProperty PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfileProperty(MirroredType, ""); }
      }
      /// <summary>
      /// A plain string path appended as "propertyName".
      /// </summary>
      public global::QuabeVia.PropertyPath PropertyName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "propertyName", typeof(string)); }
      }
      /// <summary>
      /// Returns ApplyProfileArray, so a chain can run from this property into ApplyProfile and
      /// back through its own members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfileArray Profile {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ApplyProfileArray(this._Provider, this._Path + this._Resolver + "profile"); }
      }
   }
   /// <summary>
   /// Exposes only Length, with no indexer.
   /// </summary>
   public class ApplyProfilePropertyArray : global::VmomiSupport.PropertyContainer {
      public ApplyProfilePropertyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
