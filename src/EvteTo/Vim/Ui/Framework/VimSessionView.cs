/*
 * Declares a view that exposes its selected sessions as an untyped ArrayList.
 */
using System.Collections;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimSessionView : VimViewData {
      ArrayList SelectedSessions {
         get;
      }
   }
}
