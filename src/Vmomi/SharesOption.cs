// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SharesOption : global::Vmomi.DynamicData {
      public static new global::Vmomi.SharesOption NewInstance() {
         return (global::Vmomi.SharesOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.SharesOption));
      }
      protected global::Vmomi.Option.IntOption mSharesOption_;
      [global::QuabeVia.FilteredAsAttribute("sharesOption")]
      public global::Vmomi.Option.IntOption SharesOption_ {
         get { return this.mSharesOption_; }
         set { this.mSharesOption_ = value; }
      }
   }
}
