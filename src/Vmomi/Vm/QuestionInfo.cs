// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class QuestionInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.QuestionInfo NewInstance() {
         return (global::Vmomi.Vm.QuestionInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.QuestionInfo));
      }
      protected string mId = "";
      protected string mText = "";
      protected global::Vmomi.Option.ChoiceOption mChoice;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("text")]
      public string Text {
         get { return this.mText; }
         set { this.mText = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("choice")]
      public global::Vmomi.Option.ChoiceOption Choice {
         get { return this.mChoice; }
         set { this.mChoice = value; }
      }
   }
}
