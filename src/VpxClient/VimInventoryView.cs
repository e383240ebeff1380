/*
 * Declares the inventory view, which exposes its navigation view, property view and ViewID type,
 * and returns the current navigation selection as a plain Object.
 */
using System;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using System.Windows.Forms;
using VpxClientCommon;

namespace VpxClient {

   public interface VimInventoryView : VimViewData {
      VimNavView NavView{
         get;
      }

      ViewID InventoryViewType {
         get;
      }

      VimPropView PropView {
         get;
      }

      Object GetCurrNavViewSelectionObject ();
  }
}
