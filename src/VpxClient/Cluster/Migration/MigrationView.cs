/*
 * Shows a cluster's DRS and DPM automation settings and its count of DRS recommendations, kept
 * current from property collector updates. RefreshManagedObjectRelatedData registers a filter on
 * the cluster's recommendation and extended configuration properties. OnUpdates then routes each
 * change by its payload type to SetDRSConfigValues, SetDPMConfigValues or the recommendation count
 * label. Both setters start from fallback texts and replace them according to the enabled flags
 * and optional values, and both turn numeric rates into text through GetVmotionString.
 * InitializeComponent builds the layout, wires the edit link to the cluster editor's DRS page and
 * registers the embedded recommendation list as a child view.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using static VpxClient.Common.UiCommands;

namespace VpxClient.Cluster.Migration
{
   /// <summary>
   /// This class defines the view for Migration.
   /// </summary>
   public class MigrationView : VpxClientCommon.ViewData
   {
      private Panel mContainerPanel;
      private Label mTextDPMAutoLevel;
      private Label staticDPMAutoLevelLabel;
      private Label mTextAutoLevel;
      private Label staticMigrationThresholdLabel;
      private Label staticAutoLevelLabel;
      private HeaderLabel staticCurrentActivityHeaderLabel;
      private Label staticPowerManagementThresholdLabel;
      private Label staticInProgressDRSActionsCountLabel;
      private Label staticQueuedDRSActionsCountLabel;
      private Label staticDRSRecommendationsCountLabel;
      private Label mNumInProgressDRSActions;
      private Label mNumQueuedDRSActions;
      private Label mNumDRSRecommendations;
      /// <summary>
      /// Written by SetDRSConfigValues on every DRS config update, together with mTextAutoLevel.
      /// </summary>
      private Label mTextMigrationThreshold;
      /// <summary>
      /// Written by SetDPMConfigValues on every DPM config update, together with mTextDPMAutoLevel.
      /// </summary>
      private Label mTextPowerManagementThreshold;
      private HeaderLabel staticClusterPropertiesHeaderLabel;
      private Panel mClusterPropertiesPanel;
      private EvteTo.CustomControls.LinkLabelEx mClusterPropertiesEditLinkLabel;
      private Panel mCurrentActivityPanel;
      /// <summary>
      /// Added both to the container panel's controls and to Views in InitializeComponent.
      /// </summary>
      private DRSRecommendationView mRecommendationsListView;

      public MigrationView()
      {
         InitializeComponent();
      }
      #region Overriden methods

      /// <summary>
      /// Each read of this property builds and returns a new spec object.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            var dynamicPropertySpecImpl = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
                     // Limits the view's context to cluster compute resources, which the cast in
                     // the link handler relies on.
                     dynamicPropertySpecImpl.AddPropertyId(typeof(Vmomi.ClusterComputeResource));
            return dynamicPropertySpecImpl;
         }
      }

      // Override for ManagedObject relasted data refresh triggers.
      protected override void RefreshManagedObjectRelatedData()
      {
         // Builds the property list for this view's filter.
         var propertyPathArray = new QuabeVia.PropertyPathArray();
         // Feeds the RecommendationArray branch of OnUpdates, which sets the recommendation count
         // label.
         propertyPathArray.Append(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Recommendation);
         // Feeds the ConfigInfoEx branch of OnUpdates, which supplies both the DRS and DPM
         // settings.
         propertyPathArray.Append(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ConfigurationEx);
         // Both properties must be in the filter, or OnUpdates never receives the config or
         // recommendation changes that the labels depend on.
         CreateFilter(ManagedObject, propertyPathArray);
         // The base refresh runs only after this view's filter has been created.
         base.RefreshManagedObjectRelatedData();
      }

      // Override to process property collector data.
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Only the first filter update is read, because this view creates a single filter for its
         // own cluster.
         Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdates = fUpdates[0].ObjectSet;
         // An update with no object changes leaves every label at its current text.
         if (objUpdates.Count == 0)
         {
            return;
         }
         // Takes the last object update. The debug assert expects exactly one, but release builds
         // silently use the last when more arrive.
         Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate =
            objUpdates[objUpdates.Count - 1];
         VpxDebug.Assert(objUpdates.Count == 1,
                         "ClusterSummary: Assuming to receive updates on a single " +
                         "cluster object; multiple 'ObjectUpdate's received!");
         foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet)
         {
            // Each change is tested against both payload types, so config and recommendation
            // changes in the same change set are both applied.
            if (change.Val is Vmomi.Cluster.ConfigInfoEx)
            {
               Vmomi.Cluster.ConfigInfoEx clusterConfigInfoEx = (Vmomi.Cluster.ConfigInfoEx)change.Val;
               if (clusterConfigInfoEx != null)
               {
                  Vmomi.Cluster.DrsConfigInfo drsConfigInfo = clusterConfigInfoEx.DrsConfig;
                  if (drsConfigInfo != null)
                  {
                     // The DRS and DPM parts are applied separately, so an update carrying only
                     // one of them leaves the other group's labels unchanged.
                     SetDRSConfigValues(drsConfigInfo);
                  }

                  var dpmConfigInfo = clusterConfigInfoEx.DpmConfigInfo;
                  if (dpmConfigInfo != null)
                  {
                     SetDPMConfigValues(dpmConfigInfo);
                  }
               }
            }

            if (change.Val is Vmomi.Cluster.RecommendationArray)
            {
               Vmomi.Cluster.RecommendationArray recommendations = (Vmomi.Cluster.RecommendationArray)change.Val;
               // A null or empty recommendation array shows "0" rather than leaving the previous
               // count in place.
               if (recommendations != null && recommendations.Count > 0)
               {
                  mNumDRSRecommendations.Text = recommendations.Count.ToString();
               }
               else
               {
                  mNumDRSRecommendations.Text = "0";
               }
            }
         }
      }

      #endregion

      /// <summary>
      /// Writes both DRS labels on every call, so a null argument sets both to the NA text. Only an
      /// Enabled value equal to true counts as enabled. Example: Enabled true, partiallyAutomated,
      /// VmotionRate 3 gives the PartiallyAutomated text and the DRS.MigrationThreshold.3 text.
      /// Enabled false with VmotionRate 2 gives NA and the threshold 2 text.
      /// </summary>
      private void SetDRSConfigValues(Vmomi.Cluster.DrsConfigInfo drsConfigSpec)
      {
         string autoLevel = Resource.GetString("vpxClient.NA");
         string migrationThreshold = Resource.GetString("vpxClient.NA");
         if (drsConfigSpec != null)
         {
            // When DRS is disabled, the automation level stays at the NA text, but a migration
            // threshold is still shown if the rate has a value.
            if (drsConfigSpec.Enabled == true)
            {
               // Any behavior that is neither fully nor partially automated is displayed as
               // Manual.
               if (drsConfigSpec.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated)
               {
                  autoLevel = Resource.GetString("Cluster.ClusterSummary.FullyAuto");
               }
               else if (drsConfigSpec.DefaultVmBehavior == Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated)
               {
                  autoLevel = Resource.GetString("Cluster.ClusterSummary.PartiallyAutomated");
               }
               else
               {
                  autoLevel = Resource.GetString("Cluster.ClusterSummary.Manual");
               }
            }
            // The migration threshold stays at the NA text when no rate is set.
            if (drsConfigSpec.VmotionRate.HasValue)
            {
               migrationThreshold = GetVmotionString(drsConfigSpec.VmotionRate.Value);
            }
         }
         mTextMigrationThreshold.Text = migrationThreshold;
         mTextAutoLevel.Text = autoLevel;
      }

      /// <summary>
      /// Turns a numeric rate into display text for both the DRS migration threshold and the DPM
      /// power threshold. Example: a rate of 4 returns the DRS.MigrationThreshold.4 text, and 0 or
      /// 6 return an empty string.
      /// </summary>
      private static string GetVmotionString(int vmotionRate)
      {
         // Rates 1 to 5 map to their resource strings. Any other value asserts in debug builds and
         // displays as an empty label.
         switch (vmotionRate)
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
               VpxDebug.Assert(false);
               return "";
         }
      }

      /// <summary>
      /// Expects a non-null argument, because it reads DefaultDpmBehavior without a check.
      /// OnUpdates calls it only when DpmConfigInfo is non-null. Example: Enabled true, behavior
      /// manual, no HostPowerActionRate gives the Manual text and the NA threshold. Enabled false
      /// gives Off and NA whatever the rate is.
      /// </summary>
      private void SetDPMConfigValues(Vmomi.Cluster.DpmConfigInfo dpmConfig)
      {
         string dpmAutoLevel = Resource.GetString("Cluster.ClusterDPMSummary.Off");
         string dpmthreshold = Resource.GetString("vpxClient.NA");
         // The DPM level shows the Off text, and the threshold shows NA, unless a default behavior
         // exists and DPM is enabled.
         if (dpmConfig.DefaultDpmBehavior.HasValue)
         {
            if (dpmConfig.Enabled == true)
            {
               // A behavior other than Automated or Manual leaves the level at the Off text.
               if (dpmConfig.DefaultDpmBehavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated)
               {
                  dpmAutoLevel = Resource.GetString("Cluster.ClusterDPMSummary.Automatic");
               }
               else if (dpmConfig.DefaultDpmBehavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual)
               {
                  dpmAutoLevel = Resource.GetString("Cluster.ClusterDPMSummary.Manual");
               }
               if (dpmConfig.HostPowerActionRate.HasValue)
               {
                  // The host power action rate goes through the same 1-to-5 mapping as the
                  // migration rate, so it shares its texts and its out-of-range handling.
                  dpmthreshold = GetVmotionString(dpmConfig.HostPowerActionRate.Value);
               }
            }
         }
         // Both labels are written unconditionally, so an update that disables DPM resets them to
         // Off and NA.
         mTextPowerManagementThreshold.Text = dpmthreshold;
         mTextDPMAutoLevel.Text = dpmAutoLevel;
      }

      /// <summary>
      /// Casts the managed object to a cluster, so the view must be bound to a cluster when the
      /// link is clicked.
      /// </summary>
      private void mClusterPropertiesEditLinkLabel_LinkClicked(object sender,
                                                               LinkLabelLinkClickedEventArgs e)
      {
         // Opens the cluster editor directly on the DRS feature page.
         UiCommands.Cluster.Edit((Vmomi.ClusterComputeResource)mManagedObject,
                                 ClusterProperties.General.
                                    ClusterEditorForm.FeaturePage.DRS);
      }

      /// <summary>
      /// Builds the control tree, with layout suspended so the many property changes cause a single
      /// layout pass when it resumes. ApplyResources loads each control's localized text and
      /// placement from the resource set, using the given name as the key. The edit link's
      /// LinkClicked handler is attached here. The recommendation list is added to Views so that it
      /// takes part as a child view of this one.
      /// </summary>
      private void InitializeComponent()
      {
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationView));
         mContainerPanel = new Panel();
         mCurrentActivityPanel = new Panel();
         staticDRSRecommendationsCountLabel = new Label();
         staticQueuedDRSActionsCountLabel = new Label();
         staticInProgressDRSActionsCountLabel = new Label();
         mNumDRSRecommendations = new Label();
         mNumQueuedDRSActions = new Label();
         mNumInProgressDRSActions = new Label();
         mClusterPropertiesPanel = new Panel();
         mClusterPropertiesEditLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
         staticAutoLevelLabel = new Label();
         staticDPMAutoLevelLabel = new Label();
         staticMigrationThresholdLabel = new Label();
         staticPowerManagementThresholdLabel = new Label();
         mTextAutoLevel = new Label();
         mTextDPMAutoLevel = new Label();
         mTextMigrationThreshold = new Label();
         mTextPowerManagementThreshold = new Label();
         staticCurrentActivityHeaderLabel = new HeaderLabel();
         staticClusterPropertiesHeaderLabel = new HeaderLabel();
         mRecommendationsListView = new DRSRecommendationView();
         mContainerPanel.SuspendLayout();
         mCurrentActivityPanel.SuspendLayout();
         mClusterPropertiesPanel.SuspendLayout();
         SuspendLayout();
         //
         // mContainerPanel
         //
         resources.ApplyResources(mContainerPanel, "mContainerPanel");
         mContainerPanel.AutoScrollMinSize = mContainerPanel.ClientSize;
         mContainerPanel.Controls.Add(mCurrentActivityPanel);
         mContainerPanel.Controls.Add(mClusterPropertiesPanel);
         mContainerPanel.Controls.Add(mRecommendationsListView);
         mContainerPanel.Name = "mContainerPanel";
         //
         // mCurrentActivityPanel
         //
         resources.ApplyResources(mCurrentActivityPanel, "mCurrentActivityPanel");
         mCurrentActivityPanel.Controls.Add(staticCurrentActivityHeaderLabel);
         mCurrentActivityPanel.Controls.Add(staticDRSRecommendationsCountLabel);
         mCurrentActivityPanel.Controls.Add(staticQueuedDRSActionsCountLabel);
         mCurrentActivityPanel.Controls.Add(staticInProgressDRSActionsCountLabel);
         mCurrentActivityPanel.Controls.Add(mNumDRSRecommendations);
         mCurrentActivityPanel.Controls.Add(mNumQueuedDRSActions);
         mCurrentActivityPanel.Controls.Add(mNumInProgressDRSActions);
         mCurrentActivityPanel.MinimumSize = new Size(220, 100);
         mCurrentActivityPanel.Name = "mCurrentActivityPanel";
         //
         // staticDRSRecommendationsCountLabel
         //
         resources.ApplyResources(staticDRSRecommendationsCountLabel, "staticDRSRecommendationsCountLabel");
         staticDRSRecommendationsCountLabel.BackColor = Color.White;
         staticDRSRecommendationsCountLabel.Name = "staticDRSRecommendationsCountLabel";
         //
         // staticQueuedDRSActionsCountLabel
         //
         resources.ApplyResources(staticQueuedDRSActionsCountLabel, "staticQueuedDRSActionsCountLabel");
         staticQueuedDRSActionsCountLabel.BackColor = Color.White;
         staticQueuedDRSActionsCountLabel.Name = "staticQueuedDRSActionsCountLabel";
         //
         // staticInProgressDRSActionsCountLabel
         //
         resources.ApplyResources(staticInProgressDRSActionsCountLabel, "staticInProgressDRSActionsCountLabel");
         staticInProgressDRSActionsCountLabel.BackColor = Color.White;
         staticInProgressDRSActionsCountLabel.Name = "staticInProgressDRSActionsCountLabel";
         //
         // mNumDRSRecommendations
         //
         resources.ApplyResources(mNumDRSRecommendations, "mNumDRSRecommendations");
         mNumDRSRecommendations.Name = "mNumDRSRecommendations";
         //
         // mNumQueuedDRSActions
         //
         resources.ApplyResources(mNumQueuedDRSActions, "mNumQueuedDRSActions");
         mNumQueuedDRSActions.Name = "mNumQueuedDRSActions";
         //
         // mNumInProgressDRSActions
         //
         resources.ApplyResources(mNumInProgressDRSActions, "mNumInProgressDRSActions");
         mNumInProgressDRSActions.Name = "mNumInProgressDRSActions";
         //
         // mClusterPropertiesPanel
         //
         mClusterPropertiesPanel.Controls.Add(mClusterPropertiesEditLinkLabel);
         mClusterPropertiesPanel.Controls.Add(staticClusterPropertiesHeaderLabel);
         mClusterPropertiesPanel.Controls.Add(staticAutoLevelLabel);
         mClusterPropertiesPanel.Controls.Add(staticDPMAutoLevelLabel);
         mClusterPropertiesPanel.Controls.Add(staticMigrationThresholdLabel);
         mClusterPropertiesPanel.Controls.Add(staticPowerManagementThresholdLabel);
         mClusterPropertiesPanel.Controls.Add(mTextAutoLevel);
         mClusterPropertiesPanel.Controls.Add(mTextDPMAutoLevel);
         mClusterPropertiesPanel.Controls.Add(mTextMigrationThreshold);
         mClusterPropertiesPanel.Controls.Add(mTextPowerManagementThreshold);
         resources.ApplyResources(mClusterPropertiesPanel, "mClusterPropertiesPanel");
         mClusterPropertiesPanel.MinimumSize = new Size(406, 108);
         mClusterPropertiesPanel.Name = "mClusterPropertiesPanel";
         //
         // mClusterPropertiesEditLinkLabel
         //
         resources.ApplyResources(mClusterPropertiesEditLinkLabel, "mClusterPropertiesEditLinkLabel");
         mClusterPropertiesEditLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mClusterPropertiesEditLinkLabel.AutoSize = false;
         mClusterPropertiesEditLinkLabel.AntiAliasedText = false;
         mClusterPropertiesEditLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
         mClusterPropertiesEditLinkLabel.LinkColor = Color.Blue;
         mClusterPropertiesEditLinkLabel.Location = new Point(316, 3);
         mClusterPropertiesEditLinkLabel.Name = "mClusterPropertiesEditLinkLabel";
         mClusterPropertiesEditLinkLabel.Size = new Size(90, 13);
         mClusterPropertiesEditLinkLabel.TabStop = true;
         mClusterPropertiesEditLinkLabel.TextAlign = ContentAlignment.MiddleRight;
         mClusterPropertiesEditLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(mClusterPropertiesEditLinkLabel_LinkClicked);
         //
         // staticAutoLevelLabel
         //
         resources.ApplyResources(staticAutoLevelLabel, "staticAutoLevelLabel");
         staticAutoLevelLabel.Name = "staticAutoLevelLabel";
         //
         // staticDPMAutoLevelLabel
         //
         resources.ApplyResources(staticDPMAutoLevelLabel, "staticDPMAutoLevelLabel");
         staticDPMAutoLevelLabel.Name = "staticDPMAutoLevelLabel";
         //
         // staticMigrationThresholdLabel
         //
         resources.ApplyResources(staticMigrationThresholdLabel, "staticMigrationThresholdLabel");
         staticMigrationThresholdLabel.BackColor = Color.White;
         staticMigrationThresholdLabel.Name = "staticMigrationThresholdLabel";
         //
         // staticPowerManagementThresholdLabel
         //
         resources.ApplyResources(staticPowerManagementThresholdLabel, "staticPowerManagementThresholdLabel");
         staticPowerManagementThresholdLabel.BackColor = Color.White;
         staticPowerManagementThresholdLabel.Name = "staticPowerManagementThresholdLabel";
         //
         // mTextAutoLevel
         //
         resources.ApplyResources(mTextAutoLevel, "mTextAutoLevel");
         mTextAutoLevel.Name = "mTextAutoLevel";
         //
         // mTextDPMAutoLevel
         //
         resources.ApplyResources(mTextDPMAutoLevel, "mTextDPMAutoLevel");
         mTextDPMAutoLevel.Name = "mTextDPMAutoLevel";
         //
         // mTextMigrationThreshold
         //
         resources.ApplyResources(mTextMigrationThreshold, "mTextMigrationThreshold");
         mTextMigrationThreshold.Name = "mTextMigrationThreshold";
         //
         // mTextPowerManagementThreshold
         //
         resources.ApplyResources(mTextPowerManagementThreshold, "mTextPowerManagementThreshold");
         mTextPowerManagementThreshold.Name = "mTextPowerManagementThreshold";
         //
         // staticCurrentActivityHeaderLabel
         //
         resources.ApplyResources(staticCurrentActivityHeaderLabel, "staticCurrentActivityHeaderLabel");
         staticCurrentActivityHeaderLabel.BorderStyle_ = HeaderLabel.Style.Line;
         staticCurrentActivityHeaderLabel.CaptionTextAlign = HeaderLabel.TextAlign.Rigth;
         staticCurrentActivityHeaderLabel.Closed = false;
         staticCurrentActivityHeaderLabel.Name = "staticCurrentActivityHeaderLabel";
         //
         // staticClusterPropertiesHeaderLabel
         //
         staticClusterPropertiesHeaderLabel.BorderStyle_ = HeaderLabel.Style.Line;
         resources.ApplyResources(staticClusterPropertiesHeaderLabel, "staticClusterPropertiesHeaderLabel");
         staticClusterPropertiesHeaderLabel.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         staticClusterPropertiesHeaderLabel.Closed = false;
         staticClusterPropertiesHeaderLabel.Name = "staticClusterPropertiesHeaderLabel";
         //
         // mRecommendationsListView
         //
         mRecommendationsListView.Active = false;
         resources.ApplyResources(mRecommendationsListView, "mRecommendationsListView");
         mRecommendationsListView.AutoArrangeButtons = true;
         mRecommendationsListView.BackColor = Color.White;
         mRecommendationsListView.BorderColor = SystemColors.ControlDark;
         mRecommendationsListView.BottomSeparator = false;
         mRecommendationsListView.ButtonsStartPosition = new Point(4, 6);
         mRecommendationsListView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         mRecommendationsListView.CanHideToolbar = true;
         mRecommendationsListView.CanShowButtonsTextOptions = true;
         mRecommendationsListView.Content = mRecommendationsListView;
         mRecommendationsListView.ControlIndex = 0;
         mRecommendationsListView.DockPaddingExtend = 6;
         mRecommendationsListView.ASynchronousMode = true;
         mRecommendationsListView.MutualyExclusiveMode = false;
         mRecommendationsListView.GapBetweenButtons = 4;
         mRecommendationsListView.HasBorder = false;
         mRecommendationsListView.InsertControl = false;
         mRecommendationsListView.LeftSeparator = false;
         mRecommendationsListView.Name = "mRecommendationsListView";
         mRecommendationsListView.Owner = null;
         mRecommendationsListView.RightSeparator = false;
         mRecommendationsListView.Serializable = false;
         mRecommendationsListView.SlidingBtnText = "";
         mRecommendationsListView.StyleEx = 0L;
         mRecommendationsListView.TabStyleButtons = false;
         mRecommendationsListView.ToolbarProp = "";
         mRecommendationsListView.TopSeparator = false;
         mRecommendationsListView.ViewID = EvteTo.CustomControls.ViewID.None;
         mRecommendationsListView.ViewType = EvteTo.CustomControls.ViewType.Normal;
         mRecommendationsListView.VimContext = null;
         //
         // MigrationView
         //
         resources.ApplyResources(this, "$this");
         BackColor = Color.White;
         Controls.Add(mContainerPanel);
         Name = "MigrationView";
         Views.Add(mRecommendationsListView);
         mContainerPanel.ResumeLayout(false);
         mCurrentActivityPanel.ResumeLayout(false);
         mCurrentActivityPanel.PerformLayout();
         mClusterPropertiesPanel.ResumeLayout(false);
         mClusterPropertiesPanel.PerformLayout();
         ResumeLayout(false);
      }
   }
}
