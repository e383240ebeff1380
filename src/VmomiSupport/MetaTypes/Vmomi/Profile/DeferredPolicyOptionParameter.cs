// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// This type pairs an input path with its parameters. Both members return further path wrappers,
   /// not typed leaf paths.
   /// </summary>
   public class DeferredPolicyOptionParameter : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.DeferredPolicyOptionParameter);
      public DeferredPolicyOptionParameter(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameter PropertyPath {
         // This is the root instance, with MirroredType as the provider and an empty path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameter(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath InputPath {
         // InputPath hands the chain to ProfilePropertyPath under "inputPath". The segment string
         // is joined exactly as written, so its spelling and case are what the path carries.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath(this._Provider, this._Path + this._Resolver + "inputPath"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Parameter {
         // Parameter is a KeyAnyValueArray from the base Vmomi namespace.
         // ExecuteResult.RequireInput and AnswerFileOptionsCreateSpec.UserInput both return the
         // array type of this file.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "parameter"); }
      }
   }
   public class DeferredPolicyOptionParameterArray : global::VmomiSupport.PropertyContainer {
      public DeferredPolicyOptionParameterArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // This gives the count for a list of deferred parameters.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
