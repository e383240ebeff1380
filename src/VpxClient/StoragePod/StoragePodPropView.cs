/*
 * Shows the property view for a storage pod inventory object. A fixed set of tabs is registered on
 * the first VIM context, and the Migrations tab is then shown or hidden to follow the pod's DRS
 * state. When an object is set, the view subscribes to its inventory node's data changes, so a
 * later DRS toggle re-runs the same tab check. Cleanup removes that subscription.
 */
using System;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using EvteTo.VIClient.Plugins2;


using VpxClient.Common;

using VpxClientCommon;
using VmomiSupport;
using QuabeVia;

using VpxClient.StoragePod.Tabs;
using VpxClient.GettingStarted;
using VpxClient.Performance;

using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VmomiSupport.MetaTypes;

namespace VpxClient.StoragePod
{
   public class StoragePodPropView : PropViewBase
   {
      /// <summary>
      /// Created once in OnFirstVimContext and reused for every subscribe and unsubscribe, so the
      /// -= in cleanup removes the same delegate that SetObject added.
      /// </summary>
      private InventoryNodeChangeHandler mNodeDataChangeHandler;

      #region construction and initialization

      public override void OnFirstVimContext() {
         VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         // The handler is built here, after the tabs exist. SetObject then has a non-null delegate
         // to attach, and AddRemoveTabs finds the Migrations tab to hide or restore.
         mNodeDataChangeHandler = new InventoryNodeChangeHandler(OnAssociatedInventoryNodeDataChanged);
         base.OnFirstVimContext();
      }

      public override string Id {
         get { return ExtensionPoints.Views.Inventory.StoragePod; }
      }

      /// <summary>
      /// Asks the framework only for the StoragePod type's properties as this view's context.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.StoragePod));
            return spec;
         }
      }

      /// <summary>
      /// Tab order here is display order. The Migrations label text is also the key AddRemoveTabs
      /// uses to find that tab, so both places must use the same resource string. Alarms appears
      /// only when that release feature is on.
      /// </summary>
      private void AddTabButtons() {
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.GettingStarted")    , ViewID.GettingStarted     , typeof(PodHtmlView));
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.Summary")           , ViewID.Summary            , typeof(StoragePodSummaryView));
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.VirtualMachines")   , ViewID.VMs                , typeof(StoragePodVmView));
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.HostAndClusters")   , ViewID.HostAndClusters    , typeof(StoragePodHostAndClustersTab));
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.Datastores")        , ViewID.Datastores         , typeof(StoragePodDatastoresView));
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.Migrations")        , ViewID.DrsMigrationsFaultsHistory, typeof(StorageMigrationsFaultsHistoryView));
         AddTabButton(Common.Localization.Resource.GetString("DatastorePropView.AddTabs.Performance")       , ViewID.Performance        , typeof(PerformanceContainer));
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.TasksNEvents")      , ViewID.TasksEvents        , VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), 3));
         if (ReleaseFeatures.Alarms) {
            AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.Alarms")         , ViewID.Alarms             , VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), 3));
         }
         AddTabButton(Common.Localization.Resource.GetString("StoragePodPropView.AddTab.Permissions")       , ViewID.Permissions        , typeof(AclView));
      }

      #endregion

      #region Base implementation extentions

      /// <summary>
      /// Toggles the Migrations tab by its localized label: it is restored when DRS is enabled on
      /// the pod and removed otherwise. Null nodes are ignored. Layout is suspended so the change
      /// is applied in one pass.
      /// </summary>
      private void AddRemoveTabs(StoragePodNode sNode) {
         if (sNode == null) { return; }
         SuspendLayout();
         string tabDesc;
         tabDesc = Common.Localization.Resource.GetString("StoragePodPropView.AddTab.Migrations");
         if (sNode.DrsEnabled) {
            PutTabBack(tabDesc);
         }
         else {
            RemoveTab(tabDesc);
         }
         ResumeLayout(false);
      }

      #endregion

      #region Base implementation extentions

      /// <summary>
      /// Returns early for the object already shown, so the listener is not attached twice. The
      /// inventory node is cast to StoragePodNode. Any exception, including a failed cast, is only
      /// traced, and base.SetObject is then not reached.
      /// </summary>
      protected override void SetObject(ManagedObject obj) {
         try {
            if (obj == ManagedObject) { return; }
            if (obj != null) {
               StoragePodNode sNode = (StoragePodNode)mVimContext.Service.Inventory.GetNode(obj);
               // Tabs are adjusted before base.SetObject, so the pod's DRS state decides
               // Migrations visibility as the object is shown.
               AddRemoveTabs(sNode);
               if (sNode != null) {
                  sNode.DataChangeListeners += mNodeDataChangeHandler;
               }
            }
            base.SetObject(obj);
         }
         catch (Exception e) {
            Log.Trace(e);
         }
      }

      /// <summary>
      /// Detaches the listener from the current object's node before base cleanup runs, so a pod
      /// that is no longer shown does not keep changing this view's tabs.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData() {
         StoragePodNode node = (StoragePodNode)mVimContext.Service.Inventory.GetNode(mManagedObject);
         if (node != null) {
            node.DataChangeListeners -= mNodeDataChangeHandler;
         }
         base.CleanupManagedObjectRelatedData();
      }

      #endregion

      #region Event Handling

      /// <summary>
      /// Runs on node data changes. Non-pod nodes are ignored, and pods re-run the DRS tab check.
      /// </summary>
      private void OnAssociatedInventoryNodeDataChanged(InventoryTreeNode node) {
         if (node is StoragePodNode) {
            StoragePodNode sNode = (StoragePodNode)node;
            AddRemoveTabs(sNode);
         }
      }

      #endregion
   }
}
