/*
 * Edits the actions of one alarm group and how often repeating ones repeat. SetAlarmAction appends
 * the given actions to the list, which is the only store of actions. The user then adds, removes
 * and edits rows, and GetAlarmAction reads the rows back in list order. ValidateSettings checks
 * the rows before the caller saves and reaches the server through the Service property, so that
 * property must be set before it runs on a list that holds an e-mail action. Whether the repeat
 * spinner is enabled is worked out again after each load, add, inline edit and removal, and
 * ActionFrequency reads that enabled state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using EvteTo.CustomControls;
using Vmomi.Alarm;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using QuabeVia;
using Vmomi.Option;
using VpxClient.Common;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.Alarm.Action
{
    #region ActionView
    /// <summary>
    /// Panel that edits the actions of one alarm, the state transitions that fire each one and how
    /// often repeating actions repeat.
    /// </summary>
    public class ActionView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Once set by SetReadOnly it is never cleared, and the list event handlers stop
        /// re-enabling controls.
        /// </summary>
        private bool mReadOnly = false;
        /// <summary>
        /// Set only through the Service property. ValidateSettings uses it for the inventory root
        /// folder and for the option manager.
        /// </summary>
        private Service mService;

        /// <summary>
        /// Container that the Dispose override releases.
        /// </summary>
        IContainer components;
        private System.Windows.Forms.GroupBox mGroupBoxRepeatAfter;
        /// <summary>
        /// Its Enabled flag also acts as state: ActionFrequency returns null while it is disabled.
        /// The designer sets its range to 1 to 2880 and starts it at 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown mNumRepeatAfter;
        private System.Windows.Forms.Label mLabelMinutes;
        private System.Windows.Forms.Label mLabelRepeatAfter;
        /// <summary>
        /// The view keeps no other collection of actions, so GetAlarmAction and ValidateSettings
        /// read straight from this list's Items.
        /// </summary>
        private ActionList mActionList;
        private EvteTo.CustomControls.ColumnHeaderEx mActionColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mActionConfigurationColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mActionGreen2YellowColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mActionYellow2RedColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mActionRed2YellowColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mActionYellow2GreenColumn;
        private System.Windows.Forms.Button mButtonActionAdd;
        private System.Windows.Forms.Label mLabelAction;
        private System.Windows.Forms.Button mButtonActionRemove;
        private System.Windows.Forms.Label mLblFrequencyDescription;

        /// <summary>
        /// Passed straight to the list, which keeps no copy here.
        /// </summary>
        public MonitorObjectType MonitorObjectType
        {
            set { mActionList.MonitorObjectType = value; }
        }

        /// <summary>
        /// Kept here as well because ValidateSettings queries the inventory and mail settings
        /// through it.
        /// </summary>
        public Service Service
        {
            set
            {
                this.mService = value;
                this.mActionList.Service = mService;
            }
        }

        /// <summary>
        /// Seconds on the way out and whole minutes in the spinner, so 5 minutes reads back as 300.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int? ActionFrequency
        {
            get
            {
                // The spinner is enabled only while some action repeats, and null then means there
                // is no repeat interval.
                if (mNumRepeatAfter.Enabled)
                {
                    return (int)mNumRepeatAfter.Value * 60;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Rounds seconds up to whole minutes, so 61 becomes 2 and 60 stays 1. A null value
                // throws, because .Value is read without a check.
                int minutes = (value.Value + 59) / 60;
                // Clamps to the spinner range of 1 to 2880 minutes, so 0 shows as 1.
                if (minutes > (int)mNumRepeatAfter.Maximum)
                {
                    minutes = (int)mNumRepeatAfter.Maximum;
                }
                else if (minutes < (int)mNumRepeatAfter.Minimum)
                {
                    minutes = (int)mNumRepeatAfter.Minimum;
                }
                // Setting the value does not enable the spinner. If no listed action repeats, the
                // getter still returns null after a set.
                mNumRepeatAfter.Value = minutes;
            }
        }

        public ActionView() : base()
        {
            // Must run first because every later step touches controls it creates.
            this.InitializeComponent();
            this.BindContextMenuEvents();
            this.InitializeColumnHeaderToolTips();
            this.InitializeColumnHeaderImages();
            // These four subscriptions keep the Remove button and the spinner in step with changes
            // made inside the list, such as deletes started from its own context menu.
            this.mActionList.SelectedIndexChanged += this.OnActionListSelectedIndexChanged;
            this.mActionList.EndEdit += this.OnActionListEndInit;
            this.mActionList.AfterItemRemoved += this.OnActionListAfterItemRemoved;
            this.mActionList.AllItemsRemoved += this.OnActionListAllItemsRemoved;
            NumericUpDownBinder.RestrictInput(mNumRepeatAfter);
        }

        public void Clear()
        {
            // SetAlarmAction appends, so reloading a different alarm needs this call first, or the
            // old rows stay in front of the new ones.
            this.mActionList.RemoveItems(false);
        }

        public void SetReadOnly()
        {
            // SetAlarmAction sets the spinner's enabled state without looking at this flag. If
            // SetAlarmAction runs after this method, it can enable the spinner again.
            mReadOnly = true;
            this.mButtonActionAdd.Enabled = false;
            this.mButtonActionRemove.Enabled = false;
            this.mNumRepeatAfter.Enabled = false;
            this.mActionList.SetReadOnly();
        }

        /// <summary>
        /// Actions come out in list order. Each item's Tag is an AlarmActionItemInfo that wraps the
        /// action.
        /// </summary>
        public GroupAlarmAction GetAlarmAction()
        {
            GroupAlarmAction groupAlarmAction = new GroupAlarmAction();
            // The array is created even when there are no rows, so an empty list gives an empty
            // Action array and not a null one.
            groupAlarmAction.Action = new AlarmActionArray();

            foreach (ListViewItem item in this.mActionList.Items)
            {
                // The item's Tag is unwrapped twice. A row whose Tag is not an AlarmActionItemInfo
                // makes the cast throw InvalidCastException.
                AlarmAction newAction = (AlarmAction)((AlarmActionItemInfo)item.Tag).Tag;
                groupAlarmAction.Action.Append(newAction);
            }

            return groupAlarmAction;
        }

        /// <summary>
        /// Appends to whatever is already listed and does not clear it first.
        /// </summary>
        public void SetAlarmAction(GroupAlarmAction groupAlarmAction)
        {
            foreach (AlarmAction alarmAction in groupAlarmAction.Action)
            {
                this.mActionList.AddItem(alarmAction, null);
            }
            // The spinner is enabled only when a loaded action repeats. With no repeating action
            // it stays disabled, so ActionFrequency returns null even after the setter has run.
            mNumRepeatAfter.Enabled = this.mActionList.ContainsRepeatingActions();
        }

        /// <summary>
        /// Stops at the first failing item after showing its error and returns false. An empty list
        /// passes.
        /// </summary>
        public bool ValidateSettings()
        {
            foreach (ListViewItem item in this.mActionList.Items)
            {
                // This cast is narrower than the one in GetAlarmAction. Each row must hold an
                // AlarmTriggeringAction, because its inner Action and TransitionSpecs are read
                // below.
                AlarmTriggeringAction action = (AlarmTriggeringAction)((AlarmActionItemInfo)item.Tag).Tag;
                AlarmActionType actionType = ((AlarmActionItemInfo)item.Tag).AlarmActionType;

                if (actionType == AlarmActionType.Email)
                {
                    // The action type was checked as Email just above, so the inner action is cast
                    // to SendEmailAction.
                    string actionValue = ((Vmomi.Action.SendEmailAction)action.Action).ToList;
                    if (actionValue == null || actionValue.Length == 0)
                    {
                        Dialogs.ShowError(Resource.GetString("Alarm.ActionView.ProvideEmailAddress"),
                            Resource.GetString("Common.Util.Error"));
                        return false;
                    }

                    // Check vcenter level setting
                    Vmomi.ManagedEntity rootFolder = mService.Inventory.RootFolder;
                    // The mail settings are only read when the user has System.Read on the root
                    // folder. Otherwise no warning is given.
                    if (rootFolder != null && Helper.CheckPrivilegeOnEntity(rootFolder, PrivilegeIds.System.Read))
                    {
                        OptionManager om = mService.ServiceInstanceContent.Setting;
                        // Both settings are queried again on each pass for each e-mail action.
                        // Nothing is cached between rows.
                        OptionValueArray smtpServerResult = om.QueryView("mail.smtp.server");
                        OptionValueArray senderResult = om.QueryView("mail.sender");
                        // A setting counts as missing when it is returned but is not a non-empty
                        // string. No result, or an empty one, gives no warning.
                        if ((smtpServerResult != null && smtpServerResult.Count > 0 && (!(smtpServerResult[0].Value is string) || smtpServerResult[0].Value.Equals(string.Empty)))
                            || (senderResult != null && senderResult.Count > 0 && (!(senderResult[0].Value is string) || senderResult[0].Value.Equals(string.Empty))))
                        {
                            // Only a warning, so saving goes on. It can appear once for each
                            // e-mail action.
                            Dialogs.ShowWarning(Resource.GetString("Alarm.ActionView.ProvideVCEmailConfiguration"),
                                null, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                        }
                    }
                }
                else if (actionType == AlarmActionType.RunCommand)
                {
                    // For a run-command row only the script text is checked: null or empty fails.
                    string actionValue = ((Vmomi.Action.RunScriptAction)action.Action).Script;
                    if (actionValue == null || actionValue.Length == 0)
                    {
                        Dialogs.ShowError(Resource.GetString("Alarm.ActionView.ProvideScriptName"),
                            Resource.GetString("Common.Util.Error"));
                        return false;
                    }
                }
                else if (actionType == AlarmActionType.MigrateVM)
                {
                    // A migrate row is checked only for whether an inner action exists. Its
                    // contents are not inspected here.
                    if (action.Action == null)
                    {
                        Dialogs.ShowError(Resource.GetString("Alarm.ActionView.ConfigureMigrateVM"),
                            Resource.GetString("Common.Util.Error"));
                        return false;
                    }
                }

                // Every action, of any type, needs at least one transition.
                if (action.TransitionSpecs == null || action.TransitionSpecs.Count == 0)
                {
                    Dialogs.ShowError(Resource.GetString("Alarm.ActionView.SelectAlarmTransition"),
                        Resource.GetString("Common.Util.Error"));
                    return false;
                }
            }
            // Reached only when every row has passed. Warnings about the mail settings do not
            // block this result.
            return true;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // When the list has used the key, returning false skips the base handling, so the
            // parent does not act on the same key again.
            if (mActionList.DoProcessKey(keyData))
            {
                return false;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Subscribed to the list's EndEdit event in the constructor.
        /// </summary>
        private void OnActionListEndInit(object sender, LabelEditEventArgsEx e)
        {
            // An inline edit can change the action type, so whether anything repeats is checked
            // again.
            mNumRepeatAfter.Enabled = this.mActionList.ContainsRepeatingActions();
        }

        /// <summary>
        /// Runs from both the Add button and the list's context menu item, so both paths add the
        /// same kind of default row.
        /// </summary>
        private void OnActionAdd(object sender, EventArgs e)
        {
            // Clears the selection so the old selection does not stay alongside the new item.
            this.mActionList.RemoveSelections();
            // New rows start as e-mail actions, so validation will ask for an address until one is
            // entered.
            AlarmTriggeringAction defaultAction = AlarmHelper.CreateDefaultAlarmAction(AlarmActionType.Email);
            this.mActionList.AddItem(defaultAction, null);
            // Checked again after each add rather than assumed, because the list decides whether
            // the new row counts as repeating.
            mNumRepeatAfter.Enabled = this.mActionList.ContainsRepeatingActions();
        }

        private void OnActionRemove(object sender, EventArgs e)
        {
            // The list does the deletion, and the Remove button and spinner are updated afterwards
            // in the AfterItemRemoved and AllItemsRemoved handlers, not here.
            this.mActionList.DoDelete();
        }

        private void OnActionListAfterItemRemoved(object sender, ItemRemovedEventArgs e)
        {
            // This guard keeps the controls disabled after SetReadOnly.
            if (!mReadOnly)
            {
                // After a removal the list's selection may be empty, so the Remove button follows
                // the remaining selection.
                mButtonActionRemove.Enabled = this.mActionList.SelectedItems.Count > 0;
                mNumRepeatAfter.Enabled = this.mActionList.ContainsRepeatingActions();
            }
        }

        /// <summary>
        /// With no rows left nothing repeats, so the spinner is disabled without asking the list.
        /// ActionFrequency then returns null.
        /// </summary>
        private void OnActionListAllItemsRemoved(object sender)
        {
            if (!mReadOnly)
            {
                mButtonActionRemove.Enabled = false;
                mNumRepeatAfter.Enabled = false;
            }
        }

        /// <summary>
        /// Only the Remove button depends on the selection here. The spinner depends on row
        /// contents, not on which row is selected.
        /// </summary>
        private void OnActionListSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!mReadOnly)
            {
                mButtonActionRemove.Enabled = this.mActionList.SelectedItems.Count > 0;
            }
        }

        private void OnNumRepeatAfterLeave(object sender, EventArgs e)
        {
            // Reading Value commits any typed text, clamped to the range. Writing it back makes
            // the box show the value that will be saved.
            mNumRepeatAfter.Text = mNumRepeatAfter.Value.ToString();
        }
        /// <summary>
        /// The context menu items share the button handlers, so adding or removing from the menu
        /// behaves as it does from the buttons.
        /// </summary>
        private void BindContextMenuEvents()
        {
            this.mActionList.MenuItemAddAction.Click += this.OnActionAdd;
            this.mActionList.MenuItemRemove.Click += this.OnActionRemove;
        }

        /// <summary>
        /// Only the four transition columns get tooltips. The action and configuration columns keep
        /// the null tooltip the designer gives them.
        /// </summary>
        private void InitializeColumnHeaderToolTips()
        {
            this.mActionGreen2YellowColumn.ToolTip = Resource.GetString("Alarm.ActionList.ToolTip.Green2Yellow");
            this.mActionYellow2RedColumn.ToolTip = Resource.GetString("Alarm.ActionList.ToolTip.Yellow2Red");
            this.mActionRed2YellowColumn.ToolTip = Resource.GetString("Alarm.ActionList.ToolTip.Red2Yellow");
            this.mActionYellow2GreenColumn.ToolTip = Resource.GetString("Alarm.ActionList.ToolTip.Yellow2Green");
        }

        /// <summary>
        /// Each loaded image is cast to Bitmap before it is assigned. The resource names match the
        /// four colour transitions of the columns.
        /// </summary>
        private void InitializeColumnHeaderImages()
        {
            this.mActionGreen2YellowColumn.HeaderImage = (Bitmap)Resource.GetImage("icons/green2yellow");
            this.mActionYellow2RedColumn.HeaderImage = (Bitmap)Resource.GetImage("icons/yellow2red");
            this.mActionRed2YellowColumn.HeaderImage = (Bitmap)Resource.GetImage("icons/red2yellow");
            this.mActionYellow2GreenColumn.HeaderImage = (Bitmap)Resource.GetImage("icons/yellow2green");
        }
        
        /// <summary>
        /// Only the components container is released explicitly here. Child controls in Controls
        /// are disposed by the base UserControl.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary>
        /// Creates all controls, sets the spinner range and its Leave handler, wires the Add and
        /// Remove buttons, and fills the list's Columns and ColumnsEx with the same six headers in
        /// the same order. Layout is suspended until the end so the controls are positioned once.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionView));
            this.mGroupBoxRepeatAfter = new System.Windows.Forms.GroupBox();
            this.mNumRepeatAfter = new System.Windows.Forms.NumericUpDown();
            this.mLabelMinutes = new System.Windows.Forms.Label();
            this.mLabelRepeatAfter = new System.Windows.Forms.Label();
            this.mButtonActionAdd = new System.Windows.Forms.Button();
            this.mLabelAction = new System.Windows.Forms.Label();
            this.mButtonActionRemove = new System.Windows.Forms.Button();
            this.mActionList = new VpxClient.Alarm.Action.ActionList();
            this.mActionColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mActionConfigurationColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mActionGreen2YellowColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mActionYellow2RedColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mActionRed2YellowColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mActionYellow2GreenColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mLblFrequencyDescription = new System.Windows.Forms.Label();
            this.mGroupBoxRepeatAfter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumRepeatAfter)).BeginInit();
            this.SuspendLayout();
            // 
            // mGroupBoxRepeatAfter
            // 
            this.mGroupBoxRepeatAfter.Controls.Add(this.mLblFrequencyDescription);
            this.mGroupBoxRepeatAfter.Controls.Add(this.mNumRepeatAfter);
            this.mGroupBoxRepeatAfter.Controls.Add(this.mLabelMinutes);
            this.mGroupBoxRepeatAfter.Controls.Add(this.mLabelRepeatAfter);
            resources.ApplyResources(this.mGroupBoxRepeatAfter, "mGroupBoxRepeatAfter");
            this.mGroupBoxRepeatAfter.Name = "mGroupBoxRepeatAfter";
            this.mGroupBoxRepeatAfter.TabStop = false;
            // 
            // mNumRepeatAfter
            // 
            resources.ApplyResources(this.mNumRepeatAfter, "mNumRepeatAfter");
            this.mNumRepeatAfter.Maximum = new decimal(new int[] {
                                                                     2880,
                                                                     0,
                                                                     0,
                                                                     0});
            this.mNumRepeatAfter.Minimum = new decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     0});
            this.mNumRepeatAfter.Name = "mNumRepeatAfter";
            this.mNumRepeatAfter.Value = new decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   0});
            this.mNumRepeatAfter.Leave += new System.EventHandler(this.OnNumRepeatAfterLeave);
            // 
            // mLabelMinutes
            // 
            resources.ApplyResources(this.mLabelMinutes, "mLabelMinutes");
            this.mLabelMinutes.Name = "mLabelMinutes";
            // 
            // mLabelRepeatAfter
            // 
            resources.ApplyResources(this.mLabelRepeatAfter, "mLabelRepeatAfter");
            this.mLabelRepeatAfter.Name = "mLabelRepeatAfter";
            // 
            // mButtonActionAdd
            // 
            resources.ApplyResources(this.mButtonActionAdd, "mButtonActionAdd");
            this.mButtonActionAdd.Name = "mButtonActionAdd";
            this.mButtonActionAdd.Click += new System.EventHandler(this.OnActionAdd);
            // 
            // mLabelAction
            // 
            resources.ApplyResources(this.mLabelAction, "mLabelAction");
            this.mLabelAction.Name = "mLabelAction";
            // 
            // mButtonActionRemove
            // 
            resources.ApplyResources(this.mButtonActionRemove, "mButtonActionRemove");
            this.mButtonActionRemove.Name = "mButtonActionRemove";
            this.mButtonActionRemove.Click += new System.EventHandler(this.OnActionRemove);
            // 
            // mActionList
            // 
            this.mActionList.AntiAliasedText = false;
            this.mActionList.ApplyMultiSelectionChanges = false;
            this.mActionList.AutoResizeVertical = false;
            this.mActionList.AutoSizeColumn = false;
            this.mActionList.AutoSizeLastCol = false;
            this.mActionList.BackColor = System.Drawing.Color.White;
            this.mActionList.CacheFilteredItems = false;
            this.mActionList.CanShowHeaderContextMenu = true;
            this.mActionList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mActionList.CenterDraw = true;
            this.mActionList.ChangeSelectionOnRightClick = true;
            this.mActionList.CollapseExpandColumn = null;
            this.mActionList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                          this.mActionColumn,
                                                                                          this.mActionConfigurationColumn,
                                                                                          this.mActionGreen2YellowColumn,
                                                                                          this.mActionYellow2RedColumn,
                                                                                          this.mActionRed2YellowColumn,
                                                                                          this.mActionYellow2GreenColumn});
            this.mActionList.ColumnsEx.Add(this.mActionColumn);
            this.mActionList.ColumnsEx.Add(this.mActionConfigurationColumn);
            this.mActionList.ColumnsEx.Add(this.mActionGreen2YellowColumn);
            this.mActionList.ColumnsEx.Add(this.mActionYellow2RedColumn);
            this.mActionList.ColumnsEx.Add(this.mActionRed2YellowColumn);
            this.mActionList.ColumnsEx.Add(this.mActionYellow2GreenColumn);
            this.mActionList.ComboBoxAutoSuggest = false;
            this.mActionList.Content = this.mActionList;
            this.mActionList.DefaultFilterColumns = null;
            this.mActionList.DefaultImageColumn = 0;
            this.mActionList.DefaultImageColumnIndex = -1;
            this.mActionList.DefaultInlineEditColumnIndex = -1;
            this.mActionList.DefaultShowFiltering = false;
            this.mActionList.DesignProp = true;
            this.mActionList.DisplayMessage = "";
            this.mActionList.DoubleBuffer = true;
            this.mActionList.DrawGrid = false;
            this.mActionList.EnableContextMenu = true;
            this.mActionList.EnableDelete = true;
            this.mActionList.EnableDrag = true;
            this.mActionList.EnableRename = true;
            this.mActionList.EnableSetRedraw = true;
            this.mActionList.EnableShowInView = false;
            this.mActionList.EnableShowInViewColor = false;
            this.mActionList.EnableSubitemSelection = true;
            this.mActionList.EndDrag = false;
            this.mActionList.EndTrack = true;
            this.mActionList.EscapeEdit = false;
            this.mActionList.Filtered = false;
            this.mActionList.FullRowSelect = true;
            this.mActionList.HasEmbeddedControls = false;
            this.mActionList.HasFilterControl = false;
            this.mActionList.HeaderColumnsWidthProp = "";
            this.mActionList.HeaderControlHeight = 17;
            this.mActionList.HeaderControlIntegral = 1;
            this.mActionList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mActionList.InitialExpandState = true;
            this.mActionList.InsertItems = false;
            this.mActionList.IntegralHeight = false;
            this.mActionList.ItemHeight = 17;
            this.mActionList.Loading = false;
            resources.ApplyResources(this.mActionList, "mActionList");
            this.mActionList.MatrixView = false;
            this.mActionList.MaxLengthInlineEditing = 2000;
            this.mActionList.MonitorObjectType = VpxClient.Alarm.MonitorObjectType.Unspecified;
            this.mActionList.MultiServerEnabled = false;
            this.mActionList.Name = "mActionList";
            this.mActionList.Owner = null;
            this.mActionList.Path = "";
            this.mActionList.PropagateCheckboxStates = true;
            this.mActionList.RawUpdatesListeners = null;
            this.mActionList.RemoveSelectionOnClick = true;
            this.mActionList.RemovingItems = false;
            this.mActionList.SavePropWhenDestroyed = false;
            this.mActionList.SavePropWhenModified = true;
            this.mActionList.ShowLines = false;
            this.mActionList.SortedColumnProp = "";
            this.mActionList.SubitemSelectionIndex = -1;
            this.mActionList.TopLevelContextMenu = true;
            this.mActionList.UseCompatibleStateImageBehavior = false;
            this.mActionList.UseHeaderFont = true;
            this.mActionList.UseInitialExpandState = true;
            this.mActionList.View = System.Windows.Forms.View.Details;
            this.mActionList.VimContext = null;
            // 
            // mActionColumn
            // 
            this.mActionColumn.AllowDuplicateText = true;
            this.mActionColumn.AntiAliasedText = false;
            this.mActionColumn.CanCollapseExpand = false;
            this.mActionColumn.CanDrag = true;
            this.mActionColumn.CanEdit = true;
            this.mActionColumn.CanEditMultiSelect = false;
            this.mActionColumn.CanResize = true;
            this.mActionColumn.CanSort = true;
            this.mActionColumn.CheckBoxImage = null;
            this.mActionColumn.CheckBoxImageCount = 5;
            this.mActionColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mActionColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mActionColumn.CollapseExpandImage = null;
            this.mActionColumn.CollapseExpandImageCount = 2;
            this.mActionColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mActionColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mActionColumn.ColumnImage = null;
            this.mActionColumn.ColumnImageCount = 1;
            this.mActionColumn.ColumnImageCountEx = 1;
            this.mActionColumn.ColumnImageEx = null;
            this.mActionColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Icon;
            this.mActionColumn.Custom = false;
            this.mActionColumn.Disabled = false;
            this.mActionColumn.HasCheckBox = false;
            this.mActionColumn.HasMultiLineText = false;
            this.mActionColumn.HasRadioButton = false;
            this.mActionColumn.HdrColumnImageCount = 1;
            this.mActionColumn.HdrImageIndex = 0;
            this.mActionColumn.HeaderImage = null;
            this.mActionColumn.Hidden = false;
            this.mActionColumn.ImageOffset = 4;
            this.mActionColumn.IntegralHeight = false;
            this.mActionColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mActionColumn.LinkColor = System.Drawing.Color.Blue;
            this.mActionColumn.LinkLabel = false;
            this.mActionColumn.RadioButtonImage = null;
            this.mActionColumn.RadioButtonImageCount = 4;
            this.mActionColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mActionColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mActionColumn.TagEx = null;
            resources.ApplyResources(this.mActionColumn, "mActionColumn");
            this.mActionColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mActionColumn.TextEx = "";
            this.mActionColumn.TextWrap = false;
            this.mActionColumn.ToolTip = null;
            this.mActionColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mActionColumn.ValidateValue = false;
            this.mActionColumn.WidthEx = 177;
            // 
            // mActionConfigurationColumn
            // 
            this.mActionConfigurationColumn.AllowDuplicateText = true;
            this.mActionConfigurationColumn.AntiAliasedText = false;
            this.mActionConfigurationColumn.CanCollapseExpand = false;
            this.mActionConfigurationColumn.CanDrag = true;
            this.mActionConfigurationColumn.CanEdit = true;
            this.mActionConfigurationColumn.CanEditMultiSelect = false;
            this.mActionConfigurationColumn.CanResize = true;
            this.mActionConfigurationColumn.CanSort = true;
            this.mActionConfigurationColumn.CheckBoxImage = null;
            this.mActionConfigurationColumn.CheckBoxImageCount = 5;
            this.mActionConfigurationColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mActionConfigurationColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mActionConfigurationColumn.CollapseExpandImage = null;
            this.mActionConfigurationColumn.CollapseExpandImageCount = 2;
            this.mActionConfigurationColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mActionConfigurationColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mActionConfigurationColumn.ColumnImage = null;
            this.mActionConfigurationColumn.ColumnImageCount = 1;
            this.mActionConfigurationColumn.ColumnImageCountEx = 1;
            this.mActionConfigurationColumn.ColumnImageEx = null;
            this.mActionConfigurationColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Icon;
            this.mActionConfigurationColumn.Custom = false;
            this.mActionConfigurationColumn.Disabled = false;
            this.mActionConfigurationColumn.HasCheckBox = false;
            this.mActionConfigurationColumn.HasMultiLineText = false;
            this.mActionConfigurationColumn.HasRadioButton = false;
            this.mActionConfigurationColumn.HdrColumnImageCount = 1;
            this.mActionConfigurationColumn.HdrImageIndex = 0;
            this.mActionConfigurationColumn.HeaderImage = null;
            this.mActionConfigurationColumn.Hidden = false;
            this.mActionConfigurationColumn.ImageOffset = 4;
            this.mActionConfigurationColumn.IntegralHeight = false;
            this.mActionConfigurationColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mActionConfigurationColumn.LinkColor = System.Drawing.Color.Blue;
            this.mActionConfigurationColumn.LinkLabel = false;
            this.mActionConfigurationColumn.RadioButtonImage = null;
            this.mActionConfigurationColumn.RadioButtonImageCount = 4;
            this.mActionConfigurationColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mActionConfigurationColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mActionConfigurationColumn.TagEx = null;
            resources.ApplyResources(this.mActionConfigurationColumn, "mActionConfigurationColumn");
            this.mActionConfigurationColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mActionConfigurationColumn.TextEx = "";
            this.mActionConfigurationColumn.TextWrap = false;
            this.mActionConfigurationColumn.ToolTip = null;
            this.mActionConfigurationColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mActionConfigurationColumn.ValidateValue = false;
            this.mActionConfigurationColumn.WidthEx = 290;
            // 
            // mActionGreen2YellowColumn
            // 
            this.mActionGreen2YellowColumn.AllowDuplicateText = true;
            this.mActionGreen2YellowColumn.AntiAliasedText = false;
            this.mActionGreen2YellowColumn.CanCollapseExpand = false;
            this.mActionGreen2YellowColumn.CanDrag = true;
            this.mActionGreen2YellowColumn.CanEdit = true;
            this.mActionGreen2YellowColumn.CanEditMultiSelect = false;
            this.mActionGreen2YellowColumn.CanResize = true;
            this.mActionGreen2YellowColumn.CanSort = true;
            this.mActionGreen2YellowColumn.CheckBoxImage = null;
            this.mActionGreen2YellowColumn.CheckBoxImageCount = 5;
            this.mActionGreen2YellowColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mActionGreen2YellowColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mActionGreen2YellowColumn.CollapseExpandImage = null;
            this.mActionGreen2YellowColumn.CollapseExpandImageCount = 2;
            this.mActionGreen2YellowColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mActionGreen2YellowColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mActionGreen2YellowColumn.ColumnImage = null;
            this.mActionGreen2YellowColumn.ColumnImageCount = 1;
            this.mActionGreen2YellowColumn.ColumnImageCountEx = 1;
            this.mActionGreen2YellowColumn.ColumnImageEx = null;
            this.mActionGreen2YellowColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Icon;
            this.mActionGreen2YellowColumn.Custom = false;
            this.mActionGreen2YellowColumn.Disabled = false;
            this.mActionGreen2YellowColumn.HasCheckBox = false;
            this.mActionGreen2YellowColumn.HasMultiLineText = false;
            this.mActionGreen2YellowColumn.HasRadioButton = false;
            this.mActionGreen2YellowColumn.HdrColumnImageCount = 1;
            this.mActionGreen2YellowColumn.HdrImageIndex = 0;
            this.mActionGreen2YellowColumn.HeaderImage = null;
            this.mActionGreen2YellowColumn.Hidden = false;
            this.mActionGreen2YellowColumn.ImageOffset = 4;
            this.mActionGreen2YellowColumn.IntegralHeight = false;
            this.mActionGreen2YellowColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mActionGreen2YellowColumn.LinkColor = System.Drawing.Color.Blue;
            this.mActionGreen2YellowColumn.LinkLabel = false;
            this.mActionGreen2YellowColumn.RadioButtonImage = null;
            this.mActionGreen2YellowColumn.RadioButtonImageCount = 4;
            this.mActionGreen2YellowColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mActionGreen2YellowColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mActionGreen2YellowColumn.TagEx = null;
            resources.ApplyResources(this.mActionGreen2YellowColumn, "mActionGreen2YellowColumn");
            this.mActionGreen2YellowColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mActionGreen2YellowColumn.TextEx = "";
            this.mActionGreen2YellowColumn.TextWrap = false;
            this.mActionGreen2YellowColumn.ToolTip = null;
            this.mActionGreen2YellowColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mActionGreen2YellowColumn.ValidateValue = false;
            this.mActionGreen2YellowColumn.WidthEx = 60;
            // 
            // mActionYellow2RedColumn
            // 
            this.mActionYellow2RedColumn.AllowDuplicateText = true;
            this.mActionYellow2RedColumn.AntiAliasedText = false;
            this.mActionYellow2RedColumn.CanCollapseExpand = false;
            this.mActionYellow2RedColumn.CanDrag = true;
            this.mActionYellow2RedColumn.CanEdit = true;
            this.mActionYellow2RedColumn.CanEditMultiSelect = false;
            this.mActionYellow2RedColumn.CanResize = true;
            this.mActionYellow2RedColumn.CanSort = true;
            this.mActionYellow2RedColumn.CheckBoxImage = null;
            this.mActionYellow2RedColumn.CheckBoxImageCount = 5;
            this.mActionYellow2RedColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mActionYellow2RedColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2RedColumn.CollapseExpandImage = null;
            this.mActionYellow2RedColumn.CollapseExpandImageCount = 2;
            this.mActionYellow2RedColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2RedColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mActionYellow2RedColumn.ColumnImage = null;
            this.mActionYellow2RedColumn.ColumnImageCount = 1;
            this.mActionYellow2RedColumn.ColumnImageCountEx = 1;
            this.mActionYellow2RedColumn.ColumnImageEx = null;
            this.mActionYellow2RedColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Icon;
            this.mActionYellow2RedColumn.Custom = false;
            this.mActionYellow2RedColumn.Disabled = false;
            this.mActionYellow2RedColumn.HasCheckBox = false;
            this.mActionYellow2RedColumn.HasMultiLineText = false;
            this.mActionYellow2RedColumn.HasRadioButton = false;
            this.mActionYellow2RedColumn.HdrColumnImageCount = 1;
            this.mActionYellow2RedColumn.HdrImageIndex = 0;
            this.mActionYellow2RedColumn.HeaderImage = null;
            this.mActionYellow2RedColumn.Hidden = false;
            this.mActionYellow2RedColumn.ImageOffset = 4;
            this.mActionYellow2RedColumn.IntegralHeight = false;
            this.mActionYellow2RedColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mActionYellow2RedColumn.LinkColor = System.Drawing.Color.Blue;
            this.mActionYellow2RedColumn.LinkLabel = false;
            this.mActionYellow2RedColumn.RadioButtonImage = null;
            this.mActionYellow2RedColumn.RadioButtonImageCount = 4;
            this.mActionYellow2RedColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2RedColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mActionYellow2RedColumn.TagEx = null;
            resources.ApplyResources(this.mActionYellow2RedColumn, "mActionYellow2RedColumn");
            this.mActionYellow2RedColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mActionYellow2RedColumn.TextEx = null;
            this.mActionYellow2RedColumn.TextWrap = false;
            this.mActionYellow2RedColumn.ToolTip = null;
            this.mActionYellow2RedColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2RedColumn.ValidateValue = false;
            this.mActionYellow2RedColumn.WidthEx = 60;
            // 
            // mActionRed2YellowColumn
            // 
            this.mActionRed2YellowColumn.AllowDuplicateText = true;
            this.mActionRed2YellowColumn.AntiAliasedText = false;
            this.mActionRed2YellowColumn.CanCollapseExpand = false;
            this.mActionRed2YellowColumn.CanDrag = true;
            this.mActionRed2YellowColumn.CanEdit = true;
            this.mActionRed2YellowColumn.CanEditMultiSelect = false;
            this.mActionRed2YellowColumn.CanResize = true;
            this.mActionRed2YellowColumn.CanSort = true;
            this.mActionRed2YellowColumn.CheckBoxImage = null;
            this.mActionRed2YellowColumn.CheckBoxImageCount = 5;
            this.mActionRed2YellowColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mActionRed2YellowColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mActionRed2YellowColumn.CollapseExpandImage = null;
            this.mActionRed2YellowColumn.CollapseExpandImageCount = 2;
            this.mActionRed2YellowColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mActionRed2YellowColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mActionRed2YellowColumn.ColumnImage = null;
            this.mActionRed2YellowColumn.ColumnImageCount = 1;
            this.mActionRed2YellowColumn.ColumnImageCountEx = 1;
            this.mActionRed2YellowColumn.ColumnImageEx = null;
            this.mActionRed2YellowColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Icon;
            this.mActionRed2YellowColumn.Custom = false;
            this.mActionRed2YellowColumn.Disabled = false;
            this.mActionRed2YellowColumn.HasCheckBox = false;
            this.mActionRed2YellowColumn.HasMultiLineText = false;
            this.mActionRed2YellowColumn.HasRadioButton = false;
            this.mActionRed2YellowColumn.HdrColumnImageCount = 1;
            this.mActionRed2YellowColumn.HdrImageIndex = 0;
            this.mActionRed2YellowColumn.HeaderImage = null;
            this.mActionRed2YellowColumn.Hidden = false;
            this.mActionRed2YellowColumn.ImageOffset = 4;
            this.mActionRed2YellowColumn.IntegralHeight = false;
            this.mActionRed2YellowColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mActionRed2YellowColumn.LinkColor = System.Drawing.Color.Blue;
            this.mActionRed2YellowColumn.LinkLabel = false;
            this.mActionRed2YellowColumn.RadioButtonImage = null;
            this.mActionRed2YellowColumn.RadioButtonImageCount = 4;
            this.mActionRed2YellowColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mActionRed2YellowColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mActionRed2YellowColumn.TagEx = null;
            resources.ApplyResources(this.mActionRed2YellowColumn, "mActionRed2YellowColumn");
            this.mActionRed2YellowColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mActionRed2YellowColumn.TextEx = "";
            this.mActionRed2YellowColumn.TextWrap = false;
            this.mActionRed2YellowColumn.ToolTip = null;
            this.mActionRed2YellowColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mActionRed2YellowColumn.ValidateValue = false;
            this.mActionRed2YellowColumn.WidthEx = 60;
            // 
            // mActionYellow2GreenColumn
            // 
            this.mActionYellow2GreenColumn.AllowDuplicateText = true;
            this.mActionYellow2GreenColumn.AntiAliasedText = false;
            this.mActionYellow2GreenColumn.CanCollapseExpand = false;
            this.mActionYellow2GreenColumn.CanDrag = true;
            this.mActionYellow2GreenColumn.CanEdit = true;
            this.mActionYellow2GreenColumn.CanEditMultiSelect = false;
            this.mActionYellow2GreenColumn.CanResize = true;
            this.mActionYellow2GreenColumn.CanSort = true;
            this.mActionYellow2GreenColumn.CheckBoxImage = null;
            this.mActionYellow2GreenColumn.CheckBoxImageCount = 5;
            this.mActionYellow2GreenColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
            this.mActionYellow2GreenColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2GreenColumn.CollapseExpandImage = null;
            this.mActionYellow2GreenColumn.CollapseExpandImageCount = 2;
            this.mActionYellow2GreenColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2GreenColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
            this.mActionYellow2GreenColumn.ColumnImage = null;
            this.mActionYellow2GreenColumn.ColumnImageCount = 1;
            this.mActionYellow2GreenColumn.ColumnImageCountEx = 1;
            this.mActionYellow2GreenColumn.ColumnImageEx = null;
            this.mActionYellow2GreenColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Icon;
            this.mActionYellow2GreenColumn.Custom = false;
            this.mActionYellow2GreenColumn.Disabled = false;
            this.mActionYellow2GreenColumn.HasCheckBox = false;
            this.mActionYellow2GreenColumn.HasMultiLineText = false;
            this.mActionYellow2GreenColumn.HasRadioButton = false;
            this.mActionYellow2GreenColumn.HdrColumnImageCount = 1;
            this.mActionYellow2GreenColumn.HdrImageIndex = 0;
            this.mActionYellow2GreenColumn.HeaderImage = null;
            this.mActionYellow2GreenColumn.Hidden = false;
            this.mActionYellow2GreenColumn.ImageOffset = 4;
            this.mActionYellow2GreenColumn.IntegralHeight = false;
            this.mActionYellow2GreenColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mActionYellow2GreenColumn.LinkColor = System.Drawing.Color.Blue;
            this.mActionYellow2GreenColumn.LinkLabel = false;
            this.mActionYellow2GreenColumn.RadioButtonImage = null;
            this.mActionYellow2GreenColumn.RadioButtonImageCount = 4;
            this.mActionYellow2GreenColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2GreenColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mActionYellow2GreenColumn.TagEx = null;
            resources.ApplyResources(this.mActionYellow2GreenColumn, "mActionYellow2GreenColumn");
            this.mActionYellow2GreenColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mActionYellow2GreenColumn.TextEx = "";
            this.mActionYellow2GreenColumn.TextWrap = false;
            this.mActionYellow2GreenColumn.ToolTip = null;
            this.mActionYellow2GreenColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mActionYellow2GreenColumn.ValidateValue = false;
            this.mActionYellow2GreenColumn.WidthEx = 60;
            // 
            // mLblFrequencyDescription
            // 
            resources.ApplyResources(this.mLblFrequencyDescription, "mLblFrequencyDescription");
            this.mLblFrequencyDescription.Name = "mLblFrequencyDescription";
            // 
            // ActionView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGroupBoxRepeatAfter);
            this.Controls.Add(this.mActionList);
            this.Controls.Add(this.mButtonActionAdd);
            this.Controls.Add(this.mLabelAction);
            this.Controls.Add(this.mButtonActionRemove);
            this.Name = "ActionView";
            this.mGroupBoxRepeatAfter.ResumeLayout(false);
            this.mGroupBoxRepeatAfter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mNumRepeatAfter)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
