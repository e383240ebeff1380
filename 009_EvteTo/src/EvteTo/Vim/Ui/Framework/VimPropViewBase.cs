using System;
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
   }
}
