/*
 * A modal dialog that shows a host's date, time and NTP firewall state, lets the user edit them,
 * and hands back the chosen time through TargetDateTime and the OnFinish event. The constructor
 * fills the pickers and reads the NTP service state, then asks the firewall system for its
 * rulesets; OnFirewallInfoReturn later fills the port and protocol labels from the first ruleset
 * whose service name contains "ntp". On OK, the date from one picker and the time from the other
 * are merged. If the NTP checkbox changed, each of the service's rulesets is switched and OnFinish
 * is raised from each completion callback; otherwise OnFinish is raised directly.
 */
using System.Collections;
using VpxClient.Common.Util;

namespace VpxClient.HostConfig
{
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

public class TimeConfigurationForm : System.Windows.Forms.Form
{
	/// <summary>
	/// Builds the controls and applies localized layout from resources. Mapping the cancel button
	/// to both DialogResult.Cancel and the form's CancelButton lets Escape close the dialog.
	/// </summary>
	private void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.HostConfig.TimeConfigurationForm));
            this.mTimeTabControl = new System.Windows.Forms.TabControl();
            this.mGeneralTab = new System.Windows.Forms.TabPage();
            this.mNTPGroupBox = new System.Windows.Forms.GroupBox();
            this.mNTPOptionsButton = new System.Windows.Forms.Button();
            this.mNTPEnabledCheckbox = new System.Windows.Forms.CheckBox();
            this.mProtocolValue = new System.Windows.Forms.Label();
            this.mOutgoingPortValue = new System.Windows.Forms.Label();
            this.mProtocolsLabel = new System.Windows.Forms.Label();
            this.mNTPOutgoing = new System.Windows.Forms.Label();
            this.mDateTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.mNoteLabel = new System.Windows.Forms.Label();
            this.mTimePicker = new System.Windows.Forms.DateTimePicker();
            this.mDatePicker = new System.Windows.Forms.DateTimePicker();
            this.mTimeLabel = new System.Windows.Forms.Label();
            this.mDateLabel = new System.Windows.Forms.Label();
            this.mDateTimeLabel = new System.Windows.Forms.Label();
            this.mOKButton = new System.Windows.Forms.Button();
            this.mCancelButton = new System.Windows.Forms.Button();
            this.mHelpButton = new System.Windows.Forms.Button();

            this.mTimeTabControl.SuspendLayout();
            this.mGeneralTab.SuspendLayout();
            this.mNTPGroupBox.SuspendLayout();
            this.mDateTimeGroupBox.SuspendLayout();
            this.SuspendLayout();

            // 
            // mTimeTabControl
            // 
            resources.ApplyResources(this.mTimeTabControl, "mTimeTabControl");
            this.mTimeTabControl.Controls.Add(this.mGeneralTab);
            this.mTimeTabControl.Name = "mTimeTabControl";
            this.mTimeTabControl.SelectedIndex = 0;
            // 
            // mGeneralTab
            // 
            this.mGeneralTab.Controls.Add(this.mNTPGroupBox);
            this.mGeneralTab.Controls.Add(this.mDateTimeGroupBox);
            resources.ApplyResources(this.mGeneralTab, "mGeneralTab");
            this.mGeneralTab.Name = "mGeneralTab";
            this.mGeneralTab.UseVisualStyleBackColor = true;
            // 
            // mNTPGroupBox
            // 
            resources.ApplyResources(this.mNTPGroupBox, "mNTPGroupBox");
            this.mNTPGroupBox.Controls.Add(this.mNTPOptionsButton);
            this.mNTPGroupBox.Controls.Add(this.mNTPEnabledCheckbox);
            this.mNTPGroupBox.Controls.Add(this.mProtocolValue);
            this.mNTPGroupBox.Controls.Add(this.mOutgoingPortValue);
            this.mNTPGroupBox.Controls.Add(this.mProtocolsLabel);
            this.mNTPGroupBox.Controls.Add(this.mNTPOutgoing);
            this.mNTPGroupBox.Name = "mNTPGroupBox";
            this.mNTPGroupBox.TabStop = false;
            // 
            // mNTPOptionsButton
            // 
            resources.ApplyResources(this.mNTPOptionsButton, "mNTPOptionsButton");
            this.mNTPOptionsButton.Name = "mNTPOptionsButton";
            this.mNTPOptionsButton.UseVisualStyleBackColor = true;
            this.mNTPOptionsButton.Click += new System.EventHandler(this.mNTPOptionsButton_Click);
            // 
            // mNTPEnabledCheckbox
            // 
            resources.ApplyResources(this.mNTPEnabledCheckbox, "mNTPEnabledCheckbox");
            this.mNTPEnabledCheckbox.Name = "mNTPEnabledCheckbox";
            this.mNTPEnabledCheckbox.UseVisualStyleBackColor = true;
            // 
            // mProtocolValue
            // 
            resources.ApplyResources(this.mProtocolValue, "mProtocolValue");
            this.mProtocolValue.Name = "mProtocolValue";
            // 
            // mOutgoingPortValue
            // 
            resources.ApplyResources(this.mOutgoingPortValue, "mOutgoingPortValue");
            this.mOutgoingPortValue.Name = "mOutgoingPortValue";
            // 
            // mProtocolsLabel
            // 
            resources.ApplyResources(this.mProtocolsLabel, "mProtocolsLabel");
            this.mProtocolsLabel.Name = "mProtocolsLabel";
            // 
            // mNTPOutgoing
            // 
            resources.ApplyResources(this.mNTPOutgoing, "mNTPOutgoing");
            this.mNTPOutgoing.Name = "mNTPOutgoing";
            // 
            // mDateTimeGroupBox
            // 
            resources.ApplyResources(this.mDateTimeGroupBox, "mDateTimeGroupBox");
            this.mDateTimeGroupBox.Controls.Add(this.mNoteLabel);
            this.mDateTimeGroupBox.Controls.Add(this.mTimePicker);
            this.mDateTimeGroupBox.Controls.Add(this.mDatePicker);
            this.mDateTimeGroupBox.Controls.Add(this.mTimeLabel);
            this.mDateTimeGroupBox.Controls.Add(this.mDateLabel);
            this.mDateTimeGroupBox.Controls.Add(this.mDateTimeLabel);
            this.mDateTimeGroupBox.Name = "mDateTimeGroupBox";
            this.mDateTimeGroupBox.TabStop = false;
            // 
            // mNoteLabel
            // 
            resources.ApplyResources(this.mNoteLabel, "mNoteLabel");
            this.mNoteLabel.Name = "mNoteLabel";
            // 
            // mTimePicker
            // 
            this.mTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.mTimePicker, "mTimePicker");
            this.mTimePicker.Name = "mTimePicker";
            this.mTimePicker.ShowUpDown = true;
            // 
            // mDatePicker
            // 
            resources.ApplyResources(this.mDatePicker, "mDatePicker");
            this.mDatePicker.Name = "mDatePicker";
            this.mDatePicker.Validating += new System.ComponentModel.CancelEventHandler(this.mDatePicker_Validating);
            // 
            // mTimeLabel
            // 
            resources.ApplyResources(this.mTimeLabel, "mTimeLabel");
            this.mTimeLabel.Name = "mTimeLabel";
            // 
            // mDateLabel
            // 
            resources.ApplyResources(this.mDateLabel, "mDateLabel");
            this.mDateLabel.Name = "mDateLabel";
            // 
            // mDateTimeLabel
            // 
            resources.ApplyResources(this.mDateTimeLabel, "mDateTimeLabel");
            this.mDateTimeLabel.Name = "mDateTimeLabel";
            // 
            // mOKButton
            // 
            resources.ApplyResources(this.mOKButton, "mOKButton");
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.UseVisualStyleBackColor = true;
            this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
            // 
            // mCancelButton
            // 
            resources.ApplyResources(this.mCancelButton, "mCancelButton");
            this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.UseVisualStyleBackColor = true;
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // Form
            // 
            this.AcceptButton = this.mOKButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mCancelButton);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mTimeTabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeConfigurationForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.mTimeTabControl.ResumeLayout(false);
            this.mGeneralTab.ResumeLayout(false);
            this.mNTPGroupBox.ResumeLayout(false);
            this.mNTPGroupBox.PerformLayout();
            this.mDateTimeGroupBox.ResumeLayout(false);
            this.mDateTimeGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
	/// <summary>
	/// Holds the initial time until OK replaces it with the merged value; date validation also
	/// falls back to it.
	/// </summary>
	private System.DateTime mTargetDateTime;

	public System.DateTime TargetDateTime { get { return mTargetDateTime;}}

	#region Member Variables.
	private Vmomi.Host.ConfigManager mConfigManager;
	private Vmomi.Host.Service mNTPService;
	private Vmomi.HostSystem mHost;
	/// <summary>
	/// Baseline NTP state that OK compares with the checkbox to decide whether any firewall calls
	/// are needed. It starts from the service's Running flag and is overwritten by the matching
	/// ruleset's Enabled flag once firewall info arrives.
	/// </summary>
	private bool mNTPEnabled;
	/// <summary>
	/// Non-null only while the options dialog is open, so that UpdateNTPService can re-initialize
	/// it.
	/// </summary>
	private FormServiceOptionsHost mForm;
	#endregion

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TabControl mTimeTabControl;
	private System.Windows.Forms.TabPage mGeneralTab;
	private System.Windows.Forms.Button mOKButton;
	private System.Windows.Forms.Button mCancelButton;
	private System.Windows.Forms.Button mHelpButton;
	private System.Windows.Forms.GroupBox mDateTimeGroupBox;
	private System.Windows.Forms.Label mTimeLabel;
	private System.Windows.Forms.Label mDateLabel;
	private System.Windows.Forms.Label mDateTimeLabel;
	private System.Windows.Forms.GroupBox mNTPGroupBox;
	private System.Windows.Forms.Label mProtocolValue;
	private System.Windows.Forms.Label mOutgoingPortValue;
	private System.Windows.Forms.Label mProtocolsLabel;
	private System.Windows.Forms.Label mNTPOutgoing;
	private System.Windows.Forms.Button mNTPOptionsButton;
	private System.Windows.Forms.CheckBox mNTPEnabledCheckbox;
	private System.Windows.Forms.DateTimePicker mTimePicker;
	private System.Windows.Forms.DateTimePicker mDatePicker;
	private System.Windows.Forms.Label mNoteLabel;

	#region Events.
	public event System.EventHandler OnFinish;
	#endregion

	/// <summary>
	/// Only builds the controls; no host objects are set.
	/// </summary>
	public TimeConfigurationForm()
	{
		InitializeComponent();
	}
