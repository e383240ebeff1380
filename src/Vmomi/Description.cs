// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Description : global::Vmomi.DynamicData {
      public static new global::Vmomi.Description NewInstance() {
         return (global::Vmomi.Description)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Description));
      }
      protected string mLabel = "";
      protected string mSummary = "";
      [global::QuabeVia.FilteredAsAttribute("label")]
      public string Label {
         get { return this.mLabel; }
         set { this.mLabel = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("summary")]
      public string Summary {
         get { return this.mSummary; }
         set { this.mSummary = value; }
      }
   }
}
