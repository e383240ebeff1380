/*
 * Declares a toolbar that is told of selection changes and given only the sender.
 */
namespace EvteTo.Vim.Ui.Framework {
   public interface VimHistoryNavToolbar : VimToolBar {
      void OnSelectionChanged(object sender);
   }
}