#region Methods.
	public TimeConfigurationForm(Vmomi.Host.ConfigManager confM, Vmomi.Host.Service service, Vmomi.HostSystem host, DateTime datetime)
	{
		InitializeComponent();
		VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

		mTargetDateTime = datetime;
		// Safe before mConfigManager is assigned because it only touches the two pickers.
		SetDateTimeControls();
		mConfigManager = confM;
		mNTPService = service;
		mHost = host;

		// With no service, the checkbox stays unchecked and the baseline stays false.
		if(mNTPService != null)
		{
		mNTPEnabled = mNTPService.Running;
		mNTPEnabledCheckbox.Checked = mNTPService.Running;
		}

		// Without a date-time system, the date and time cannot be edited.
		if(confM.DateTimeSystem == null)
		{
			this.mDateTimeGroupBox.Enabled = false;
		}
		SetNTPOptions();
	}

	private void SetDateTimeControls()
	{
			try
			{
				// Both pickers get the full value; the time picker shows only the time part
				// because its Format is Time. A value the pickers reject is reported, and the
				// pickers keep their old values.
				mTimePicker.Value = mTargetDateTime;
				mDatePicker.Value= mTargetDateTime;
			}
			catch(System.Exception e)
			{
				VpxClientCommon.Util.Dialogs.ShowException(e);
			}
	}

	private void SetNTPOptions()
	{
		// With no firewall system, the checkbox is disabled, so OK never sends ruleset changes.
		if(mConfigManager.FirewallSystem == null)
		{
			mOutgoingPortValue.Text = "--";
			mProtocolValue.Text = "--";
			mNTPEnabledCheckbox.Enabled = false;
			mOKButton.Enabled = true;
		}
		else
		{
			// Asynchronous; the labels and checkbox are updated later in OnFirewallInfoReturn.
			mConfigManager.FirewallSystem.GetFirewallInfo(new QuabeVia.PropertyInvocationReturnHandler(this.OnFirewallInfoReturn));
			mNTPEnabledCheckbox.Enabled = true;
		}
		if(mNTPService != null)
		{
			mNTPOptionsButton.Enabled = true;
		}
	}

	private void OnFirewallInfoReturn(QuabeVia.PropertyInvocation prop)
	{
			if(prop.Error != null)
			{
				VpxClientCommon.Util.Dialogs.ShowException(prop.Error);
				return;
			}
			Vmomi.Host.FirewallInfo hostInfo = (Vmomi.Host.FirewallInfo)prop.ReturnValue;
			IEnumerator rulesets = hostInfo.Ruleset.GetEnumerator();
		    Vmomi.Host.Ruleset ruleset;
			while(rulesets.MoveNext())
			{
				ruleset = (Vmomi.Host.Ruleset) rulesets.Current;
				// The match is a case-insensitive substring test, and the loop stops at the first
				// match.
				if(ruleset.Service != null && ruleset.Service.ToLower().Contains("ntp"))
				{
					// The labels are cleared only when rules exist; otherwise they keep their
					// resource text.
					if(ruleset.Rule_.Count > 0)
					{
						mOutgoingPortValue.Text = "";
						mProtocolValue.Text = "";
					}
					if(mNTPService != null)
					{
					    mNTPEnabled = ruleset.Enabled;
					    mNTPEnabledCheckbox.Checked = ruleset.Enabled;
					}

					mOKButton.Enabled = true;
					foreach(Vmomi.Host.Ruleset.Rule rule in ruleset.Rule_)
					{
						// Each rule appends one entry followed by a space, so two rules give two
						// space-separated ports with a trailing space.
						mOutgoingPortValue.Text += rule.Port + " ";
						mProtocolValue.Text += rule.Protocol_ + " ";
					}
					break;
				}
			}
	}
