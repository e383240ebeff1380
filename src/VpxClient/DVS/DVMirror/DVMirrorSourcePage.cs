using System;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVMirror
{
   /// <summary>
   /// Provides a wizard user interface allowing to specify the wizard source ports
   /// </summary>
   public class DVMirrorSourcePage : TocWzPage
   {
      private readonly DVMirrorWizard mParent;
      private System.ComponentModel.IContainer components;
      private DVMirrorPortsSelectionControl mDVMirrorPortsSelectionControl;

      #region LocalMembers

      /// <summary>
      /// Guards the one-time initialization of the selection control.
      /// </summary>
      private bool mFirstActivate = true;

      #endregion

      #region Constructors

      /// <summary>
      /// Ctor used for visual inheritance support
      /// </summary>
      public DVMirrorSourcePage()
      {
         InitializeComponent();
      }


      /// <summary>
      /// This class provides a wizard interface to collect user information about the source ports of the 
      /// dv mirror wizard..
      /// </summary>
      /// <param name="parentWizard">The DVMirroWizard having the DVMirrorSourcePage wizard component.</param>
      public DVMirrorSourcePage(DVMirrorWizard parentWizard)
         : base(parentWizard)
      {
         InitializeComponent();


         mParent = parentWizard;
         mTocEntry = Resource.GetString("DVS.DVMirrorWizard.DVMirrorSourcePage.TocEntry");
         mTitle = Resource.GetString("DVS.DVMirrorWizard.DVMirrorSourcePage.Title");
         mSubtitle = Resource.GetString("DVS.DVMirrorWizard.DVMirrorSourcePage.Subtitle");
         mPageContextID = "IDH_DVMIRROR_SOURCES";

      }
      #endregion

      #region OnActivaate Implementation

      /// <summary>
      /// Invoked when the current page is going to be activated.
      /// Override to perform any page-level initialization, etc.
      /// </summary>
      public override void OnActivate()
      {
         if (mFirstActivate)
         {
            // Initializes only once, so selections made earlier survive Back/Next navigation.
            mDVMirrorPortsSelectionControl.Initialize(null, null);
         }
         mFirstActivate = false;
         // Recomputed on every visit because the selection may have changed since the page was
         // last shown.
         mParent.NextEnabled = mDVMirrorPortsSelectionControl.SelectedEntititesCount > 0;
      }
      #endregion

      #region Other public methods

      public override void AddSummaryItems(ListView list)
      {
         Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.NumberOfSources"), mDVMirrorPortsSelectionControl.SelectedEntititesCount.ToString());
      }


      /// <summary>
      /// Validates and transfers the page data in the wizard framework to the wizard
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         // Received ports come from the Ingress selection and transmitted ports from the Egress
         // selection.
         mParent.VspanSessionConfig.SourcePortReceived = mDVMirrorPortsSelectionControl.GetConfiguredVspanPorts(TrafficDirection.Ingress);
         mParent.VspanSessionConfig.SourcePortTransmitted = mDVMirrorPortsSelectionControl.GetConfiguredVspanPorts(TrafficDirection.Egress);

         // Always valid: Next is enabled only when at least one source is selected.
         return PageValidationResult.Success;
      }
      #endregion

      #region Event handler implementation
      private void mDVMirrorPortsSelectionControl_PortsSelectionChanged(object sender, EventArgs e)
      {
         // Keeps Next in step with the selection count.
         mParent.NextEnabled = mDVMirrorPortsSelectionControl.SelectedEntititesCount > 0;
      }

      #endregion

      #region Other implementation
      /// <summary>
      /// Cleanup routine - release external resources.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorSourcePage));
         this.mDVMirrorPortsSelectionControl = new VpxClient.DVS.DVMirror.DVMirrorPortsSelectionControl();
         this.SuspendLayout();
         // 
         // mDVMirrorPortsSelectionControl
         // 
         this.mDVMirrorPortsSelectionControl.ConfigureDVMirrorSources = true;
         resources.ApplyResources(this.mDVMirrorPortsSelectionControl, "mDVMirrorPortsSelectionControl");
         this.mDVMirrorPortsSelectionControl.Name = "mDVMirrorPortsSelectionControl";
         this.mDVMirrorPortsSelectionControl.PortsSelectionChanged += new System.EventHandler(this.mDVMirrorPortsSelectionControl_PortsSelectionChanged);
         // 
         // DVMirrorSourcePage
         // 
         this.Controls.Add(this.mDVMirrorPortsSelectionControl);
         resources.ApplyResources(this, "$this");
         this.Name = "DVMirrorSourcePage";
         this.ResumeLayout(false);
      }
      #endregion
      #endregion
   }
}
