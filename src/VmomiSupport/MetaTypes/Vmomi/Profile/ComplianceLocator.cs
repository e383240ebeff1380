// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Wraps a ComplianceLocator value with a string name and a nested path wrapper.
   /// </summary>
   public class ComplianceLocator : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ComplianceLocator);
      public ComplianceLocator(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceLocator PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceLocator(MirroredType, ""); }
      }
      /// <summary>
      /// A plain string path appended as "expressionName".
      /// </summary>
      public global::QuabeVia.PropertyPath ExpressionName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "expressionName", typeof(string)); }
      }
      /// <summary>
      /// Returns a ProfilePropertyPath wrapper rather than a leaf, so the members of that type can
      /// be chained on after "applyPath".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath ApplyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath(this._Provider, this._Path + this._Resolver + "applyPath"); }
      }
   }
   /// <summary>
   /// Exposes only Length, with no indexer to pick single locators.
   /// </summary>
   public class ComplianceLocatorArray : global::VmomiSupport.PropertyContainer {
      public ComplianceLocatorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
