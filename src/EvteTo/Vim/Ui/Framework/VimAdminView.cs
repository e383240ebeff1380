/*
 * Declares a view that exposes a property view for administration.
 */
namespace EvteTo.Vim.Ui.Framework {
   public interface VimAdminView : VimViewData {
      VimPropViewBase AdminPropView { get; }
   }
}
