/*
 * Gives a network folder a single New Folder button. A click creates a folder under the current
 * managed object, which must be a Folder. DisableNoPrivilegeButtons enables the button when
 * ShowNewFolderCommandInFolder allows it. Otherwise it disables the button, and adds the
 * no-privilege tooltip only when Folder.Create is missing on the folder.
 */
#region Using directives
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.HostProfile;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using QuabeVia;
using EvteTo.CustomControls;
using VpxClientCommon.Toolbars;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using Vmomi;
using System.ComponentModel;
using ButtonState = EvteTo.CustomControls.ButtonState;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
#endregion

namespace VpxClient.Toolbars
{
	/// <summary>
	/// Toolbar shown for network folders.
    /// </summary>
    public class NetworkFolderToolbar : InventoryToolbar
    {
        /// <summary>
        /// Assigned by InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public NetworkFolderToolbar()
            : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The label and tooltip come from the DatacenterToolbar resource key, not from a key
            // for this toolbar.
            AddButton(
             "NewFolder",
             Resource.GetString("Toolbars.DatacenterToolbar.NewFolder"),
             Resource.GetString("Toolbars.DatacenterToolbar.NewFolder"),
             "buttons/new-folder");
        }

        /// <summary>
        /// Registers with the shared component manager under an empty key before base handling.
        /// </summary>
        public override void OnFirstVimContext()
        {
            Common.VimComponentManagerImpl.Instance.AddComponent("", this, null);
            base.OnFirstVimContext();
        }

        /// <summary>
        /// The extension-point ID for the network folder toolbar.
        /// </summary>
        public override string Id
        {
            get
            {
                return EvteTo.VIClient.Plugins2.ExtensionPoints.Toolbars.NetworkFolder;
            }
        }

        public override void OnButtonClicked(ButtonEx button)
        {
            base.OnButtonClicked(button);

            switch (button.ID)
            {
                case "NewFolder":
                    // The current object must be a Vmomi.Folder, or the cast throws.
                    UiCommands.Folder.CreateFolder((Vmomi.Folder)mManagedObject);
                    break;
                default:
                    break;
            }
        }

        public override void DisableNoPrivilegeButtons()
        {
            // This cast requires the current object to be a ManagedEntity even when the privilege
            // check below never runs.
            Vmomi.ManagedEntity mEntity = (Vmomi.ManagedEntity)ManagedObject;
            ButtonEx b = GetButton("NewFolder");

            #region DisableNoPrivilegeButtons
            if (!Helper.ShowNewFolderCommandInFolder(ManagedObject))
            {
                b.State = ButtonState.Disabled;
                // The tooltip is added only when the Folder.Create privilege is missing. Other
                // reasons disable the button without a tooltip.
                if (!Helper.CheckPrivilegeOnEntity(
                        mEntity, PrivilegeIds.Folder.Create))
                    Helper.SetNoPrivilegeTooltip(this, b);
            }
            else
            {
                // Enabling here sets ButtonState.Normal, not ButtonState.Enabled.
                b.State = ButtonState.Normal;
                Helper.RemoveNoPrivilegeTooltip(this, b);
            }
            #endregion

        }

        #region Component Designer generated code
        /// <summary>
        /// Disposes the designer container when present, then the base toolbar.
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

  
    }
}
