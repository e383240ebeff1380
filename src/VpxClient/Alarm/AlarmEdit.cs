/*
 * Runs a modal dialog that creates a new alarm or edits an existing one on an inventory object,
 * holding the result in mAlarmSpec. The constructor either fills defaults or loads a working spec
 * from ValueClone into the General, Triggers, Reporting and Actions tabs, and marks the dialog
 * read-only when the alarm cannot be edited here. mAlarmType and mMonitorObjectType follow the
 * General tab's radio buttons and combo box; their snapshots (mOld…) let the Deselected and OK
 * handlers clear the trigger and action views when either changes. OK validates, copies the
 * controls into the spec and starts an asynchronous create or reconfigure call, and
 * OnAlarmTaskFinished closes the dialog only when that call succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Vim = Vmomi;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Common.ControlBinding;
using VpxClient.Alarm.Configuration;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.Alarm
{
	/// <summary>
	/// Work in conjuction with AlarmView, provide editing support for an
	/// Alarm object.
	/// </summary>
	public class AlarmEdit : System.Windows.Forms.Form
	{
	    #region Private Fields

        // Work around: Alarm action frequency setting needs to be in seconds, unlike eg. for the default
        // value and the minimum value they need to be set in minutes?!
        const int DEFAULT_ACTION_FREQUENCY = 300;

		/// <summary>
		/// Set only by SetReadOnly; when true, OK closes the dialog with Cancel and sends nothing.
		/// </summary>
		private bool mReadOnly;
		/// <summary>
		/// Set only in the constructor, when no spec is passed; it makes OnOk call CreateNewAlarm
		/// instead of ReconfigureAlarm.
		/// </summary>
		private readonly bool mCreateNew;
		/// <summary>
		/// Null for a new alarm until OnOk creates it; otherwise the object returned by ValueClone,
		/// so edits are made to it and not to the spec the caller passed.
		/// </summary>
		private Vim.Alarm.AlarmSpec mAlarmSpec;
		private readonly ManagedObject mInventoryObject;
        /// <summary>
        /// The current selection on the General tab, kept up to date by OnMonitorObjectChanged and
        /// OnAlarmTypeChanged.
        /// </summary>
        private MonitorObjectType mMonitorObjectType;
        private AlarmType mAlarmType;
        /// <summary>
        /// Snapshots taken at the end of the constructor and whenever the General tab is selected;
        /// CheckAlarmOrMonitorObjectTypeChanged compares them with the current values.
        /// </summary>
        private AlarmType mOldAlarmType;
        private MonitorObjectType mOldMonitorObjectType;

        private TabControl mTabControl;
        private TabPage mPageGeneral;
        private TabPage mPageTriggers;
        private TabPage mPageActions;
        private Button mButtonOK;
        private Button mButtonCancel;
        private TextBox mTxtName;
        private TextBox mTxtDescription;
        private Label staticDesc;
        private Label staticName;
        private TabPage mPageReporting;
        private GroupBox staticTol;
        private NumericUpDown mNumTol;
        private Label staticPercent;
        private Label staticTolInfo;
        private GroupBox staticFreq;
        private Label staticFreqInfo;
        private Label staticSeconds;
        private NumericUpDown mNumFreq;
        private CheckBox mChkBxEnableAlarm;
        private GroupBox mGbxType;
        private Label staticAlarmLbl;
        private Label mAlarmInfoLbl;
        private PictureBox mAlarmInfoIcon;
        private Button mHelpButton;
        private Label staticMonitorObject;
        private ComboBox mCmbMonitorObj;
        private RadioButton mRadMetricStateMonitor;
        private RadioButton mRadEventMonitor;

        private VpxClient.Alarm.Trigger.Event.EventTriggerView mEventTriggerView;

        private Action.ActionView mActionView;

        private PictureBox staticWarningImage;
        private Panel mPnlAlarmDescription;
        private Panel mPnlAlarmType;
        private Panel mPnlEnableAlarm;
        private Panel mPnlWarningTriggerView;
        private PictureBox mTriggersWarningPicture;
        private Label mUnsupportedTriggersLbl;
        private Panel mPnlMonitorType;
        private Panel mPnlWarning;
        private Trigger.MetricState.MetricStateTriggerView mMetricStateTriggerView;
        private Label mDeprecatedTriggerLbl;
        /// <summary>
        /// False when the loaded alarm's triggers are not supported; the trigger views are then
        /// hidden, their validation is skipped and OnOk leaves the spec's expression as loaded.
        /// </summary>
        private bool mSupportedTriggers = true;
        private Panel mPnlWarningActionsView;
        private Label mUnsupportedActionsLbl;
        private PictureBox mActionsWarningPicture;
        /// <summary>
        /// False when the loaded actions are not supported; OnOk then leaves the spec's Action as
        /// loaded.
        /// </summary>
        private bool mSupportedActions = true;
        
        private readonly AlarmConfiguration mAlarmConfiguration;

        #endregion Fields

		/// <summary>
		/// After a successful create or reconfigure, this holds the spec that was sent.
		/// </summary>
		public Vim.Alarm.AlarmSpec AlarmSpec
		{
			get
			{
				return mAlarmSpec;
			}
		}

        #region Private Methods

        /// <summary>
        /// Shared setup, run first by the public constructor through this(), before any spec values
        /// are loaded.
        /// </summary>
        private AlarmEdit()
		{
			InitializeComponent();
        
            // These members let InitAlarmAndMonitorObjectType select an item by setting
            // SelectedValue to the monitor type's string.
            mCmbMonitorObj.DisplayMember = AlarmHelper.MonitorCBItem.DisplayMember;
            mCmbMonitorObj.ValueMember = AlarmHelper.MonitorCBItem.ValueMember;

            Helper.SetMaxLength(mTxtName);
            Helper.SetMaxLengthDescription(mTxtDescription);
			DialogsDisplayParams.SetDialogDisplayParams(this);
			NumericUpDownBinder.RestrictInput(mNumTol);
			NumericUpDownBinder.RestrictInput(mNumFreq);
            // Adds the Validated and TextChanged handlers for both numeric boxes, which the
            // designer code does not wire.
            IntitializeEventHandlers();
            staticWarningImage.Image = Resource.GetImage("icons/status-yellow");
            mTriggersWarningPicture.Image = Resource.GetImage("icons/error_24x");
            mActionsWarningPicture.Image = Resource.GetImage("icons/error_24x");
            mAlarmInfoIcon.Image = Resource.GetImage("icons/dialogBulletInfo");
		}

        public AlarmEdit(ManagedObject inventoryObject, Vim.Alarm.AlarmSpec alarmSpec, Vim.ManagedEntity definedIn,
            AlarmConfiguration alarmConfiguration)
            : this()
            
        {
            // The trigger and action views get the configuration and service before any spec is
            // passed to them further down.
            mAlarmConfiguration = alarmConfiguration;
            mMetricStateTriggerView.AlarmConfiguration = mAlarmConfiguration;
            mMetricStateTriggerView.Service = inventoryObject.Service;
            mActionView.Service = inventoryObject.Service;
            

			mInventoryObject = inventoryObject;

            // When this returns null, the combo box is left without a data source.
            AlarmHelper.MonitorCBItem[] objTypeArray = AlarmHelper.CreateMonitorObjectItemsArray(inventoryObject);
            
            if (objTypeArray != null)
            {
                mCmbMonitorObj.DataBindings.Clear();
                mCmbMonitorObj.DataSource = objTypeArray;
            }
            
			if (alarmSpec == null)
			{
				// New alarm: only defaults are filled in here.
				mCreateNew = true;
				mTxtName.Text = Resource.GetString("Alarm.AlarmEdit.NewAlarm");
                mChkBxEnableAlarm.Checked = true;
                mActionView.ActionFrequency = DEFAULT_ACTION_FREQUENCY;
                // Selecting the first item raises OnMonitorObjectChanged, which sets
                // mMonitorObjectType and checks a default radio button.
                mCmbMonitorObj.SelectedIndex = 0;
                mEventTriggerView.SetServiceAndAlarmExpression(inventoryObject.Service, null);
                // With no triggers yet, there is nothing a type change could clear, so the type
                // warning stays hidden.
                mPnlWarning.Visible = false;
			}
				
			else
			{
				mAlarmSpec = (Vim.Alarm.AlarmSpec)alarmSpec.ValueClone();
                mTxtName.Text = mAlarmSpec.Name;
                mTxtDescription.Text = mAlarmSpec.Description;
                mChkBxEnableAlarm.Checked = mAlarmSpec.Enabled;
                mPnlWarning.Visible = true;
                // A missing or zero action frequency falls back to the default of 300.
                if (mAlarmSpec.ActionFrequency != null && mAlarmSpec.ActionFrequency != 0)
                {
                    mActionView.ActionFrequency = (Int32)mAlarmSpec.ActionFrequency;
                }
                else
                {
                    mActionView.ActionFrequency = DEFAULT_ACTION_FREQUENCY;
                }

                // Support is checked against the spec as passed, before the expression is wrapped
                // below.
                mSupportedTriggers  = AlarmHelper.SupportedAlarmTriggers(mAlarmConfiguration, alarmSpec);
                if (mSupportedTriggers)
                {
                    // For an Or or And expression, the alarm and monitor types come from the first
                    // child only; for example, an Or of three metric expressions is read as
                    // MetricState.
                    if (mAlarmSpec.Expression is Vim.Alarm.OrAlarmExpression)
                    {
                        Vim.Alarm.OrAlarmExpression expression = (Vim.Alarm.OrAlarmExpression)mAlarmSpec.Expression;
                        InitAlarmAndMonitorObjectType(expression.Expression[0]);
                    }

                    else if (mAlarmSpec.Expression is Vim.Alarm.AndAlarmExpression)
                    {
                        Vim.Alarm.AndAlarmExpression expression = (Vim.Alarm.AndAlarmExpression)mAlarmSpec.Expression;
                        InitAlarmAndMonitorObjectType(expression.Expression[0]);
                    }

                    else
                    {
                        // A single expression is wrapped in an Or with one child, so the Event
                        // case below can cast the expression to OrAlarmExpression.
                        InitAlarmAndMonitorObjectType(mAlarmSpec.Expression);
                        Vim.Alarm.OrAlarmExpression orEx = new Vmomi.Alarm.OrAlarmExpression();
                        Vim.Alarm.AlarmExpressionArray exprArr = new Vmomi.Alarm.AlarmExpressionArray();
                        exprArr.Append(mAlarmSpec.Expression);
                        orEx.Expression = exprArr;
                        mAlarmSpec.Expression = orEx;
                    }

                    // mAlarmType was set through OnAlarmTypeChanged when
                    // InitAlarmAndMonitorObjectType checked a radio button. That call's
                    // SwitchAlarmView already reset the event view to null, so the expression
                    // loaded here is not overwritten.
                    switch (mAlarmType)
                    {
                        case AlarmType.Event:
                            mEventTriggerView.SetServiceAndAlarmExpression(inventoryObject.Service, (Vim.Alarm.OrAlarmExpression)mAlarmSpec.Expression);
                            break;
                        case AlarmType.MetricState:
                            mMetricStateTriggerView.SetAlarmExpression(mAlarmSpec.Expression);
                            break;
                    }
                }
                else
                {
                    // Unsupported triggers: the expression tree is searched for the disk latency
                    // counter so the deprecated-trigger label can be shown; a counter id of zero
                    // or less means the counter is unknown and the search is skipped.
                    bool containsDiskLatencyTrigger = false;
                    int diskLatencyCounterId = Globals.Vmomi.GetAlarmCounterId("disk.totalLatency.Average");
                    if (diskLatencyCounterId > 0)
                    {
                        containsDiskLatencyTrigger = AlarmExpressionContainsCounter(mAlarmSpec.Expression,
                            diskLatencyCounterId);
                    }
                    InitDialogForNotSupportedTriggers(containsDiskLatencyTrigger);
                }

                // Snapshot of the loaded types, so a later type change on the General tab can be
                // detected.
                mOldAlarmType = mAlarmType;
                mOldMonitorObjectType = mMonitorObjectType;

                if (mAlarmSpec.Action != null)
                {
                    // Need to check support for triggers first, because support for actions depends on trigger status.
                    if (mSupportedTriggers)
                    {
                        // mMonitorObjectType is set only when triggers were parsed, so Unspecified
                        // is passed in the other branch.
                        mSupportedActions = AlarmHelper.SupportedAlarmActions(mAlarmSpec, mMonitorObjectType);
                    }
                    else
                    {
                        mSupportedActions = AlarmHelper.SupportedAlarmActions(mAlarmSpec,
                            MonitorObjectType.Unspecified);
                    }
                    if (mSupportedActions)
                    {
                        // The loaded action is expected to be a GroupAlarmAction; the cast throws
                        // if it is not.
                        mActionView.SetAlarmAction((Vim.Alarm.GroupAlarmAction)mAlarmSpec.Action);
                    }
                    else
                    {
                        // The warning panel is raised above the action view, which keeps its
                        // default contents.
                        mPnlWarningActionsView.BringToFront();
                        mPnlWarningActionsView.Show();
                    }
                }

                
                // read only cases
                // 1. null values for monitor object and alarm type. Wrong alarm definition.
                // 2. definedIn value implies, where the alarm is defined. 
                // Depending on the selected entity, only a subset of it's descandents are valid entities to define the alarm.
                // For a given entity, alarms of any of it's descendents types can be created.((Example: For Datacenter, alarms
                // can be created on the automatic host/VMs.
                // If the  definedIn ManagedEntity is not same as inventory object, we access the alarm from it's child due to
                // which it will not be modifiable. So we make it readable
                if (mCmbMonitorObj.SelectedValue == null)
                {
                    SetReadOnly();
                }

                // An alarm defined on a different entity (compared by Suid) is shown read-only,
                // with text naming the entity where it is defined; this message takes precedence
                // over the unsupported-triggers text.
                if (definedIn != null && mInventoryObject != null && definedIn.Suid != mInventoryObject.Suid)
                {
                    SetReadOnly();
                    string inventoryName;

                    // if the definedIn object if the rootFolder, then use the line "All Inventory"
                    if (definedIn == definedIn.Service.Inventory.RootFolder)
                    {
                        inventoryName = VpxClientCommon.Util.Helper.GetRootDisplayableName(definedIn);
                    }
                    else
                    {
                        inventoryName = definedIn.Service.Inventory.GetName(definedIn);
                    }
                    string explanationText = string.Format(Resource.GetString("Alarm.AlarmEdit.ReadOnlyExplanation"),
                        inventoryName);
                    ShowInfoIconAndLabel(explanationText);
                }
                else if (!mSupportedTriggers)
                {
                    ShowInfoIconAndLabel(
                        Resource.GetString("Alarm.AlarmEdit.UnsupportedTriggersExplanation"));
                }

                // The spinners show the stored values scaled down: a ReportingFrequency of 300
                // shows as 5 (divided by 60), and a ToleranceRange of 500 shows as 5 (divided by
                // 100). OnOk multiplies them back.
                Vim.Alarm.AlarmSetting setting = mAlarmSpec.Setting;
                mNumFreq.Value = setting.ReportingFrequency / 60;
				mNumTol.Value = setting.ToleranceRange / 100;
                // Aplly a sanity check.
                // set min. value to default value.
                if (mNumFreq.Value < 0)
                {
                    mNumFreq.Value = 0;

                }

                if (mNumTol.Value < 0)
                {
                    mNumTol.Value = 0;

                }
			}
            // Focus goes to the name field in both branches, after all loading is done.
            mTxtName.Focus();
            mTxtName.Select();
		}

        /// <summary>
        /// Walks an expression tree and reports whether any metric leaf uses counterId. A metric
        /// leaf compares its counter id, a state leaf returns false, and Or and And nodes recurse
        /// into their children. Any other type, or a null or empty child array, returns false.
        /// Example: Or[State, And[Metric(7)]] with counterId 7 returns true through the And branch.
        /// </summary>
        private bool AlarmExpressionContainsCounter(Vim.Alarm.AlarmExpression ae, int counterId)
        {
            if (ae is Vim.Alarm.MetricAlarmExpression)
            {
                return (((Vim.Alarm.MetricAlarmExpression) ae).Metric.CounterId == counterId);
            }
            if (ae is Vim.Alarm.StateAlarmExpression)
            {
                return false;
            }
            Vim.Alarm.AlarmExpressionArray exprArray = null;
            if (ae is Vim.Alarm.OrAlarmExpression)
            {
                Vim.Alarm.OrAlarmExpression orExpr = ae as Vim.Alarm.OrAlarmExpression;
                exprArray = orExpr.Expression;
            }
            else if (ae is Vim.Alarm.AndAlarmExpression)
            {
                Vim.Alarm.AndAlarmExpression andExpr = ae as Vim.Alarm.AndAlarmExpression;
                exprArray = andExpr.Expression;
            }
            else
            {
                return false;
            }
            if (exprArray == null || exprArray.Count == 0)
            {
                return false;
            }
            foreach (Vim.Alarm.AlarmExpression expr in exprArray)
            {
                if (AlarmExpressionContainsCounter(expr, counterId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the control tree and wires the handlers: tab Selected and Deselected, both radio
        /// buttons to OnAlarmTypeChanged, the combo box's SelectedIndexChanged, Leave on both
        /// spinners, OK and Help clicks. Only the Cancel button carries a DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmEdit));
            this.mTabControl = new System.Windows.Forms.TabControl();
            this.mPageGeneral = new System.Windows.Forms.TabPage();
            this.mPnlEnableAlarm = new System.Windows.Forms.Panel();
            this.mChkBxEnableAlarm = new System.Windows.Forms.CheckBox();
            this.mPnlAlarmType = new System.Windows.Forms.Panel();
            this.mGbxType = new System.Windows.Forms.GroupBox();
            this.mPnlWarning = new System.Windows.Forms.Panel();
            this.staticWarningImage = new System.Windows.Forms.PictureBox();
            this.staticAlarmLbl = new System.Windows.Forms.Label();
            this.mPnlMonitorType = new System.Windows.Forms.Panel();
            this.staticMonitorObject = new System.Windows.Forms.Label();
            this.mRadMetricStateMonitor = new System.Windows.Forms.RadioButton();
            this.mCmbMonitorObj = new System.Windows.Forms.ComboBox();
            this.mRadEventMonitor = new System.Windows.Forms.RadioButton();
            this.mPnlAlarmDescription = new System.Windows.Forms.Panel();
            this.mTxtName = new System.Windows.Forms.TextBox();
            this.staticName = new System.Windows.Forms.Label();
            this.staticDesc = new System.Windows.Forms.Label();
            this.mTxtDescription = new System.Windows.Forms.TextBox();
            this.mPageTriggers = new System.Windows.Forms.TabPage();
            this.mPnlWarningTriggerView = new System.Windows.Forms.Panel();
            this.mDeprecatedTriggerLbl = new System.Windows.Forms.Label();
            this.mUnsupportedTriggersLbl = new System.Windows.Forms.Label();
            this.mTriggersWarningPicture = new System.Windows.Forms.PictureBox();
            this.mMetricStateTriggerView = new VpxClient.Alarm.Trigger.MetricState.MetricStateTriggerView();
            this.mEventTriggerView = new VpxClient.Alarm.Trigger.Event.EventTriggerView();
            this.mPageReporting = new System.Windows.Forms.TabPage();
            this.staticFreq = new System.Windows.Forms.GroupBox();
            this.staticFreqInfo = new System.Windows.Forms.Label();
            this.staticSeconds = new System.Windows.Forms.Label();
            this.mNumFreq = new System.Windows.Forms.NumericUpDown();
            this.staticTol = new System.Windows.Forms.GroupBox();
            this.staticTolInfo = new System.Windows.Forms.Label();
            this.staticPercent = new System.Windows.Forms.Label();
            this.mNumTol = new System.Windows.Forms.NumericUpDown();
            this.mPageActions = new System.Windows.Forms.TabPage();
            this.mActionView = new VpxClient.Alarm.Action.ActionView();
            this.mPnlWarningActionsView = new System.Windows.Forms.Panel();
            this.mUnsupportedActionsLbl = new System.Windows.Forms.Label();
            this.mActionsWarningPicture = new System.Windows.Forms.PictureBox();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mAlarmInfoLbl = new System.Windows.Forms.Label();
            this.mAlarmInfoIcon = new System.Windows.Forms.PictureBox();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.mTabControl.SuspendLayout();
            this.mPageGeneral.SuspendLayout();
            this.mPnlEnableAlarm.SuspendLayout();
            this.mPnlAlarmType.SuspendLayout();
            this.mGbxType.SuspendLayout();
            this.mPnlWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticWarningImage)).BeginInit();
            this.mPnlMonitorType.SuspendLayout();
            this.mPnlAlarmDescription.SuspendLayout();
            this.mPageTriggers.SuspendLayout();
            this.mPnlWarningTriggerView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTriggersWarningPicture)).BeginInit();
            this.mPageReporting.SuspendLayout();
            this.staticFreq.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumFreq)).BeginInit();
            this.staticTol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumTol)).BeginInit();
            this.mPageActions.SuspendLayout();
            this.mPnlWarningActionsView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsWarningPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAlarmInfoIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // mTabControl
            // 
            resources.ApplyResources(this.mTabControl, "mTabControl");
            this.mTabControl.Controls.Add(this.mPageGeneral);
            this.mTabControl.Controls.Add(this.mPageTriggers);
            this.mTabControl.Controls.Add(this.mPageReporting);
            this.mTabControl.Controls.Add(this.mPageActions);
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SelectedIndex = 0;
            this.mTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabSelected);
            this.mTabControl.Deselected += new System.Windows.Forms.TabControlEventHandler(this.OnTabDeselected);
            // 
            // mPageGeneral
            // 
            this.mPageGeneral.Controls.Add(this.mPnlEnableAlarm);
            this.mPageGeneral.Controls.Add(this.mPnlAlarmType);
            this.mPageGeneral.Controls.Add(this.mPnlAlarmDescription);
            resources.ApplyResources(this.mPageGeneral, "mPageGeneral");
            this.mPageGeneral.Name = "mPageGeneral";
            // 
            // mPnlEnableAlarm
            // 
            this.mPnlEnableAlarm.Controls.Add(this.mChkBxEnableAlarm);
            resources.ApplyResources(this.mPnlEnableAlarm, "mPnlEnableAlarm");
            this.mPnlEnableAlarm.Name = "mPnlEnableAlarm";
            // 
            // mChkBxEnableAlarm
            // 
            resources.ApplyResources(this.mChkBxEnableAlarm, "mChkBxEnableAlarm");
            this.mChkBxEnableAlarm.Name = "mChkBxEnableAlarm";
            // 
            // mPnlAlarmType
            // 
            resources.ApplyResources(this.mPnlAlarmType, "mPnlAlarmType");
            this.mPnlAlarmType.Controls.Add(this.mGbxType);
            this.mPnlAlarmType.Name = "mPnlAlarmType";
            // 
            // mGbxType
            // 
            resources.ApplyResources(this.mGbxType, "mGbxType");
            this.mGbxType.Controls.Add(this.mPnlWarning);
            this.mGbxType.Controls.Add(this.mPnlMonitorType);
            this.mGbxType.Name = "mGbxType";
            this.mGbxType.TabStop = false;
            // 
            // mPnlWarning
            // 
            this.mPnlWarning.Controls.Add(this.staticWarningImage);
            this.mPnlWarning.Controls.Add(this.staticAlarmLbl);
            resources.ApplyResources(this.mPnlWarning, "mPnlWarning");
            this.mPnlWarning.Name = "mPnlWarning";
            // 
            // staticWarningImage
            // 
            resources.ApplyResources(this.staticWarningImage, "staticWarningImage");
            this.staticWarningImage.Name = "staticWarningImage";
            this.staticWarningImage.TabStop = false;
            // 
            // staticAlarmLbl
            // 
            resources.ApplyResources(this.staticAlarmLbl, "staticAlarmLbl");
            this.staticAlarmLbl.Name = "staticAlarmLbl";
            // 
            // mPnlMonitorType
            // 
            this.mPnlMonitorType.Controls.Add(this.staticMonitorObject);
            this.mPnlMonitorType.Controls.Add(this.mRadMetricStateMonitor);
            this.mPnlMonitorType.Controls.Add(this.mCmbMonitorObj);
            this.mPnlMonitorType.Controls.Add(this.mRadEventMonitor);
            resources.ApplyResources(this.mPnlMonitorType, "mPnlMonitorType");
            this.mPnlMonitorType.Name = "mPnlMonitorType";
            // 
            // staticMonitorObject
            // 
            resources.ApplyResources(this.staticMonitorObject, "staticMonitorObject");
            this.staticMonitorObject.Name = "staticMonitorObject";
            // 
            // mRadMetricStateMonitor
            // 
            resources.ApplyResources(this.mRadMetricStateMonitor, "mRadMetricStateMonitor");
            this.mRadMetricStateMonitor.Name = "mRadMetricStateMonitor";
            this.mRadMetricStateMonitor.CheckedChanged += new System.EventHandler(this.OnAlarmTypeChanged);
            // 
            // mCmbMonitorObj
            // 
            this.mCmbMonitorObj.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCmbMonitorObj.FormattingEnabled = true;
            resources.ApplyResources(this.mCmbMonitorObj, "mCmbMonitorObj");
            this.mCmbMonitorObj.Name = "mCmbMonitorObj";
            this.mCmbMonitorObj.SelectedIndexChanged += new System.EventHandler(this.OnMonitorObjectChanged);
            // 
            // mRadEventMonitor
            // 
            resources.ApplyResources(this.mRadEventMonitor, "mRadEventMonitor");
            this.mRadEventMonitor.Name = "mRadEventMonitor";
            this.mRadEventMonitor.CheckedChanged += new System.EventHandler(this.OnAlarmTypeChanged);
            // 
            // mPnlAlarmDescription
            // 
            this.mPnlAlarmDescription.Controls.Add(this.mTxtName);
            this.mPnlAlarmDescription.Controls.Add(this.staticName);
            this.mPnlAlarmDescription.Controls.Add(this.staticDesc);
            this.mPnlAlarmDescription.Controls.Add(this.mTxtDescription);
            resources.ApplyResources(this.mPnlAlarmDescription, "mPnlAlarmDescription");
            this.mPnlAlarmDescription.Name = "mPnlAlarmDescription";
            // 
            // mTxtName
            // 
            resources.ApplyResources(this.mTxtName, "mTxtName");
            this.mTxtName.Name = "mTxtName";
            // 
            // staticName
            // 
            resources.ApplyResources(this.staticName, "staticName");
            this.staticName.Name = "staticName";
            // 
            // staticDesc
            // 
            resources.ApplyResources(this.staticDesc, "staticDesc");
            this.staticDesc.Name = "staticDesc";
            // 
            // mTxtDescription
            // 
            this.mTxtDescription.AcceptsReturn = true;
            resources.ApplyResources(this.mTxtDescription, "mTxtDescription");
            this.mTxtDescription.Name = "mTxtDescription";
            // 
            // mPageTriggers
            // 
            this.mPageTriggers.Controls.Add(this.mPnlWarningTriggerView);
            this.mPageTriggers.Controls.Add(this.mMetricStateTriggerView);
            this.mPageTriggers.Controls.Add(this.mEventTriggerView);
            resources.ApplyResources(this.mPageTriggers, "mPageTriggers");
            this.mPageTriggers.Name = "mPageTriggers";
            // 
            // mPnlWarningTriggerView
            // 
            this.mPnlWarningTriggerView.Controls.Add(this.mDeprecatedTriggerLbl);
            this.mPnlWarningTriggerView.Controls.Add(this.mUnsupportedTriggersLbl);
            this.mPnlWarningTriggerView.Controls.Add(this.mTriggersWarningPicture);
            resources.ApplyResources(this.mPnlWarningTriggerView, "mPnlWarningTriggerView");
            this.mPnlWarningTriggerView.Name = "mPnlWarningTriggerView";
            // 
            // mDeprecatedTriggerLbl
            // 
            resources.ApplyResources(this.mDeprecatedTriggerLbl, "mDeprecatedTriggerLbl");
            this.mDeprecatedTriggerLbl.Name = "mDeprecatedTriggerLbl";
            // 
            // mUnsupportedTriggersLbl
            // 
            resources.ApplyResources(this.mUnsupportedTriggersLbl, "mUnsupportedTriggersLbl");
            this.mUnsupportedTriggersLbl.Name = "mUnsupportedTriggersLbl";
            // 
            // mTriggersWarningPicture
            // 
            resources.ApplyResources(this.mTriggersWarningPicture, "mTriggersWarningPicture");
            this.mTriggersWarningPicture.Name = "mTriggersWarningPicture";
            this.mTriggersWarningPicture.TabStop = false;
            // 
            // mMetricStateTriggerView
            // 
            resources.ApplyResources(this.mMetricStateTriggerView, "mMetricStateTriggerView");
            this.mMetricStateTriggerView.Name = "mMetricStateTriggerView";
            // 
            // mEventTriggerView
            // 
            resources.ApplyResources(this.mEventTriggerView, "mEventTriggerView");
            this.mEventTriggerView.Name = "mEventTriggerView";
            // 
            // mPageReporting
            // 
            this.mPageReporting.Controls.Add(this.staticFreq);
            this.mPageReporting.Controls.Add(this.staticTol);
            resources.ApplyResources(this.mPageReporting, "mPageReporting");
            this.mPageReporting.Name = "mPageReporting";
            // 
            // staticFreq
            // 
            this.staticFreq.Controls.Add(this.staticFreqInfo);
            this.staticFreq.Controls.Add(this.staticSeconds);
            this.staticFreq.Controls.Add(this.mNumFreq);
            resources.ApplyResources(this.staticFreq, "staticFreq");
            this.staticFreq.Name = "staticFreq";
            this.staticFreq.TabStop = false;
            // 
            // staticFreqInfo
            // 
            resources.ApplyResources(this.staticFreqInfo, "staticFreqInfo");
            this.staticFreqInfo.Name = "staticFreqInfo";
            // 
            // staticSeconds
            // 
            resources.ApplyResources(this.staticSeconds, "staticSeconds");
            this.staticSeconds.Name = "staticSeconds";
            // 
            // mNumFreq
            // 
            resources.ApplyResources(this.mNumFreq, "mNumFreq");
            this.mNumFreq.Maximum = new decimal(new int[] {
            525600,
            0,
            0,
            0});
            this.mNumFreq.Name = "mNumFreq";
            this.mNumFreq.Leave += new System.EventHandler(this.mNumFreq_Leave);
            // 
            // staticTol
            // 
            this.staticTol.Controls.Add(this.staticTolInfo);
            this.staticTol.Controls.Add(this.staticPercent);
            this.staticTol.Controls.Add(this.mNumTol);
            resources.ApplyResources(this.staticTol, "staticTol");
            this.staticTol.Name = "staticTol";
            this.staticTol.TabStop = false;
            // 
            // staticTolInfo
            // 
            resources.ApplyResources(this.staticTolInfo, "staticTolInfo");
            this.staticTolInfo.Name = "staticTolInfo";
            // 
            // staticPercent
            // 
            resources.ApplyResources(this.staticPercent, "staticPercent");
            this.staticPercent.Name = "staticPercent";
            // 
            // mNumTol
            // 
            resources.ApplyResources(this.mNumTol, "mNumTol");
            this.mNumTol.Name = "mNumTol";
            this.mNumTol.Leave += new System.EventHandler(this.mNumTol_Leave);
            // 
            // mPageActions
            // 
            this.mPageActions.Controls.Add(this.mActionView);
            this.mPageActions.Controls.Add(this.mPnlWarningActionsView);
            resources.ApplyResources(this.mPageActions, "mPageActions");
            this.mPageActions.Name = "mPageActions";
            // 
            // mActionView
            // 
            resources.ApplyResources(this.mActionView, "mActionView");
            this.mActionView.Name = "mActionView";
            // 
            // mPnlWarningActionsView
            // 
            this.mPnlWarningActionsView.Controls.Add(this.mUnsupportedActionsLbl);
            this.mPnlWarningActionsView.Controls.Add(this.mActionsWarningPicture);
            resources.ApplyResources(this.mPnlWarningActionsView, "mPnlWarningActionsView");
            this.mPnlWarningActionsView.Name = "mPnlWarningActionsView";
            // 
            // mUnsupportedActionsLbl
            // 
            resources.ApplyResources(this.mUnsupportedActionsLbl, "mUnsupportedActionsLbl");
            this.mUnsupportedActionsLbl.Name = "mUnsupportedActionsLbl";
            // 
            // mActionsWarningPicture
            // 
            resources.ApplyResources(this.mActionsWarningPicture, "mActionsWarningPicture");
            this.mActionsWarningPicture.Name = "mActionsWarningPicture";
            this.mActionsWarningPicture.TabStop = false;
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new System.EventHandler(this.OnOk);
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            // 
            // mAlarmInfoLbl
            // 
            resources.ApplyResources(this.mAlarmInfoLbl, "mAlarmInfoLbl");
            this.mAlarmInfoLbl.Name = "mAlarmInfoLbl";
            // 
            // mAlarmInfoIcon
            // 
            resources.ApplyResources(this.mAlarmInfoIcon, "mAlarmInfoIcon");
            this.mAlarmInfoIcon.Name = "mAlarmInfoIcon";
            this.mAlarmInfoIcon.TabStop = false;
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // AlarmEdit
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mAlarmInfoIcon);
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mTabControl);
            this.Controls.Add(this.mAlarmInfoLbl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmEdit";
            this.ShowInTaskbar = false;
            this.mTabControl.ResumeLayout(false);
            this.mPageGeneral.ResumeLayout(false);
            this.mPageGeneral.PerformLayout();
            this.mPnlEnableAlarm.ResumeLayout(false);
            this.mPnlAlarmType.ResumeLayout(false);
            this.mPnlAlarmType.PerformLayout();
            this.mGbxType.ResumeLayout(false);
            this.mPnlWarning.ResumeLayout(false);
            this.mPnlWarning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.staticWarningImage)).EndInit();
            this.mPnlMonitorType.ResumeLayout(false);
            this.mPnlAlarmDescription.ResumeLayout(false);
            this.mPnlAlarmDescription.PerformLayout();
            this.mPageTriggers.ResumeLayout(false);
            this.mPnlWarningTriggerView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTriggersWarningPicture)).EndInit();
            this.mPageReporting.ResumeLayout(false);
            this.staticFreq.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mNumFreq)).EndInit();
            this.staticTol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mNumTol)).EndInit();
            this.mPageActions.ResumeLayout(false);
            this.mPnlWarningActionsView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mActionsWarningPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAlarmInfoIcon)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Pushes the current monitor type to all three views; called when the type is loaded and
        /// when a change is committed.
        /// </summary>
        private void SetMonitorObjectType()
        {
            mMetricStateTriggerView.MonitorObjectType = mMonitorObjectType;
            mActionView.MonitorObjectType = mMonitorObjectType;
            mEventTriggerView.MonitorObjectType = mMonitorObjectType;
        }

        /// <summary>
        /// On any change of monitor or alarm type since the last snapshot, all trigger and action
        /// entries made for the previous type are discarded; this is the loss the General tab's
        /// warning panel announces. Called when the General tab is left or OK is pressed on it.
        /// </summary>
        private void CheckAlarmOrMonitorObjectTypeChanged()
        {
            if (mOldMonitorObjectType != mMonitorObjectType || mOldAlarmType != mAlarmType)
            {
                SetMonitorObjectType();
                mMetricStateTriggerView.Clear();
                mEventTriggerView.Clear();
                mActionView.Clear();
            }
        }

        /// <summary>
        /// Reads the alarm type and monitored object type from one expression and sets the combo
        /// box, radio buttons and trigger view to match. Checking a radio button raises
        /// OnAlarmTypeChanged, which sets mAlarmType.
        /// </summary>
        private void InitAlarmAndMonitorObjectType(Vim.Alarm.AlarmExpression alarmExpression)
        {

            // GetAlarmType fills mMonitorObjectType through its out parameter. Setting
            // SelectedValue next raises OnMonitorObjectChanged, which may check a radio button
            // before the switch below picks the right one.
            AlarmType alarmType = AlarmHelper.GetAlarmType(alarmExpression, out mMonitorObjectType);
            mCmbMonitorObj.SelectedValue = mMonitorObjectType.ToString();
            SetMonitorObjectType();

            switch (alarmType)
            {
                case AlarmType.Event:
                    mRadEventMonitor.Checked = true;
                    SwitchAlarmView(true);
                    break;
                case AlarmType.MetricState:
                    mRadMetricStateMonitor.Checked = true;
                    SwitchAlarmView(false);
                    break;
            }
        }

        /// <summary>
        /// VM, Host, Datastore and StoragePod allow both alarm types, and the metric type is chosen
        /// when neither radio button is checked. Any other monitor type forces the event type and
        /// disables the metric button.
        /// </summary>
        private void EnableMonitorRadioButtons()
        {
            if (mMonitorObjectType == MonitorObjectType.VM ||
                    mMonitorObjectType == MonitorObjectType.Host ||
                    mMonitorObjectType == MonitorObjectType.Datastore ||
                    mMonitorObjectType == MonitorObjectType.StoragePod)
            {
                mRadMetricStateMonitor.Enabled = true;
                mRadEventMonitor.Enabled = true;

                if (!mRadEventMonitor.Checked && !mRadMetricStateMonitor.Checked)
                {
                    mRadMetricStateMonitor.Checked = true;
                }
            }
            else
            {
                mRadMetricStateMonitor.Enabled = false;
                mRadEventMonitor.Checked = true;
            }
        }

        /// <summary>
        /// Allow user to see values but not modify.
        /// </summary>
        private void SetReadOnly()
        {
            // Besides disabling the inputs, this flag turns OK into a plain close; the tabs and
            // the Help button stay usable.
            this.mReadOnly = true;
            this.mTxtName.Enabled = false;
            this.mTxtDescription.Enabled = false;
            this.mRadEventMonitor.Enabled = false;
            this.mRadMetricStateMonitor.Enabled = false;
            this.mCmbMonitorObj.Enabled = false;
            this.mChkBxEnableAlarm.Enabled = false;
            this.mNumTol.Enabled = false;
            this.mNumFreq.Enabled = false;
            mMetricStateTriggerView.SetReadOnly();
            mActionView.SetReadOnly();
            mEventTriggerView.SetReadOnly();
        }

		/// <summary>
		/// Trims the name in the text box itself and rejects an empty one. Only the checked trigger
		/// view is validated, and only when triggers are supported. Actions are always validated.
		/// On failure, the tab holding the bad input is brought to front.
		/// </summary>
		private bool ValidateSettings()
		{
			this.mTxtName.Text = this.mTxtName.Text.Trim();
			if (this.mTxtName.Text == "")
			{
				Dialogs.ShowError(Resource.GetString("Alarm.AlarmEdit.TypeAlarmName"), Resource.GetString("Common.Util.Error"));
				this.mTxtName.Select();
				return false;
			}

            if (mSupportedTriggers)
            {
                if ((mRadEventMonitor.Checked && !mEventTriggerView.ValidateSettings()) ||
                    (mRadMetricStateMonitor.Checked && !mMetricStateTriggerView.ValidateSettings()))
                {
                    mTabControl.SelectedTab = mPageTriggers;
                    return false;
                }
            }
			if (!mActionView.ValidateSettings())
			{
				this.mTabControl.SelectedTab = this.mPageActions;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Take the information stored in this.mAlarmSpec and create an
		/// alarm with matching specifications.
		/// </summary>
		
		private void CreateNewAlarm()
		{
			// Asynchronous: the dialog stays open until OnAlarmTaskFinished runs.
			Vim.Alarm.AlarmManager alarmManager = mInventoryObject.Service.ServiceInstanceContent.AlarmManager;
			alarmManager.Create((Vim.ManagedEntity)this.mInventoryObject, this.mAlarmSpec, OnAlarmTaskFinished);
		}

		/// <summary>
		///  Take the information stored in this.mAlarmSpec and change an
		///  existing alarm of mInventoryObject to match the new spec.
		/// </summary>
		
		private void ReconfigureAlarm()
		{
			// For an existing alarm, the spec passed to the constructor must be an AlarmInfo at
			// runtime, since its clone is cast here to reach the alarm.
			Vim.Alarm.Alarm alarm = ((Vim.Alarm.AlarmInfo)this.mAlarmSpec).Alarm;
			alarm.Reconfigure(this.mAlarmSpec, OnAlarmTaskFinished);
		}

		private void IntitializeEventHandlers()
		{
			// Validated and TextChanged both go to the Helper checks, so the numeric boxes are
			// checked while typing and again on leaving.
			mNumTol.Validated += new System.EventHandler(this.OnNumericUpDownValidated);
			mNumFreq.Validated += new System.EventHandler(this.OnNumericUpDownValidated);

			mNumTol.TextChanged += new System.EventHandler(this.OnNumericUpDownTextValidated);
			mNumFreq.TextChanged += new System.EventHandler(this.OnNumericUpDownTextValidated);
		}

		/// <summary>
		/// Completion callback for both create and reconfigure. Success sets OK and closes. A
		/// DuplicateName fault sends the user back to the name field. Any other error is shown and
		/// the dialog stays open. In every case OK is re-enabled, since OnOk disabled it.
		/// </summary>
		private void OnAlarmTaskFinished(QuabeVia.MethodInvocation method)
		{
			if (method.Error == null)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
			else if (method.Error is Vim.Fault.DuplicateName)
			{
				Dialogs.ShowError(Resource.GetString("Alarm.AlarmEdit.AlarmNameExists"), Resource.GetString("Common.Util.Error"));
				this.mTabControl.SelectedTab = mPageGeneral;
				this.mTxtName.SelectAll();
			}
			else
			{
				Dialogs.ShowException(method.Error, Resource.GetString("Common.Util.Error"));
			}
			mButtonOK.Enabled = true;
		}

		#endregion Private Methods


        #region Event Handlers

        private void OnOk(object sender, EventArgs e)
        {
            // Read-only dialogs never send changes.
            if (mReadOnly)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }

            // Pressing OK while still on the General tab raises no Deselected event, so a type
            // change is committed here before validation.
            if (mTabControl.SelectedTab == mPageGeneral)
            {
                CheckAlarmOrMonitorObjectTypeChanged();
            }


            if (!ValidateSettings())
            {
                // The dialog stays open. The OK button carries no DialogResult: this handler closes
                // the dialog itself (under Mono a button's DialogResult closes a modal form at once,
                // before its Click handler runs, whatever the handler resets).
                DialogResult = DialogResult.None;
                return;
            }

            // Only a new alarm reaches this point with no spec.
            if (this.mAlarmSpec == null)
            {
                this.mAlarmSpec = Vim.Alarm.AlarmSpec.NewInstance();
            }

            this.mAlarmSpec.Name = mTxtName.Text.Trim();
            this.mAlarmSpec.Description = mTxtDescription.Text.Trim();
            this.mAlarmSpec.Enabled = mChkBxEnableAlarm.Checked;

            // When triggers are unsupported, the expression loaded with the spec is kept
            // unchanged.
            if (mSupportedTriggers)
            {
                if (mRadEventMonitor.Checked)
                {
                    this.mAlarmSpec.Expression = mEventTriggerView.GetAlarmExpression();
                }
                else
                {
                    this.mAlarmSpec.Expression = mMetricStateTriggerView.GetAlarmExpression();
                }
            }


            // Minutes in the spinner become seconds: 5 becomes 300. A missing Setting is created
            // first.
            if (mNumFreq.Value >= 0)
            {
                if (this.mAlarmSpec.Setting == null)
                {
                    this.mAlarmSpec.Setting = new Vim.Alarm.AlarmSetting();
                }
                this.mAlarmSpec.Setting.ReportingFrequency = (int)mNumFreq.Value * 60;
            }

            if (mNumTol.Value >= 0)
            {
                if (this.mAlarmSpec.Setting == null)
                {
                    this.mAlarmSpec.Setting = new Vim.Alarm.AlarmSetting();
                }
                this.mAlarmSpec.Setting.ToleranceRange = (int)mNumTol.Value * 100;
            }

            // Negative values are clamped to zero before sending.
            if (this.mAlarmSpec != null)
            {
                if (0 > mAlarmSpec.Setting.ReportingFrequency)
                {
                    mAlarmSpec.Setting.ReportingFrequency = 0;

                }
                if (0 > mAlarmSpec.Setting.ToleranceRange)
                {
                    mAlarmSpec.Setting.ToleranceRange = 0;

                }
            }
            // The action frequency is stored in seconds as the action view returns it, without the
            // 60× scaling used for reporting.
            this.mAlarmSpec.ActionFrequency = mActionView.ActionFrequency;
            if (mSupportedActions)
            {
                Vim.Alarm.GroupAlarmAction action = mActionView.GetAlarmAction();
                // An empty action list is sent as a null Action.
                if (action.Action.Count > 0)
                {
                    this.mAlarmSpec.Action = action;
                }
                else
                {
                    this.mAlarmSpec.Action = null;
                }
            }

            // OK is disabled until OnAlarmTaskFinished runs, so the request cannot be sent twice
            // while one is still pending.
            DialogResult = DialogResult.None;
            mButtonOK.Enabled = false;

            if (mCreateNew)
            {
                CreateNewAlarm();
            }
            else
            {
                ReconfigureAlarm();
            }
        }

        /// <summary>
        /// If the typed text does not parse as an integer, it is replaced by the spinner's current
        /// Value; for example, "abc" is reset to the last valid number. Values above 100 show an
        /// error and keep the focus here.
        /// </summary>
        private void mNumTol_Leave(object sender, EventArgs e)
        {
            try
            {
                Convert.ToInt32(mNumTol.Text);
            }
            catch
            {
                mNumTol.Text = mNumTol.Value.ToString();
            }
            if (mNumTol.Value > 100)
            {
                Dialogs.ShowError(Resource.GetString("AlarmEdit.Tolerance"));
                mNumTol.Focus();
            }
        }

        /// <summary>
        /// Same text recovery as the tolerance box; a value over the limit is reset to 0 and keeps
        /// the focus.
        /// </summary>
        private void mNumFreq_Leave(object sender, EventArgs e)
        {
            try
            {
                Convert.ToInt32(mNumFreq.Text);
            }
            catch
            {
                mNumFreq.Text = mNumFreq.Value.ToString();
            }
            if (mNumFreq.Value > int.MaxValue)
            {
                Dialogs.ShowError(Resource.GetString("AlarmEdit.Frequency"));
                this.mNumFreq.Value = 0;
                mNumFreq.Focus();
            }
        }


        /// <summary>
        /// Picks the help topic for whichever tab is showing; the General tab is the fallback.
        /// </summary>
        private void mHelpButton_Click(object sender, System.EventArgs e)
        {
            string helpId = string.Empty;

            if (this.mTabControl.SelectedTab == this.mPageActions)
            {
                helpId = "IDH_ALARMS_ACTION";
            }
            else if (this.mTabControl.SelectedTab == this.mPageTriggers)
            {
                helpId = "IDH_ALARMS_TRIGGERS";
            }
            else if (this.mTabControl.SelectedTab == this.mPageReporting)
            {
                helpId = "IDH_ALARMS_REPORTING";
            }
            else
            {
                VpxDebug.Assert(this.mTabControl.SelectedTab == this.mPageGeneral);
                helpId = "IDH_ALARMS_GENERAL";
            }

            VmHelp.ShowHTMLHelp(helpId);
        }

        private void OnMonitorObjectChanged(object sender, System.EventArgs e)
        {

            // No item selected, for example while the data source is being replaced: nothing to
            // update.
            if (mCmbMonitorObj.SelectedItem == null)
            {
                return;
            }

            mMonitorObjectType = AlarmHelper.GetMonitorObjectType(mCmbMonitorObj.SelectedItem as AlarmHelper.MonitorCBItem);

            EnableMonitorRadioButtons();
        }

        /// <summary>
        /// Both radio buttons raise this, for the button being unchecked as well as the one being
        /// checked; reading the Checked states means the checked button always decides.
        /// </summary>
        private void OnAlarmTypeChanged(object sender, System.EventArgs e)
        {
            if (mRadMetricStateMonitor.Checked)
            {
                mAlarmType = AlarmType.MetricState;
            }
            else if (mRadEventMonitor.Checked)
            {
                mAlarmType = AlarmType.Event;
            }
        }

        /// <summary>
        /// Leaving the General tab commits a type change, and switches the trigger view when the
        /// alarm type differs from the snapshot.
        /// </summary>
        private void OnTabDeselected(object sender, TabControlEventArgs e)
        {
            if (e.Action == TabControlAction.Deselected && e.TabPage == mPageGeneral)
            {
                CheckAlarmOrMonitorObjectTypeChanged();

                if (mOldAlarmType != mAlarmType)
                {
                    if (mAlarmType == AlarmType.Event)
                    {
                        SwitchAlarmView(true); // switch to event alarm view
                    }
                    else
                    {
                        SwitchAlarmView(false);
                    }
                }
            }
        }
        /// <summary>
        /// Entering the General tab takes a new snapshot, and shows the type warning only when the
        /// active trigger view already holds triggers that a type change would clear.
        /// </summary>
        private void OnTabSelected(object sender, TabControlEventArgs e)
        {
            if (e.Action == TabControlAction.Selected && e.TabPage == mPageGeneral)
            {
                mOldAlarmType = mAlarmType;
                mOldMonitorObjectType = mMonitorObjectType;
                int triggerCount = 0;

                if (mAlarmType == AlarmType.Event)
                {
                    triggerCount = mEventTriggerView.TriggerCount;
                }
                else if (mAlarmType == AlarmType.MetricState)
                {
                    triggerCount = mMetricStateTriggerView.TriggerCount;
                }

                mPnlWarning.Visible = (triggerCount > 0);
            }
        }

        /// <summary>
        /// The event view is reset to an empty expression each time it is shown; the metric view
        /// keeps its contents. Reporting tolerance and frequency apply only to metric alarms.
        /// </summary>
        private void SwitchAlarmView(bool switchToEventBasedAlarm)
        {
            if (switchToEventBasedAlarm == true)
            {
                mEventTriggerView.SetServiceAndAlarmExpression(mInventoryObject.Service, null);
                mEventTriggerView.Show();
                mMetricStateTriggerView.Hide();
            }
            else
            {
                mMetricStateTriggerView.Show();
                mEventTriggerView.Hide();
            }
            EnableReportingControls(!switchToEventBasedAlarm);
        }
 
        private void EnableReportingControls(bool enable)
        {
            staticTol.Enabled = enable;
            staticFreq.Enabled = enable;
        }

        /// <summary>
        /// Shows the warning in place of both trigger views and hides the alarm-type panel, so the
        /// type cannot be changed.
        /// </summary>
        private void InitDialogForNotSupportedTriggers(bool containsDiskLatencyTrigger)
        {
            mDeprecatedTriggerLbl.Visible = containsDiskLatencyTrigger;
            mPnlWarningTriggerView.Show();
            mMetricStateTriggerView.Hide();
            mEventTriggerView.Hide();
            mPnlAlarmType.Hide();
            EnableReportingControls(false);
        }

        /// <summary>
        /// Reveals the info icon and label under the tabs with the given text.
        /// </summary>
        private void ShowInfoIconAndLabel(string explanationText)
        {
            mAlarmInfoIcon.Visible = true;
            mAlarmInfoLbl.Visible = true;
            mAlarmInfoLbl.Text = explanationText;
        }

        
        private void OnNumRepeatAfterLeave(object sender, EventArgs e)
        {
            if (sender is NumericUpDown)
            {
                ((NumericUpDown)sender).Text = ((NumericUpDown)sender).Value.ToString();
            }
        }
        /// <summary>
        /// The Helper check runs once the spinner has passed validation.
        /// </summary>
        private void OnNumericUpDownValidated(object sender, EventArgs e)
        {
            NumericUpDown upDown = sender as NumericUpDown;
            if (upDown != null)
            {
                Helper.NumericUpDownValidation(upDown, false);
            }
        }

        private void OnNumericUpDownTextValidated(object sender, EventArgs e)
        {
            NumericUpDown upDown = sender as NumericUpDown;
            if (upDown != null)
            {
                Helper.NumericUpDownTextValidation(upDown, false);
            }
        }
    }
    #endregion
}
