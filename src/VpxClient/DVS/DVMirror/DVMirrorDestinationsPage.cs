/*
 * Wizard page where the user picks the destination ports of a mirroring session. The wizard-taking
 * constructor stores the parent wizard and the uplink port policy and loads the page's localized
 * texts. On the first activation, the embedded port selection control is initialized with that
 * policy. From then on, Next stays enabled only while at least one entity is selected, checked on
 * activation and on every PortsSelectionChanged event. ValidateData writes the chosen ports into
 * the wizard's shared VspanSessionConfig.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.DVS.DVMirror
{
   public class DVMirrorDestinationsPage : TocWzPage
   {
      #region Constructors

      /// <summary>
      /// Only builds the child controls; mParent and mUplinkPortPolicy stay unset.
      /// </summary>
      public DVMirrorDestinationsPage()
      {
         InitializeComponent();
      }
      public DVMirrorDestinationsPage(DVMirrorWizard parentWizard, Vmomi.DistributedVirtualSwitch.UplinkPortPolicy uplinkPortPolicy)
         : base(parentWizard)
      {
         InitializeComponent();
         mParent           = parentWizard;
         mUplinkPortPolicy = uplinkPortPolicy;
         mTocEntry         = Resource.GetString("DVS.DVMirrorWizard.DVMirrorDestinationsPage.TocEntry");
         mTitle            = Resource.GetString("DVS.DVMirrorWizard.DVMirrorDestinationsPage.Title");
         mSubtitle         = Resource.GetString("DVS.DVMirrorWizard.DVMirrorDestinationsPage.Subtitle");
         mPageContextID    = "IDH_DVMIRROR_DEST";
      }

      #endregion Constructors   

      #region TocPage Member Overrides
      public override void OnActivate()
      {
         // The control is initialized on the first activation only; returning to the page skips
         // this call.
         if (mFirstActivate)
         {
            mDVMirrorPortsSelectionControl.Initialize(null, mUplinkPortPolicy);
         }
         mFirstActivate = false;

         //disable/enable Next button
         mParent.NextEnabled = mDVMirrorPortsSelectionControl.SelectedEntititesCount > 0;
      }

      public override void AddSummaryItems(ListView list)
      {
         //Add summary: Number of Destinations
         Util.AddSummaryItem(list, Resource.GetString("DVS.DVMirror.NumberOfDestinations"),
                   mDVMirrorPortsSelectionControl.SelectedEntititesCount.ToString());
      }
      #endregion TocPage Member Overrides

      #region WzPage Member Overrides
      public override PageValidationResult ValidateData()
      {
         // Replaces DestinationPort with the current selection every time the page validates. It
         // reads the ports with TrafficDirection.NA and always succeeds, so an empty selection is
         // blocked only by the disabled Next button.
         mParent.VspanSessionConfig.DestinationPort = 
               mDVMirrorPortsSelectionControl.GetConfiguredVspanPorts(TrafficDirection.NA);
         
         return PageValidationResult.Success;
      }

      #endregion WzPage Member Overrides

      #region Event Handlers

      private void mDVMirrorPortsSelectionControl_PortsSelectionChanged(object sender, EventArgs e)
      {
         // Applies the same rule as OnActivate, so Next follows the selection as it changes.
         mParent.NextEnabled = mDVMirrorPortsSelectionControl.SelectedEntititesCount > 0;
      }

      #endregion Event Handlers

      #region Designer generated code
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DVMirrorDestinationsPage));
         this.mDVMirrorPortsSelectionControl = new VpxClient.DVS.DVMirror.DVMirrorPortsSelectionControl();
         this.SuspendLayout();
         // 
         // mDVMirrorPortsSelectionControl
         // 
         this.mDVMirrorPortsSelectionControl.ConfigureDVMirrorSources = false;
         resources.ApplyResources(this.mDVMirrorPortsSelectionControl, "mDVMirrorPortsSelectionControl");
         this.mDVMirrorPortsSelectionControl.Name = "mDVMirrorPortsSelectionControl";
         this.mDVMirrorPortsSelectionControl.PortsSelectionChanged += new System.EventHandler(this.mDVMirrorPortsSelectionControl_PortsSelectionChanged);
         this.Controls.Add(this.mDVMirrorPortsSelectionControl);
         resources.ApplyResources(this, "$this");
         this.Name = "DVMirrorDestinationsPage";
         this.ResumeLayout(false);

      }
      #endregion Designer generated code

      #region Member variables

      /// <summary>
      /// Holds the shared session config and the Next button state that this page updates.
      /// </summary>
      private readonly DVMirrorWizard                                          mParent;
      private readonly Vmomi.DistributedVirtualSwitch.UplinkPortPolicy         mUplinkPortPolicy;


      private IContainer components;
      private DVMirrorPortsSelectionControl mDVMirrorPortsSelectionControl;
      /// <summary>
      /// Set to false after the first OnActivate, so the control is initialized once.
      /// </summary>
      private bool   mFirstActivate = true;
      
      #endregion Member variables
   }
}
