/*
 * Wizard page that lets the user choose physical or virtual compatibility mode for a disk, with
 * two radio buttons bound to the disk builder's CompatibilityModeSwitch. The constructor builds
 * the controls, loads the localized title, subtitle and table-of-contents strings and the footnote
 * icon, and sets the help context. OnLoad tags each button with its CompatibilityType and binds
 * both buttons through GuiMediator. On activation, OnActivate checks the builder's selected LUN.
 * For a LUN that Is2TBPlusLun flags, it shows the footnote and limits the choice to physical. The
 * page always validates and adds nothing to the summary.
 */
using System;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;

using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.HardDisk
{
   /// <summary>
   /// Prompts for selection of disk compatibility mode.
   /// </summary>
   internal class DiskCompatibilityModePage : VirtualDiskBasePage
   {
      private Label staticLabelPageTitle;
      private GroupBox staticGroupBoxCompatibility;
      private Label staticLabelVirtual;
      private Label staticLabelPhysical;
      private RadioButton mRadioButtonVirtual;
      private RadioButton mRadioButtonPhysical;
      private Panel mPnlFootnote;
      private PictureBox mPicBoxFootnote;
      private Label mLblFootnote;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Mirrors the footnote panel's visibility, with no stored state of its own.
      /// </summary>
      private bool DisplayFootnote
      {
         get
         {
            return mPnlFootnote.Visible;
         }
         set
         {
            mPnlFootnote.Visible = value;
         }
      }

      public DiskCompatibilityModePage() : base()
      {
         InitializeComponent();
         LoadStrings();
         LoadImages();
         // Replaces the help context id set by the VirtualDiskBasePage constructor, which runs
         // first.
         mPageContextID = "IDH_NEW_VM_DISKCOMPAT";
      }

      private void LoadStrings()
      {
         mTitle = VpxClient.Common.Localization.Resource.GetString( "HWz.VirtualDiskCompatibilityPage.Title" );
         mSubtitle = VpxClient.Common.Localization.Resource.GetString( "HWz.VirtualDiskCompatibilityPage.SubTitle" );
         mTocEntry = VpxClient.Common.Localization.Resource.GetString( "HWz.VirtualDiskCompatibilityPage.TocEntry" );
         // Left empty, matching AddSummaryItems, which adds nothing.
         mSummaryOption = string.Empty;
      }

      private void LoadImages()
      {
         mPicBoxFootnote.Image = VpxClient.Common.Localization.Resource.GetImage( "icons/dialogBulletInfo" );
      }

      #region Binding

      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
      {
         // Always succeeds, because the page adds no checks of its own.
         return PageValidationResult.Success;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // Setup binding for our radiobuttons.
         this.mRadioButtonPhysical.Tag = VirtualDiskBuilder.CompatibilityType.Physical;
         // Both buttons get their CompatibilityType in Tag before they are handed to
         // GuiMediator.Bind.
         this.mRadioButtonVirtual.Tag = VirtualDiskBuilder.CompatibilityType.Virtual;

         GuiMediator.Bind( DiskBuilder.CompatibilityModeSwitch, new RadioButton[] {
            this.mRadioButtonPhysical,
            this.mRadioButtonVirtual } );
      }
      #endregion

      public override void OnActivate()
      {
         base.OnActivate();
         // The LUN chosen earlier in the wizard. It is read on every activation, so a changed
         // choice is judged again.
         object lunInfoFromDisk = DiskBuilder.TargetLunInfos.SelectedItem;
         bool is2TBPlusLun = Utilities.RDMMapping.Is2TBPlusLun( lunInfoFromDisk );

         // The footnote and the virtual option are recomputed on every activation. Going back and
         // picking a LUN that is not flagged therefore hides the footnote and enables virtual mode
         // again.
         this.DisplayFootnote = is2TBPlusLun;
         // Virtual mode is not offered for such LUNs, leaving physical as the only enabled choice.
         // A checked virtual button is switched to physical.
         this.mRadioButtonVirtual.Enabled = this.staticLabelVirtual.Enabled = ( !is2TBPlusLun );
         if( is2TBPlusLun && this.mRadioButtonVirtual.Checked )
         {
            this.mRadioButtonPhysical.Checked = true;
         }
      }

      /// <summary>
      /// Intentionally adds no rows to the summary list.
      /// </summary>
      public override void AddSummaryItems( ListView list )
      {
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskCompatibilityModePage));
         this.staticLabelPageTitle = new System.Windows.Forms.Label();
         this.staticGroupBoxCompatibility = new System.Windows.Forms.GroupBox();
         this.staticLabelVirtual = new System.Windows.Forms.Label();
         this.staticLabelPhysical = new System.Windows.Forms.Label();
         this.mRadioButtonVirtual = new System.Windows.Forms.RadioButton();
         this.mRadioButtonPhysical = new System.Windows.Forms.RadioButton();
         this.mPnlFootnote = new System.Windows.Forms.Panel();
         this.mLblFootnote = new System.Windows.Forms.Label();
         this.mPicBoxFootnote = new System.Windows.Forms.PictureBox();
         this.staticGroupBoxCompatibility.SuspendLayout();
         this.mPnlFootnote.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPicBoxFootnote)).BeginInit();
         this.SuspendLayout();
         // 
         // staticLabelPageTitle
         // 
         resources.ApplyResources(this.staticLabelPageTitle, "staticLabelPageTitle");
         this.staticLabelPageTitle.Name = "staticLabelPageTitle";
         // 
         // staticGroupBoxCompatibility
         // 
         this.staticGroupBoxCompatibility.Controls.Add(this.staticLabelVirtual);
         this.staticGroupBoxCompatibility.Controls.Add(this.staticLabelPhysical);
         this.staticGroupBoxCompatibility.Controls.Add(this.mRadioButtonVirtual);
         this.staticGroupBoxCompatibility.Controls.Add(this.mRadioButtonPhysical);
         resources.ApplyResources(this.staticGroupBoxCompatibility, "staticGroupBoxCompatibility");
         this.staticGroupBoxCompatibility.Name = "staticGroupBoxCompatibility";
         this.staticGroupBoxCompatibility.TabStop = false;
         // 
         // staticLabelVirtual
         // 
         resources.ApplyResources(this.staticLabelVirtual, "staticLabelVirtual");
         this.staticLabelVirtual.Name = "staticLabelVirtual";
         // 
         // staticLabelPhysical
         // 
         resources.ApplyResources(this.staticLabelPhysical, "staticLabelPhysical");
         this.staticLabelPhysical.Name = "staticLabelPhysical";
         // 
         // mRadioButtonVirtual
         // 
         resources.ApplyResources(this.mRadioButtonVirtual, "mRadioButtonVirtual");
         this.mRadioButtonVirtual.Name = "mRadioButtonVirtual";
         // 
         // mRadioButtonPhysical
         // 
         resources.ApplyResources(this.mRadioButtonPhysical, "mRadioButtonPhysical");
         this.mRadioButtonPhysical.Name = "mRadioButtonPhysical";
         // 
         // mPnlFootnote
         // 
         resources.ApplyResources(this.mPnlFootnote, "mPnlFootnote");
         this.mPnlFootnote.Controls.Add(this.mLblFootnote);
         this.mPnlFootnote.Controls.Add(this.mPicBoxFootnote);
         this.mPnlFootnote.Name = "mPnlFootnote";
         // 
         // mLblFootnote
         // 
         resources.ApplyResources(this.mLblFootnote, "mLblFootnote");
         this.mLblFootnote.Name = "mLblFootnote";
         // 
         // mPicBoxFootnote
         // 
         resources.ApplyResources(this.mPicBoxFootnote, "mPicBoxFootnote");
         this.mPicBoxFootnote.Name = "mPicBoxFootnote";
         this.mPicBoxFootnote.TabStop = false;
         // 
         // DiskCompatibilityModePage
         // 
         this.Controls.Add(this.mPnlFootnote);
         this.Controls.Add(this.staticGroupBoxCompatibility);
         this.Controls.Add(this.staticLabelPageTitle);
         resources.ApplyResources(this, "$this");
         this.Name = "DiskCompatibilityModePage";
         this.staticGroupBoxCompatibility.ResumeLayout(false);
         this.mPnlFootnote.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPicBoxFootnote)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
