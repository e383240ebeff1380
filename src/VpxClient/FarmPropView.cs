/*
 * Builds a tabbed property page for Folder objects. On the first context it registers itself, adds
 * tabs chosen by whether the inventory is single-host and by a release flag, then shows or hides
 * the Getting Started tab from a registry setting. The same show-or-hide step runs again whenever
 * the navigation tree style changes.
 */
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient {
   public class FarmPropView : PropViewBase {
      // CONSTRUCTOR

      public FarmPropView() {
      }

      // PUBLIC

      public override string Id {
      	get {
      		return EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Inventory.HostFolder;
      	}
      }

      /// <summary>
      /// Tabs must exist before AddRemoveTabs can remove or restore one by name, and the base call
      /// runs only once the tab set is complete.
      /// </summary>
      public override void OnFirstVimContext() {
         Common.Util.Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         AddRemoveTabs();
         base.OnFirstVimContext();
      }

      /// <summary>
      /// A new spec is built on each read, and it names only the Vmomi.Folder type.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get { 
            DynamicPropertySpecImpl dynSpec = new DynamicPropertySpecImpl();
            dynSpec.AddPropertyId(typeof(Vmomi.Folder));
            return dynSpec;
         }
      }

      // PRIVATE

      private void AddTabButtons() {
         base.AddTabButton(
            Common.Localization.Resource.GetString("FarmPropView.AddTab.GettingStarted"),
            (ViewID)50, 
            typeof(VpxClient.GettingStarted.FolderHtmlView));
         base.AddTabButton(
            Common.Localization.Resource.GetString("FarmPropView.AddTab.VirtualMachines"),
            ViewID.PropViewVMsTab, 
            typeof(VMView));
         base.AddTabButton(
            Common.Localization.Resource.GetString("FarmPropView.AddTab.Hosts"),
            ViewID.PropViewHostsTab, 
            typeof(HostView));
         // A single-host inventory gets a plain Events tab. Otherwise it gets Tasks & Events, plus
         // Alarms when that release feature is on.
         if (mVimContext.Service.Inventory.IsSingleHost) {
            base.AddTabButton(
               Common.Localization.Resource.GetString("FarmPropView.AddTab.Events"),
               ViewID.PropViewEventsTab, 
               typeof(EventView));
         }
         else {
            base.AddTabButton(
               Common.Localization.Resource.GetString("FarmPropView.AddTab.TasksNEvents"),
               ViewID.PropViewTasksEventsTab,
               Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), TabId.ShowAll));
            if (Common.ReleaseFeatures.Alarms) {
               base.AddTabButton(
                  Common.Localization.Resource.GetString("FarmPropView.AddTab.Alarms"),
                  ViewID.PropViewAlarmsTab, 
                  Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), TabId.ShowAll));
            }
         }
         base.AddTabButton(
            Common.Localization.Resource.GetString("FarmPropView.AddTab.Permissions"),
            ViewID.PropViewPermissionsTab, 
            typeof(AclView));
         // The Maps tab follows the same single-host test and is added only for a multi-host
         // inventory.
         if(!mVimContext.Service.Inventory.IsSingleHost) {
            base.AddTabButton(
               Common.Localization.Resource.GetString("FarmPropView.AddTab.Maps"),
               (ViewID)44,
               typeof(VpxClient.Maps.GraphManagerView));
         }
      }

      /// <summary>
      /// The tab is found by its localized label, so this string must match the one used in
      /// AddTabButtons. Nothing happens while TheNavView is null.
      /// </summary>
      private void AddRemoveTabs() {
         if (Common.Globals.TheNavView != null) {
            base.SuspendLayout();
            string gsViewTabName = Common.Localization.Resource.GetString("FarmPropView.AddTab.GettingStarted");
            if (base.TabDisabledInRegistry(gsViewTabName)) {
               base.RemoveTab(gsViewTabName);
            } else {
               base.PutTabBack(gsViewTabName);
            }
            // Passing false resumes layout without forcing an immediate relayout.
            base.ResumeLayout(false);
         }
      }

      /// <summary>
      /// Re-applies the registry choice for the Getting Started tab before the base handler runs.
      /// </summary>
      public override void OnNavViewTreeStyleChanged() {
         AddRemoveTabs();
         base.OnNavViewTreeStyleChanged();
      }
   }
}
