// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Each property appends the inherited _Resolver and a fixed lower-camel segment to _Path and
   /// returns a new object, so two reads of the same member never return the same instance.
   /// </summary>
   public class ComplianceResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ComplianceResult);
      public ComplianceResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceResult PropertyPath {
         // This is the root instance, with MirroredType as the provider and an empty path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceResult(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile Profile {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Profile(this._Provider, this._Path + this._Resolver + "profile"); }
      }
      public global::QuabeVia.PropertyPath ComplianceStatus {
         // A leaf path typed as string. The type argument travels with the path object.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "complianceStatus", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::QuabeVia.PropertyPath CheckTime {
         // This is typed as nullable DateTime, unlike AnswerFileStatusResult.CheckedTime, which
         // uses plain DateTime.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "checkTime", typeof(System.DateTime?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceResult.ComplianceFailureArray Failure {
         // For example, ComplianceResult.PropertyPath.Failure.Length builds "" + R + "failure" + R
         // + "length", where R is the inherited _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceResult.ComplianceFailureArray(this._Provider, this._Path + this._Resolver + "failure"); }
      }
      public class ComplianceFailure : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This hides the outer ComplianceResult.MirroredType inside the nested class, so
         /// GetMyType here returns the failure type, not the result type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.ComplianceResult.ComplianceFailure);
         public ComplianceFailure(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceResult.ComplianceFailure PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceResult.ComplianceFailure(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage Message {
            // Message hands the chain to a LocalizableMessage path object under the segment
            // "message".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage(this._Provider, this._Path + this._Resolver + "message"); }
         }
      }
      /// <summary>
      /// This array only offers Length. Unlike the managed-object arrays, it has no key indexer.
      /// </summary>
      public class ComplianceFailureArray : global::VmomiSupport.PropertyContainer {
         public ComplianceFailureArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ComplianceResultArray : global::VmomiSupport.PropertyContainer {
      public ComplianceResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The list count uses the same segment pattern as every other array wrapper.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
