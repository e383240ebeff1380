// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AnswerFile : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.Host.AnswerFile NewInstance() {
         return (global::Vmomi.Profile.Host.AnswerFile)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Host.AnswerFile));
      }
      protected global::Vmomi.Profile.DeferredPolicyOptionParameterArray mUserInput;
      [global::QuabeVia.FilteredAsAttribute("userInput")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.DeferredPolicyOptionParameterArray UserInput {
         get { return this.mUserInput; }
         set { this.mUserInput = value; }
      }
   }
}
