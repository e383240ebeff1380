/*
 * Provides the toolbar shown for a cluster in the inventory, with add host, new VM, new resource
 * pool and new vApp commands. SetObject keeps a typed reference to the current cluster, and both
 * the click handlers and the privilege checks use it. DisableNoPrivilegeButtons decides each
 * button's state from a Helper show-command check and reruns on every inventory node change. When
 * a command is hidden, the no-privilege tooltip is added only if a specific privilege check also
 * fails.
 */
using System;
using System.Data;
using System.ComponentModel;
using EvteTo.CustomControls;
using VpxClientCommon.Toolbars;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using EvteTo.VIClient.Plugins2;

namespace VpxClient.Toolbars
{
   public class ClusterToolbar : InventoryToolbar
   {
      private System.ComponentModel.Container components = null;
      private ButtonEx mButtonAddHost;
      /// <summary>
      /// Set in SetObject; a non-cluster object makes it null through the as cast, and a null
      /// object leaves the previous value.
      /// </summary>
      private Vmomi.ClusterComputeResource mCurrentCluster;

      public ClusterToolbar()
      {
         InitializeComponent();

         // Only AddHost is kept in a field; the other buttons are looked up by ID through
         // GetButton.
         mButtonAddHost = AddButton(
            "AddHost",
            Resource.GetString("Toolbars.ClusterToolbar.AddHost"),
            Resource.GetString("Toolbars.ClusterToolbar.AddHost"),
            "buttons/new-host"
         );

         // The NewVM and NewResPool labels come from the ResourcePoolToolbar resource keys.
         AddButton(
            "NewVM",
            Resource.GetString("Toolbars.ResourcePoolToolbar.NewVM"),
            Resource.GetString("Toolbars.ResourcePoolToolbar.NewVM"),
            "buttons/new-vm"
         );

         AddButton(
            "NewResPool",
            Resource.GetString("Toolbars.ResourcePoolToolbar.NewResPool"),
            Resource.GetString("Toolbars.ResourcePoolToolbar.NewResPool"),
            "buttons/new-rp"
         );

         AddButton(
            "NewVApp",
            Resource.GetString("Toolbars.ClusterToolbar.NewVApp"),
            Resource.GetString("Toolbars.ClusterToolbar.NewVApp"),
            "buttons/new-vapp"
         );
      }

      public override void OnFirstVimContext()
      {
         // Registers this toolbar with the shared component manager before the base class handles
         // the first context.
         VpxClient.Common.VimComponentManagerImpl.Instance.AddComponent("", (EvteTo.Vim.Ui.Framework.ManagedVimComponent)this, null);
         base.OnFirstVimContext();
      }

      public override String Id
      {
         // Extension point id under which this toolbar is exposed for cluster objects.
         get { return ExtensionPoints.Toolbars.Cluster; }
      }

      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         // Re-setting the current object is a no-op, so mCurrentCluster and the base state stay as
         // they are.
         if (obj == ManagedObject)
            return;

         // A null object still reaches the base class but does not clear mCurrentCluster.
         if (obj != null)
            mCurrentCluster = obj as Vmomi.ClusterComputeResource;

         base.SetObject(obj);
      }

      public override void OnButtonClicked(ButtonEx b)
      {
         base.OnButtonClicked(b);

         switch (b.ID)
         {
            case "AddHost":
               VpxClient.Common.UiCommands.Cluster.AddHost(mCurrentCluster, null);
               break;

            case "NewVM":
               VpxClient.Common.UiCommands.VirtualMachine.NewVM(mCurrentCluster);
               break;

            case "NewResPool":
               // A new pool is opened through EditResourcePool on the resource pool that the
               // inventory maps to the cluster.
               Vmomi.ResourcePool resourcePool = mCurrentCluster.Service.Inventory.ResourcePoolFor[mCurrentCluster];
               VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(resourcePool, null, null);
               break;

            case "NewVApp":
               // The vApp is created under the cluster node's root resource pool; if the node has
               // no root pool, the click does nothing.
               VmomiSupport.ClusterNode node = (VmomiSupport.ClusterNode) this.mCurrentCluster.Service.Inventory.GetNode(this.mCurrentCluster);
               VmomiSupport.ResourcePoolNode root = node.RootResourcePool;
               if(root != null)
               {
                  VpxClient.Common.UiCommands.VirtualApp.CreateVApp(root.ManagedObject as Vmomi.ResourcePool, null, this.VimContext.Service);
               }
               break;

            default:
               break;
         }
      }

      public override void DisableNoPrivilegeButtons()
      {
         Vmomi.ManagedEntity instance = (Vmomi.ManagedEntity) this.ManagedObject;

         // Add host into cluster
         ButtonEx button = this.GetButton("AddHost");
         // Unlike the other three buttons, the enabled branch for AddHost only clears the tooltip
         // and leaves the button's state as it was.
         if (!Helper.ShowAddHostCommandInCluster(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            // A hidden command whose privilege check passes is disabled without a tooltip; the
            // tooltip appears only when AddHostToCluster is missing on the cluster.
            if(!Helper.CheckPrivilegeOnEntity(mCurrentCluster, VmomiSupport.PrivilegeIds.Host.Inventory.AddHostToCluster))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }
         }
         else
         {
            Helper.RemoveNoPrivilegeTooltip(this, button); 
         }

         // New VM
         button = this.GetButton("NewVM");
         if (!Helper.ShowNewVmCommandInCluster(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            if (!Helper.CheckPrivilegeOnEntity(mCurrentCluster, VmomiSupport.PrivilegeIds.Resource.AssignVMToPool))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }
         }
         else
         {
            button.State = ButtonState.NORMAL;
            Helper.RemoveNoPrivilegeTooltip(this, button); 
         }

         // New RP
         button = this.GetButton("NewResPool");
         if (!Helper.ShowNewResPoolCommandInCluster(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            // For resource pools and vApps, the privilege is checked on the cluster's root
            // resource pool; if there is none, no tooltip is set.
            Vmomi.ManagedEntity target = Helper.GetRootResPool(this.ManagedObject);
            if (target != null && !Helper.CheckPrivilegeOnEntity(target, VmomiSupport.PrivilegeIds.Resource.CreatePool))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }
         }
         else
         {
            button.State = ButtonState.NORMAL;
            Helper.RemoveNoPrivilegeTooltip(this, button); 
         }

         // New vApp
         button = this.GetButton("NewVApp");
         if (!Helper.ShowNewVAppCommandInCluster(this.ManagedObject))
         {
            button.State = ButtonState.DISABLED;
            Vmomi.ManagedEntity target = Helper.GetRootResPool(this.ManagedObject);
            if (target != null && !Helper.CheckPrivilegeOnEntity(target, VmomiSupport.PrivilegeIds.VApp.Create))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }
         }
         else
         {
            button.State = ButtonState.NORMAL;
            Helper.RemoveNoPrivilegeTooltip(this, button);
         }
      }

      protected override void OnInventoryNodeChanged(VmomiSupport.InventoryTreeNode node)
      {
         base.OnInventoryNodeChanged(node);

         // Button states are recomputed after the base class has handled each inventory node
         // change.
         DisableNoPrivilegeButtons();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
   }
}
