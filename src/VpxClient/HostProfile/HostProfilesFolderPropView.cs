using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using VpxClientCommon;
using VpxClient.Common;
using EvteTo.CustomControls;

namespace VpxClient.HostProfile
{
    /// <summary>
    /// Class HostProfilesFolderPropView
    /// </summary>
    public class HostProfilesFolderPropView : VpxClientCommon.PropViewBase
   {
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Same setup order as the single-profile view: add the tabs, initialize, place the scroll
      /// buttons, subscribe, then hand off to the base.
      /// </summary>
      public override void OnFirstVimContext ()
      {
         AddTabs();
         Init(null, Parent, 0);
         SetScrollTabBtnPos(EventArgs.Empty);
         VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled += new VpxClient.ClientSettings.Form.GettingStartedTab(Form_OnGettingStartedTabEnabled);
         base.OnFirstVimContext();
      }

      #region EventHandlers
      /// <summary>
      /// Handle the event raised when the Getting Started tab is enabled or disabled
      /// </summary>
      /// <param name="enabled">Whether the Getting Started tab is enabled or disabled</param>
      void Form_OnGettingStartedTabEnabled(bool enabled)
      {
         AddRemoveTabs(enabled);
      }
      #endregion

      #region Constructor
      /// <summary>
      /// Constructor for a new HostProfilesFolderPropView object.
      /// </summary>
      public HostProfilesFolderPropView ()
      {
         InitializeComponent();
      }

      #endregion

      #region Dispose method
      /// <summary>
      /// dispose method for HostProfilesFolderPropView
      /// </summary>
      /// <param name="disposing">disposing</param>
      protected override void Dispose (bool disposing)
      {
         if (disposing)
         {
            VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled -= new VpxClient.ClientSettings.Form.GettingStartedTab(Form_OnGettingStartedTabEnabled);
            if (components != null)
               components.Dispose();
         }

         base.Dispose(disposing);
      }

      #endregion

      private void AddTabs()
      {
         // The Getting Started tab is added under the "HostPropView.AddTabs.GettingStarted"
         // caption, while AddRemoveTabs looks it up by "HpProp.GS"; the two match only if both
         // resources hold the same text.
         AddTabButton(VpxClient.Common.Localization.Resource.GetString("HostPropView.AddTabs.GettingStarted"), (ViewID)50, typeof(VpxClient.GettingStarted.HostProfileGlobalHtmlView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString("HpProp.Profiles"), (ViewID)68, typeof(HostProfilesSummaryView));
      }

      /// <summary>
      /// Add or remove the Getting Started tab
      /// </summary>
      /// <param name="enabled">Whether the tab should be added or removed</param>
      private void AddRemoveTabs(bool enabled)
      {
         // Unlike the single-profile view, this runs whether or not a context is set and does not
         // suspend layout.
         if (!enabled)
         {
            RemoveTab(VpxClient.Common.Localization.Resource.GetString("HpProp.GS"));
         }
         else
         {
            PutTabBack(VpxClient.Common.Localization.Resource.GetString("HpProp.GS"));
         }
      }

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
