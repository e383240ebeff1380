/*
 * Declares a view whose reports can be refreshed on demand.
 */
namespace EvteTo.Vim.Ui.Framework {
   public interface VimLicenseView : VimViewData {
      void RefreshReports();
   }
}
