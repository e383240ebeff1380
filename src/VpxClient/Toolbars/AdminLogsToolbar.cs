/*
 * Provides a toolbar with one export button for a host logs tab, whose enabled state depends on
 * the global diagnostics privilege on the inventory root. Each managed object refresh recomputes
 * the button state. Clicking the button asks the current service to generate diagnostics logs.
 */
using VpxClientCommon.Toolbars;

namespace VpxClient.Toolbars
{
    /// <summary>
    /// A tool bar that shows available actions of a Host logs tab
    /// </summary>
    public class AdminLogsToolbar : ToolbarBase
    {
        /// <summary>
        /// This ID registers the button, looks it up in DisableNoPrivilegeButtons and matches
        /// clicks in OnButtonClicked, so all three uses must stay in step.
        /// </summary>
        public const string BUTTON_CURR_LOG = "ExportCurrentLog";
        private System.ComponentModel.IContainer components;
        private EvteTo.CustomControls.ButtonEx mExportCurrentLogButton;
        private VpxClient.Host.SystemLog.SystemLogs mSysLogView;

        public AdminLogsToolbar()
        {
            // This creates the components container that Dispose later frees.
            InitializeComponent();
            mSysLogView=null;
            this.mExportCurrentLogButton = this.AddButton(BUTTON_CURR_LOG,
                VpxClient.Common.Localization.Resource.GetString("Toolbars.AdminLogsToolbar.ExportLog"),
                VpxClient.Common.Localization.Resource.GetString("Toolbars.AdminLogsToolbar.ExportsCurrentLog"),
                "buttons/export-logs");
        }

        /// <summary>
        ///  Called when MoRef changed
        /// </summary>
        protected override void RefreshManagedObjectRelatedData()
        {
            base.RefreshManagedObjectRelatedData();
            // The base refresh runs first, then the button state is recomputed against the new
            // context.
            this.DisableNoPrivilegeButtons();
        }

        public override void DisableNoPrivilegeButtons()
        {
            EvteTo.CustomControls.ButtonEx button = this.GetButton(AdminLogsToolbar.BUTTON_CURR_LOG);
            // With no context, CheckPrivilege returns false, so the button stays disabled and
            // shows the no-privilege tooltip until a context exists.
            if(!CheckPrivilege())
            {
                button.State = EvteTo.CustomControls.ButtonState.Disabled;
                VpxClient.Common.Util.Helper.SetNoPrivilegeTooltip(this, button);
            }
            else
            {
                button.State = EvteTo.CustomControls.ButtonState.Enabled;
                VpxClient.Common.Util.Helper.RemoveNoPrivilegeTooltip(this, button);
            }
        }

        private bool CheckPrivilege()
        {
            if (mVimContext == null) return false;
            // The check runs on the inventory root entity, so it tests a global privilege, not one
            // on a single host.
            return VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)mVimContext.Service.Inventory.Root.ManagedObject, VmomiSupport.PrivilegeIds.Global.Diagnostics);
        }

        public void SetSysLogView(VpxClient.Host.SystemLog.SystemLogs slView)
        {
            this.mSysLogView = slView;
        }

        public override void OnButtonClicked(EvteTo.CustomControls.ButtonEx b)
        {
            base.OnButtonClicked(b);

            switch (b.ID)
            {
                // Clicks on any other button ID get only the base handling.
                case BUTTON_CURR_LOG:
                    this.DownloadCurrentLog();
                    return;
            }
        }

        /// <summary>
        ///    Export Logging information.
        /// </summary>
        private void DownloadCurrentLog()
        {         
            // This is reached only through the export button, which DisableNoPrivilegeButtons
            // leaves disabled while mVimContext is null.
            VpxClient.Common.UiCommands.Admin.GenerateDiagnosticsLogs(this.mVimContext.Service, true);            
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is freed only on an explicit dispose, not when disposing is
            // false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
