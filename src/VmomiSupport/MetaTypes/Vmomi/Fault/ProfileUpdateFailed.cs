// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   /// <summary>
   /// Lays out a fault that carries a list of update failures, each with a profile path and a
   /// message. The root comes from the static PropertyPath getter. Failure returns the nested array
   /// wrapper, and the nested UpdateFailure type exposes two structured members rather than leaves.
   /// As elsewhere, every getter builds a fresh node from the parent path, _Resolver and a member
   /// name.
   /// </summary>
   public class ProfileUpdateFailed : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.ProfileUpdateFailed);
      public ProfileUpdateFailed(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.ProfileUpdateFailed PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.ProfileUpdateFailed(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Fault.ProfileUpdateFailed.UpdateFailureArray Failure {
         // The member name appended is "failure", singular, though the node returned is an array
         // type.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.ProfileUpdateFailed.UpdateFailureArray(this._Provider, this._Path + this._Resolver + "failure"); }
      }
      public class UpdateFailure : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer MirroredType inside UpdateFailure so its GetMyType reports the nested
         /// server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure);
         public UpdateFailure(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Fault.ProfileUpdateFailed.UpdateFailure PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.ProfileUpdateFailed.UpdateFailure(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath ProfilePath {
            // Returns a ProfilePropertyPath node, so profile-path members stay navigable instead
            // of ending at a leaf.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ProfilePropertyPath(this._Provider, this._Path + this._Resolver + "profilePath"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage ErrMsg {
            // A LocalizableMessage node rather than a string leaf.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage(this._Provider, this._Path + this._Resolver + "errMsg"); }
         }
      }
      public class UpdateFailureArray : global::VmomiSupport.PropertyContainer {
         /// <summary>
         /// No indexer is declared, so a particular failure cannot be addressed through this
         /// wrapper.
         /// </summary>
         public UpdateFailureArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ProfileUpdateFailedArray : global::VmomiSupport.PropertyContainer {
      public ProfileUpdateFailedArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Outer array type: again only the count is reachable.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
