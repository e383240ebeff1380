/*
 * Builds the toolbar shown for a resource pool, with New VM, New Resource Pool and New vApp
 * buttons. SetObject collects every ManagedObject in the current context data into mManagedObjects
 * and hands the first one to the base class. Commands then act on mManagedObject, while the list's
 * size decides whether several objects are selected. With more than one selected, node changes,
 * refreshes and privilege checks disable all three buttons. Otherwise DisableNoPrivilegeButtons
 * sets each button from Helper checks and sets or clears a no-privilege tooltip. The New vApp
 * button is removed on single-host inventories, so later lookups of it must allow null.
 */
namespace VpxClient.Toolbars
{
    using VmomiSupport;
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using EvteTo.Vim;
    using VpxClientCommon.Toolbars;
    using EvteTo.CustomControls;
    using EvteTo.Vim.Ui.Framework;

    using global::VpxClient.Common;
    using global::VpxClient.Common.Localization;
    using global::VpxClient.Common.Util;
    using static global::VpxClient.Common.UiCommands;
    using QuabeVia;
    using QuabeVia.Utils;
    using EvteTo.VIClient.Plugins2;
    using PrivilegeIds = VmomiSupport.PrivilegeIds;

    /// <summary>
    /// VirtualAppToolbar derives from this class and reuses its three button IDs, mManagedObjects
    /// and MultipleSelection.
    /// </summary>
    public class ResourcePoolToolbar : InventoryToolbar
    {
        /// <summary>
        /// These IDs are used by the constructor, by the OnButtonClicked switch and by GetButton
        /// lookups, so each value must stay the same in all of those places.
        /// </summary>
        protected const string NewVm = "NewVM";
        protected const string NewResPool = "NewResPool";
        protected const string NewVApp = "NewVApp";

        /// <summary>
        /// Refilled on every SetObject call from the context data; entry 0 becomes the base class's
        /// object.
        /// </summary>
        protected ManagedObjectArray mManagedObjects;
        protected bool MultipleSelection
        {
            // True only with two or more entries, so an empty list or a single entry counts as a
            // single selection.
            get { return mManagedObjects.Count > 1; }
        }

        /// <summary>
        /// InitializeComponent here does not assign this field, so Dispose checks it for null
        /// before disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// ResourcePoolToolbar constructor
        /// </summary>
        public ResourcePoolToolbar()
        {
            InitializeComponent();
            // Each button gets the same localized string twice, and the last argument names its
            // image.
            base.AddButton(NewVm, Resource.GetString("Toolbars.ResourcePoolToolbar.NewVM"), Resource.GetString("Toolbars.ResourcePoolToolbar.NewVM"), "buttons/new-vm");
            base.AddButton(NewResPool, Resource.GetString("Toolbars.ResourcePoolToolbar.NewResPool"), Resource.GetString("Toolbars.ResourcePoolToolbar.NewResPool"), "buttons/new-rp");
            base.AddButton(NewVApp, Resource.GetString("Toolbars.ResourcePoolToolbar.NewVApp"), Resource.GetString("Toolbars.ResourcePoolToolbar.NewVApp"), "buttons/new-vapp");
            // The list must exist before MultipleSelection is read by any of the overrides below.
            mManagedObjects = new ManagedObjectArray();
        }

        /// <summary>
        /// called when a first context is set
        /// </summary>
        public override void OnFirstVimContext()
        {
            // Registers this toolbar with the component manager under an empty key, and does it
            // before the base class handles the first context.
            VimComponentManagerImpl.Instance.AddComponent("", this, null);
            base.OnFirstVimContext();
        }

        public override String Id
        {
            // This is the extension point ID for this toolbar; VirtualAppToolbar overrides it with
            // its own.
            get { return ExtensionPoints.Toolbars.ResourcePool; }
        }

        /// <summary>
        /// set resource pool
        /// </summary>
        /// <param name="obj">being a resource pool object</param>
        protected override void SetObject(ManagedObject obj)
        {

            // remove the New vApp button when connected to a single host
            if ((obj != null) && obj.Service.Inventory.IsSingleHost)
            {
                // The button is removed only if it is still present, so repeated SetObject calls
                // on a single-host connection don't remove it twice. Nothing here adds it back.
                EvteTo.CustomControls.ButtonEx button = GetButton(NewVApp);
                if (button != null)
                {
                    base.RemoveButton(button);
                }
            }

            // The list is cleared before the null check, so a null object leaves it empty and
            // MultipleSelection false.
            mManagedObjects.Clear();
            if (obj == null)
            {
                base.SetObject(null);
                return;
            }

            //
            // its seems that we can have multiple views with the same root resource pool object.
            //
            foreach (Object item in VimContext.Data.Values)
            {
                // Context values that are not ManagedObjects are skipped. For example, two pools
                // and a string in the context give a list of two, which makes MultipleSelection
                // true.
                if (item is ManagedObject)
                    mManagedObjects.Append((ManagedObject)item);
            }
            
            // This check runs in debug builds only: the object passed in should be one of the
            // collected context objects.
            VpxDebug.Assert(mManagedObjects.Contains(obj));

            // The base class gets the first collected entry rather than obj itself, so
            // mManagedObject follows the order of the context data.
            base.SetObject(mManagedObjects[0]);
        }

