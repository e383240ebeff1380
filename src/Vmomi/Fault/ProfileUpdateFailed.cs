// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Fault {
   /// <summary>
   /// Fault type carrying a list of per-path update failures. It derives from VimFault and chains
   /// each constructor below to the matching base constructor.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileUpdateFailed : global::Vmomi.Fault.VimFault {
      /// <summary>
      /// Only this assembly or a subclass may create an instance without a message.
      /// </summary>
      protected internal ProfileUpdateFailed() {
      }
      public ProfileUpdateFailed(string message) : base(message) {
      }
      /// <summary>
      /// Keeps an inner exception as the cause. It is protected, so outside code creates instances
      /// through the message constructor.
      /// </summary>
      protected ProfileUpdateFailed(string message, System.Exception inner) : base(message, inner) {
      }
      /// <summary>
      /// Standard .NET serialization constructor, used when a serialized instance is read back. It
      /// only passes info and context to the base.
      /// </summary>
      protected ProfileUpdateFailed(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
      }
      /// <summary>
      /// Null until set. Unlike the Optional members elsewhere, it carries no Optional mark.
      /// </summary>
      protected global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailureArray mFailure;
      [global::QuabeVia.FilteredAsAttribute("failure")]
      public global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailureArray Failure {
         get { return this.mFailure; }
         set { this.mFailure = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class UpdateFailure : global::Vmomi.DynamicData {
         /// <summary>
         /// Typed factory that hides the base one. It casts what DataObject.New returns for this
         /// type.
         /// </summary>
         public static new global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure NewInstance() {
            return (global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure));
         }
         protected global::Vmomi.Profile.ProfilePropertyPath mProfilePath;
         protected global::Vmomi.LocalizableMessage mErrMsg;
         [global::QuabeVia.FilteredAsAttribute("profilePath")]
         public global::Vmomi.Profile.ProfilePropertyPath ProfilePath {
            get { return this.mProfilePath; }
            set { this.mProfilePath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("errMsg")]
         public global::Vmomi.LocalizableMessage ErrMsg {
            get { return this.mErrMsg; }
            set { this.mErrMsg = value; }
         }
      }
      [System.Serializable]
      public class UpdateFailureArray : global::QuabeVia.ArrayObject {
         public UpdateFailureArray() {
         }
         public UpdateFailureArray(int capacity) : base(capacity) {
         }
         public UpdateFailureArray(global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain UpdateFailure[] be assigned to Failure; each conversion makes a new
         /// wrapper.
         /// </summary>
         public static implicit operator UpdateFailureArray(global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure[] rhs) {
            return new UpdateFailureArray(rhs);
         }
         /// <summary>
         /// Read-only typed view over GetElement. A foreign element throws InvalidCastException.
         /// </summary>
         public new global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure this[int index] {
            get { return (global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure)GetElement(index); }
         }
         /// <summary>
         /// The cast to object selects the base Append; dropping it would make this method call
         /// itself.
         /// </summary>
         public void Append(global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Fault.ProfileUpdateFailed.UpdateFailure item) {
            Remove((object)item);
         }
      }
   }
}
