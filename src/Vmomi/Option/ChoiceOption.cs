// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Option {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ChoiceOption : global::Vmomi.Option.OptionType {
      public static new global::Vmomi.Option.ChoiceOption NewInstance() {
         return (global::Vmomi.Option.ChoiceOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Option.ChoiceOption));
      }
      protected global::Vmomi.ElementDescriptionArray mChoiceInfo;
      protected int? mDefaultIndex;
      [global::QuabeVia.FilteredAsAttribute("choiceInfo")]
      public global::Vmomi.ElementDescriptionArray ChoiceInfo {
         get { return this.mChoiceInfo; }
         set { this.mChoiceInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("defaultIndex")]
      [global::QuabeVia.OptionalAttribute()]
      public int? DefaultIndex {
         get { return this.mDefaultIndex; }
         set { this.mDefaultIndex = value; }
      }
   }
}
