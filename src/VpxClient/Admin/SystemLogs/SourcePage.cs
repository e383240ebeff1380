/*
 * Presents a wizard page where the user ticks hosts or compute resources in an inventory tree and
 * chooses whether to include client and server logs. The tree is loaded on activation, from the
 * wizard's root entity or else from every service in the wizard service's multi-service group. On
 * validation the checked nodes are gathered per service and turned into host lists held in
 * SourceMap. If neither a host nor the logs option is chosen, a warning is shown and validation
 * fails. Otherwise the wizard is told to collect its input, so SourceMap and
 * IncludeClientAndServerLogs are current when it reads them.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Windows.Forms;
   using QuabeVia;
   using QuabeVia.Utils;
   using Vmomi;
   using VmomiSupport;
   using VmomiSupport.Inventory;
   using EvteTo.CustomControls;
   using VpxClient.Maps;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using VpxClientCommon.WizardFramework;
   using Localization = VpxClient.Common.Localization;

   public class SourcePage : TocWzPage
   {
      public SourcePage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The parent must be an ExportSystemLogsWizard, because later methods cast the stored wizard
      /// to that type.
      /// </summary>
      public SourcePage(TocWizard parent) 
         : base(parent)
      {
         // This must run first: it creates mCheckboxNavView and sets a broader designer
         // TreeFilter, which the following lines then replace with hosts and compute resources
         // only.
         InitializeComponent();
         
         // Setting treefilters to filter out unnecessary entities
         mCheckboxNavView.TreeFilter = 
            TreeFilters.Hosts |
            TreeFilters.ComputeResourceFolders |
            TreeFilters.ComputeResources;

         // Disallowing check box propagation as
         // it may is not consistent in the multiple vCenter case.
         mCheckboxNavView.NavTree.PropagateUpAsIndeterminateAndAllowParentOnlyCheck = false;

         mCheckboxNavView.ShowDomainSelector = false;    
         // The same localized title is used as the page's table-of-contents entry.
         mTocEntry = mTitle = Localization.Resource.GetString("Admin.ExportSystemLogs.SourcePage.Title");
         mSubtitle = Localization.Resource.GetString("Admin.ExportSystemLogs.SourcePage.SubTitle");
         mWizard = parent;
      }

      /// <summary>
      /// After a validation the map has an entry for every participating service, holding an empty
      /// array where nothing was checked or the service was disconnected. It is empty before the
      /// first validation.
      /// </summary>
      public IDictionary<Service, HostSystemArray> SourceMap
      {
         get
         {
            return mSourcesMap;
         }
      }
   
      public bool IncludeClientAndServerLogs
      {
         get
         {
            return mIncludeClientAndServerLogs;
         }
      }

      public override void OnActivate()
      {
         if (!Complete)
         {
            LoadTargetTree();
         }
      }

      public override PageValidationResult ValidateData()
      {
         // This must run before the count check, because it resets and recomputes mHostCount.
         EnumerateHosts();

         mIncludeClientAndServerLogs = mCheckBoxIncludeVcServer.Checked;
         
         // no host have been chosen for export nor vpxd, convert to a warning
         if (!mIncludeClientAndServerLogs && mHostCount == 0)
         {
            Dialogs.ShowWarning(
               Localization.Resource.GetString("Admin.SaveDiagnosticDataForm.NoSelections"), 
               this.Text, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);

            // Returning before CollectInputFromSourcePage keeps the wizard from collecting input
            // from an empty selection.
            return PageValidationResult.Failure;
         }
         
         ((ExportSystemLogsWizard)mWizard).CollectInputFromSourcePage();
         
         return PageValidationResult.Success;
      }

      /// <summary>
      /// A non-null RootEntity limits the tree to that entity's inventory. Otherwise the inventory
      /// of each service in the group is added.
      /// </summary>
      private void LoadTargetTree()
      {
         ManagedEntity entity = ((ExportSystemLogsWizard)mWizard).RootEntity;

         if (entity != null)
         {
            // specific VirtualCenter server
            mCheckboxNavView.AddInventory(entity);
         }
         else
         {
            // multovcenter: add participating services
            MultiServiceGroup group = VmomiSupport.ServiceManager.MultiServiceGroupFor(((ExportSystemLogsWizard)mWizard).Service);
            
            foreach (Service service in group.ParticipatingServices)
            {
               mCheckboxNavView.AddInventory(service.Inventory);
            } // foreach
         }
      }

      /// <summary>
      /// Example: a cluster checked under service A and a host checked under service B, with B
      /// disconnected, give A the hosts that Utils.RetrieveHosts returns for the cluster. B keeps
      /// an empty array, and mHostCount counts only A's hosts.
      /// </summary>
      private void EnumerateHosts()
      {
         mCheckboxNavView.GetCheckedManagedObjects();
         IDictionary<Service, List<ManagedEntity>> sourceMap = new Dictionary<Service, List<ManagedEntity>>();
         
         FindCheckedEntities(mCheckboxNavView.NavTree.Nodes, sourceMap);
         
         mHostCount = 0;
         // The map is cleared on each validation so that going back and changing the selection
         // leaves no earlier hosts behind.
         mSourcesMap.Clear();
         
         MultiServiceGroup group = VmomiSupport.ServiceManager.MultiServiceGroupFor(((ExportSystemLogsWizard)mWizard).Service);
         
         foreach (Service service in group.ParticipatingServices)
         {
            // Every participating service gets an empty entry first, so the map lists it even when
            // nothing under it was checked.
            mSourcesMap.Add(service, new HostSystemArray());
         } // foreach
            
         foreach (Service service in sourceMap.Keys)
         {
            if (service.Connected == true)
            {
               HostSystemArray hosts = Utils.RetrieveHosts(service.Inventory, sourceMap[service].ToArray());
               
               mHostCount += hosts.Count;
               mSourcesMap[service] = hosts;
            } // if
         } // foreach
      }
      
      /// <summary>
      /// A node counts only when its state is checkedBoxOnly. Its children are then not visited, so
      /// a checked parent stands for its whole subtree. Nodes in any other state, such as
      /// indeterminate, are descended into. Checked objects that are not ManagedEntity are ignored.
      /// </summary>
      private void FindCheckedEntities(TreeNodeCollection treeNodes, IDictionary<Service, List<ManagedEntity>> serviceEntities)
      {
         foreach (TreeNode treeNode in treeNodes)
         {
            bool checkState = 
               mCheckboxNavView.NavTree.GetCheckBoxStateEx(treeNode) == TreeViewEx.CheckBoxStateEx.checkedBoxOnly;
            
            if (checkState == true)
            {
               ManagedObject mObj = NavViewUtils.ToManagedObject(treeNode);
               
               if (mObj is ManagedEntity)
               {
                  if (serviceEntities.ContainsKey(mObj.Service) == true)
                  {
                     serviceEntities[mObj.Service].Add((ManagedEntity)mObj);
                  }
                  else
                  {
                     List<ManagedEntity> entities = new List<ManagedEntity>();
                     
                     entities.Add((ManagedEntity)mObj);
                     serviceEntities[mObj.Service] = entities;
                  } // if
               } // if
            }
            else
            {
               FindCheckedEntities(treeNode.Nodes, serviceEntities);
            } // if
         } // foreach
      }

      /// <summary>
      /// The value is read from the checkbox at call time, not from the field set during
      /// validation.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item = new ListViewItem(Localization.Resource.GetString("Admin.ExportSystemLogs.Summary.IncludeClientAndServerLogs"));
         
         item.SubItems.Add(mCheckBoxIncludeVcServer.Checked ? Localization.Resource.GetString("Common.Label.Yes") : Localization.Resource.GetString("Common.Label.No"));
         list.Items.Add(item);
      }


      protected override void Dispose( bool disposing )
      {
         if( disposing )
            if (components != null)
               components.Dispose();

         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SourcePage));
         this.mDataSelectGroupBox = new System.Windows.Forms.GroupBox();
         this.mCheckboxNavView = new VpxClient.Maps.CheckboxNavView();
         this.mCheckBoxIncludeVcServer = new System.Windows.Forms.CheckBox();
         this.mDiagnosticDataLabel = new System.Windows.Forms.Label();
         this.mDataSelectGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mDataSelectGroupBox
         // 
         resources.ApplyResources(this.mDataSelectGroupBox, "mDataSelectGroupBox");
         this.mDataSelectGroupBox.Controls.Add(this.mCheckboxNavView);
         this.mDataSelectGroupBox.Controls.Add(this.mCheckBoxIncludeVcServer);
         this.mDataSelectGroupBox.Controls.Add(this.mDiagnosticDataLabel);
         this.mDataSelectGroupBox.Name = "mDataSelectGroupBox";
         this.mDataSelectGroupBox.TabStop = false;
         // 
         // mCheckboxNavView
         // 
         this.mCheckboxNavView.Active = false;
         this.mCheckboxNavView.AutoArrangeButtons = false;
         this.mCheckboxNavView.AutoExpandAll = false;
         this.mCheckboxNavView.BackColor = System.Drawing.SystemColors.Control;
         this.mCheckboxNavView.Behavior = default(VpxClientCommon.Options);
         this.mCheckboxNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mCheckboxNavView.BottomSeparator = false;
         this.mCheckboxNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mCheckboxNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ButtonsText;
         this.mCheckboxNavView.CanHideToolbar = true;
         this.mCheckboxNavView.CanShowButtonsTextOptions = true;
         this.mCheckboxNavView.CanShowVMs = false;
         this.mCheckboxNavView.Content = this.mCheckboxNavView;
         this.mCheckboxNavView.ControlIndex = 0;
         resources.ApplyResources(this.mCheckboxNavView, "mCheckboxNavView");
         this.mCheckboxNavView.DockPaddingExtend = 6;
         this.mCheckboxNavView.FilterableDataList = null;
         this.mCheckboxNavView.FilterControl = null;
         this.mCheckboxNavView.GapBetweenButtons = 4;
         this.mCheckboxNavView.HasBorder = false;
         this.mCheckboxNavView.InsertControl = false;
         this.mCheckboxNavView.LeftSeparator = false;
         this.mCheckboxNavView.Name = "mCheckboxNavView";
         this.mCheckboxNavView.Owner = null;
         this.mCheckboxNavView.RightSeparator = false;
         this.mCheckboxNavView.SelectedObject = null;
         this.mCheckboxNavView.SelectionOnlyMode = false;
         this.mCheckboxNavView.Serializable = false;
         this.mCheckboxNavView.ShowDomainSelector = false;
         this.mCheckboxNavView.SlidingBtnText = "";
         this.mCheckboxNavView.StyleEx = ((long)(0));
         this.mCheckboxNavView.TabStyleButtons = false;
         this.mCheckboxNavView.ToolbarProp = "";
         this.mCheckboxNavView.TopSeparator = false;
         this.mCheckboxNavView.TreeFilter = ((VpxClientCommon.TreeFilters)((((
               (VpxClientCommon.TreeFilters.VirtualMachines
               | VpxClientCommon.TreeFilters.Hosts)
               | VpxClientCommon.TreeFilters.Datacenters)
               | VpxClientCommon.TreeFilters.VirtualApps)
               | VpxClientCommon.TreeFilters.DistributedVirtualSwitches)));
         this.mCheckboxNavView.TreeStyle = VpxClientCommon.TreeStyles.Physical;
         this.mCheckboxNavView.ViewID = EvteTo.CustomControls.ViewID.Menu;
         this.mCheckboxNavView.ViewType = EvteTo.CustomControls.ViewType.Default;
         this.mCheckboxNavView.VimContext = null;
         // 
         // mCheckBoxIncludeVcServer
         // 
         resources.ApplyResources(this.mCheckBoxIncludeVcServer, "mCheckBoxIncludeVcServer");
         this.mCheckBoxIncludeVcServer.Checked = true;
         this.mCheckBoxIncludeVcServer.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mCheckBoxIncludeVcServer.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mCheckBoxIncludeVcServer.Name = "mCheckBoxIncludeVcServer";
         // 
         // mDiagnosticDataLabel
         // 
         resources.ApplyResources(this.mDiagnosticDataLabel, "mDiagnosticDataLabel");
         this.mDiagnosticDataLabel.Name = "mDiagnosticDataLabel";
         // 
         // SourcePage
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.mDataSelectGroupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "SourcePage";
         this.mDataSelectGroupBox.ResumeLayout(false);
         this.mDataSelectGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mDataSelectGroupBox;
      private System.Windows.Forms.Label mDiagnosticDataLabel;
      private VpxClient.Maps.CheckboxNavView mCheckboxNavView;
      private System.Windows.Forms.CheckBox mCheckBoxIncludeVcServer;
      /// <summary>
      /// SourceMap hands out this same instance, so the clearing and refilling in EnumerateHosts is
      /// visible to anyone holding the reference.
      /// </summary>
      private IDictionary<Service, HostSystemArray> mSourcesMap = new Dictionary<Service, HostSystemArray>();
      private bool mIncludeClientAndServerLogs;
      private int mHostCount;
   }
}
