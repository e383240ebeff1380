/*
 * Gives a selected host buttons to create a virtual machine, a resource pool or a vApp. SetObject
 * turns the incoming selection into a HostSystem, and for a single-host connection it removes the
 * vApp button. The click handler casts the current managed object to a host and calls the matching
 * UiCommands action. Button states are recalculated from the host's inventory node every time an
 * inventory node changes.
 */
#region Using directives
using System.Windows.Forms;
using System.ComponentModel;
using EvteTo.CustomControls;
using VpxClientCommon.Toolbars;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using QuabeVia;
using VmomiSupport;
using Vmomi;
using ButtonState = EvteTo.CustomControls.ButtonState;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
#endregion

namespace VpxClient.Toolbars
{
    public class HostSystemToolbar : InventoryToolbar
    {
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private Container components = null;

        public HostSystemToolbar() : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // These IDs are the keys used by OnButtonClicked, GetButton and RemoveButton.
            AddButton(
                "NewVM",
                Resource.GetString("Toolbars.HostSystemToolbar.NewVM"),
                Resource.GetString("Toolbars.HostSystemToolbar.NewVM"),
                "buttons/new-vm");
            AddButton(
                "NewResPool",
                Resource.GetString("Toolbars.HostSystemToolbar.NewResPool"),
                Resource.GetString("Toolbars.HostSystemToolbar.NewResPool"),
                "buttons/new-rp");
            AddButton(
                "NewVApp",
                Resource.GetString("Toolbars.HostSystemToolbar.NewVApp"),
                Resource.GetString("Toolbars.HostSystemToolbar.NewVApp"),
                "buttons/new-vapp");
        }

        /// <summary>
        /// Registers the toolbar with the shared component manager under an empty key before base
        /// handling.
        /// </summary>
        public override void OnFirstVimContext()
        {
            Common.VimComponentManagerImpl.Instance.AddComponent("", this, null);
            base.OnFirstVimContext();
        }

        /// <summary>
        /// The extension-point ID for the host toolbar.
        /// </summary>
        public override string Id
        {
            get
            {
                return EvteTo.VIClient.Plugins2.ExtensionPoints.Toolbars.Host;
            }
        }

        /// <summary>
        /// SetObject runs the single-host check before any mapping, so the vApp button can be
        /// removed even when the host shown does not change.
        /// </summary>
        protected override void SetObject(QuabeVia.ManagedObject obj)
        {
            // Remove the "New vApp" button when connected to a single host.
            if (obj != null && obj.Service.Inventory.IsSingleHost)
            {
                // After the first removal GetButton returns null, so later single-host selections
                // do nothing here.
                ButtonEx b = GetButton("NewVApp");
                if (b != null)
                    RemoveButton(b);
            }
            // A non-cluster compute resource is replaced by the host it contains. The hard cast
            // requires the result to be a HostSystem or null.
            Vmomi.HostSystem node = (Vmomi.HostSystem)Helper.ContainedHostIfNonClusterCompRes(obj);
            // The casts to object make this a reference comparison. When the same host is already
            // shown, base.SetObject is skipped.
            if ((object)node == (object)ManagedObject)
                return;
            base.SetObject((QuabeVia.ManagedObject)node);
        }

        public override void OnButtonClicked(ButtonEx button)
        {
            base.OnButtonClicked(button);
            switch (button.ID)
            {
                case "NewVM":
                    // The current object is assumed to be a host; the new VM wizard gets it as a
                    // ManagedEntity.
                    UiCommands.VirtualMachine.NewVM((Vmomi.ManagedEntity)(Vmomi.HostSystem)mManagedObject);
                    break;
                case "NewResPool":
                    {
                        // Looks up the host's own resource pool in the inventory. The two nulls
                        // are passed straight to EditResourcePool.
                        Vmomi.ResourcePool rp =
                            mManagedObject.Service.Inventory.ResourcePoolFor[(Vmomi.HostSystem)mManagedObject];
                        UiCommands.ResourcePool.EditResourcePool(rp, null, null);
                    }
                    break;
                case "NewVApp":
                    {
                        // The vApp goes into the root resource pool of the host's parent
                        // compute-resource node. The host's inventory node must have a
                        // ComputeResourceNode parent, or the cast fails.
                        VmomiSupport.ComputeResourceNode hSNode =
                            (VmomiSupport.ComputeResourceNode)mManagedObject.Service.Inventory.GetNode(
                            mManagedObject).ParentNode;
                        UiCommands.VirtualApp.CreateVApp(((VmomiSupport.InventoryTreeNode)hSNode.RootResourcePool).
                            ManagedObject as Vmomi.ResourcePool, null, VimContext.Service);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// With no object or no inventory node, the method returns early and the current button
        /// states stay as they are.
        /// </summary>
        public override void DisableNoPrivilegeButtons()
        {
            if (mManagedObject == null)
                return;

            VmomiSupport.HostSystemNode hSNode =
                (VmomiSupport.HostSystemNode)mManagedObject.Service.Inventory.GetNode(mManagedObject);
            if (hSNode == null)
                return;

            #region DisableNewVMNoPrivilegeButtons
            ButtonEx b = GetButton("NewVM");
            // When the New VM command should not be shown, the button is disabled and its tooltip
            // is left as it was. It is removed only on enable.
            if (!Helper.ShowNewVmCommandInHost(hSNode))
            {
                b.State = ButtonState.Disabled;
            }
            else
            {
                b.State = ButtonState.Enabled;
                Helper.RemoveNoPrivilegeTooltip(this, b);
            }
            #endregion

            #region DisableNewResPoolNoPrivilegeButtons
            b = GetButton("NewResPool");
            // The no-privilege tooltip is added only when a root resource pool exists and
            // CreatePool is missing on it. Any other reason disables the button without a tooltip.
            if (!Helper.ShowNewResPoolCommandInHost(mManagedObject, hSNode))
            {
                b.State = ButtonState.Disabled;
                Vmomi.ManagedEntity rootR = Helper.GetRootResPool(mManagedObject);
                if (rootR != null && !Helper.CheckPrivilegeOnEntity(
                        rootR, PrivilegeIds.Resource.CreatePool))
                    Helper.SetNoPrivilegeTooltip(this, b);
            }
            else
            {
                b.State = ButtonState.Enabled;
                Helper.RemoveNoPrivilegeTooltip(this, b);
            }
            #endregion

            #region DisableNewVAppNoPrivilegeButtons
            b = GetButton("NewVApp");
            // The vApp button may already be gone because of the single-host check in SetObject.
            if (b != null)
            {
                if (!Helper.ShowNewVAppCommandInHost(mManagedObject, hSNode))
                {
                    b.State = ButtonState.Disabled;
                    Vmomi.ManagedEntity rootR = Helper.GetRootResPool(mManagedObject);
                    // As with the resource pool button, the tooltip is set only when the root pool
                    // lacks VApp.Create.
                    if (rootR != null &&
                        !Helper.CheckPrivilegeOnEntity(rootR, PrivilegeIds.VApp.Create))
                    {
                        Helper.SetNoPrivilegeTooltip(this, b);
                        return;
                    }
                }
                else
                {
                    b.State = ButtonState.Enabled;
                    Helper.RemoveNoPrivilegeTooltip(this, b);
                }
            }
            #endregion
        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container, then the base toolbar.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// The base class handles the node change first, and then every button state is
        /// recalculated from the updated inventory.
        /// </summary>
        protected override void OnInventoryNodeChanged(VmomiSupport.InventoryTreeNode node)
        {
            base.OnInventoryNodeChanged(node);

            DisableNoPrivilegeButtons();
        }

    }
}
