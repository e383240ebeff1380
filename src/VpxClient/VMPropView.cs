/*
 * Builds and maintains the tab strip of a virtual machine's property view. When the first context
 * arrives, the view registers itself and adds a fixed set of tabs, choosing plain views for a
 * single-host inventory and multi-view wrappers otherwise. Each time an object is set, the view
 * subscribes to that VM's inventory node and calls AddRemoveTabs, which hides Performance, Alarms,
 * Console and Maps for templates and restores them for ordinary VMs. Cleanup removes the same
 * listener before the base class clears the object. TemplatePropView inherits all of this and only
 * reports a different Id.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using EvteTo.CustomControls;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using EvteTo.VIClient.Plugins2;

namespace VpxClient {
   public class VMPropView : PropViewBase {
      public VMPropView() {
      }

      public override string Id {
         get { return ExtensionPoints.Views.Inventory.VirtualMachine; }
      }

      public override void OnFirstVimContext() {
         VpxClient.Common.Util.Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         base.OnFirstVimContext();
      }

      /// <summary>
      /// A new spec is built on every read, and it names only the VirtualMachine type.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl specset = new DynamicPropertySpecImpl();
            specset.AddPropertyId(typeof(Vmomi.VirtualMachine));
            return specset;
         }
      }

      private void AddTabButtons() {
         AddTabButton(Resource.GetString("VMPropView.AddTab.GettingStarted"),
                      ViewID.VM_HTML,
                      typeof(VpxClient.GettingStarted.VMHtmlView));
         AddTabButton(Resource.GetString("VMPropView.AddTab.Summary"),
                      ViewID.VirtualMachine_Summary,
                      typeof(SummaryView));

         if (ReleaseFeatures.DrsStats) {
            AddTabButton(Resource.GetString("VMPropView.AddTab.VMResourceAllocation"),
                        ViewID.VM_ResourceAllocation,
                        typeof(VMResourceAllocationView));
         }
         // In the single-host case, Performance and Events use plain view types. The else branch
         // uses multi-view constructor arguments and adds tasks-and-events and optional Alarms
         // tabs instead.
         if (mVimContext.Service.Inventory.IsSingleHost) {
            AddTabButton(Resource.GetString("VMPropView.AddTab.Performance"),
                         ViewID.VirtualMachine_Performance,
                         typeof(VpxClient.Performance.PerformanceView));
            AddTabButton(Resource.GetString("VMPropView.AddTab.Events"),
                         ViewID.Events,
                         typeof(EventView));
         } else {
            // The localized tab titles double as keys. AddRemoveTabs later passes the same
            // resource strings to RemoveTab and PutTabBack, so the keys used here and there must
            // match.
            AddTabButton(Resource.GetString("VMPropView.AddTab.Performance"),
                         ViewID.VirtualMachine_Performance,
                         VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(VpxClient.Performance.PerformancePropView), 3));
            AddTabButton(Resource.GetString("VMPropView.AddTab.TasksNEvents"),
                         ViewID.VM_Tasks,
                         VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), 3));
            if (ReleaseFeatures.Alarms) {
               AddTabButton(Resource.GetString("VMPropView.AddTab.Alarms"),
                            ViewID.Alarm,
                            VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), 3));
            }
         }
         // \Console
         AddTabButton(Resource.GetString("VMPropView.AddTab.Console"),
                      ViewID.VM_Console,
                      typeof(VMRC.VMRCMksView));
         // \Permissions
         AddTabButton(Resource.GetString("VMPropView.AddTab.Permissions"),
                      ViewID.Permissions,
                      typeof(AclView));

         // Maps is added unconditionally for multi-host inventories. AddRemoveTabs may remove it
         // again for a template, or when the VM's host node does not resolve.
         if (!mVimContext.Service.Inventory.IsSingleHost) {
            AddTabButton(Resource.GetString("VMPropView.AddTab.Maps"),
                         ViewID.VirtualMachine_Maps,
                         typeof(Maps.GraphManagerView));
         }
      }

      /// <summary>
      /// Detaches the listener that SetObject attached for the current object. This has to run
      /// while ManagedObject still refers to that VM.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData() {
         if (ManagedObject != null) {
            VmomiSupport.VirtualMachineNode vmNode =
               (VmomiSupport.VirtualMachineNode)mVimContext.Service.Inventory.GetNode(ManagedObject);
            if (vmNode != null) {
               vmNode.DataChangeListeners -= vmNode_InventoryTreeNodeChanged;
            }
         }

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// The listener is attached before base.SetObject runs. If obj is null, tabs and listeners
      /// are left untouched.
      /// </summary>
      protected override void SetObject(QuabeVia.ManagedObject obj) {
         if (obj != null) {
            VmomiSupport.VirtualMachineNode vmNode =
               mVimContext.Service.Inventory.GetNode(obj) as VmomiSupport.VirtualMachineNode;
            if (vmNode != null) {
               vmNode.DataChangeListeners += vmNode_InventoryTreeNodeChanged;
            }
            AddRemoveTabs(vmNode);
         }
         base.SetObject(obj);
      }

      /// <summary>
      /// Single-host inventories return early, because their tab set never changes per object. A
      /// null node or a node without a managed object also returns early. For example, with a
      /// template, Performance, Alarms, Console and Maps are all removed; with an ordinary VM, each
      /// of them is moved back to its default position.
      /// </summary>
      private void AddRemoveTabs(VmomiSupport.VirtualMachineNode vmNode) {
         string tabName;
         QuabeVia.NotifyHandler<VmomiSupport.InventoryTreeNode> onEntpointResolution = null;

         if (mVimContext.Service.Inventory.IsSingleHost) {
            return;
         }
         if (vmNode == null || vmNode.ManagedObject == null) {
            return;
         }
         
         // Layout is suspended while several tabs change together. The Maps decision for an
         // ordinary VM can arrive later through the callback, after ResumeLayout has already run.
         SuspendLayout();
         tabName = Resource.GetString("VMPropView.AddTab.Performance");
         if (vmNode.IsTemplate) {
            RemoveTab(tabName);
         } else {
            PutTabBack(tabName);  // Moves existing tab to default position
         }

         tabName = Resource.GetString("VMPropView.AddTab.Alarms");
         if (vmNode.IsTemplate) {
            RemoveTab(tabName);
         } else {
            PutTabBack(tabName);
         }

         // Remote console to VM Templates is not allowed - Disable Console tab if
         // the currently selected guest is a Template.
         tabName = Resource.GetString("VMPropView.AddTab.Console");
         if (vmNode.IsTemplate) {
            RemoveTab(tabName);
         } else {
            PutTabBack(tabName);
         }

         // Remove the Maps tab for templates; otherwise show it only once
         // the VM's host node has been resolved.
         if (vmNode.IsTemplate) {
            AddRemoveMapsTab(false);
         } else {
            var inventory = mVimContext.Service.Inventory;
            var hostSys = vmNode.Host;
            if (onEntpointResolution == null) {
               onEntpointResolution = ((node) => {
                  // The host lookup may complete after the view was disposed or moved to another
                  // object. This guard drops those stale results, so Maps is shown only when the
                  // host node resolved non-null for the VM that is still current.
                  if (!this.IsDisposed && this.ManagedObject == vmNode.ManagedObject) {
                     AddRemoveMapsTab(node != null);
                  }
               });
            }
            inventory.GetNode(hostSys, onEntpointResolution);
         }

         ResumeLayout(false);
      }

      private void AddRemoveMapsTab(bool add) {
         string tabName = Resource.GetString("VMPropView.AddTab.Maps");
         if (add) {
            PutTabBack(tabName);
         } else {
            RemoveTab(tabName);
         }
      }

      /// <summary>
      /// Every data change on the node re-runs the tab logic. For example, converting a VM to a
      /// template removes its four tabs.
      /// </summary>
      private void vmNode_InventoryTreeNodeChanged(InventoryTreeNode node) {
         AddRemoveTabs(node as VirtualMachineNode);
      }
   }

   public class TemplatePropView : VMPropView {
      private System.ComponentModel.IContainer components = null;

      public TemplatePropView() {
      }

      /// <summary>
      /// Only this Id differs from the parent class; the template-specific tab removal comes from
      /// the inherited AddRemoveTabs.
      /// </summary>
      public override string Id {
         get { return ExtensionPoints.Views.Inventory.Template; }
      }
      /// <summary>
      /// Disposes the designer container, if one was created, before the base class disposes.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if(components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();

         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }
   }
}
