/*
 * Forwards toolbar, hit-test sizing and selection requests from the main view to whichever child
 * view GetActiveView returns, answering false, null or nothing when that view lacks the needed
 * type. InventoryMenuNames holds the string keys for inventory menu entries.
 */
namespace VpxClient {
   using System;
   using System.Data;
   using System.Windows.Forms;
   using QuabeVia.Utils;
   using VmomiSupport = VmomiSupport;
   using Vim = Vmomi;
   using EvteTo.CustomControls;
   using EvteTo.CustomControls.Win32;
   using VpxClient.Home;
   using VpxClient.Search;

   public class MainView:ChromeView, ContentSelectableView {

      protected override void OnLoad(System.EventArgs e) {
         base.OnLoad(e);
      }

      /// <summary>
      /// Returns false when there is no active view or it is not a ViewEx, so callers need no null
      /// check.
      /// </summary>
      public bool ToolbarVisible() {
         ViewEx current = GetActiveView() as ViewEx;
         return current != null && current.ToolbarVisible();
      }

      public void ShowToolbar() {
         ViewEx current = GetActiveView() as ViewEx;
         if (current != null) {
            current.ShowToolbar();
         }
      }

      /// <summary>
      /// The sizing mode reaches only an active ViewEx; with any other active view the call is
      /// silently dropped.
      /// </summary>
      public void SetHitTestSizing(HitTestSizing hitTest) {
         ViewEx current = GetActiveView() as ViewEx;
         if (current != null) {
            current.SetHitTestSizing(hitTest);
         }
      }

      #region ContentSelectableView Members

      /// <summary>
      /// Null, not an empty array, when the active view does not implement ContentSelectableView,
      /// so callers must handle both.
      /// </summary>
      public object[] SelectedObjects {
         get {
            ContentSelectableView ib = GetActiveView() as ContentSelectableView;
            return ib != null ? ib.SelectedObjects : null;
         }
      }

      public void SetCurrSelectionObject(bool ignoreFocus) {
      }

      #endregion

      /// <summary>
      /// Opens a web page whose address is read from the localized resource strings.
      /// </summary>
      void OnLogoButton(object sender, EventArgs e) {
         VpxClientCommon.Util.Dialogs.ShowWebPage(Common.Localization.Resource.GetString("Common.Globals.EvteToHomePage"));
      }
   }

   internal class InventoryMenuNames {
      public static readonly string IMN_HOSTS = "hosts";
      public static readonly string IMN_VMS = "vms";
      public static readonly string IMN_NETWORKS = "networks";
      public static readonly string IMN_DATASTORES = "datastores";
      public static readonly string IMN_SEPARATOR = "separator";
      public static readonly string IMN_SHOWVMS = "showvms";
      public static readonly string IMN_SHOWTEMPLATES = "showtemplates";
   }

}
