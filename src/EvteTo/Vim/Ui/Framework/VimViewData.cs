/*
 * Declares a view that exposes a ManagedObject.
 */
using EvteTo.CustomControls;
using QuabeVia;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimViewData : VimView {
      ManagedObject ManagedObject {
         get;
      }
   }
}
