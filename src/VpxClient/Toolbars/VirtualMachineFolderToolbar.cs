/*
 * Builds the toolbar for a virtual machine folder, with New Folder, New VM and New vApp buttons,
 * all acting on the folder held by the base class. It tracks a single object, so there is no
 * multi-selection handling. Button IDs are string literals, so the constructor, OnButtonClicked
 * and DisableNoPrivilegeButtons must spell them the same way. The Helper folder checks enable or
 * disable each button. Only New Folder can get a no-privilege tooltip; the other two are only
 * disabled or re-enabled.
 */
namespace VpxClient.Toolbars
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using EvteTo.CustomControls;
    using VpxClientCommon.Toolbars;
    using EvteTo.Vim;
    using EvteTo.VIClient.Plugins2;

    using global::VpxClient.Common;
    using global::VpxClient.Common.Localization;
    using global::VpxClient.Common.Util;
    using static global::VpxClient.Common.UiCommands;

    using VpxClient.Common.Localization;
    using PrivilegeIds = VmomiSupport.PrivilegeIds;

    /// <summary>
    /// Toolbar for a virtual machine folder.
    /// </summary>
    public class VirtualMachineFolderToolbar : InventoryToolbar
    {
        /// <summary>
        /// InitializeComponent creates this container and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// VirtualMachineFolderToolbar constructor
        /// </summary>
        public VirtualMachineFolderToolbar()
        {
            InitializeComponent();

            // The labels reuse resource keys under DatacenterToolbar and HostSystemToolbar; the
            // same string is passed twice for each button.
            AddButton("NewFolder", Resource.GetString("Toolbars.DatacenterToolbar.NewFolder"), Resource.GetString("Toolbars.DatacenterToolbar.NewFolder"), "buttons/new-vm-folder");
            AddButton("NewVM", Resource.GetString("Toolbars.HostSystemToolbar.NewVM"), Resource.GetString("Toolbars.HostSystemToolbar.NewVM"), "buttons/new-vm");
            AddButton("NewVApp", Resource.GetString("Toolbars.HostSystemToolbar.NewVApp"), Resource.GetString("Toolbars.HostSystemToolbar.NewVApp"), "buttons/new-vapp");
        }

        /// <summary>
        /// called when a first context is set
        /// </summary>
        public override void OnFirstVimContext()
        {
            // Registers this toolbar with the component manager under an empty key before the base
            // class handles the first context.
            VimComponentManagerImpl.Instance.AddComponent("", this, null);
            base.OnFirstVimContext();
        }

        public override String Id
        {
            // This is the extension point ID that identifies this toolbar.
            get { return ExtensionPoints.Toolbars.VirtualMachineFolder; }
        }

        /// <summary>
        /// Called when a button is clicked. Needs to override.
        /// </summary>
        /// <param name="button"></param>
        public override void OnButtonClicked(ButtonEx button)
        {
            base.OnButtonClicked(button);

            switch (button.ID)
            {
                case "NewFolder":
                    // Each command casts mManagedObject directly to Folder.
                    global::VpxClient.Common.UiCommands.Folder.CreateFolder((Vmomi.Folder)mManagedObject);
                    break;
                case "NewVM":
                    // The folder is passed to NewVM typed as a ManagedEntity.
                    global::VpxClient.Common.UiCommands.VirtualMachine.NewVM((Vmomi.ManagedEntity)(Vmomi.Folder)mManagedObject);
                    break;
                case "NewVApp":
                    // A null pool and the folder as the parent, the reverse of
                    // ResourcePoolToolbar's call.
                    global::VpxClient.Common.UiCommands.VirtualApp.CreateVApp(null, (Vmomi.Folder)mManagedObject, VimContext.Service);
                    break;
            }
        }

        /// <summary>
        /// Disable buttons with no privilege
        /// </summary>
        public override void DisableNoPrivilegeButtons()
        {
            // we check the privilege against the folder
            Vmomi.ManagedEntity moRef = (Vmomi.ManagedEntity)base.ManagedObject;

            // New folder button
            ButtonEx button = GetButton("NewFolder");
            // The visibility check uses base.ManagedObject, and the privilege check uses the
            // ManagedEntity cast taken from it.
            if (!Helper.ShowNewFolderCommandInFolder(base.ManagedObject))
            {
                button.State = EvteTo.CustomControls.ButtonState.Disabled;
                // The tooltip is set only if Folder.Create is missing on the folder; otherwise it
                // is left as it was.
                if (!Helper.CheckPrivilegeOnEntity(moRef, PrivilegeIds.Folder.Create))
                {
                    Helper.SetNoPrivilegeTooltip(this, button);
                }
            }
            else
            {
                button.State = EvteTo.CustomControls.ButtonState.Normal;
                Helper.RemoveNoPrivilegeTooltip(this, button);
            }

            // New VM button
            button = GetButton("NewVM");
            // No privilege is checked for New VM, so a disabled button gets no tooltip here.
            if (!Helper.ShowNewVmCommandInFolder(mManagedObject))
            {
                button.State = EvteTo.CustomControls.ButtonState.Disabled;
            }
            else
            {
                button.State = EvteTo.CustomControls.ButtonState.Normal;
                Helper.RemoveNoPrivilegeTooltip(this, button);
            }

            // New vApp button
            button = GetButton("NewVApp");
            // The return only ends the method; New vApp is the last button handled.
            if (!Helper.ShowNewVAppCommandInFolder(mManagedObject))
            {
                button.State = EvteTo.CustomControls.ButtonState.Disabled;
                return;
            }
            button.State = EvteTo.CustomControls.ButtonState.Normal;
            Helper.RemoveNoPrivilegeTooltip(this, button);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose and only if it exists;
            // base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
