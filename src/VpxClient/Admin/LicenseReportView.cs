using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientCommon.NGC;

namespace VpxClient.Admin
{
   /// <summary>
   /// The view which will be used to display license reports
   /// </summary>
   public class LicenseReportView : ViewData
   {
      /// <summary>
      /// Context path passed to the widget container together with the widget ID below.
      /// </summary>
      private const string FLEX_CONTEXT_PATH = "csharp-app";

      /// <summary>
      /// The container is the widget ID
      /// </summary>
      private const string FLEX_LICENSE_X_ID = "vsphere.license.licenseReportView";

      private FlexWebContainer mLicenseReportView;
      private System.ComponentModel.IContainer components;
      #region Constructor/Destructors

      /// <summary>
      /// Initializes a new instance of the LicenseReportView.
      /// </summary>
      public LicenseReportView()
      {
         InitializeComponent();

         // create a flex ui widget for license report, at the same time pass in context path and
         // widget id

         FlexNavigationContext context = new FlexNavigationContext();
         context.ContextPath = FLEX_CONTEXT_PATH;
         context.FlexExtensionId = FLEX_LICENSE_X_ID;

         // Both values are set on the context before it is handed to the container's constructor.
         mLicenseReportView = new FlexWebContainer(context);           
         mLicenseReportView.Dock = DockStyle.Fill;
         mLicenseReportView.BackColor = Color.White;
         mLicenseReportView.Active = true;
         // Added only after docking, color and activation are set, so the widget fills the view as
         // soon as it is shown.
         this.Controls.Add(mLicenseReportView);
      }

      #endregion Constructor

      protected override void Dispose(bool disposing)
      {
         // Managed components are released only on an explicit Dispose, not from the finalizer
         // path.
         if (disposing && (components != null))
         {
             components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }

   }
}
