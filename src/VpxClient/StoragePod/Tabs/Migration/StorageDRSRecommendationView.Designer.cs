namespace VpxClient.StoragePod.Tabs.Migration
{
   public class StorageDRSRecommendationView : VpxClient.Cluster.Migration.DRSRecommendationView
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private EvteTo.CustomControls.ColumnHeaderEx mSpaceUtilBeforeSrc;
      private EvteTo.CustomControls.ColumnHeaderEx mSpaceUtilAfterSrc;
      private EvteTo.CustomControls.ColumnHeaderEx mSpaceUtilBeforeDest;
      private EvteTo.CustomControls.ColumnHeaderEx mSpaceUtilAfterDest;
      private EvteTo.CustomControls.ColumnHeaderEx mIoLatencySrcBefore;
      private EvteTo.CustomControls.ColumnHeaderEx mIoLatencyDstBefore;

      public bool HasApplyPrivilege
      {
         get { return mHasApplyPrivilege; }
      }

      // Right now Apply privilege is enabled if user can apply any one of the Recommendations.
      // Individual privileges checking is turned off.
      public bool HaveApplyPrivilegesForAllRecs()
      {
         return true;
      }

      public StorageDRSRecommendationView()
      {
         InitializeComponent();

         HidePriorityColumn = true;

         this.InitializeDRSRecommendationsList();

         mOverrideModeEnabled = false;
      }

      public void ShowHideExtraStatsColumns(bool hidden)
      {
         mSpaceUtilBeforeSrc.Hidden = hidden;
         mSpaceUtilAfterSrc.Hidden = hidden;
         mIoLatencySrcBefore.Hidden = hidden;
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl stgPodVimContextSpec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            stgPodVimContextSpec.AddPropertyId(typeof(Vmomi.StoragePod));
            return stgPodVimContextSpec;
         }
      }

      protected override QuabeVia.PropertyPathArray CreateFilterProps()
      {
         QuabeVia.PropertyPathArray recFilterPaths = new QuabeVia.PropertyPathArray();
         recFilterPaths.Append(VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.Recommendation);

         return recFilterPaths;
      }

      public override void InitializeSettings()
      {
         mOverrideCheckbox.Checked = false;

         mHasApplyPrivilege = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(ManagedObject as Vmomi.StoragePod, VmomiSupport.PrivilegeIds.Resource.ApplyRecommendation);
      }

      protected override void mApplyButton_Click(object sender, System.EventArgs e)
      {
         mApplyButton.Enabled = false;

         try
         {
            ApplyCheckedStorageRecommendations(ManagedObject as Vmomi.StoragePod);
         }
         catch (Vmomi.Fault.InvalidArgument)
         {
            VpxClientCommon.Util.DialogBox.ShowError(
               VpxClient.Common.Localization.Resource.GetString("StoragePod.Migration.DRSRecommendationView.StaleRecommendations"),
               VpxClient.Common.Localization.Resource.GetString("StoragePod.Migration.DRSRecommendationView.StaleRecommendations.Caption"));
         }
      }

      public void ApplyCheckedStorageRecommendations(Vmomi.StoragePod pod)
      {
         if( mRecommendationInfo == null )
         {
            return;
         }

         Vmomi.StoragePod managedPod = ManagedObject as Vmomi.StoragePod;

         foreach (Vmomi.Cluster.Recommendation rec in this.ProcessRecommendations())
         {
            Vmomi.StoragePod p = rec.Target as Vmomi.StoragePod;
            Vmomi.Task t = managedPod.Service.ServiceInstanceContent.StorageResourceManager.ApplyRecommendationToPod(p != null ? p : managedPod, rec.Key);
            VpxClientCommon.TaskMonitor.Watch(t, OnApplySdrsRecommendationsCompleted, VpxClientCommon.TaskMonitor.Options.Silent);
         }

         FlushRecommendations();
      }

      private static void OnApplySdrsRecommendationsCompleted(VpxClientCommon.TaskMonitor tm)
      {
         if (tm != null && tm.TaskInfo != null)
         {
            Vmomi.TaskInfo taskInfo = tm.TaskInfo;
            if (taskInfo.Error != null)
            {
               VpxClientCommon.Util.Dialogs.ShowTaskError(taskInfo);
            }
         }
      }

      public Vmomi.Cluster.RecommendationArray ProcessRecommendations()
      {
         Vmomi.Cluster.RecommendationArray returnArray = new Vmomi.Cluster.RecommendationArray(1);
         foreach (VpxClient.Cluster.Migration.RecommendationTable.RecInfo recommendation in this.mRecommendationInfo.Values)
         {
            VpxClient.Cluster.Migration.RecommendationTable.ActionInfo actionInfo = (VpxClient.Cluster.Migration.RecommendationTable.ActionInfo)recommendation.myActions[0];
            VpxClient.Cluster.Migration.RecommendationItem item = this.mRecommendationItems[actionInfo.actionID];
            if( item.IsChecked && this.IsLeafRecommendation(recommendation) )
            {
               returnArray.Append(recommendation.Rec);
            }
         }
         return returnArray;
      }
            
      public string GetFormatString(Vmomi.StorageDrs.StoragePlacementAction action)
      {
         if (Util.IsDiskMigrationOrPlacementAction(action))
         {
            string labels = mVmStorageActionHelper.GetVirtualDiskLabels(action);

            if (string.IsNullOrEmpty(labels))
            {
               if (action.Vm != null)
               {
                  return GetFormatStringForEmptyDiskLabel(action, true);
               }
               else
               {
                  return GetFormatStringForEmptyDiskLabel(action, false);
               }
            }
            else
            {
               string formatString;

               if (action.Vm != null)
               {
                  formatString = VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NamedVmAndHardDisk");
               }
               else
               {
                  formatString = VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NamedHardDisk");
               }

               return formatString.Replace("{-1}", labels);
            }
         }
         else
         {
            if (action.Vm != null)
            {
               return VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NamedConfigFile");
            }
            else
            {
               return VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.ConfigFile");
            }
         }
      }

      public string GetFormatString(Vmomi.StorageDrs.StorageMigrationAction action)
      {
         if (Util.IsDiskMigrationOrPlacementAction(action))
         {
            string labels = mVmStorageActionHelper.GetVirtualDiskLabels(action);

            if (string.IsNullOrEmpty(labels))
            {
               return VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.MigrateVM.HardDisk");
            }
            else
            {
               string formatString = VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.MigrateVM.NamedHardDisk");
               return formatString.Replace("{-1}", labels);
            }
         }
         else
         {
            return VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.MigrateVM.ConfigFile");
         }
      }

      private static string GetFormatStringForEmptyDiskLabel( Vmomi.StorageDrs.StoragePlacementAction action, bool existingDisk)
      {
         string diskName = existingDisk ? VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NewHardDisk")
                                        : VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.HardDisk");
         if ((action != null) && (action.RelocateSpec.Disk != null) && (action.RelocateSpec.Disk.Count != 0))
         {
            Vmomi.Vm.RelocateSpec.DiskLocator disk = action.RelocateSpec.Disk[0];
            switch (disk.DiskId)
            {
            case DrmDiskIdType.DRM_DISK_ID_SWAP_TYPE:
            case DrmDiskIdType.DRM_DISK_ID_VMX_SWAP_TYPE:
              diskName = existingDisk ? VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.SwapFile")
                                      : VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NewPlacementSwapFile");
               break;

            case DrmDiskIdType.DRM_DISK_ID_LOG_TYPE:
              diskName = existingDisk ? VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.LogFile")
                                      : VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NewPlacementLogFile");
               break;

            case DrmDiskIdType.DRM_DISK_ID_SNAPSHOT_TYPE:
              diskName = existingDisk ? VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.SnapshotFile")
                                      : VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NewPlacementSnapshotFile");
               break;

            case DrmDiskIdType.DRM_DISK_ID_SUSPEND_TYPE:
              diskName = existingDisk ? VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.SuspendFile")
                                      : VpxClient.Common.Localization.Resource.GetString("Migration.RecommendationItem.VMStoragePlacement.NewPlacementSuspendFile");
               break;
            }
         }
         return diskName;
      }

      protected override void DrawRecommendationsToTable()
      {
         if (!this.StorageInitialPlacementMode)
         {
            base.DrawRecommendationsToTable();
            return;
         }

         foreach (int groupId in this.mAllGroups.Keys)
         {
            System.Collections.ArrayList groupRecommendations = this.mAllGroups[groupId] as System.Collections.ArrayList;
            if (groupRecommendations != null)
            {
               foreach (VpxClient.Cluster.Migration.RecommendationTable.RecInfo recInfo in groupRecommendations)
               {
                  Vmomi.StoragePod pod = recInfo.Rec.Target as Vmomi.StoragePod;
                  if (pod != null)
                  {                     
                     System.Collections.Generic.List<int> groups;
                     if (!mPodGroupMap.TryGetValue(pod, out groups))
                     {
                        groups = new System.Collections.Generic.List<int>();
                        mPodGroupMap.Add(pod, groups);
                     }
                     groups.Add(groupId);
                     break;
                  }
               }
            }
         }

         foreach (System.Collections.Generic.KeyValuePair<Vmomi.StoragePod, System.Collections.Generic.List<int>> kv in mPodGroupMap)
         {
            VmomiSupport.InventoryTreeNode node = kv.Key.Service.Inventory.GetNode(kv.Key) as VmomiSupport.StoragePodNode;
            string podName = node != null ? node.Name : string.Empty;
            
            mDRSRecommendationsList.AddCategory(string.Format(VpxClient.Common.Localization.Resource.GetString("StorageMigration.Recommendation.CategoryHeader"), podName));
            mDRSRecommendationsList.AddSeparator();

            this.DrawRecommendationsToTableHelper(kv.Value);
         }
      }

      override protected void PreselectInitialActions()
      {
         if (!this.StorageInitialPlacementMode)
         {
            base.PreselectInitialActions();
         }

         foreach (System.Collections.Generic.KeyValuePair<Vmomi.StoragePod, System.Collections.Generic.List<int>> kv in mPodGroupMap)
         {
            System.Collections.Generic.List<VpxClient.Cluster.Migration.RecommendationTable.RecInfo> toCheck = new System.Collections.Generic.List<VpxClient.Cluster.Migration.RecommendationTable.RecInfo>();
            foreach( int groupId in kv.Value )
            {
               System.Collections.ArrayList groupRecommendations = this.mAllGroups[groupId] as System.Collections.ArrayList;
               if( groupRecommendations != null )
               {
                  foreach (VpxClient.Cluster.Migration.RecommendationTable.RecInfo recInfo in groupRecommendations)
                  {
                     toCheck.Add(recInfo);
                  }
               }
            }
            this.FindAndCheckAction(this.GetHighestRatingItem(toCheck), true, false);
         }
      }

      public override bool IsAnyRecommendationChecked()
      {
         if (!this.StorageInitialPlacementMode)
         {
            return base.IsAnyRecommendationChecked();
         }

         //Every pod must have one group item checked before we enable the apply button
         bool everyPodHasOneCheckedRecommendation = true;

         foreach (System.Collections.Generic.KeyValuePair<Vmomi.StoragePod, System.Collections.Generic.List<int>> kv in mPodGroupMap)
         {
            bool atLeastOneChecked = false;
            foreach ( int groupId in kv.Value )
            {
               System.Collections.ArrayList groupRecommendations = this.mAllGroups[groupId] as System.Collections.ArrayList;
               if (groupRecommendations != null)
               {
                  foreach (VpxClient.Cluster.Migration.RecommendationTable.RecInfo recInfo in groupRecommendations)
                  {
                     if (this.mRecommendationItems[((VpxClient.Cluster.Migration.RecommendationTable.ActionInfo)recInfo.myActions[0]).actionID].IsChecked)
                     {
                        atLeastOneChecked = true;
                        break;
                     }
                  }
               }
            }
            everyPodHasOneCheckedRecommendation &= atLeastOneChecked;
         }
         return everyPodHasOneCheckedRecommendation;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageDRSRecommendationView));
         this.mSpaceUtilBeforeSrc = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mSpaceUtilAfterSrc = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mSpaceUtilBeforeDest = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mSpaceUtilAfterDest = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mIoLatencySrcBefore = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mIoLatencyDstBefore = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticBottomComponentsPanel.SuspendLayout();
         this.staticRecommendationsListPanel.SuspendLayout();
         this.staticTopComponentsPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticClusterPropertiesHeaderLabel
         // 
         resources.ApplyResources(this.staticClusterPropertiesHeaderLabel, "staticClusterPropertiesHeaderLabel");
         // 
         // mDRSRecommendationsList
         // 
         this.mDRSRecommendationsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mSpaceUtilBeforeSrc,
            this.mSpaceUtilAfterSrc,
            this.mSpaceUtilBeforeDest,
            this.mSpaceUtilAfterDest,
            this.mIoLatencySrcBefore,
            this.mIoLatencyDstBefore});
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mSpaceUtilBeforeSrc);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mSpaceUtilAfterSrc);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mSpaceUtilBeforeDest);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mSpaceUtilAfterDest);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mIoLatencySrcBefore);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mIoLatencyDstBefore);
      
         // 
         // mSpaceUtilBeforeSrc
         // 
         this.mSpaceUtilBeforeSrc.AllowDuplicateText = true;
         this.mSpaceUtilBeforeSrc.AntiAliasedText = false;
         this.mSpaceUtilBeforeSrc.CanCollapseExpand = false;
         this.mSpaceUtilBeforeSrc.CanDisposeFont = true;
         this.mSpaceUtilBeforeSrc.CanDrag = true;
         this.mSpaceUtilBeforeSrc.CanEdit = false;
         this.mSpaceUtilBeforeSrc.CanEditMultiSelect = false;
         this.mSpaceUtilBeforeSrc.CanResize = true;
         this.mSpaceUtilBeforeSrc.CanShowHide = true;
         this.mSpaceUtilBeforeSrc.CanSort = false;
         this.mSpaceUtilBeforeSrc.CheckBoxImage = null;
         this.mSpaceUtilBeforeSrc.CheckBoxImageCount = 1;
         this.mSpaceUtilBeforeSrc.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mSpaceUtilBeforeSrc.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeSrc.CollapseExpandImage = null;
         this.mSpaceUtilBeforeSrc.CollapseExpandImageCount = 1;
         this.mSpaceUtilBeforeSrc.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeSrc.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mSpaceUtilBeforeSrc.ColumnImage = null;
         this.mSpaceUtilBeforeSrc.ColumnImageCount = 1;
         this.mSpaceUtilBeforeSrc.ColumnImageCountEx = 1;
         this.mSpaceUtilBeforeSrc.ColumnImageEx = null;
         this.mSpaceUtilBeforeSrc.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mSpaceUtilBeforeSrc.Custom = false;
         this.mSpaceUtilBeforeSrc.Disabled = false;
         this.mSpaceUtilBeforeSrc.HasCheckBox = false;
         this.mSpaceUtilBeforeSrc.HasMultiLineText = false;
         this.mSpaceUtilBeforeSrc.HasRadioButton = false;
         this.mSpaceUtilBeforeSrc.HdrColumnImageCount = 1;
         this.mSpaceUtilBeforeSrc.HdrImageIndex = 0;
         this.mSpaceUtilBeforeSrc.HeaderImage = null;
         this.mSpaceUtilBeforeSrc.Hidden = false;
         this.mSpaceUtilBeforeSrc.ImageOffset = 4;
         this.mSpaceUtilBeforeSrc.IntegralHeight = false;
         this.mSpaceUtilBeforeSrc.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mSpaceUtilBeforeSrc.LinkColor = System.Drawing.Color.Blue;
         this.mSpaceUtilBeforeSrc.LinkLabel = false;
         this.mSpaceUtilBeforeSrc.RadioButtonImage = null;
         this.mSpaceUtilBeforeSrc.RadioButtonImageCount = 4;
         this.mSpaceUtilBeforeSrc.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeSrc.Selected = false;
         this.mSpaceUtilBeforeSrc.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSpaceUtilBeforeSrc.TagEx = null;
         resources.ApplyResources(this.mSpaceUtilBeforeSrc, "mSpaceUtilBeforeSrc");
         this.mSpaceUtilBeforeSrc.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
         this.mSpaceUtilBeforeSrc.TextEx = "";
         this.mSpaceUtilBeforeSrc.TextWrap = false;
         this.mSpaceUtilBeforeSrc.ToolTip = null;
         this.mSpaceUtilBeforeSrc.TransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeSrc.ValidateValue = false;
         this.mSpaceUtilBeforeSrc.WidthEx = 101;
         // 
         // mSpaceUtilAfterSrc
         // 
         this.mSpaceUtilAfterSrc.AllowDuplicateText = true;
         this.mSpaceUtilAfterSrc.AntiAliasedText = false;
         this.mSpaceUtilAfterSrc.CanCollapseExpand = false;
         this.mSpaceUtilAfterSrc.CanDrag = true;
         this.mSpaceUtilAfterSrc.CanEdit = false;
         this.mSpaceUtilAfterSrc.CanEditMultiSelect = false;
         this.mSpaceUtilAfterSrc.CanResize = true;
         this.mSpaceUtilAfterSrc.CanSort = false;
         this.mSpaceUtilAfterSrc.CheckBoxImage = null;
         this.mSpaceUtilAfterSrc.CheckBoxImageCount = 1;
         this.mSpaceUtilAfterSrc.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mSpaceUtilAfterSrc.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterSrc.CollapseExpandImage = null;
         this.mSpaceUtilAfterSrc.CollapseExpandImageCount = 1;
         this.mSpaceUtilAfterSrc.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterSrc.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mSpaceUtilAfterSrc.ColumnImage = null;
         this.mSpaceUtilAfterSrc.ColumnImageCount = 1;
         this.mSpaceUtilAfterSrc.ColumnImageCountEx = 1;
         this.mSpaceUtilAfterSrc.ColumnImageEx = null;
         this.mSpaceUtilAfterSrc.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mSpaceUtilAfterSrc.Custom = false;
         this.mSpaceUtilAfterSrc.Disabled = false;
         this.mSpaceUtilAfterSrc.HasCheckBox = false;
         this.mSpaceUtilAfterSrc.HasMultiLineText = false;
         this.mSpaceUtilAfterSrc.HasRadioButton = false;
         this.mSpaceUtilAfterSrc.HdrColumnImageCount = 1;
         this.mSpaceUtilAfterSrc.HdrImageIndex = 0;
         this.mSpaceUtilAfterSrc.HeaderImage = null;
         this.mSpaceUtilAfterSrc.Hidden = false;
         this.mSpaceUtilAfterSrc.ImageOffset = 4;
         this.mSpaceUtilAfterSrc.IntegralHeight = false;
         this.mSpaceUtilAfterSrc.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mSpaceUtilAfterSrc.LinkColor = System.Drawing.Color.Blue;
         this.mSpaceUtilAfterSrc.LinkLabel = false;
         this.mSpaceUtilAfterSrc.RadioButtonImage = null;
         this.mSpaceUtilAfterSrc.RadioButtonImageCount = 4;
         this.mSpaceUtilAfterSrc.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterSrc.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSpaceUtilAfterSrc.TagEx = null;
         resources.ApplyResources(this.mSpaceUtilAfterSrc, "mSpaceUtilAfterSrc");
         this.mSpaceUtilAfterSrc.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
         this.mSpaceUtilAfterSrc.TextEx = "";
         this.mSpaceUtilAfterSrc.TextWrap = false;
         this.mSpaceUtilAfterSrc.ToolTip = null;
         this.mSpaceUtilAfterSrc.TransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterSrc.ValidateValue = false;
         this.mSpaceUtilAfterSrc.WidthEx = 101;
         // 
         // mSpaceUtilBeforeDest
         // 
         this.mSpaceUtilBeforeDest.AllowDuplicateText = true;
         this.mSpaceUtilBeforeDest.AntiAliasedText = false;
         this.mSpaceUtilBeforeDest.CanCollapseExpand = false;
         this.mSpaceUtilBeforeDest.CanDrag = true;
         this.mSpaceUtilBeforeDest.CanEdit = false;
         this.mSpaceUtilBeforeDest.CanEditMultiSelect = false;
         this.mSpaceUtilBeforeDest.CanResize = true;
         this.mSpaceUtilBeforeDest.CanSort = false;
         this.mSpaceUtilBeforeDest.CheckBoxImage = null;
         this.mSpaceUtilBeforeDest.CheckBoxImageCount = 1;
         this.mSpaceUtilBeforeDest.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mSpaceUtilBeforeDest.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeDest.CollapseExpandImage = null;
         this.mSpaceUtilBeforeDest.CollapseExpandImageCount = 1;
         this.mSpaceUtilBeforeDest.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeDest.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mSpaceUtilBeforeDest.ColumnImage = null;
         this.mSpaceUtilBeforeDest.ColumnImageCount = 1;
         this.mSpaceUtilBeforeDest.ColumnImageCountEx = 1;
         this.mSpaceUtilBeforeDest.ColumnImageEx = null;
         this.mSpaceUtilBeforeDest.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mSpaceUtilBeforeDest.Custom = false;
         this.mSpaceUtilBeforeDest.Disabled = false;
         this.mSpaceUtilBeforeDest.HasCheckBox = false;
         this.mSpaceUtilBeforeDest.HasMultiLineText = false;
         this.mSpaceUtilBeforeDest.HasRadioButton = false;
         this.mSpaceUtilBeforeDest.HdrColumnImageCount = 1;
         this.mSpaceUtilBeforeDest.HdrImageIndex = 0;
         this.mSpaceUtilBeforeDest.HeaderImage = null;
         this.mSpaceUtilBeforeDest.Hidden = false;
         this.mSpaceUtilBeforeDest.ImageOffset = 4;
         this.mSpaceUtilBeforeDest.IntegralHeight = false;
         this.mSpaceUtilBeforeDest.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mSpaceUtilBeforeDest.LinkColor = System.Drawing.Color.Blue;
         this.mSpaceUtilBeforeDest.LinkLabel = false;
         this.mSpaceUtilBeforeDest.RadioButtonImage = null;
         this.mSpaceUtilBeforeDest.RadioButtonImageCount = 4;
         this.mSpaceUtilBeforeDest.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeDest.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSpaceUtilBeforeDest.TagEx = null;
         resources.ApplyResources(this.mSpaceUtilBeforeDest, "mSpaceUtilBeforeDest");
         this.mSpaceUtilBeforeDest.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
         this.mSpaceUtilBeforeDest.TextEx = "";
         this.mSpaceUtilBeforeDest.TextWrap = false;
         this.mSpaceUtilBeforeDest.ToolTip = null;
         this.mSpaceUtilBeforeDest.TransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilBeforeDest.ValidateValue = false;
         this.mSpaceUtilBeforeDest.WidthEx = 101;
         // 
         // mSpaceUtilAfterDest
         // 
         this.mSpaceUtilAfterDest.AllowDuplicateText = true;
         this.mSpaceUtilAfterDest.AntiAliasedText = false;
         this.mSpaceUtilAfterDest.CanCollapseExpand = false;
         this.mSpaceUtilAfterDest.CanDrag = true;
         this.mSpaceUtilAfterDest.CanEdit = false;
         this.mSpaceUtilAfterDest.CanEditMultiSelect = false;
         this.mSpaceUtilAfterDest.CanResize = true;
         this.mSpaceUtilAfterDest.CanSort = false;
         this.mSpaceUtilAfterDest.CheckBoxImage = null;
         this.mSpaceUtilAfterDest.CheckBoxImageCount = 1;
         this.mSpaceUtilAfterDest.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mSpaceUtilAfterDest.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterDest.CollapseExpandImage = null;
         this.mSpaceUtilAfterDest.CollapseExpandImageCount = 1;
         this.mSpaceUtilAfterDest.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterDest.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mSpaceUtilAfterDest.ColumnImage = null;
         this.mSpaceUtilAfterDest.ColumnImageCount = 1;
         this.mSpaceUtilAfterDest.ColumnImageCountEx = 1;
         this.mSpaceUtilAfterDest.ColumnImageEx = null;
         this.mSpaceUtilAfterDest.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mSpaceUtilAfterDest.Custom = false;
         this.mSpaceUtilAfterDest.Disabled = false;
         this.mSpaceUtilAfterDest.HasCheckBox = false;
         this.mSpaceUtilAfterDest.HasMultiLineText = false;
         this.mSpaceUtilAfterDest.HasRadioButton = false;
         this.mSpaceUtilAfterDest.HdrColumnImageCount = 1;
         this.mSpaceUtilAfterDest.HdrImageIndex = 0;
         this.mSpaceUtilAfterDest.HeaderImage = null;
         this.mSpaceUtilAfterDest.Hidden = false;
         this.mSpaceUtilAfterDest.ImageOffset = 4;
         this.mSpaceUtilAfterDest.IntegralHeight = false;
         this.mSpaceUtilAfterDest.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mSpaceUtilAfterDest.LinkColor = System.Drawing.Color.Blue;
         this.mSpaceUtilAfterDest.LinkLabel = false;
         this.mSpaceUtilAfterDest.RadioButtonImage = null;
         this.mSpaceUtilAfterDest.RadioButtonImageCount = 4;
         this.mSpaceUtilAfterDest.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterDest.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mSpaceUtilAfterDest.TagEx = null;
         resources.ApplyResources(this.mSpaceUtilAfterDest, "mSpaceUtilAfterDest");
         this.mSpaceUtilAfterDest.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
         this.mSpaceUtilAfterDest.TextEx = "";
         this.mSpaceUtilAfterDest.TextWrap = false;
         this.mSpaceUtilAfterDest.ToolTip = null;
         this.mSpaceUtilAfterDest.TransparentColor = System.Drawing.Color.Empty;
         this.mSpaceUtilAfterDest.ValidateValue = false;
         this.mSpaceUtilAfterDest.WidthEx = 101;
         // 
         // mIoLatencySrcBefore
         // 
         this.mIoLatencySrcBefore.AllowDuplicateText = true;
         this.mIoLatencySrcBefore.AntiAliasedText = false;
         this.mIoLatencySrcBefore.CanCollapseExpand = false;
         this.mIoLatencySrcBefore.CanDisposeFont = true;
         this.mIoLatencySrcBefore.CanDrag = true;
         this.mIoLatencySrcBefore.CanEdit = false;
         this.mIoLatencySrcBefore.CanEditMultiSelect = false;
         this.mIoLatencySrcBefore.CanResize = true;
         this.mIoLatencySrcBefore.CanShowHide = true;
         this.mIoLatencySrcBefore.CanSort = false;
         this.mIoLatencySrcBefore.CheckBoxImage = null;
         this.mIoLatencySrcBefore.CheckBoxImageCount = 1;
         this.mIoLatencySrcBefore.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mIoLatencySrcBefore.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencySrcBefore.CollapseExpandImage = null;
         this.mIoLatencySrcBefore.CollapseExpandImageCount = 1;
         this.mIoLatencySrcBefore.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencySrcBefore.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mIoLatencySrcBefore.ColumnImage = null;
         this.mIoLatencySrcBefore.ColumnImageCount = 1;
         this.mIoLatencySrcBefore.ColumnImageCountEx = 1;
         this.mIoLatencySrcBefore.ColumnImageEx = null;
         this.mIoLatencySrcBefore.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mIoLatencySrcBefore.Custom = false;
         this.mIoLatencySrcBefore.Disabled = false;
         this.mIoLatencySrcBefore.HasCheckBox = false;
         this.mIoLatencySrcBefore.HasMultiLineText = false;
         this.mIoLatencySrcBefore.HasRadioButton = false;
         this.mIoLatencySrcBefore.HdrColumnImageCount = 1;
         this.mIoLatencySrcBefore.HdrImageIndex = 0;
         this.mIoLatencySrcBefore.HeaderImage = null;
         this.mIoLatencySrcBefore.Hidden = false;
         this.mIoLatencySrcBefore.ImageOffset = 4;
         this.mIoLatencySrcBefore.IntegralHeight = false;
         this.mIoLatencySrcBefore.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mIoLatencySrcBefore.LinkColor = System.Drawing.Color.Blue;
         this.mIoLatencySrcBefore.LinkLabel = false;
         this.mIoLatencySrcBefore.RadioButtonImage = null;
         this.mIoLatencySrcBefore.RadioButtonImageCount = 4;
         this.mIoLatencySrcBefore.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencySrcBefore.Selected = false;
         this.mIoLatencySrcBefore.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mIoLatencySrcBefore.TagEx = null;
         resources.ApplyResources(this.mIoLatencySrcBefore, "mIoLatencySrcBefore");
         this.mIoLatencySrcBefore.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
         this.mIoLatencySrcBefore.TextEx = "";
         this.mIoLatencySrcBefore.TextWrap = false;
         this.mIoLatencySrcBefore.ToolTip = null;
         this.mIoLatencySrcBefore.TransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencySrcBefore.ValidateValue = false;
         this.mIoLatencySrcBefore.WidthEx = 101;

         // 
         // mIoLatencyDstBefore
         // 
         this.mIoLatencyDstBefore.AllowDuplicateText = true;
         this.mIoLatencyDstBefore.AntiAliasedText = false;
         this.mIoLatencyDstBefore.CanCollapseExpand = false;
         this.mIoLatencyDstBefore.CanDisposeFont = true;
         this.mIoLatencyDstBefore.CanDrag = true;
         this.mIoLatencyDstBefore.CanEdit = false;
         this.mIoLatencyDstBefore.CanEditMultiSelect = false;
         this.mIoLatencyDstBefore.CanResize = true;
         this.mIoLatencyDstBefore.CanShowHide = true;
         this.mIoLatencyDstBefore.CanSort = false;
         this.mIoLatencyDstBefore.CheckBoxImage = null;
         this.mIoLatencyDstBefore.CheckBoxImageCount = 1;
         this.mIoLatencyDstBefore.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mIoLatencyDstBefore.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencyDstBefore.CollapseExpandImage = null;
         this.mIoLatencyDstBefore.CollapseExpandImageCount = 1;
         this.mIoLatencyDstBefore.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencyDstBefore.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mIoLatencyDstBefore.ColumnImage = null;
         this.mIoLatencyDstBefore.ColumnImageCount = 1;
         this.mIoLatencyDstBefore.ColumnImageCountEx = 1;
         this.mIoLatencyDstBefore.ColumnImageEx = null;
         this.mIoLatencyDstBefore.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mIoLatencyDstBefore.Custom = false;
         this.mIoLatencyDstBefore.Disabled = false;
         this.mIoLatencyDstBefore.HasCheckBox = false;
         this.mIoLatencyDstBefore.HasMultiLineText = false;
         this.mIoLatencyDstBefore.HasRadioButton = false;
         this.mIoLatencyDstBefore.HdrColumnImageCount = 1;
         this.mIoLatencyDstBefore.HdrImageIndex = 0;
         this.mIoLatencyDstBefore.HeaderImage = null;
         this.mIoLatencyDstBefore.Hidden = false;
         this.mIoLatencyDstBefore.ImageOffset = 4;
         this.mIoLatencyDstBefore.IntegralHeight = false;
         this.mIoLatencyDstBefore.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mIoLatencyDstBefore.LinkColor = System.Drawing.Color.Blue;
         this.mIoLatencyDstBefore.LinkLabel = false;
         this.mIoLatencyDstBefore.RadioButtonImage = null;
         this.mIoLatencyDstBefore.RadioButtonImageCount = 4;
         this.mIoLatencyDstBefore.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencyDstBefore.Selected = false;
         this.mIoLatencyDstBefore.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mIoLatencyDstBefore.TagEx = null;
         resources.ApplyResources(this.mIoLatencyDstBefore, "mIoLatencyDstBefore");
         this.mIoLatencyDstBefore.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
         this.mIoLatencyDstBefore.TextEx = "";
         this.mIoLatencyDstBefore.TextWrap = false;
         this.mIoLatencyDstBefore.ToolTip = null;
         this.mIoLatencyDstBefore.TransparentColor = System.Drawing.Color.Empty;
         this.mIoLatencyDstBefore.ValidateValue = false;
         this.mIoLatencyDstBefore.WidthEx = 101;
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "StorageDRSRecommendationView";
         this.staticBottomComponentsPanel.ResumeLayout(false);
         this.staticBottomComponentsPanel.PerformLayout();
         this.staticRecommendationsListPanel.ResumeLayout(false);
         this.staticTopComponentsPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion

      public class DrmDiskIdType
      {
         private const int DEVICE_ID_LIMIT = 1000000;

         public const int DRM_DISK_ID_FIRST       = DEVICE_ID_LIMIT;
         public const int DRM_DISK_ID_SYSTEM_TYPE = DEVICE_ID_LIMIT + 0;
         public const int DRM_DISK_ID_SWAP_TYPE   = DEVICE_ID_LIMIT + 1;
         public const int DRM_DISK_ID_LOG_TYPE    = DEVICE_ID_LIMIT + 2;
         public const int DRM_DISK_ID_SNAPSHOT_TYPE = DEVICE_ID_LIMIT + 3;
         public const int DRM_DISK_ID_SUSPEND_TYPE = DEVICE_ID_LIMIT + 4;
         public const int DRM_DISK_ID_VMX_SWAP_TYPE = DEVICE_ID_LIMIT + 5;
         public const int DRM_DISK_ID_UNSPECIFIED_TYPE = DEVICE_ID_LIMIT + 6;
         public const int DRM_DISK_ID_LAST        = DEVICE_ID_LIMIT + 6;

         public DrmDiskIdType()
         {
         }
      }
   }
}
