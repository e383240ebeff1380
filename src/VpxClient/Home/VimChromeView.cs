/*
 * Declares the main chrome component: the inventory view, the history toolbar, a map from ViewID
 * to component, showing or hiding the no-privilege view, and getting or setting the active view,
 * both of which return a Control.
 */
using System.Collections.Generic;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon;
using EvteTo.CustomControls;

namespace VpxClient.Home {
   public interface VimChromeView : ManagedVimComponent {
      VimInventoryView InventoryView {
         get;
      }

      VimHistoryNavToolbar HistoryNavToolbar {
         get;
      }

      Dictionary<ViewID, VimComponent> ViewIDToViewDictionary {
         get;
      }

      void HideNoPrivilegeView();
      void ShowNoPrivilegeView();

      System.Windows.Forms.Control GetActiveView();

      System.Windows.Forms.Control
         SetActiveView(ViewID viewID);
   }
}