        public override void OnButtonClicked(EvteTo.CustomControls.ButtonEx button)
        {
            // The base class handles the click first, then the switch runs the command that
            // matches the button's ID.
            base.OnButtonClicked(button);

            switch (button.ID)
            {
                case NewVm:
                    // NewVM casts mManagedObject directly to ResourcePool, while the other two
                    // commands use as, which passes null for an object that isn't a pool.
                    global::VpxClient.Common.UiCommands.VirtualMachine.NewVM((Vmomi.ResourcePool)mManagedObject);
                    break;
                case NewResPool:
                    // A new pool is created through EditResourcePool, with both trailing arguments
                    // null.
                    global::VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(mManagedObject as Vmomi.ResourcePool, null, null);
                    break;
                case NewVApp:
                    // The pool is passed as the parent and the folder as null;
                    // VirtualMachineFolderToolbar passes the reverse.
                    global::VpxClient.Common.UiCommands.VirtualApp.CreateVApp(mManagedObject as Vmomi.ResourcePool, null, VimContext.Service);
                    break;
            }
        }

        protected override void OnInventoryNodeChanged(InventoryTreeNode node)
        {
            // With several objects selected, the New buttons are disabled before the base class
            // handles the node change.
            if (MultipleSelection)
            {
                DisableNewButtons();
            }

            base.OnInventoryNodeChanged(node);
        }

        protected override void RefreshManagedObjectRelatedData()
        {
            // The base class refreshes first, so the multi-selection disable below gets the final
            // say.
            base.RefreshManagedObjectRelatedData();

            if (MultipleSelection)
            {
                DisableNewButtons();
                return;
            }
        }

        /// <summary>
        /// Disable buttons with no privilege
        /// </summary>
        public override void DisableNoPrivilegeButtons()
        {
            // Returns early because the checks below look only at mManagedObject and would
            // otherwise re-enable buttons for a multi-selection.
            if (MultipleSelection)
            {
                DisableNewButtons();
                return;
            }
            // New virtual machine button
            EvteTo.CustomControls.ButtonEx button = GetButton(NewVm);
            // When Helper hides the command, the button is disabled. The no-privilege tooltip is
            // added only if AssignVMToPool is missing on the pool; otherwise the tooltip is left
            // as it was.
            if (!Helper.ShowNewVmCommandInResPool(mManagedObject))
            {
                button.State = EvteTo.CustomControls.ButtonState.Disabled;
                if (!Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)mManagedObject, PrivilegeIds.Resource.AssignVMToPool))
                {
                    Helper.SetNoPrivilegeTooltip(this, button);
                }
            }
            else
            {
                button.State = EvteTo.CustomControls.ButtonState.Normal;
                Helper.RemoveNoPrivilegeTooltip(this, button);
            }

            // New resource pool button
            button = GetButton(NewResPool);
            if (!Helper.ShowNewResPoolCommandInResPool(mManagedObject))
            {
                button.State = EvteTo.CustomControls.ButtonState.Disabled;
                //check "createPool" privilege on root resource pool entity by design.
                Vmomi.ManagedEntity rootResPoolMoRef = Helper.GetRootResPool(mManagedObject);
                if (rootResPoolMoRef != null && !Helper.CheckPrivilegeOnEntity(rootResPoolMoRef, PrivilegeIds.Resource.CreatePool))
                {
                    Helper.SetNoPrivilegeTooltip(this, button);
                }
            }
            else
            {
                button.State = EvteTo.CustomControls.ButtonState.Normal;
                Helper.RemoveNoPrivilegeTooltip(this, button);
            }

            // New vApp button
            button = GetButton(NewVApp);
            // This button can be absent after SetObject removed it for a single-host inventory.
            if (button != null)
            {
                if (!Helper.ShowNewVAppCommandInResPool(mManagedObject))
                {
                    button.State = EvteTo.CustomControls.ButtonState.Disabled;
                    // Unlike the pool button, VApp.Create is checked on the selected pool itself.
                    if (!Helper.CheckPrivilegeOnEntity(mManagedObject as Vmomi.ManagedEntity, PrivilegeIds.VApp.Create))
                    {
                        Helper.SetNoPrivilegeTooltip(this, button);
                    }
                }
                else
                {
                    button.State = EvteTo.CustomControls.ButtonState.Normal;
                    Helper.RemoveNoPrivilegeTooltip(this, button);
                }
            }
        }

        private void DisableNewButtons()
        {
            // Called for multi-selection from all three overrides above.
            DisableButtons(NewVm, NewResPool, NewVApp);
        }

        /// <summary>
        /// IDs that GetButton doesn't find are skipped, so a removed NewVApp button does no harm.
        /// </summary>
        protected void DisableButtons(params string[] ids)
        {
            foreach (string id in ids)
            {
                EvteTo.CustomControls.ButtonEx button = GetButton(id);
                if (button != null)
                {
                    button.State = EvteTo.CustomControls.ButtonState.Disabled;
                }
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is released only on an explicit dispose; base.Dispose runs in both
            // cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResourcePoolToolbar));
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ResourcePoolToolbar";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion

    }

}
