/*
 * Shows storage DRS status for the storage pod bound to this view. RefreshManagedObjectRelatedData
 * registers a property filter for the pod's recommendations and pod config and sets whether the
 * edit link is enabled. Changes then arrive in OnUpdates, which routes each changed value by its
 * type either to the recommendation count label or to SetSDRSConfigValues, which formats the three
 * settings labels. The edit link opens the pod editor for the bound object. A nested
 * recommendations list view is created with the other controls and registered as a subview.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using VpxClient;

using VpxClientCommon;

using VmomiSupport;
using static VpxClient.Common.UiCommands;
using EvteTo.Vim.Ui.Framework;


namespace VpxClient.StoragePod.Tabs.Migration
{
   /// <summary>
   /// Migrations view of one storage pod. It shows the recommendation count and the storage DRS
   /// settings, taken from property collector updates and not read directly.
   /// </summary>
   public class StorageMigrationView: VpxClientCommon.ViewData
   {
      #region construction

      public StorageMigrationView() {
         // Creates every label, panel and the nested list view and wires the edit link's click
         // handler, so the update and refresh code can rely on these fields being set.
         InitializeComponent();
      }

      #endregion

      #region UI initialization

      public override DynamicPropertySpec VimContextSpec
      {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            // The context for this view is requested for the storage pod type only.
            spec.AddPropertyId(typeof(Vmomi.StoragePod));
            return spec;
         }
      }

      /// <summary>
      /// The filter watches only recommendations and the pod config. OnUpdates handles only those
      /// two value types, so a path added here needs a matching branch there. The edit link is
      /// re-checked against permissions on every refresh.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData() {
         // Both paths sit under the pod's storage DRS entry; each one comes back in OnUpdates as a
         // Change whose Val holds that property's value.
         QuabeVia.PropertyPathArray pp = new QuabeVia.PropertyPathArray();
         pp.Append(Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.Recommendation);
         pp.Append(Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.StorageDrsConfig.PodConfig);
         // The filter is created on the currently bound object, so later changes to these two
         // paths are delivered to OnUpdates.
         this.CreateFilter(ManagedObject, pp);

         // IsConfigureStoragePodAllowed reads mManagedObject as a storage pod, so this line needs
         // a bound pod before a refresh.
         mClusterPropertiesEditLinkLabel.Enabled = IsConfigureStoragePodAllowed();

         base.RefreshManagedObjectRelatedData();
      }

      #endregion

      #region update handling

      /// <summary>
      /// Only the first filter update is read, and within it only the last object update; the
      /// assert expects exactly one. An empty object set returns and leaves every label as it was.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates) {
         // Indexing element 0 needs at least one filter update; this view registers a single
         // filter.
         Vmomi.Core.PropertyCollector.ObjectUpdateArray updates = fUpdates[0].ObjectSet;
         if (updates.Count == 0) { return; }
         // With two object updates, index 1 is taken and the earlier one is ignored, which the
         // assert then reports in debug builds.
         Vmomi.Core.PropertyCollector.ObjectUpdate ocUpdate = updates[updates.Count - 1];
         VpxDebug.Assert(updates.Count == 1, "StoragePodSummary: Assuming to receive updates on a single storage pod object; multiple 'ObjectUpdate's received!");
         // Each change is tested against both value types on its own, so one change set can update
         // the count and the settings together.
         foreach (Vmomi.Core.PropertyCollector.Change invokeData in ocUpdate.ChangeSet) {
            // Changes are picked by value type, not by property path. A null Val matches neither
            // "is" test, so a cleared value leaves the labels showing their previous text.
            if (invokeData.Val is Vmomi.StorageDrs.PodConfigInfo) {
               Vmomi.StorageDrs.PodConfigInfo spConfigInfo = (Vmomi.StorageDrs.PodConfigInfo)invokeData.Val;
               if (spConfigInfo != null) {
                  SetSDRSConfigValues(spConfigInfo);
               }
            }
            if (invokeData.Val is Vmomi.Cluster.RecommendationArray) {               
               Vmomi.Cluster.RecommendationArray drsRecommendations = (Vmomi.Cluster.RecommendationArray)invokeData.Val;
               // A null or empty list shows "0"; a list of 3 recommendations shows "3".
               if (drsRecommendations != null && drsRecommendations.Count > 0) {
                  // Count is shown as a plain integer with no localization or separator.
                  mNumDRSRecommendations.Text = drsRecommendations.Count.ToString();
               }
               else {
                  mNumDRSRecommendations.Text = "0";
               }
            }     
         }
      }

      /// <summary>
      /// Each label starts as the localized N/A and stays that way when the config is null or
      /// storage DRS is disabled. The space threshold goes to mTextDPMAutoLevel and the I/O latency
      /// threshold goes to mTextMigrationThreshold.
      /// </summary>
      private void SetSDRSConfigValues(Vmomi.StorageDrs.PodConfigInfo sdrsConfigSpec) {
         // These are locals despite the m prefix; all three default to the same N/A text.
         string mAutoLevel      = Common.Localization.Resource.GetString("vpxClient.NA");
         string mMigrationValue = Common.Localization.Resource.GetString("vpxClient.NA");
         string mMigrationDPM   = Common.Localization.Resource.GetString("vpxClient.NA");
         // Only an Enabled value equal to true fills the labels; otherwise all three are written
         // back as N/A.
         if (sdrsConfigSpec != null && sdrsConfigSpec.Enabled == true) {
            // The compare ignores case. Any behavior other than Automated is shown as manual.
            if (sdrsConfigSpec.DefaultVmBehavior.ToLower() == Vmomi.StorageDrs.PodConfigInfo.Behavior.Automated.ToString().ToLower()) {
               // An Automated behavior maps to the fully automatic caption.
               mAutoLevel = Common.Localization.Resource.GetString("StoragePodSummaryView.FullyAuto");
            }
            else {
               mAutoLevel = Common.Localization.Resource.GetString("StoragePodSummaryView.Manual");
            }
            // A missing space config or threshold leaves just the space label at N/A; the latency
            // label is decided separately below.
            if (sdrsConfigSpec.SpaceLoadBalanceConfig != null) {
               if (sdrsConfigSpec.SpaceLoadBalanceConfig.SpaceUtilizationThreshold != null) {
                  // A threshold of 80 shows as "80%".
                  mMigrationDPM = string.Format("{0}%", sdrsConfigSpec.SpaceLoadBalanceConfig.SpaceUtilizationThreshold);
               }
            }
            // Latency is shown only when I/O balancing is enabled and has a threshold; 15 shows as
            // "15 ms".
            if (sdrsConfigSpec.IoLoadBalanceEnabled == true && sdrsConfigSpec.IoLoadBalanceConfig != null) {
               // With I/O balancing enabled and no latency threshold, the latency label still
               // shows N/A.
               if (sdrsConfigSpec.IoLoadBalanceConfig.IoLatencyThreshold != null) {
                  mMigrationValue = string.Format("{0} ms", sdrsConfigSpec.IoLoadBalanceConfig.IoLatencyThreshold);
               }
            }
         }
         // All three labels are assigned on every call, so a pod whose storage DRS becomes
         // disabled resets them to N/A instead of keeping earlier values.
         mTextMigrationThreshold.Text = mMigrationValue;
         mTextDPMAutoLevel.Text = mMigrationDPM;
         mTextAutoLevel.Text = mAutoLevel;
      }

      #endregion

      #region event handling

      /// <summary>
      /// Opens the settings editor for the pod this view is bound to.
      /// </summary>
      private void mClusterPropertiesEditLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         // The as cast gives null when the bound object is not a storage pod, and that value is
         // passed on to Edit.
         Vmomi.StoragePod manageObject = mManagedObject as Vmomi.StoragePod;
         VpxClient.Common.UiCommands.StoragePod.Edit(manageObject);
      }

      #endregion

      #region "conditional disable"

      /// <summary>
      /// Allowed only when HasPrivilege returns exactly true for the configure method and the pod
      /// config privilege. The pod's own disabled-method set is taken into account.
      /// </summary>
      private bool IsConfigureStoragePodAllowed() {
         Vmomi.StoragePod manageObject = mManagedObject as Vmomi.StoragePod;
         // The pod is dereferenced here, so this method requires a bound storage pod.
         QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> disabledMethodsForEntity = manageObject.Service.PermissionsManager.MethodsDisabledOnEntity(manageObject);
         // Both the configure method and the pod config privilege are passed, together with the
         // disabled-method set fetched for this pod.
         if (Common.Util.Helper.HasPrivilege(manageObject, disabledMethodsForEntity, VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ConfigureStorageDrsForPod, VmomiSupport.PrivilegeIds.StoragePod.Config) == true) {
            return true;
         }
         return false;
      }

      #endregion

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageMigrationView));
          this.mContainerPanel = new System.Windows.Forms.Panel();
          this.mCurrentActivityPanel = new System.Windows.Forms.Panel();
          this.staticCurrentActivityHeaderLabel = new HeaderLabel();
          this.staticDRSRecommendationsCountLabel = new System.Windows.Forms.Label();
          this.staticQueuedDRSActionsCountLabel = new System.Windows.Forms.Label();
          this.staticInProgressDRSActionsCountLabel = new System.Windows.Forms.Label();
          this.mNumDRSRecommendations = new System.Windows.Forms.Label();
          this.mNumQueuedDRSActions = new System.Windows.Forms.Label();
          this.mNumInProgressDRSActions = new System.Windows.Forms.Label();
          this.mClusterPropertiesPanel = new System.Windows.Forms.Panel();
          this.mClusterPropertiesEditLinkLabel = new EvteTo.CustomControls.LinkLabelEx();
          this.staticClusterPropertiesHeaderLabel = new HeaderLabel();
          this.staticAutoLevelLabel = new System.Windows.Forms.Label();
          this.staticDPMAutoLevelLabel = new System.Windows.Forms.Label();
          this.staticMigrationThresholdLabel = new System.Windows.Forms.Label();
          this.mTextAutoLevel = new System.Windows.Forms.Label();
          this.mTextDPMAutoLevel = new System.Windows.Forms.Label();
          this.mTextMigrationThreshold = new System.Windows.Forms.Label();
          this.mRecommendationsListView = new VpxClient.StoragePod.Tabs.Migration.StorageDRSRecommendationView();
          this.mContainerPanel.SuspendLayout();
          this.mCurrentActivityPanel.SuspendLayout();
          this.mClusterPropertiesPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // mContainerPanel
          // 
          resources.ApplyResources(this.mContainerPanel, "mContainerPanel");
          this.mContainerPanel.AutoScrollMinSize = this.mContainerPanel.ClientSize;
          this.mContainerPanel.Controls.Add(this.mCurrentActivityPanel);
          this.mContainerPanel.Controls.Add(this.mClusterPropertiesPanel);
          this.mContainerPanel.Controls.Add(this.mRecommendationsListView);
          this.mContainerPanel.Name = "mContainerPanel";
          // 
          // mCurrentActivityPanel
          // 
          resources.ApplyResources(this.mCurrentActivityPanel, "mCurrentActivityPanel");
          this.mCurrentActivityPanel.Controls.Add(this.staticCurrentActivityHeaderLabel);
          this.mCurrentActivityPanel.Controls.Add(this.staticDRSRecommendationsCountLabel);
          this.mCurrentActivityPanel.Controls.Add(this.staticQueuedDRSActionsCountLabel);
          this.mCurrentActivityPanel.Controls.Add(this.staticInProgressDRSActionsCountLabel);
          this.mCurrentActivityPanel.Controls.Add(this.mNumDRSRecommendations);
          this.mCurrentActivityPanel.Controls.Add(this.mNumQueuedDRSActions);
          this.mCurrentActivityPanel.Controls.Add(this.mNumInProgressDRSActions);
          this.mCurrentActivityPanel.MinimumSize = new System.Drawing.Size(220, 100);
          this.mCurrentActivityPanel.Name = "mCurrentActivityPanel";
          // 
          // staticCurrentActivityHeaderLabel
          // 
          resources.ApplyResources(this.staticCurrentActivityHeaderLabel, "staticCurrentActivityHeaderLabel");
          this.staticCurrentActivityHeaderLabel.BorderStyle_ = HeaderLabel.Style.Line;
          this.staticCurrentActivityHeaderLabel.CaptionTextAlign = HeaderLabel.TextAlign.Rigth;
          this.staticCurrentActivityHeaderLabel.Closed = false;
          this.staticCurrentActivityHeaderLabel.Name = "staticCurrentActivityHeaderLabel";
          // 
          // staticDRSRecommendationsCountLabel
          // 
          resources.ApplyResources(this.staticDRSRecommendationsCountLabel, "staticDRSRecommendationsCountLabel");
          this.staticDRSRecommendationsCountLabel.BackColor = System.Drawing.Color.White;
          this.staticDRSRecommendationsCountLabel.Name = "staticDRSRecommendationsCountLabel";
          // 
          // staticQueuedDRSActionsCountLabel
          // 
          resources.ApplyResources(this.staticQueuedDRSActionsCountLabel, "staticQueuedDRSActionsCountLabel");
          this.staticQueuedDRSActionsCountLabel.BackColor = System.Drawing.Color.White;
          this.staticQueuedDRSActionsCountLabel.Name = "staticQueuedDRSActionsCountLabel";
          // 
          // staticInProgressDRSActionsCountLabel
          // 
          resources.ApplyResources(this.staticInProgressDRSActionsCountLabel, "staticInProgressDRSActionsCountLabel");
          this.staticInProgressDRSActionsCountLabel.BackColor = System.Drawing.Color.White;
          this.staticInProgressDRSActionsCountLabel.Name = "staticInProgressDRSActionsCountLabel";
          // 
          // mNumDRSRecommendations
          // 
          resources.ApplyResources(this.mNumDRSRecommendations, "mNumDRSRecommendations");
          this.mNumDRSRecommendations.Name = "mNumDRSRecommendations";
          // 
          // mNumQueuedDRSActions
          // 
          resources.ApplyResources(this.mNumQueuedDRSActions, "mNumQueuedDRSActions");
          this.mNumQueuedDRSActions.Name = "mNumQueuedDRSActions";
          // 
          // mNumInProgressDRSActions
          // 
          resources.ApplyResources(this.mNumInProgressDRSActions, "mNumInProgressDRSActions");
          this.mNumInProgressDRSActions.Name = "mNumInProgressDRSActions";
          // 
          // mClusterPropertiesPanel
          // 
          resources.ApplyResources(this.mClusterPropertiesPanel, "mClusterPropertiesPanel");
          this.mClusterPropertiesPanel.Controls.Add(this.mClusterPropertiesEditLinkLabel);
          this.mClusterPropertiesPanel.Controls.Add(this.staticClusterPropertiesHeaderLabel);
          this.mClusterPropertiesPanel.Controls.Add(this.staticAutoLevelLabel);
          this.mClusterPropertiesPanel.Controls.Add(this.staticDPMAutoLevelLabel);
          this.mClusterPropertiesPanel.Controls.Add(this.staticMigrationThresholdLabel);
          this.mClusterPropertiesPanel.Controls.Add(this.mTextAutoLevel);
          this.mClusterPropertiesPanel.Controls.Add(this.mTextDPMAutoLevel);
          this.mClusterPropertiesPanel.Controls.Add(this.mTextMigrationThreshold);
          this.mClusterPropertiesPanel.MinimumSize = new System.Drawing.Size(406, 108);
          this.mClusterPropertiesPanel.Name = "mClusterPropertiesPanel";
          // 
          // mClusterPropertiesEditLinkLabel
          // 
          resources.ApplyResources(this.mClusterPropertiesEditLinkLabel, "mClusterPropertiesEditLinkLabel");
          this.mClusterPropertiesEditLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
          this.mClusterPropertiesEditLinkLabel.LinkColor = System.Drawing.Color.Blue;
          this.mClusterPropertiesEditLinkLabel.Name = "mClusterPropertiesEditLinkLabel";
          this.mClusterPropertiesEditLinkLabel.TabStop = true;
          this.mClusterPropertiesEditLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mClusterPropertiesEditLinkLabel_LinkClicked);
          // 
          // staticClusterPropertiesHeaderLabel
          // 
          this.staticClusterPropertiesHeaderLabel.BorderStyle_ = HeaderLabel.Style.Line;
          resources.ApplyResources(this.staticClusterPropertiesHeaderLabel, "staticClusterPropertiesHeaderLabel");
          this.staticClusterPropertiesHeaderLabel.CaptionTextAlign = HeaderLabel.TextAlign.Left;
          this.staticClusterPropertiesHeaderLabel.Closed = false;
          this.staticClusterPropertiesHeaderLabel.Name = "staticClusterPropertiesHeaderLabel";
          // 
          // staticAutoLevelLabel
          // 
          resources.ApplyResources(this.staticAutoLevelLabel, "staticAutoLevelLabel");
          this.staticAutoLevelLabel.Name = "staticAutoLevelLabel";
          // 
          // staticDPMAutoLevelLabel
          // 
          resources.ApplyResources(this.staticDPMAutoLevelLabel, "staticDPMAutoLevelLabel");
          this.staticDPMAutoLevelLabel.Name = "staticDPMAutoLevelLabel";
          // 
          // staticMigrationThresholdLabel
          // 
          resources.ApplyResources(this.staticMigrationThresholdLabel, "staticMigrationThresholdLabel");
          this.staticMigrationThresholdLabel.BackColor = System.Drawing.Color.White;
          this.staticMigrationThresholdLabel.Name = "staticMigrationThresholdLabel";
          // 
          // mTextAutoLevel
          // 
          resources.ApplyResources(this.mTextAutoLevel, "mTextAutoLevel");
          this.mTextAutoLevel.Name = "mTextAutoLevel";
          // 
          // mTextDPMAutoLevel
          // 
          resources.ApplyResources(this.mTextDPMAutoLevel, "mTextDPMAutoLevel");
          this.mTextDPMAutoLevel.Name = "mTextDPMAutoLevel";
          // 
          // mTextMigrationThreshold
          // 
          resources.ApplyResources(this.mTextMigrationThreshold, "mTextMigrationThreshold");
          this.mTextMigrationThreshold.Name = "mTextMigrationThreshold";
          // 
          // mRecommendationsListView
          // 
          this.mRecommendationsListView.Active = false;
          resources.ApplyResources(this.mRecommendationsListView, "mRecommendationsListView");
          this.mRecommendationsListView.ASynchronousMode = true;
          this.mRecommendationsListView.AutoArrangeButtons = true;
          this.mRecommendationsListView.BackColor = System.Drawing.Color.White;
          this.mRecommendationsListView.BorderColor = System.Drawing.SystemColors.ControlDark;
          this.mRecommendationsListView.BottomSeparator = false;
          this.mRecommendationsListView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
          this.mRecommendationsListView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Undefined;
          this.mRecommendationsListView.CanHideToolbar = true;
          this.mRecommendationsListView.CanShowButtonsTextOptions = true;
          this.mRecommendationsListView.Content = this.mRecommendationsListView;
          this.mRecommendationsListView.ControlIndex = 0;
          this.mRecommendationsListView.DockPaddingExtend = 6;
          this.mRecommendationsListView.FilterableDataList = null;
          this.mRecommendationsListView.FilterControl = null;
          this.mRecommendationsListView.GapBetweenButtons = 4;
          this.mRecommendationsListView.HasBorder = false;
          this.mRecommendationsListView.InsertControl = false;
          this.mRecommendationsListView.LeftSeparator = false;
          this.mRecommendationsListView.MutualyExclusiveMode = false;
          this.mRecommendationsListView.Name = "mRecommendationsListView";
          this.mRecommendationsListView.Owner = null;
          this.mRecommendationsListView.RightSeparator = false;
          this.mRecommendationsListView.Serializable = false;
          this.mRecommendationsListView.SlidingBtnText = "";
          this.mRecommendationsListView.StyleEx = ((long)(0));
          this.mRecommendationsListView.TabStyleButtons = false;
          this.mRecommendationsListView.ToolbarProp = "";
          this.mRecommendationsListView.TopSeparator = false;
          this.mRecommendationsListView.ViewID = EvteTo.CustomControls.ViewID.Custom;
          this.mRecommendationsListView.ViewType = EvteTo.CustomControls.ViewType.NoHostHeader;
          this.mRecommendationsListView.VimContext = null;
          // 
          // StorageMigrationView
          // 
          resources.ApplyResources(this, "$this");
          this.BackColor = System.Drawing.Color.White;
          this.Controls.Add(this.mContainerPanel);
          this.Name = "StorageMigrationView";
          this.Views.Add(this.mRecommendationsListView);
          this.mContainerPanel.ResumeLayout(false);
          this.mContainerPanel.PerformLayout();
          this.mCurrentActivityPanel.ResumeLayout(false);
          this.mCurrentActivityPanel.PerformLayout();
          this.mClusterPropertiesPanel.ResumeLayout(false);
          this.mClusterPropertiesPanel.PerformLayout();
          this.ResumeLayout(false);

      }
      #endregion

      #region UI Members

      /// <summary>
      /// Control fields assigned in InitializeComponent; OnUpdates writes mNumDRSRecommendations
      /// and SetSDRSConfigValues writes the three mText labels.
      /// </summary>
      Panel mContainerPanel;
      Label mTextAutoLevel;
      Label staticMigrationThresholdLabel;
      Label staticAutoLevelLabel;
      HeaderLabel staticCurrentActivityHeaderLabel;
      Label staticInProgressDRSActionsCountLabel;
      Label staticQueuedDRSActionsCountLabel;
      Label staticDRSRecommendationsCountLabel;
      Label mNumInProgressDRSActions;
      Label mNumQueuedDRSActions;
      Label mNumDRSRecommendations;
      Label mTextMigrationThreshold;
      HeaderLabel staticClusterPropertiesHeaderLabel;
      Panel mClusterPropertiesPanel;
      EvteTo.CustomControls.LinkLabelEx mClusterPropertiesEditLinkLabel;
      Panel mCurrentActivityPanel;
      Label staticDPMAutoLevelLabel;
      Label mTextDPMAutoLevel;
      /// <summary>
      /// Besides being a child of mContainerPanel, this view is also added to Views in
      /// InitializeComponent.
      /// </summary>
      StorageDRSRecommendationView mRecommendationsListView;

      #endregion UI Members
   }
}
