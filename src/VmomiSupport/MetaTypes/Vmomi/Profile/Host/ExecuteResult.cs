// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile.Host {
   /// <summary>
   /// This type combines a status, a host config spec, a list of inputs still required and a list
   /// of errors. The error element and array wrappers are nested inside it.
   /// </summary>
   public class ExecuteResult : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.ExecuteResult);
      public ExecuteResult(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ExecuteResult PropertyPath {
         // This is the root instance, with MirroredType as the provider and an empty path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ExecuteResult(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Status_ {
         // The member is named Status_, but the segment written into the path is "status". Only
         // the segment string affects the built path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "status", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigSpec ConfigSpec {
         // This points at Vmomi.Host.ConfigSpec from the base namespace, not at
         // HostProfile.ConfigSpec in this namespace. The fully qualified global:: name keeps the
         // two apart.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConfigSpec(this._Provider, this._Path + this._Resolver + "configSpec"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameterArray RequireInput {
         // RequireInput reuses DeferredPolicyOptionParameterArray, the same wrapper that
         // AnswerFileOptionsCreateSpec.UserInput returns.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.DeferredPolicyOptionParameterArray(this._Provider, this._Path + this._Resolver + "requireInput"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ExecuteResult.ExecuteErrorArray Error {
         // For example, ExecuteResult.PropertyPath.Error.Length gives "" + R + "error" + R +
         // "length", where R is the inherited _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ExecuteResult.ExecuteErrorArray(this._Provider, this._Path + this._Resolver + "error"); }
      }
      public class ExecuteError : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This hides the outer MirroredType within ExecuteError, so GetMyType here returns the
         /// nested error type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Profile.Host.ExecuteResult.ExecuteError);
         public ExecuteError(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ExecuteResult.ExecuteError PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.Host.ExecuteResult.ExecuteError(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage Message {
            // Message continues into a LocalizableMessage wrapper under the segment "message".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage(this._Provider, this._Path + this._Resolver + "message"); }
         }
      }
      /// <summary>
      /// This array only offers Length and has no indexer.
      /// </summary>
      public class ExecuteErrorArray : global::VmomiSupport.PropertyContainer {
         public ExecuteErrorArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ExecuteResultArray : global::VmomiSupport.PropertyContainer {
      public ExecuteResultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // This gives the count for a list of execute results.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
