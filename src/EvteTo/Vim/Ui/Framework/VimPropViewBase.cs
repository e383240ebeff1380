using System;
using System.Collections;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Win32;
using QuabeVia;

namespace EvteTo.Vim.Ui.Framework {

   public interface VimPropViewBase : VimViewData {

      /// <summary>
      /// SimpleDelegate event declared alongside HeaderText and AutoUpdateHeaderText.
      /// </summary>
      event SimpleDelegate NeedHeaderText;

      String HeaderText {
         get;
         set;
      }

      Boolean HasHeaderLabel {
         get;
         set;
      }

      Boolean AutoUpdateHeaderText {
         get;
         set;
      }

      /// <summary>
      /// Takes the main form, the parent control and an extended style as Int64.
      /// </summary>
      void Init (Form main, Control parent, Int64 styleEx);
      void SetHitTestSizing (HitTestSizing hitTest);

      void OnNavViewTreeStyleChanged ();
      void OnSetHeaderLabelToGivenTreeStyle();
      void PutBackAllDisabledTabs();
      void ResetButtons ();
      /// <summary>
      /// Tabs are identified by ViewID, the same key VimChromeView uses to map views.
      /// </summary>
      void RemoveTab (ViewID viewID);

      /// <summary>
      /// The context of the object the view shows; the property view clears it when the object
      /// leaves the inventory.
      /// </summary>
      VimContext VimContext {
         get;
         set;
      }

      void ShowView (bool show);
      void DoViewShown ();
      void DoViewHidden ();
      void SetRedraw (int redraw);
      /// <summary>
      /// The id of the tab at the position; (0, 0) is the view's first tab.
      /// </summary>
      ViewID GetViewID (int tab, int subTab);
      ArrayList GetCurrSelectionObject (bool ignoreFocus);
      bool CanRemove ();
      bool CanFilter ();
      bool FilteringVisible ();
      void ShowFiltering ();
   }
}
