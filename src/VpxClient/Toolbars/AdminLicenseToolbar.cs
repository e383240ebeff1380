/*
 * Shows one license-management button whose state follows the data state of the management view
 * taken from the attached LicenseView. Each SetLicenseView call moves the StateChanged
 * subscription to the new view, and Dispose removes it. The click handler uses that view directly,
 * so SetLicenseView has to be called before the button can be clicked.
 */
using System;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;
using EvteTo.CustomControls.Util;

namespace VpxClient.Toolbars {
   public class AdminLicenseToolbar : VpxClientCommon.Toolbars.ToolbarBase {
      /// <summary>
      /// AddButton and the switch in OnButtonClicked use this same ID, which is how a click reaches
      /// the license manager.
      /// </summary>
      private const string manageLicensesButtonId = "ManageLicenses";
      private System.ComponentModel.Container components = null;

      //--- member vars ------------------------------------------------------
      private readonly ButtonEx mManageLicenses;
      /// <summary>
      /// Holds the management view from the most recent SetLicenseView call and drives the button's
      /// state.
      /// </summary>
      private VpxClient.Admin.LicenseMgmtView mLicenseView;
      //---------- constructor ----------------------------------------------
      public AdminLicenseToolbar()
      {
         InitializeComponent();

         mManageLicenses = AddButton(manageLicensesButtonId,
                                     Resource.GetString("Toolbars.AdminLicenseToolbar.ManageLabel"),
                                     Resource.GetString("Toolbars.AdminLicenseToolbar.ManageTooltip"),
                                     "buttons/admin-license-manage");
         mManageLicenses.ButtonTextOptions = ButtonTextOptions.Centered;
      }

      //------------------------------------------------------------------------
      public void SetLicenseView(VpxClient.Admin.LicenseView licenseView) {
         // Unsubscribing from the old view first means a replaced view stops refreshing this
         // toolbar, and repeated calls do not stack handlers.
         if (mLicenseView != null)
            mLicenseView.StateChanged -= new EventHandler(mLicenseView_StateChanged);

         mLicenseView = licenseView.MgmtView;
         mLicenseView.StateChanged += new EventHandler(mLicenseView_StateChanged);
      }

      //------------------------------------------------------------------------
      public override void OnButtonClicked(ButtonEx button)
      {
         // Base handling runs before the ID dispatch, and any ID other than the manage-licenses
         // one gets no further action here.
         base.OnButtonClicked(button);

         switch (button.ID) {
            case manageLicensesButtonId:
               mLicenseView.InvokeLicenseManager();
               break;
         }
      }

      //------------------------------------------------------------------------
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
               components.Dispose();
         }
         // The handler is detached whether or not disposing is true, so the view's event no longer
         // references this toolbar.
         if (mLicenseView != null)
            mLicenseView.StateChanged -= new EventHandler(mLicenseView_StateChanged);
         base.Dispose( disposing );
      }

		//------------------------------------------------------------------------
      private void RefreshToolbar() {
         // Only the Ready state passes true to GetButtonState, and every other state passes false.
         mManageLicenses.State = GetButtonState(mLicenseView.VI4State == VpxClient.Admin.LicenseMgmtView.DataState.Ready);
      }

      #region Event Handlers
		//------------------------------------------------------------------------
      private void mLicenseView_StateChanged(object sender, EventArgs e) {
         RefreshToolbar();
      }
      #endregion Event Handlers

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
