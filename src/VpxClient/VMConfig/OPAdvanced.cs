/*
 * Edits a virtual machine's advanced flags on a settings page: acceleration, logging, monitor type
 * and extra config entries. Activate reads mCE.OutSpec and mCE.Options into checkboxes and radio
 * buttons, choosing between an older debug-info flag and a server-supplied list of monitor type
 * names. Deactivate writes the selected monitor type back. The checkbox handlers write their flags
 * into the spec as soon as the page has been activated, then refresh the summary that GetSummary
 * builds. The parameters button passes the spec's extra config to a dialog and stores the dialog's
 * results on OK.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using QuabeVia.Soap;

using Vmomi.Vm;

using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
    /// <summary>
    /// Advanced Settings. Advnaced configuration for virtual machine.
    /// </summary>
    public class OPAdvanced : GenericPage
    {
        #region Members

        // data
        protected String mSummaryAcc;
        protected String mSummaryNormal;

        /// <summary>
        /// Monitor type names compared case-insensitively against the server's supported list and
        /// the spec's current value, and written back by Deactivate.
        /// </summary>
        protected String mEnumNormal;
        protected String mEnumDebug;
        protected String mEnumStats;
        protected String mEnumBoth;

        /// <summary>
        /// Set by Activate when the options carry no supported monitor type list; Deactivate then
        /// also writes RunWithDebugInfo.
        /// </summary>
        protected bool mUseOldMethod;

        private System.ComponentModel.IContainer components;
        private CheckBox chkDisableAcc;
        private CheckBox chkLogging;
        private GroupBox grpSettings;
        private GroupBox grpDebugStats;
        private RadioButton radBoth;
        private RadioButton radDebug;
        private RadioButton radStatistics;
        private RadioButton radNormal;
        private GroupBox grpExtraConfig;
        private Label staticExtraConfig;
        private Button butExtraConfig;

        #endregion

        #region Ctors

        /// <summary>
        /// Builds the controls only; the strings and help ID set by the other constructor stay
        /// unset.
        /// </summary>
        public OPAdvanced() {
            InitializeComponent();
        }

        public OPAdvanced(ConfigEditor ce) : base(ce)
        {
            InitializeComponent();

            // Static data
            mName = VpxClient.Common.Localization.Resource.GetString("VMConfig.OPAdvanced.Title");
            mSummaryAcc = Resource.GetString("CfgEdit.OPAdvanced.SummaryAcc");
            mSummaryNormal = Resource.GetString("CfgEdit.OPAdvanced.SummaryNormal");

            mEnumNormal = TypeOps.ServerGivenEnumName(FlagInfo.MonitorType.monitorTypeRelease);
            mEnumDebug = TypeOps.ServerGivenEnumName(FlagInfo.MonitorType.monitorTypeDebug);
            mEnumStats = TypeOps.ServerGivenEnumName(FlagInfo.MonitorType.monitorTypeStats);
            // radBoth is enabled or checked only when a compared string equals this literal,
            // ignoring case.
            mEnumBoth = "zzzNeverMatchThisStringzzz";

            mHelpID = "IDH_OPT_ADVANCED";
        }


        #endregion

        #region Externals

        /// <summary>
        /// GenericPage.GetSummary() implementation.
        /// </summary>
        public override String GetSummary() 
        {
            // A null DisableAcceleration fails the == true test, so an unset flag yields the
            // normal summary.
            if (mCE.OutSpec.Flags.DisableAcceleration == true)
                return (mSummaryAcc);
            else
                return (mSummaryNormal);
        }

        /// <summary>
        /// GenericPage.Activate() implementation.
        /// </summary>
        public override void Activate(ListViewEx list, ListViewItem item)
        {
            // Both checkboxes follow the Settings privilege, and the extra config button follows
            // AdvancedConfig.
            base.Activate(list, item);

            // init state
            chkDisableAcc.Enabled = mCE.Privileges.Settings;
            chkLogging.Enabled = mCE.Privileges.Settings;

            // Prepare for setting up UI based on MonitorType
            bool supportsNormal = false;
            bool supportsDebug = false;
            bool supportsStats = false;
            bool supportsBoth = false;

            // Get the list of new supported monitor types.  If we're
            // talking to an older host, this may return null (unsupported
            // VMODL property), or return an array with 0 elements (however
            // that will probably not happen).
            if (mCE.Options.SupportedMonitorType == null ||
                    mCE.Options.SupportedMonitorType.Count < 1)
            {
                // Use the old support.
                mUseOldMethod = true;
                // With no list to consult, only Normal and Debug are offered; they map onto the
                // true/false debug-info flag.
                supportsNormal = true;
                supportsDebug = true;
            }
            else
            {
                // use the list of new support values
                foreach (string supported in mCE.Options.SupportedMonitorType)
                {
                    // Each supported name enables at most one radio button; names matching none of
                    // the four only raise a debug assertion.
                    if (String.Compare(supported, mEnumNormal, true) == 0)
                        supportsNormal = true;
                    else if (String.Compare(supported, mEnumDebug, true) == 0)
                        supportsDebug = true;
                    else if (String.Compare(supported, mEnumStats, true) == 0)
                        supportsStats = true;
                    else if (String.Compare(supported, mEnumBoth, true) == 0)
                        supportsBoth = true;
                    else
                        VpxDebug.Assert(false, "Unrecognized SupportedMonitorType '" + supported + "'");
                }
            }

            // set up UI for MonitorType
            radNormal.Enabled = supportsNormal;
            radDebug.Enabled = supportsDebug;
            radStatistics.Enabled = supportsStats;
            radBoth.Enabled = supportsBoth;

            // Don't enable these options unless the user has permissions.
            butExtraConfig.Enabled = mCE.Privileges.AdvancedConfig;

            // set UI state
            chkDisableAcc.Checked = mCE.OutSpec.Flags.DisableAcceleration ?? false;
            chkLogging.Checked = mCE.OutSpec.Flags.EnableLogging ?? false;
            
            // Setup a default in case lower level code fails
            radNormal.Checked = false;
            // The four radio buttons share grpDebugStats, so checking one unchecks the others;
            // clearing them all first leaves nothing selected if no branch below checks one.
            radDebug.Checked = false;
            radStatistics.Checked = false;
            radBoth.Checked = false;

            // Select the appropriate option for the MonitorType
            if (mUseOldMethod)
            {
                // set just the easy one (normal = /enableDebug:false)
                radNormal.Checked = (mCE.OutSpec.Flags.RunWithDebugInfo == false) || 
                                    (mCE.OutSpec.Flags.RunWithDebugInfo == null);
                // Example: RunWithDebugInfo null or false checks Normal; true checks Debug.
                radDebug.Checked = !radNormal.Checked;
            }
            else
            {
                bool key_not_found = false;

                // A null or empty MonitorType_ is treated as Normal.
                if (mCE.OutSpec.Flags.MonitorType_ == null ||
                        mCE.OutSpec.Flags.MonitorType_ == String.Empty ||
                        String.Compare(mCE.OutSpec.Flags.MonitorType_, mEnumNormal, true) == 0)
                {
                    if (!supportsNormal)
                        key_not_found = true;

                    // The button is checked even when its type is unsupported; key_not_found only
                    // drives the diagnostics below.
                    radNormal.Checked = true;
                }
                else if (String.Compare(mCE.OutSpec.Flags.MonitorType_, mEnumDebug, true) == 0)
                {
                    if (!supportsDebug)
                        key_not_found = true;

                    radDebug.Checked = true;
                }
                else if (String.Compare(mCE.OutSpec.Flags.MonitorType_, mEnumStats, true) == 0)
                {
                    if (!supportsStats)
                        key_not_found = true;

                    radStatistics.Checked = true;
                }
                else if (String.Compare(mCE.OutSpec.Flags.MonitorType_, mEnumBoth, true) == 0)
                {
                    if (!supportsBoth)
                        key_not_found = true;

                    radBoth.Checked = true;
                }
                else
                {
                    // unknown string
                    key_not_found = true;
                }

                // This branch runs only in the new-method path, so SupportedMonitorType was
                // non-null and non-empty when the trace loop below reads it.
                if (key_not_found)
                {
                    string tmp = "null";
                    if (mCE.OutSpec.Flags.MonitorType_ != null)
                        tmp = mCE.OutSpec.Flags.MonitorType_;
                    VpxDebug.Assert(false, "hostagent problem: selected MonitorType (" +
                                          tmp + ") is unrecognized or not supported. " +
                                          "See client log for more details.");
                    Log.Trace("Unrecognized or unsupported MonitorType!.");
                    Log.Trace("  MonitorType='" + tmp + "'");
                    Log.Trace("  SupportedMonitorTypes=");
                    foreach (string val in mCE.Options.SupportedMonitorType)
                    {
                        Log.Trace("    '" + val + "'");
                    }
                }
            }

            // if VM isn't powered off, disable some stuff
            if (mCE.VMPowerState != Vmomi.VirtualMachine.PowerState.poweredOff)
            {
                // Unless the VM is powered off, extra config and the monitor type group are
                // disabled whatever the privileges or supported types.
                butExtraConfig.Enabled = false;
                grpDebugStats.Enabled = false;
            }

            // Set last so the CheckedChanged handlers ignore the Checked assignments made above
            // during the first activation.
            mIsActivated = true;
        }

        /// <summary>
        /// GenericPage.Deactivate() implementation.
        /// </summary>
        public override bool Deactivate()
        {
            // In the old mode Debug maps to true and Normal to false, and MonitorType_ is still
            // written below.
            if (mUseOldMethod)
            {
                mCE.OutSpec.Flags.RunWithDebugInfo = radDebug.Checked;
            }

            // for now,  set vice versa
            if (radNormal.Checked)
                mCE.OutSpec.Flags.MonitorType_ = mEnumNormal;
            else if (radDebug.Checked)
                mCE.OutSpec.Flags.MonitorType_ = mEnumDebug;
            else if (radStatistics.Checked)
                mCE.OutSpec.Flags.MonitorType_ = mEnumStats;
            else if (radBoth.Checked)
                // Can't edit an invalid item, resetting to sane value
                mCE.OutSpec.Flags.MonitorType_ = mEnumStats;

	    // When no radio button is checked, MonitorType_ keeps its previous value. A checked Both
	    // is saved as the Stats name.
	    return (true);
        }

        #endregion

        #region Dispose/InitializeComponent

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed disposal releases the designer's component container; the base class
            // always runs.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required for Visual Designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPAdvanced));
            this.grpSettings = new System.Windows.Forms.GroupBox();
            this.chkDisableAcc = new System.Windows.Forms.CheckBox();
            this.chkLogging = new System.Windows.Forms.CheckBox();
            this.butExtraConfig = new System.Windows.Forms.Button();
            this.grpExtraConfig = new System.Windows.Forms.GroupBox();
            this.staticExtraConfig = new System.Windows.Forms.Label();
            this.grpDebugStats = new System.Windows.Forms.GroupBox();
            this.radBoth = new System.Windows.Forms.RadioButton();
            this.radDebug = new System.Windows.Forms.RadioButton();
            this.radStatistics = new System.Windows.Forms.RadioButton();
            this.radNormal = new System.Windows.Forms.RadioButton();
            this.grpSettings.SuspendLayout();
            this.grpExtraConfig.SuspendLayout();
            this.grpDebugStats.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSettings
            // 
            resources.ApplyResources(this.grpSettings, "grpSettings");
            this.grpSettings.Controls.Add(this.chkDisableAcc);
            this.grpSettings.Controls.Add(this.chkLogging);
            this.grpSettings.Name = "grpSettings";
            this.grpSettings.TabStop = false;
            // 
            // chkDisableAcc
            // 
            resources.ApplyResources(this.chkDisableAcc, "chkDisableAcc");
            this.chkDisableAcc.Name = "chkDisableAcc";
            this.chkDisableAcc.CheckedChanged += new System.EventHandler(this.OnDisableAccChanged);
            // 
            // chkLogging
            // 
            resources.ApplyResources(this.chkLogging, "chkLogging");
            this.chkLogging.Name = "chkLogging";
            this.chkLogging.CheckedChanged += new System.EventHandler(this.OnLoggingChanged);
            // 
            // butExtraConfig
            // 
            resources.ApplyResources(this.butExtraConfig, "butExtraConfig");
            this.butExtraConfig.Name = "butExtraConfig";
            this.butExtraConfig.Click += new System.EventHandler(this.OnParametersButton);
            // 
            // grpExtraConfig
            // 
            resources.ApplyResources(this.grpExtraConfig, "grpExtraConfig");
            this.grpExtraConfig.Controls.Add(this.staticExtraConfig);
            this.grpExtraConfig.Controls.Add(this.butExtraConfig);
            this.grpExtraConfig.Name = "grpExtraConfig";
            this.grpExtraConfig.TabStop = false;
            // 
            // staticExtraConfig
            // 
            resources.ApplyResources(this.staticExtraConfig, "staticExtraConfig");
            this.staticExtraConfig.Name = "staticExtraConfig";
            // 
            // grpDebugStats
            // 
            resources.ApplyResources(this.grpDebugStats, "grpDebugStats");
            this.grpDebugStats.Controls.Add(this.radBoth);
            this.grpDebugStats.Controls.Add(this.radDebug);
            this.grpDebugStats.Controls.Add(this.radStatistics);
            this.grpDebugStats.Controls.Add(this.radNormal);
            this.grpDebugStats.Name = "grpDebugStats";
            this.grpDebugStats.TabStop = false;
            // 
            // radBoth
            // 
            resources.ApplyResources(this.radBoth, "radBoth");
            this.radBoth.Name = "radBoth";
            this.radBoth.TabStop = true;
            this.radBoth.UseVisualStyleBackColor = true;
            // 
            // radDebug
            // 
            resources.ApplyResources(this.radDebug, "radDebug");
            this.radDebug.Name = "radDebug";
            this.radDebug.TabStop = true;
            this.radDebug.UseVisualStyleBackColor = true;
            // 
            // radStatistics
            // 
            resources.ApplyResources(this.radStatistics, "radStatistics");
            this.radStatistics.Name = "radStatistics";
            this.radStatistics.TabStop = true;
            this.radStatistics.UseVisualStyleBackColor = true;
            // 
            // radNormal
            // 
            resources.ApplyResources(this.radNormal, "radNormal");
            this.radNormal.Name = "radNormal";
            this.radNormal.TabStop = true;
            this.radNormal.UseVisualStyleBackColor = true;
            // 
            // OPAdvanced
            // 
            this.Controls.Add(this.grpDebugStats);
            this.Controls.Add(this.grpExtraConfig);
            this.Controls.Add(this.grpSettings);
            this.Name = "OPAdvanced";
            this.grpSettings.ResumeLayout(false);
            this.grpExtraConfig.ResumeLayout(false);
            this.grpDebugStats.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Callbacks

        private void OnDisableAccChanged(object sender, EventArgs e) 
        {
            // Until Activate finishes, Checked changes come from loading the spec, not from the
            // user, and are not written back.
            if (mIsActivated == false)
                return;

            mCE.OutSpec.Flags.DisableAcceleration = chkDisableAcc.Checked;
            // Refreshes the list entry so the acceleration summary text follows the checkbox.
            mCE.UpdateSummary(mList, mListItem);
        }
        private void OnLoggingChanged(object sender, EventArgs e) 
        {
            if (mIsActivated == false)
                return;

            // Logging has no effect on GetSummary, yet the summary is refreshed the same way.
            mCE.OutSpec.Flags.EnableLogging = chkLogging.Checked;
            mCE.UpdateSummary(mList, mListItem);
        }

       private void OnParametersButton(object sender, EventArgs e) 
        {
            // The using block disposes the dialog whichever way it closes.
            using (AdvancedConfig dlg = new AdvancedConfig())
            {
                // The dialog starts from the spec's current extra config; on any result but OK the
                // spec keeps its existing entries.
                if (dlg.Run(mCE, mCE.OutSpec.ExtraConfig) == DialogResult.OK)
                {
                    mCE.OutSpec.ExtraConfig = dlg.Results;
                }
           }
        }

        #endregion

    }

}
