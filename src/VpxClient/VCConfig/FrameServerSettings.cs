/*
 * Shows a fixed dialog that hosts a configuration control (VimVcConfig) for the selected server
 * service, with a chooser for switching between services. OnLoad fills the chooser, hides it when
 * there is at most one entry, and calls LoadVCSettings. LoadVCSettings gets a cached or newly
 * loaded control, swaps it into the contents panel, and wires its events to the title labels and
 * the OK button. Both OK and a chooser switch start an asynchronous BeginSave, and the save result
 * decides whether the dialog closes or the switch goes ahead. After a save or a cancel, license
 * reports in the active admin view are refreshed if the control reports license changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography;
using VpxClient.Common;
using QuabeVia;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.VCConfig
{
    internal class FrameServerSettings : Form
    {
        protected VimComponent mOwner = null;

        /// <summary>
        /// The control now wired to this form's events, or null when no control could be loaded for
        /// the current service.
        /// </summary>
        private VimVcConfig mVcSettings = null;
        private VimContext mVimContext = null;

        /// <summary>
        /// Keyed by the client assembly path resolved from the service URL, so services that
        /// resolve to the same path share one control instance.
        /// </summary>
        private Dictionary<string, VimVcConfig> mVcConfigMap = null;


        private System.Windows.Forms.Button mButtonHelp;

        private System.Windows.Forms.Button mButtonOK;
        private System.Windows.Forms.Button mButtonCancel;
        private System.Windows.Forms.Label mLabelTitle;
        private System.Windows.Forms.Label mLabelSubtitle;
        private System.Windows.Forms.Panel mPanelTitle;
        private VpxClient.Admin.Controls.VcSelectorComboBox mVcChooser;
        private System.Windows.Forms.Panel mPnlVcSelector;
        private Panel mPnlContents;
        private Panel mPnlButtons;
        private Panel mPnlSpan;
        private Label label1;

        /// <summary>
        /// Must be set before the form loads, because OnLoad reads its Service without a null
        /// check.
        /// </summary>
        public VimContext VimContext { get { return mVimContext; } set { mVimContext = value; } }

        public FrameServerSettings()
        {
            InitializeComponent();

            // HACK
            mLabelTitle.Text = String.Empty;
            mLabelSubtitle.Text = String.Empty;

            this.mVcConfigMap = new Dictionary<string, VimVcConfig>();
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
        }

        void OnDataValidChanged(object sender, EventArgs e)
        {
            try
            {
                this.mButtonOK.Enabled = mVcSettings.DataValid;
            }
            catch (Exception)
            {
                // Any exception while reading DataValid, including one from a null mVcSettings,
                // falls back to enabling OK.
                this.mButtonOK.Enabled = true;
            }
        }

        void OnPageChanged(object sender, EventArgs e)
        {
            // The labels stay blank from the constructor until the hosted control raises its first
            // PageChanged.
            mLabelTitle.Text = mVcSettings.Title;
            mLabelSubtitle.Text = mVcSettings.SubTitle;
        }

        override protected void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Skipped in the designer, where VimContext has not been set.
            if (this.DesignMode)
            {
                return;
            }
            this.Text = Common.Localization.Resource.GetString("VirtualCenter.Configuration.WizardTitle");

            mVcChooser.Init(this.VimContext.Service);

            if (mVcChooser.Items.Count <= 1)
            {
                HideVcSelector();
            }

            LoadVCSettings();
        }

        VimVcConfig GetVcSettingsControl()
        {
            if (mVimContext == null)
            {
                return null;
            }
            // The resolved path is the cache key, so it is computed before anything is loaded.
            var filePath = QuabeVia.Utils.DeploymentScout.GetClientAssemblyPath(
                QuabeVia.Utils.ClientsXml.FetchIfClientsXmlExists(mVimContext.Service.ConnectionInfo.Url.OriginalString));
            if (mVcConfigMap.ContainsKey(filePath))
            {
                return mVcConfigMap[filePath];
            }

            VimComponentLoader compLoader = Globals.ComponentLoaderManager.GetComponentLoader(mVimContext.Service);
            // With no loader, the contents panel shows a placeholder label and null is returned,
            // which makes LoadVCSettings detach the previous control.
            if (compLoader == null)
            {
                mPnlContents.Controls.Clear(); ;

                mPnlContents.Controls.Add(NoComponentPropView.GetNoComponentLabel());
                return null;
            }
            VimVcConfig settingsCtrl = compLoader.GetComponent<VimVcConfig>("VimVcConfig", null);
            // Only non-null controls are cached, so a failed load is tried again on the next call.
            if (settingsCtrl != null)
            {
                mVcConfigMap.Add(filePath, settingsCtrl);
            }
            return settingsCtrl;
        }

        private void HideVcSelector()
        {
            mPnlVcSelector.Visible = false;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            if (mVcSettings != null)
            {
                // The dialog stays open until the asynchronous save reports back through
                // OnSaveFinished.
                mVcSettings.BeginSave(OnSaveFinished);
            }
            else
            {
                // With no control loaded there is nothing to save, so OK closes the dialog at
                // once.
                DialogResult = DialogResult.OK;
            }
        }

        private void OnSaveFinished(bool success)
        {
            if (success)
            {
                DialogResult = DialogResult.OK;
            }
            // A failed save leaves the dialog open so the user can correct the data.
            // Runs after both success and failure, so license reports are refreshed whenever
            // licensing was modified, even if the save then failed.
            RefreshLicenseReports();
        }

        private void mButtonCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of Cancel closes the dialog, so this handler only
            // refreshes license reports.
            RefreshLicenseReports();
        }

        private void RefreshLicenseReports()
        {
            // Reports are refreshed only when a control is loaded and it reports that licensing
            // was modified.
            if (mVcSettings == null || !mVcSettings.LicenseModified)
            {
                return;
            }

            var licenseWizard = GetLicenseView();
            if (licenseWizard != null)
            {
                licenseWizard.RefreshReports();
            }
        }

        private static VimLicenseView GetLicenseView()
        {
            VimLicenseView licenseWizard = null;

            // HACK alert:  the active view is not the license wizard
            if (Globals.TheApp.GetActiveView() is VimAdminView)
            {
                // The as-cast yields null when the active admin view is not a VimLicenseView, and
                // then nothing is refreshed.
                licenseWizard = Globals.TheApp.GetActiveAdminView() as VimLicenseView;
            }
            return licenseWizard;
        }

        private void mButtonHelp_Click(object sender, EventArgs e)
        {
            if (mVcSettings != null)
            {
                mVcSettings.Help();
            }
        }

        /// <summary>
        /// The chooser asks before it switches: the current control's data is saved first, and the
        /// save result decides whether the switch is allowed. With no control loaded, the switch is
        /// allowed at once.
        /// </summary>
        private void mVcChooser_CanChangeSelectionAsync(NotifyHandler<bool> callback)
        {
            if (mVcSettings == null)
            {
                FireVcSelectionChange(callback, true);
            }
            else
            {
                mVcSettings.BeginSave((succeeded) =>
                {
                    FireVcSelectionChange(callback, succeeded);
                });
            }
        }

        private void FireVcSelectionChange(NotifyHandler<bool> callback, bool succeeded)
        {
            // The chooser is refreshed before the callback runs, so a renamed entry already shows
            // its new name when the selection changes.
            RefreshVcChooser();
            if (callback != null)
            {
                callback(succeeded);
            }
        }

        private void RefreshVcChooser()
        {
            if (mVcSettings != null && mVcSettings.VcNameModified)
            {
                // Uses the outgoing control's own service, which is the entry still selected while
                // the save completes.
                mVcChooser.RefreshVcComboItem(mVcSettings.VimContext.Service as VmomiSupport.VcService);
            }
        }

        private void mVcChooser_SelectedVcChanged()
        {
            var vmomiVcService = mVcChooser.SelectedVc;
            OnVcServiceChanged(vmomiVcService);
        }

        void CleanUpOldVcSettingsControl()
        {
            if (mVcSettings != null)
            {
                // Unsubscribing matters because the control stays in the cache, and otherwise it
                // would keep updating this form's labels and OK button while it is hidden.
                mVcSettings.PageChanged -= this.OnPageChanged;
                mVcSettings.DataValidChanged -= this.OnDataValidChanged;
                this.mPnlContents.Controls.Remove(mVcSettings as Control);
                mVcSettings = null;
            }
        }

        void LoadVCSettings()
        {
            VimVcConfig vcConfigControl = GetVcSettingsControl();
            if (vcConfigControl == null)
            {
                CleanUpOldVcSettingsControl();
                return;

            }
            // Reusing the same instance skips rewiring, which would otherwise subscribe the
            // handlers twice.
            if (vcConfigControl != mVcSettings)
            {
                VimVcConfig2 oldConfigControl = mVcSettings as VimVcConfig2;

                VimVcConfig2 newConfigControl = vcConfigControl as VimVcConfig2;

                if (oldConfigControl != null && newConfigControl != null)
                {
                    // When both controls support VimVcConfig2, the page name carries over, so the
                    // user stays on the same page after switching service.
                    newConfigControl.CurrentPageName = oldConfigControl.CurrentPageName;
                }

                CleanUpOldVcSettingsControl();


                mVcSettings = vcConfigControl;
                mVcSettings.PageChanged += this.OnPageChanged;
                mVcSettings.DataValidChanged += this.OnDataValidChanged;
                Control control = mVcSettings as Control;
                // A configuration object that is not a Control is still wired to the events, but
                // nothing is added to the panel.
                if (control != null)
                {
                    mPnlContents.Controls.Clear();
                    mPnlContents.Controls.Add(control);
                    control.Dock = DockStyle.Fill;
                }
            }

            // Runs for reused controls too, so a cached control reloads against the current
            // context.
            mVcSettings.VimContext = mVimContext;
            mVcSettings.Load();
        }

        void OnVcServiceChanged(VmomiSupport.VcService service)
        {
            if (this.VimContext.Service == service)
            {
                return;
            }

            // A new context object is built with the old Data and the new Service, rather than
            // changing the existing context.
            var context = new VimContextImpl();
            context.Data = this.VimContext.Data;
            context.Service = service;
            this.VimContext = context;
         
            LoadVCSettings();
        }

        /// <summary>
        /// Builds the layout from the resource file. AcceptButton maps Enter to ButtonOK_Click, and
        /// CancelButton maps Escape to the Cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameServerSettings));
            this.mButtonHelp = new System.Windows.Forms.Button();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mPanelTitle = new System.Windows.Forms.Panel();
            this.mLabelTitle = new System.Windows.Forms.Label();
            this.mLabelSubtitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mPnlVcSelector = new System.Windows.Forms.Panel();
            this.mVcChooser = new VpxClient.Admin.Controls.VcSelectorComboBox();
            this.mPnlContents = new System.Windows.Forms.Panel();
            this.mPnlButtons = new System.Windows.Forms.Panel();
            this.mPnlSpan = new System.Windows.Forms.Panel();
            this.mPanelTitle.SuspendLayout();
            this.mPnlVcSelector.SuspendLayout();
            this.mPnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // mButtonHelp
            // 
            resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
            this.mButtonHelp.CausesValidation = false;
            this.mButtonHelp.Name = "mButtonHelp";
            this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new System.EventHandler(this.ButtonOK_Click);
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.CausesValidation = false;
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.Click += new System.EventHandler(this.mButtonCancel_Click);
            // 
            // mPanelTitle
            // 
            this.mPanelTitle.BackColor = System.Drawing.SystemColors.Window;
            this.mPanelTitle.Controls.Add(this.mLabelTitle);
            this.mPanelTitle.Controls.Add(this.mLabelSubtitle);
            resources.ApplyResources(this.mPanelTitle, "mPanelTitle");
            this.mPanelTitle.Name = "mPanelTitle";
            // 
            // mLabelTitle
            // 
            resources.ApplyResources(this.mLabelTitle, "mLabelTitle");
            this.mLabelTitle.Name = "mLabelTitle";
            // 
            // mLabelSubtitle
            // 
            resources.ApplyResources(this.mLabelSubtitle, "mLabelSubtitle");
            this.mLabelSubtitle.Name = "mLabelSubtitle";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mPnlVcSelector
            // 
            this.mPnlVcSelector.Controls.Add(this.label1);
            this.mPnlVcSelector.Controls.Add(this.mVcChooser);
            resources.ApplyResources(this.mPnlVcSelector, "mPnlVcSelector");
            this.mPnlVcSelector.Name = "mPnlVcSelector";
            // 
            // mVcChooser
            // 
            this.mVcChooser.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.mVcChooser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mVcChooser, "mVcChooser");
            this.mVcChooser.FormattingEnabled = true;
            this.mVcChooser.Name = "mVcChooser";
            this.mVcChooser.CanChangeSelectionAsync += new VpxClient.Admin.Controls.VcSelectorComboBox.CanChangeSelectionAsyncDelegate(this.mVcChooser_CanChangeSelectionAsync);
            this.mVcChooser.SelectedVcChanged += new VpxClient.Admin.Controls.VcSelectorComboBox.SelectedVcChangedDelegate(this.mVcChooser_SelectedVcChanged);
            // 
            // mPnlContents
            // 
            resources.ApplyResources(this.mPnlContents, "mPnlContents");
            this.mPnlContents.Name = "mPnlContents";
            // 
            // mPnlButtons
            // 
            this.mPnlButtons.Controls.Add(this.mButtonHelp);
            this.mPnlButtons.Controls.Add(this.mButtonOK);
            this.mPnlButtons.Controls.Add(this.mButtonCancel);
            resources.ApplyResources(this.mPnlButtons, "mPnlButtons");
            this.mPnlButtons.Name = "mPnlButtons";
            // 
            // mPnlSpan
            // 
            resources.ApplyResources(this.mPnlSpan, "mPnlSpan");
            this.mPnlSpan.Name = "mPnlSpan";
            // 
            // FrameServerSettings
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mPnlContents);
            this.Controls.Add(this.mPnlButtons);
            this.Controls.Add(this.mPnlVcSelector);
            this.Controls.Add(this.mPnlSpan);
            this.Controls.Add(this.mPanelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrameServerSettings";
            this.mPanelTitle.ResumeLayout(false);
            this.mPnlVcSelector.ResumeLayout(false);
            this.mPnlVcSelector.PerformLayout();
            this.mPnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
