/*
 * Hosts a license property view inside an admin property page and forwards report refreshes to its
 * license management page. Init builds the inner LicensePropView only on its first call and takes
 * its parent as an AdminPropView, so MgmtView, RefreshReports and AfterViewActivated depend on
 * Init having run first.
 */
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using QuabeVia.Utils;

namespace VpxClient.Admin
{
   public class LicenseView : ViewData, VimLicenseView
   {
      /// <summary>
      /// Set at the end of Init, so later Init calls return early instead of adding a second
      /// property view.
      /// </summary>
      private bool mInitialised = false;

      private AdminPropView mParent = null;
      private LicensePropView mPropView;
      private System.ComponentModel.IContainer components;

      #region Constructor/Destructors

      /// <summary>
      ///  Initializes a new instance of the LicenseView class.
      /// </summary>
      public LicenseView()
      {
         InitializeComponent();
      }

      public LicenseMgmtView MgmtView
      {
         // The "as" cast returns null when the property view has no AdminLicenseManagement page or
         // that page is not a LicenseMgmtView.
         get { return mPropView.GetView(ViewID.AdminLicenseManagement) as LicenseMgmtView; }
      }
      #endregion Constructor

      #region Overrides

      public override void Init(System.Windows.Forms.Form main, Control parent, long styleEx)
      {
         if (mInitialised)
         {
            return;
         }

         // A parent of any other type throws InvalidCastException here, before anything is built.
         mParent = (AdminPropView)parent;

         mPropView = new LicensePropView();
         mPropView.ViewID = ViewID.AdminLicense;
         mPropView.ViewType = ViewType.Property;
         mPropView.Init(main, this, 0);
         mPropView.Dock = DockStyle.Fill;
         Controls.Add(mPropView);

         mInitialised = true;
      }

      public override void AfterViewActivated()
      {
         base.AfterViewActivated();
         
         // Relies on mParent, which only Init assigns.
         mParent.NewViewActivated();
      }

      /// <summary>
      /// Context spec to be set by the main form before calling init
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Each read returns a new, empty spec.
            return new DynamicPropertySpecImpl();
         }
      }


      public void RefreshReports()
      {
         LicenseMgmtView mgmtView = MgmtView ;
         // Covers the null that MgmtView returns when the management page is missing.
         if (mgmtView != null)
         {
            mgmtView.RefreshReports();
         }
      }

      #endregion Overrides

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.SuspendLayout();
         this.Name = "LicenseView";
         this.ResumeLayout(false);
      }
   }
}
