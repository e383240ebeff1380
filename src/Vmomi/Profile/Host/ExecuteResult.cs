// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ExecuteResult : global::Vmomi.DynamicData {
      /// <summary>
      /// DataObject.New builds the exact ExecuteResult type and the result is cast back. Static new
      /// hides the inherited NewInstance.
      /// </summary>
      public static new global::Vmomi.Profile.Host.ExecuteResult NewInstance() {
         return (global::Vmomi.Profile.Host.ExecuteResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.ExecuteResult));
      }
      /// <summary>
      /// The trailing underscore is needed because the nested enum is named Status, and C# forbids
      /// a property with the same name in that class. FilteredAs still carries "status".
      /// </summary>
      protected string mStatus_ = "";
      /// <summary>
      /// This is Vmomi.Host.ConfigSpec, a different type from HostProfile.ConfigSpec, which
      /// HostProfile.Update takes.
      /// </summary>
      protected global::Vmomi.Host.ConfigSpec mConfigSpec;
      /// <summary>
      /// Same array type that HostProfile.Execute accepts as deferredParam, so a RequireInput value
      /// type-checks as that argument.
      /// </summary>
      protected global::Vmomi.Profile.DeferredPolicyOptionParameterArray mRequireInput;
      protected global::Vmomi.Profile.Host.ExecuteResult.ExecuteErrorArray mError;
      /// <summary>
      /// A free string defaulting to "". "needInput" is the only name the nested Status enum lists
      /// for comparing it.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("status")]
      public string Status_ {
         get { return this.mStatus_; }
         set { this.mStatus_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("configSpec")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ConfigSpec ConfigSpec {
         get { return this.mConfigSpec; }
         set { this.mConfigSpec = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("requireInput")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.DeferredPolicyOptionParameterArray RequireInput {
         get { return this.mRequireInput; }
         set { this.mRequireInput = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("error")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.Host.ExecuteResult.ExecuteErrorArray Error {
         get { return this.mError; }
         set { this.mError = value; }
      }
      /// <summary>
      /// Holds only needInput. Because Status_ stays a string, values outside this enum can still
      /// be stored.
      /// </summary>
      public enum Status {
         needInput,
      }
      /// <summary>
      /// Each error carries only a LocalizableMessage, with the same shape as
      /// ComplianceResult.ComplianceFailure.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ExecuteError : global::Vmomi.DynamicData {
         public static new global::Vmomi.Profile.Host.ExecuteResult.ExecuteError NewInstance() {
            return (global::Vmomi.Profile.Host.ExecuteResult.ExecuteError)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.ExecuteResult.ExecuteError));
         }
         protected global::Vmomi.LocalizableMessage mMessage;
         [global::QuabeVia.FilteredAsAttribute("message")]
         public global::Vmomi.LocalizableMessage Message {
            get { return this.mMessage; }
            set { this.mMessage = value; }
         }
      }
      /// <summary>
      /// Nested inside ExecuteResult. Error is null until set, so readers must check it before
      /// indexing.
      /// </summary>
      [System.Serializable]
      public class ExecuteErrorArray : global::QuabeVia.ArrayObject {
         public ExecuteErrorArray() {
         }
         public ExecuteErrorArray(int capacity) : base(capacity) {
         }
         public ExecuteErrorArray(global::Vmomi.Profile.Host.ExecuteResult.ExecuteError[] c) : base(c) {
         }
         public static implicit operator ExecuteErrorArray(global::Vmomi.Profile.Host.ExecuteResult.ExecuteError[] rhs) {
            return new ExecuteErrorArray(rhs);
         }
         /// <summary>
         /// Casts on each read, so an element of another type throws InvalidCastException here.
         /// </summary>
         public new global::Vmomi.Profile.Host.ExecuteResult.ExecuteError this[int index] {
            get { return (global::Vmomi.Profile.Host.ExecuteResult.ExecuteError)GetElement(index); }
         }
         /// <summary>
         /// The object cast reaches the base Append(object) rather than recursing into this
         /// overload.
         /// </summary>
         public void Append(global::Vmomi.Profile.Host.ExecuteResult.ExecuteError item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Profile.Host.ExecuteResult.ExecuteError val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Profile.Host.ExecuteResult.ExecuteError item) {
            Remove((object)item);
         }
      }
   }
}
