/*
 * Wizard page for the new-cluster flow that edits the DRS settings held in the parent wizard's
 * Cluster.DrsConfig. Three radio buttons pick the default VM behavior, and a five-step track bar
 * picks the migration rate. Control events write straight into that shared config, and OnActivate
 * pulls the config back into the controls when the page is shown. Track bar position and stored
 * rate run in opposite directions, so RateThresholdConversion is applied wherever either one is
 * read. AddSummaryItems turns the same config into rows for the wizard's summary list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

// Vmomi

using QuabeVia;

// VpxClientCommon
using VpxClientCommon;
using VpxClientCommon.WizardFramework;

using VpxClient.Common.Localization;

using VpxClient.Cluster.ClusterProperties.DRS;

namespace VpxClient.Cluster.NewClusterWizard
{
   public class DRSPg : TocWzPage
   {
      #region enums_and_constants

      /// <summary>
      /// Numbered from 1. It only records which radio button is checked, passing the choice from
      /// the CheckedChanged handler to SetAutomationLevel.
      /// </summary>
      public enum AutomationLevelValue
      {
         FullyManual = 1,
         PartiallyAutomated,
         FullyAutomated,
      }

      #endregion

      #region Member Variables
      private System.Windows.Forms.GroupBox mAutomationLevelGroupBox;
      private System.Windows.Forms.RadioButton mFullyManualRadioButton;
      private System.Windows.Forms.Label staticFullyManualDetails;
      private System.Windows.Forms.RadioButton mPartiallyAutomatedRadioButton;
      private System.Windows.Forms.Label staticPartiallyAutomatedDetails;
      private System.Windows.Forms.RadioButton mFullyAutomatedRadioButton;
      private System.Windows.Forms.Label staticFullyAutomatedDetails;
      private System.Windows.Forms.Label staticConservative;
      private System.Windows.Forms.Label staticAggressive;
      private System.ComponentModel.IContainer components;
      private NewClusterWizard mParent;
      private System.Windows.Forms.Label mStaticMigrationThresholdDetails;
      private System.Windows.Forms.TrackBar mMigrationThresholdTrackBar;
      private System.Windows.Forms.Label staticMigrationThreshold;
      /// <summary>
      /// Last selection recorded by AutomationLevelCheckedChanged; it holds the default 0, which
      /// matches no member, until a button's CheckedChanged fires.
      /// </summary>
      private AutomationLevelValue mAutomationLevel;
      #endregion

      #region Methods
      /// <summary>
      /// This constructor leaves mParent null and wires no radio handlers, so checking the button
      /// here writes nothing to any cluster config.
      /// </summary>
      public DRSPg()
      {
         InitializeComponent();
         mFullyAutomatedRadioButton.Checked = true;
      }

      public DRSPg(TocWizard parent)
         : base(parent)
      {
         InitializeComponent();
         // mParent must be assigned before the defaults below are applied, because setting them
         // fires handlers that write into mParent.Cluster.DrsConfig.
         mParent = (NewClusterWizard)parent;
         mGroupDepth = 0;
         mTitle = Resource.GetString("NewClusterWizard.DRS.Title");
         mSubtitle = Resource.GetString("NewClusterWizard.DRS.SubTitle");
         mTocEntry = Resource.GetString("NewClusterWizard.DRS.TOCentry");

         // Register events for the automation level radio buttons
         mFullyManualRadioButton.CheckedChanged += new EventHandler(AutomationLevelCheckedChanged);
         mPartiallyAutomatedRadioButton.CheckedChanged += new EventHandler(AutomationLevelCheckedChanged);
         mFullyAutomatedRadioButton.CheckedChanged += new EventHandler(AutomationLevelCheckedChanged);

         // Registering event for Migration Threshold Track Bar
         mMigrationThresholdTrackBar.ValueChanged += new EventHandler(mMigrationThresholdTrackBar_ValueChanged);

         // Position 3 converts to rate 3 (5 - 3 + 1), the middle of the 1 to 5 range. The change
         // from the designer's value of 1 fires ValueChanged, which stores that rate and refreshes
         // the tip.
         mMigrationThresholdTrackBar.Value = 3;  // set default to Medium Migration Threshold
         // Checking this button fires AutomationLevelCheckedChanged, which records FullyAutomated
         // and writes the fullyAutomated behavior into the config.
         mFullyAutomatedRadioButton.Checked = true;  //set default to Fully Automated
      }

      /// <summary>
      /// Loads the track bar and radio buttons from the stored config, then writes the rate back
      /// from the track bar, so a null VmotionRate is filled from the current track bar position.
      /// </summary>
      public override void OnActivate()
      {
         SetMigrationThresholdTrackBarValue();
         // Called directly because setting the track bar to the value it already has raises no
         // ValueChanged, and the tip would otherwise not be refreshed.
         SetMigrationThresholdTip();
         SetAutomationLevelRadioButton();
         mParent.Cluster.DrsConfig.VmotionRate = RateThresholdConversion(mMigrationThresholdTrackBar.Value);
      }

      /// <summary>
      /// Fails only when no automation radio button is checked; otherwise the base page decides.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         // validate if any of the radio buttons are selected
         if (mFullyAutomatedRadioButton.Checked == false
                    && mFullyManualRadioButton.Checked == false
                    && mPartiallyAutomatedRadioButton.Checked == false)
         {
            return PageValidationResult.Failure;
         }
         return base.ValidateData();
      }


      //
      // Set Automation Level based on the Button selected
      //
      private void SetAutomationLevel()
      {
         // Maps the recorded selection to a DRS behavior; an unset value of 0 matches no case and
         // leaves the config unchanged.
         switch (mAutomationLevel)
         {
            case AutomationLevelValue.FullyManual:
               mParent.Cluster.DrsConfig.DefaultVmBehavior = Vmomi.Cluster.DrsConfigInfo.DrsBehavior.manual;
               break;

            case AutomationLevelValue.PartiallyAutomated:
               mParent.Cluster.DrsConfig.DefaultVmBehavior = Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated;
               break;

            case AutomationLevelValue.FullyAutomated:
               mParent.Cluster.DrsConfig.DefaultVmBehavior = Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated;
               break;
         }
      }
      //
      // Set the value of the AutomationLevel RadioButton
      //
      private void SetAutomationLevelRadioButton()
      {
         // A behavior outside these three leaves every button as it was. Checking a button fires
         // AutomationLevelCheckedChanged, which writes the same behavior back.
         if (mParent.Cluster.DrsConfig.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.manual)
         {
            mFullyManualRadioButton.Checked = true;
         }
         else if (mParent.Cluster.DrsConfig.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated)
         {
            mPartiallyAutomatedRadioButton.Checked = true;
         }
         else if (mParent.Cluster.DrsConfig.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated)
         {
            mFullyAutomatedRadioButton.Checked = true;
         }
      }

      //
      // Converting Rate based on Migration Threshold Track Bar value
      //
      private static int RateThresholdConversion(int x)
      {
         // Position 1 gives 5 - 1 + 1 = 5, position 5 gives 1, and 3 stays 3. The mapping is its
         // own inverse, so the same method also turns a rate into a position.
         int convertedRate = 5 - x + 1;
         return convertedRate;
      }

      //
      // Set The MigrationThresholdTrackBar value
      //
      private void SetMigrationThresholdTrackBarValue()
      {
         // With no stored rate, the track bar keeps its current position.
         if (mParent.Cluster.DrsConfig.VmotionRate == null)
         {
            return;
         }

         // Rate 5 puts the track bar at position 1. A rate outside 1 to 5 converts to a position
         // outside the track bar's Minimum and Maximum, which the TrackBar Value setter rejects
         // with an exception.
         mMigrationThresholdTrackBar.Value = RateThresholdConversion((int)mParent.Cluster.DrsConfig.VmotionRate.Value);
      }

      //
      // Set Migration Threshold Track Bar Tip
      //
      private void SetMigrationThresholdTip()
      {
         // The resource keys are numbered by rate, not by position, so position 2 shows the text
         // for rate 4. The track bar's 1 to 5 range keeps the converted value within the cases.
         switch (RateThresholdConversion(mMigrationThresholdTrackBar.Value))
         {
            case 1:
               mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.1") + Environment.NewLine
                                                      + Resource.GetString("DRS.MigrationThresholdDescription.1");
               break;

            case 2:
               mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.2") + Environment.NewLine
                                                         + Resource.GetString("DRS.MigrationThresholdDescription.2");
               break;

            case 3:
               mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.3") + Environment.NewLine
                                                                   + Resource.GetString("DRS.MigrationThresholdDescription.3");
               break;

            case 4:
               mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.4") + Environment.NewLine
                                                                       + Resource.GetString("DRS.MigrationThresholdDescription.4");
               break;

            case 5:
               mStaticMigrationThresholdDetails.Text = Resource.GetString("DRS.MigrationThreshold.5") + Environment.NewLine
                                                                           + Resource.GetString("DRS.MigrationThresholdDescription.5");
               break;

            default:
               VpxDebug.Assert(false);
               break;
         }
      }
      #endregion
      #region Event_Handler
      /// <summary>
      /// Radio buttons in one group box uncheck each other, so one click raises CheckedChanged on
      /// both the old and the new button. Reading all three buttons makes both calls record the
      /// same checked one.
      /// </summary>
      private void AutomationLevelCheckedChanged(object sender, EventArgs e)
      {
         if (mFullyManualRadioButton.Checked)
         {
            mAutomationLevel = AutomationLevelValue.FullyManual;
         }
         else if (mPartiallyAutomatedRadioButton.Checked)
         {
            mAutomationLevel = AutomationLevelValue.PartiallyAutomated;
         }
         else if (mFullyAutomatedRadioButton.Checked)
         {
            mAutomationLevel = AutomationLevelValue.FullyAutomated;
         }
         // If no button is checked, mAutomationLevel keeps its previous value and that behavior is
         // written again.
         SetAutomationLevel();
      }

      private void mMigrationThresholdTrackBar_ValueChanged(object sender, EventArgs e)
      {
         // Stores the converted rate, then refreshes the tip to match. For example, moving to
         // position 4 stores rate 2.
         mParent.Cluster.DrsConfig.VmotionRate = RateThresholdConversion(mMigrationThresholdTrackBar.Value);
         SetMigrationThresholdTip();
      }
      #endregion

      public override void AddSummaryItems(ListView listView)
      {
         Vmomi.Cluster.DrsConfigInfo drsConfig = mParent.Cluster.DrsConfig;
         // Summary rows are added only when DRS is enabled. The empty first row separates them
         // from the rows already in the list.
         if (drsConfig.Enabled == true)
         {
            AddSummaryItem(listView, "", "");
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DRSPg.DRS"), Resource.GetString("NewClusterWizard.DRSPg.Enabled"));

            // Both the automation level row and the threshold row depend on a stored rate; without
            // one, only the enabled row appears.
            if (drsConfig.VmotionRate != null)
            {

               // The short display name comes from the DRS properties helper, which turns the
               // stored default VM behavior into an automation level.
               DrsAutomation.Level automationLevelValue = VpxClient.Cluster.ClusterProperties.DRS.DrsAutomation.EnumFromDrsBehavior(drsConfig.DefaultVmBehavior, null);
               string automationLevelDisplayName = VpxClient.Cluster.ClusterProperties.DRS.DrsAutomation.GetShortDisplayName(automationLevelValue);
               AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DRSPg.DRSAutomationLevel"), automationLevelDisplayName);
               // Add DRS-Migration Rate
               string drsVmotionRate = GetMigrationThresholdText((int)drsConfig.VmotionRate);
               AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DRSPg.DRSMigrationThreshold"), drsVmotionRate);
            }

         }
      }

      // Convert VmotionRate to localized string
      private string GetMigrationThresholdText(int n)
      {
         // Takes the stored rate rather than a track bar position, so no conversion is needed and
         // the label matches the first line of the page's tip. Any other value asserts and falls
         // back to the plain number.
         switch (n)
         {
            case 1:
               return Resource.GetString("DRS.MigrationThreshold.1");
            case 2:
               return Resource.GetString("DRS.MigrationThreshold.2");
            case 3:
               return Resource.GetString("DRS.MigrationThreshold.3");
            case 4:
               return Resource.GetString("DRS.MigrationThreshold.4");
            case 5:
               return Resource.GetString("DRS.MigrationThreshold.5");
            default:
               VpxDebug.Assert(false, "Invalid MigrationThreshold value");
               return n.ToString();
         }
      }

      /// <summary>
      /// Adds one two-column row, with text1 in the first column and text2 as its sub-item.
      /// </summary>
      private void AddSummaryItem(ListView listView, string text1, string text2)
      {
         ListViewItem lvItem = new ListViewItem(text1);
         lvItem.SubItems.Add(text2);
         listView.Items.Add(lvItem);
      }

      #region Dispose
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion
      #region Designer
      /// <summary>
      /// Builds the controls and applies their localized layout from the page's resources. The
      /// track bar is limited to positions 1 to 5 in steps of 1, and its ValueChanged handler is
      /// wired here.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRSPg));
         this.mAutomationLevelGroupBox = new System.Windows.Forms.GroupBox();
         this.mStaticMigrationThresholdDetails = new System.Windows.Forms.Label();
         this.staticAggressive = new System.Windows.Forms.Label();
         this.staticConservative = new System.Windows.Forms.Label();
         this.mMigrationThresholdTrackBar = new System.Windows.Forms.TrackBar();
         this.staticMigrationThreshold = new System.Windows.Forms.Label();
         this.staticFullyAutomatedDetails = new System.Windows.Forms.Label();
         this.mFullyAutomatedRadioButton = new System.Windows.Forms.RadioButton();
         this.staticPartiallyAutomatedDetails = new System.Windows.Forms.Label();
         this.mPartiallyAutomatedRadioButton = new System.Windows.Forms.RadioButton();
         this.staticFullyManualDetails = new System.Windows.Forms.Label();
         this.mFullyManualRadioButton = new System.Windows.Forms.RadioButton();
         this.mAutomationLevelGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mMigrationThresholdTrackBar)).BeginInit();
         this.SuspendLayout();
         // 
         // mAutomationLevelGroupBox
         // 
         resources.ApplyResources(this.mAutomationLevelGroupBox, "mAutomationLevelGroupBox");
         this.mAutomationLevelGroupBox.Controls.Add(this.mStaticMigrationThresholdDetails);
         this.mAutomationLevelGroupBox.Controls.Add(this.staticAggressive);
         this.mAutomationLevelGroupBox.Controls.Add(this.staticConservative);
         this.mAutomationLevelGroupBox.Controls.Add(this.mMigrationThresholdTrackBar);
         this.mAutomationLevelGroupBox.Controls.Add(this.staticMigrationThreshold);
         this.mAutomationLevelGroupBox.Controls.Add(this.staticFullyAutomatedDetails);
         this.mAutomationLevelGroupBox.Controls.Add(this.mFullyAutomatedRadioButton);
         this.mAutomationLevelGroupBox.Controls.Add(this.staticPartiallyAutomatedDetails);
         this.mAutomationLevelGroupBox.Controls.Add(this.mPartiallyAutomatedRadioButton);
         this.mAutomationLevelGroupBox.Controls.Add(this.staticFullyManualDetails);
         this.mAutomationLevelGroupBox.Controls.Add(this.mFullyManualRadioButton);
         this.mAutomationLevelGroupBox.Name = "mAutomationLevelGroupBox";
         this.mAutomationLevelGroupBox.TabStop = false;
         // 
         // mStaticMigrationThresholdDetails
         // 
         resources.ApplyResources(this.mStaticMigrationThresholdDetails, "mStaticMigrationThresholdDetails");
         this.mStaticMigrationThresholdDetails.Name = "mStaticMigrationThresholdDetails";
         // 
         // staticAggressive
         // 
         resources.ApplyResources(this.staticAggressive, "staticAggressive");
         this.staticAggressive.Name = "staticAggressive";
         // 
         // staticConservative
         // 
         resources.ApplyResources(this.staticConservative, "staticConservative");
         this.staticConservative.Name = "staticConservative";
         // 
         // mMigrationThresholdTrackBar
         // 
         resources.ApplyResources(this.mMigrationThresholdTrackBar, "mMigrationThresholdTrackBar");
         this.mMigrationThresholdTrackBar.LargeChange = 1;
         this.mMigrationThresholdTrackBar.Maximum = 5;
         this.mMigrationThresholdTrackBar.Minimum = 1;
         this.mMigrationThresholdTrackBar.Name = "mMigrationThresholdTrackBar";
         this.mMigrationThresholdTrackBar.Value = 1;
         this.mMigrationThresholdTrackBar.ValueChanged += new System.EventHandler(this.mMigrationThresholdTrackBar_ValueChanged);
         // 
         // staticMigrationThreshold
         // 
         resources.ApplyResources(this.staticMigrationThreshold, "staticMigrationThreshold");
         this.staticMigrationThreshold.Name = "staticMigrationThreshold";
         // 
         // staticFullyAutomatedDetails
         // 
         resources.ApplyResources(this.staticFullyAutomatedDetails, "staticFullyAutomatedDetails");
         this.staticFullyAutomatedDetails.Name = "staticFullyAutomatedDetails";
         // 
         // mFullyAutomatedRadioButton
         // 
         resources.ApplyResources(this.mFullyAutomatedRadioButton, "mFullyAutomatedRadioButton");
         this.mFullyAutomatedRadioButton.Name = "mFullyAutomatedRadioButton";
         // 
         // staticPartiallyAutomatedDetails
         // 
         resources.ApplyResources(this.staticPartiallyAutomatedDetails, "staticPartiallyAutomatedDetails");
         this.staticPartiallyAutomatedDetails.Name = "staticPartiallyAutomatedDetails";
         // 
         // mPartiallyAutomatedRadioButton
         // 
         resources.ApplyResources(this.mPartiallyAutomatedRadioButton, "mPartiallyAutomatedRadioButton");
         this.mPartiallyAutomatedRadioButton.Name = "mPartiallyAutomatedRadioButton";
         // 
         // staticFullyManualDetails
         // 
         resources.ApplyResources(this.staticFullyManualDetails, "staticFullyManualDetails");
         this.staticFullyManualDetails.Name = "staticFullyManualDetails";
         // 
         // mFullyManualRadioButton
         // 
         resources.ApplyResources(this.mFullyManualRadioButton, "mFullyManualRadioButton");
         this.mFullyManualRadioButton.Name = "mFullyManualRadioButton";
         // 
         // DRSPg
         // 
         this.Controls.Add(this.mAutomationLevelGroupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "DRSPg";
         this.mAutomationLevelGroupBox.ResumeLayout(false);
         this.mAutomationLevelGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mMigrationThresholdTrackBar)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