#endregion
//============================handlers==========================================

	private void mOKButton_Click(object sender, EventArgs e)
	{
		// Moving focus to OK and back to the date picker runs the date picker's Validating handler
		// on any pending edit before its Value is read.
		DialogResult = System.Windows.Forms.DialogResult.OK;
		mOKButton.Focus();
		mDatePicker.Focus();
		// Milliseconds are dropped; seconds come from the time picker.
		mTargetDateTime = new DateTime(mDatePicker.Value.Year, mDatePicker.Value.Month, mDatePicker.Value.Day, mTimePicker.Value.Hour, mTimePicker.Value.Minute, mTimePicker.Value.Second);

		if(mConfigManager.FirewallSystem != null && mNTPEnabledCheckbox.Enabled && mNTPService != null && mNTPEnabled != mNTPEnabledCheckbox.Checked)
		{
			// One asynchronous call per ruleset key. OnFinish fires once per completion, so it may
			// fire several times, or never if the list is empty. The form closes before the
			// callbacks return.
			foreach(string ruleset in mNTPService.Ruleset)
			{
				if(mNTPEnabledCheckbox.Checked)
				{
					mConfigManager.FirewallSystem.EnableRuleset(ruleset, new QuabeVia.MethodInvocationReturnHandler(this.HandleRulesetChanges));
				}
				else
				{
					mConfigManager.FirewallSystem.DisableRuleset(ruleset, new QuabeVia.MethodInvocationReturnHandler(this.HandleRulesetChanges));
				}
			}
		}
		else if(OnFinish != null)
		{
			OnFinish(this, null);
		}

		Close();
	}

	/// <summary>
	/// OnFinish is raised even after an error has been shown.
	/// </summary>
	private void HandleRulesetChanges(QuabeVia.MethodInvocation method)
	{
		if(method.Error != null)
		{
			VpxClientCommon.Util.Dialogs.ShowException(method.Error);
		}
		if (OnFinish != null)
		{
			OnFinish(this, null);
		}
	}

	private void mCancelButton_Click(object sender, EventArgs e)
	{
		DialogResult = System.Windows.Forms.DialogResult.Cancel;
		Close();
	}

	private void mHelpButton_Click(object sender, System.EventArgs e)
	{
		VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_TIME");
	}

	/// <summary>
	/// Does nothing unless at least one server was added or removed. When the panel asks for a
	/// restart, a running service is restarted and a stopped one is started.
	/// </summary>
	private void PerformNtpOperations(NTPServicePanel panelNTP, Vmomi.Host.Service hostService)
	{
		if ((panelNTP != null) && (mConfigManager.DateTimeSystem != null))
		{
			if (panelNTP.ServersToAdd.Count == 0 && panelNTP.ServersToRemove.Count == 0)
			{
				return;
			}
			Vmomi.Host.DateTimeConfig config = panelNTP.GetNewDateTimeConfig();
			mConfigManager.DateTimeSystem.UpdateConfig(config);
			if (panelNTP.RestartNeeded)
			{
				if (hostService.Running)
				{
					mConfigManager.ServiceSystem.Restart(hostService.Key);
				}
				else
				{
					mConfigManager.ServiceSystem.Start(hostService.Key);
				}
			}
		}
	}

	/// <summary>
	/// Keeps the open options dialog in step with a refreshed service object. A null service
	/// disables both NTP controls.
	/// </summary>
	public void UpdateNTPService(Vmomi.Host.Service ntpService)
	{

		mNTPService = ntpService;

		if (mNTPService == null)
		{
			VpxDebug.Assert(false, "NTP service has become null after it was initailized.");

			mNTPEnabledCheckbox.Enabled = false;
			mNTPOptionsButton.Enabled = false;
		}
		if (mForm != null)
		{
			mForm.Init(mNTPService, mNTPService.Label, mConfigManager.FirewallSystem);
		}
	}

	/// <summary>
	/// Event handler for the NTPOptions button
	/// </summary>
	private void mNTPOptionsButton_Click(object sender, System.EventArgs e)
	{
		// A new dialog is made on each click. The finally block disposes it and nulls the field,
		// so UpdateNTPService stops touching it.
		mForm = new FormServiceOptionsHost();

		NTPServicePanel panelNTP = null;

		try
		{
		//We have to add NTP server information to be able to save the options.
		if (mNTPService != null && mConfigManager.DateTimeSystem != null)
		{
			Cursor = Cursors.WaitCursor;

			// The NTP server panel is added only when both the service and the date-time system
			// exist; otherwise panelNTP stays null and PerformNtpOperations does nothing.
			panelNTP = new NTPServicePanel(mConfigManager.DateTimeSystem.GetDateTimeInfo());

			Cursor = Cursors.Default;

			mForm.AddOptionToTOC(VpxClient.Common.Localization.Resource.GetString("HostConfig.SecurityProfile.NtpSettings"), panelNTP);
		}

			mForm.Init(mNTPService, mNTPService.Label, mConfigManager.FirewallSystem);
			mForm.ServiceSystem = mConfigManager.ServiceSystem;

			DialogResult dr = mForm.ShowDialog(this);

			if (dr == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;

				//Apply the NTP Server changes.
				PerformNtpOperations(panelNTP, mNTPService);

				// The startup policy is sent after the server changes.
				mConfigManager.ServiceSystem.UpdatePolicy(mNTPService.Key, mForm.Policy);
				Cursor = Cursors.Default;
			}
		}
		catch(System.Exception ex)
		{
			VpxClientCommon.Util.Dialogs.ShowException(ex);
		}
		finally
		{
			mForm.Dispose();
			mForm = null;
		}

	}

	/// <summary>
	/// Checks if the datetime is out of valid range.
	/// If VMKernel is core dumped during boot because of invalid system date and time,
	/// time cannot be set back to valid time using the "date" command on ESX shell.
	/// Valid years = 1970 to 2037
	/// </summary>
	private void mDatePicker_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// The range check applies only when the host has a date-time system.
		if (mConfigManager.DateTimeSystem != null)
		{
			DateTime newdate = mDatePicker.Value;
			// Accepted years are 1970 to 2037. A rejected year shows an error, keeps focus in the
			// picker through e.Cancel, and resets the picker to mTargetDateTime.
			if (newdate.Year >= 2038 || mDatePicker.Value.Year <= 1969)
			{
				VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("HostConfig.TimeConfiguration.Warning"), VpxClient.Common.Localization.Resource.GetString("HostConfig.TimeConfiguration.Caption"));
				e.Cancel = true;
				mDatePicker.Value = mTargetDateTime;
			}
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

}
}
