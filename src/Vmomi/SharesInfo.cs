// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class SharesInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.SharesInfo NewInstance() {
         return (global::Vmomi.SharesInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.SharesInfo));
      }
      protected int mShares;
      protected global::Vmomi.SharesInfo.Level mLevel_;
      [global::QuabeVia.FilteredAsAttribute("shares")]
      public int Shares {
         get { return this.mShares; }
         set { this.mShares = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("level")]
      public global::Vmomi.SharesInfo.Level Level_ {
         get { return this.mLevel_; }
         set { this.mLevel_ = value; }
      }
      public enum Level {
         low,
         normal,
         high,
         custom,
      }
   }
}
