/*
 * Shows and edits a list of alarm triggering actions, one row per action. Each row's Tag is an
 * AlarmActionItemInfo, and its own Tag holds the Vmomi AlarmTriggeringAction. AddSubItems draws
 * the action, configuration and four transition columns from that object. OnEndEdit and the
 * ellipsis-button handler write inline edits back into it. SetReadOnly turns off editing, deletion
 * and context menus. Service must be set before rows with migrate actions are added or configured,
 * because their summaries and the migrate wizard look up inventory names through it.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Text;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using QuabeVia;
using EvteTo.CustomControls;
using VpxClient.Alarm.Action.Configuration;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;


namespace VpxClient.Alarm.Action
{
    public class ActionList : ListViewData
    {
        /// <summary>
        /// Column keys. The edit handlers compare the column tag they receive against these to
        /// decide which field of the action an edit targets.
        /// </summary>
        private const string ACTION_KEY = "action";
        private const string CONFIGURATION_KEY = "configuration";
        private const string G2Y_KEY = "green2yellow";
        private const string Y2R_KEY = "yellow2red";
        private const string R2Y_KEY = "red2yellow";
        private const string Y2G_KEY = "yellow2green";

        /// <summary>
        /// Column positions used when adding and updating subitems. OnSelectedIndexChanged uses the
        /// literal 1, which has to stay equal to CONFIGURATION_COLUMN_INDEX.
        /// </summary>
        private const int ACTION_COLUMN_INDEX = 0;
        private const int CONFIGURATION_COLUMN_INDEX = 1;
        private const int G2Y_COLUMN_INDEX = 2;
        private const int Y2R_COLUMN_INDEX = 3;
        private const int R2Y_COLUMN_INDEX = 4;
        private const int Y2G_COLUMN_INDEX = 5;

        /// <summary>
        /// Set only by SetReadOnly and never cleared. DoDelete, DoContextMenu and
        /// DoDefaultContextMenu check it before doing anything.
        /// </summary>
        private bool mReadOnly = false;
        private MonitorObjectType mMonitorObjectType;
        private ToolStripMenuItemEx mMenuItemAddAction = null;
        private ToolStripMenuItemEx mMenuItemRemove = null;
        /// <summary>
        /// Used by GetActionSummary to look up resource pool and host names for MigrateVM actions,
        /// and handed to the migrate wizard through a VimContextImpl.
        /// </summary>
        private Service mService = null;

        /// <summary>
        /// Gets or sets the monitor object type.
        /// </summary>
        /// <value>The type of the monitor object.</value>
        public MonitorObjectType MonitorObjectType
        {
            get
            {
                return this.mMonitorObjectType;
            }
            set
            {
                this.mMonitorObjectType = value;
            }
        }

        /// <summary>
        /// Gets the menu item add action.
        /// </summary>
        /// <value>The menu item add action.</value>
        public ToolStripMenuItemEx MenuItemAddAction
        {
            get
            {
                return this.mMenuItemAddAction;
            }
        }

        /// <summary>
        /// Gets the menu item remove.
        /// </summary>
        /// <value>The menu item remove.</value>
        public ToolStripMenuItemEx MenuItemRemove
        {
            get
            {
                return this.mMenuItemRemove;
            }
        }

        /// <summary>
        /// Sets the VMOMI service.
        /// </summary>
        /// <value>The VMOMI service.</value>
        public Service Service
        {
            set
            {
                this.mService = value;
            }
        }


        /// <summary>
        /// Maps a spec's Repeats flag to a position in the list from CreateTransitionRepeatingList:
        /// 2 for the Repeat text and 1 for the Once text. Both methods must read the same resource
        /// strings, or IndexOf returns -1.
        /// </summary>
        private static int GetTransitionRepeatingIndex(StringCollection transitionRepeatingList, bool repeats)
        {
            if (repeats)
            {
                return transitionRepeatingList.IndexOf(Resource.GetString("Alarm.ActionList.Transition.Repeat"));
            }
            else
            {
                return transitionRepeatingList.IndexOf(Resource.GetString("Alarm.ActionList.Transition.Once"));
            }
        }

        /// <summary>
        /// Entry order matters: index 0 (blank) means no spec for that transition, so the action
        /// does not fire on it; 1 is Once and 2 is Repeat. SetTransitionSpecs parses edits against
        /// these same strings.
        /// </summary>
        private static StringCollection CreateTransitionRepeatingList()
        {
            return new StringCollection()
            {
                string.Empty,
                Resource.GetString("Alarm.ActionList.Transition.Once"),
                Resource.GetString("Alarm.ActionList.Transition.Repeat")
            };
        }

        /// <summary>
        /// Finds the spec whose start and final states both match, then removes, creates or updates
        /// it from the chosen text. Example: choosing Repeat in the green-to-yellow column on an
        /// action with null TransitionSpecs creates the array, appends a green-to-yellow spec, and
        /// sets Repeats to true.
        /// </summary>
        private static void SetTransitionSpecs(ListViewItem item, Vmomi.ManagedEntity.Status startState, Vmomi.ManagedEntity.Status finalState, string repeats)
        {
            Vmomi.Alarm.AlarmTriggeringAction alarmTriggeringAction = (Vmomi.Alarm.AlarmTriggeringAction)((AlarmActionItemInfo)item.Tag).Tag;
            Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec tSpec = null;
            // The loop condition also checks for a null array, so an action without specs leaves
            // tSpec null.
            for (int i = 0; alarmTriggeringAction.TransitionSpecs != null && i < alarmTriggeringAction.TransitionSpecs.Count; i++)
            {
                if (alarmTriggeringAction.TransitionSpecs[i].StartState == startState && alarmTriggeringAction.TransitionSpecs[i].FinalState == finalState)
                {
                    tSpec = alarmTriggeringAction.TransitionSpecs[i];
                    break;
                }
            }

            // A blank choice deletes the spec for this transition. If tSpec is non-null, the array
            // was non-null when it was found, so Remove is reached only on an existing array.
            if (string.IsNullOrEmpty(repeats))
            {
                if (tSpec != null)
                {
                    alarmTriggeringAction.TransitionSpecs.Remove(tSpec);
                }
            }
            else
            {
                if (tSpec == null)
                {
                    tSpec = new Vmomi.Alarm.AlarmTriggeringAction.TransitionSpec();
                    tSpec.StartState = startState;
                    tSpec.FinalState = finalState;
                    // The array is created only when the first spec is added, which keeps an
                    // action with no transitions at a null TransitionSpecs.
                    if (alarmTriggeringAction.TransitionSpecs == null)
                    {
                        alarmTriggeringAction.TransitionSpecs = new Vmomi.Alarm.AlarmTriggeringAction.TransitionSpecArray();
                    }
                    alarmTriggeringAction.TransitionSpecs.Append(tSpec);
                }

                string repeat = Resource.GetString("Alarm.ActionList.Transition.Repeat");
                string unsupport = Resource.GetString("Alarm.ActionList.Transition.Once");
                // The text is compared exactly with the localized strings. Any value other than
                // the Repeat or Once text throws ArgumentException.
                if (repeats.Equals(repeat))
                {
                    tSpec.Repeats = true;
                }
                else if (repeats.Equals(unsupport))
                {
                    tSpec.Repeats = false;
                }
                else
                {
                    throw new ArgumentException(string.Format("Value of 'repeats' argument must either be '{0}' or {1}'.",
                        repeat, unsupport));
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ActionList()
        {
            this.InitializeMenuItems();
        }

        /// <summary>
        /// One-way switch. Besides disabling subitem selection and every column's editing, it makes
        /// deletion and both context menus do nothing.
        /// </summary>
        public void SetReadOnly()
        {
            mReadOnly = true;

            EnableSubitemSelection = false;
            foreach (ColumnHeaderEx colHeader in this.Columns)
            {
                colHeader.CanEdit = false;
            }
        }

        /// <summary>
        /// Scans every row's action and every spec in it. It returns true at the first spec with
        /// Repeats set. Rows with null specs are skipped, and an empty list gives false.
        /// </summary>
        public bool ContainsRepeatingActions()
        {
            foreach (ListViewItem item in this.Items)
            {
                Vmomi.Alarm.AlarmTriggeringAction alarmTriggeringAction = (Vmomi.Alarm.AlarmTriggeringAction)((AlarmActionItemInfo)item.Tag).Tag;
                if (alarmTriggeringAction.TransitionSpecs != null)
                {
                    for (int i = 0; i < alarmTriggeringAction.TransitionSpecs.Count; i++)
                    {
                        if (alarmTriggeringAction.TransitionSpecs[i].Repeats)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Wraps the triggering action in an AlarmActionItemInfo. The ID comes from the base
        /// class's GetItemID for the same tag.
        /// </summary>
        public override ItemInfo CreateItemInfo(object tag)
        {
            AlarmActionItemInfo alarmActionItemInfo = new AlarmActionItemInfo();
            alarmActionItemInfo.Tag = tag;
            alarmActionItemInfo.ID = GetItemID(tag);
            return alarmActionItemInfo;
        }

        /// <summary>
        /// Fills every column of a row from its action and caches the action type on the row info,
        /// so later handlers can read the type without recomputing it.
        /// </summary>
        public override bool AddSubItems(ListViewItem item, object obj)
        {
            Vmomi.Alarm.AlarmTriggeringAction alarmAction = (Vmomi.Alarm.AlarmTriggeringAction)((AlarmActionItemInfo)item.Tag).Tag;

            /// set action
            AlarmActionType alarmActionType = AlarmHelper.GetAlarmActionType(alarmAction);
            ((AlarmActionItemInfo)item.Tag).AlarmActionType = alarmActionType;
            // CreateAlarmActionList returns the choices for this monitor object type and sets
            // index, through ref, to the entry matching the current action type.
            int index = 0;
            StringCollection actionList = AlarmHelper.CreateAlarmActionList(alarmActionType, mMonitorObjectType, ref index);
            AddTextSubItem(item, actionList, index, ACTION_KEY, ACTION_COLUMN_INDEX);

            /// set configuration
            string summary = GetActionSummary(alarmAction.Action, alarmActionType);
            // The configuration cell shows the summary text, but it is disabled for action types
            // that IsActionConfigurable rejects.
            TextObject textObject = AddTextSubItem(item, CONFIGURATION_KEY, CONFIGURATION_COLUMN_INDEX, summary);
            textObject.Disabled = !IsActionConfigurable(alarmActionType);

            /// set transition specs
            StringCollection transitionRepeatingList = CreateTransitionRepeatingList();
            // Each transition column starts at the blank entry (index 0), meaning no spec, and is
            // overwritten only when a matching spec is found.
            int blankIndex = transitionRepeatingList.IndexOf(string.Empty);
            int g2yIndex = blankIndex;
            int y2rIndex = blankIndex;
            int r2yIndex = blankIndex;
            int y2gIndex = blankIndex;
            if (alarmAction.TransitionSpecs != null)
            {
                for (int i = 0; i < alarmAction.TransitionSpecs.Count; i++)
                {
                    // Specs are placed in columns by start state. A green start always goes to
                    // green-to-yellow. A red start always goes to red-to-yellow. A yellow start
                    // goes to yellow-to-red only when the final state is red, and otherwise to
                    // yellow-to-green. If two specs land in the same column, the later one wins.
                    switch (alarmAction.TransitionSpecs[i].StartState)
                    {
                        case Vmomi.ManagedEntity.Status.green:
                            g2yIndex = GetTransitionRepeatingIndex(transitionRepeatingList, alarmAction.TransitionSpecs[i].Repeats);
                            break;
                        case Vmomi.ManagedEntity.Status.yellow:
                            if (alarmAction.TransitionSpecs[i].FinalState == Vmomi.ManagedEntity.Status.red)
                            {
                                y2rIndex = GetTransitionRepeatingIndex(transitionRepeatingList, alarmAction.TransitionSpecs[i].Repeats);
                            }
                            else
                            {
                                y2gIndex = GetTransitionRepeatingIndex(transitionRepeatingList, alarmAction.TransitionSpecs[i].Repeats);
                            }
                            break;
                        case Vmomi.ManagedEntity.Status.red:
                            r2yIndex = GetTransitionRepeatingIndex(transitionRepeatingList, alarmAction.TransitionSpecs[i].Repeats);
                            break;
                    }
                }
            }
            AddTextSubItem(item, transitionRepeatingList, g2yIndex, G2Y_KEY, G2Y_COLUMN_INDEX);
            AddTextSubItem(item, transitionRepeatingList, y2rIndex, Y2R_KEY, Y2R_COLUMN_INDEX);
            AddTextSubItem(item, transitionRepeatingList, r2yIndex, R2Y_KEY, R2Y_COLUMN_INDEX);
            AddTextSubItem(item, transitionRepeatingList, y2gIndex, Y2G_KEY, Y2G_COLUMN_INDEX);

            return true;
        }

        /// <summary>
        /// Dispatches on the column's tag. Every branch changes the row's triggering action, and
        /// the method returns true in all cases.
        /// </summary>
        public override bool OnEndEdit(ListViewItem item, string text, object tag)
        {
            if ((string)tag == ACTION_KEY)
            {
                // The type is compared before and after. Only a real change replaces the row's
                // action with a default one, so choosing the same type again keeps its
                // configuration.
                AlarmActionType prevAlarmActionType = ((AlarmActionItemInfo)item.Tag).AlarmActionType;
                /// keep the old transition specs
                Vmomi.Alarm.AlarmTriggeringAction.TransitionSpecArray transitionSpecs = ((Vmomi.Alarm.AlarmTriggeringAction)((AlarmActionItemInfo)item.Tag).Tag).TransitionSpecs;
                AlarmActionType curAlarmActionType = AlarmHelper.GetAlarmActionType(text);
                if (prevAlarmActionType != curAlarmActionType)
                {
                    Vmomi.Alarm.AlarmTriggeringAction alarmAction = AlarmHelper.CreateDefaultAlarmAction(curAlarmActionType);
                    /// reset the transition specs
                    alarmAction.TransitionSpecs = transitionSpecs;

                    ((AlarmActionItemInfo)item.Tag).Tag = alarmAction;
                    ((AlarmActionItemInfo)item.Tag).AlarmActionType = curAlarmActionType;

                    TextObject textOject;
                    // A default action with no Action body shows the needs-configure text;
                    // otherwise the cell is cleared. The cell is then disabled if the new type
                    // cannot be configured.
                    if (alarmAction.Action == null)
                    {
                        string needsConfigure = Resource.GetString("Alarm.ActionList.NeedsConfigure");
                        textOject = UpdateTextSubitem(item, CONFIGURATION_COLUMN_INDEX, needsConfigure);
                    }
                    else
                    {
                        textOject = UpdateTextSubitem(item, CONFIGURATION_COLUMN_INDEX, string.Empty);
                    }

                    textOject.Disabled = !IsActionConfigurable(curAlarmActionType);
                }
            }
            else if ((string)tag == CONFIGURATION_KEY)
            {
                Vmomi.Alarm.AlarmTriggeringAction alarmAction = (Vmomi.Alarm.AlarmTriggeringAction)((AlarmActionItemInfo)item.Tag).Tag;
                AlarmActionType alarmActionType = ((AlarmActionItemInfo)item.Tag).AlarmActionType;
                switch (alarmActionType)
                {
                    case AlarmActionType.Email:
                        string email = "";
                        string wrongEmail = "";
                        string[] emails = text.Split(new char[] { ',', ';' });
                        foreach(string e in emails) 
                        {
                            string trimmed = e.Trim();
                            if(trimmed.Length > 0)
                            {
                                if(!CheckEmail(trimmed))
                                {
                                    wrongEmail = wrongEmail + trimmed  + " ";
                                }
                                else
                                {
                                    email = email + trimmed + ";";
                                }
                            }
                        }
                        wrongEmail = wrongEmail.Trim();
                        if(wrongEmail.Length > 0)
                        {
                            DoDisplayMessage(wrongEmail + " " + Resource.GetString("AlarmEdit.InvalidEmail"));
                        }
                        ((Vmomi.Action.SendEmailAction)alarmAction.Action).ToList = email;
                        break;
                    // The command text is stored as the script without any checks.
                    case AlarmActionType.RunCommand:
                        ((Vmomi.Action.RunScriptAction)alarmAction.Action).Script = text;
                        break;
                    default:
                        break;
                    /// other types do not support editing.
                }
            }
            else if ((string)tag == G2Y_KEY)
            {
                // Each transition column maps to one fixed start and final state pair, passed with
                // the chosen text to SetTransitionSpecs.
                SetTransitionSpecs(item, Vmomi.ManagedEntity.Status.green, Vmomi.ManagedEntity.Status.yellow, text);
            }
            else if ((string)tag == Y2R_KEY)
            {
                SetTransitionSpecs(item, Vmomi.ManagedEntity.Status.yellow, Vmomi.ManagedEntity.Status.red, text);
            }
            else if ((string)tag == R2Y_KEY)
            {
                SetTransitionSpecs(item, Vmomi.ManagedEntity.Status.red, Vmomi.ManagedEntity.Status.yellow, text);
            }
            else if ((string)tag == Y2G_KEY)
            {
                SetTransitionSpecs(item, Vmomi.ManagedEntity.Status.yellow, Vmomi.ManagedEntity.Status.green, text);
            }

            return true;
        }

        /// <summary>
        /// Returns false when read-only, when nothing is selected, or when the user does not answer
        /// Yes to the warning. Only after confirmation does the base class perform the removal.
        /// </summary>
        public override bool DoDelete()
        {
            if (mReadOnly)
            {
                return false;
            }
            // The || short-circuits, so the confirmation dialog appears only when at least one
            // item is selected.
            if (0 == SelectedItems.Count || (DialogResult.Yes != Dialogs.ShowWarning(
                Resource.GetString("Alarm.ActionList.RmSelectedAction"), Resource.GetString("Alarm.ActionList.RemoveAction"),
                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1)))
            {
                return false;
            }
            return base.DoDelete();
        }

        /// <summary>
        /// Empty override, so a refresh request leaves the current rows and their actions
        /// unchanged.
        /// </summary>
        public override void DoRefresh()
        {
        }

        /// <summary>
        /// The base class is called first, and this then overrides its hint for the configuration
        /// column only. MigrateVM gets a text box with a button that opens the wizard; every other
        /// type gets a plain text box.
        /// </summary>
        protected override void OnBeforeInlineEditHintType(object sender, BeforeInlineEditHintTypeEventArgs e)
        {
            base.OnBeforeInlineEditHintType(sender, e);

            object tag = GetColumnHeaderTag(e.Col);
            if ((string)tag == CONFIGURATION_KEY)
            {
                AlarmActionType alarmActionType = ((AlarmActionItemInfo)e.Item.Tag).AlarmActionType;
                if (alarmActionType == AlarmActionType.MigrateVM)
                {
                    e.HintType = TextBoxType.ButtonTextBox;
                }
                else
                {
                    e.HintType = TextBoxType.NoStyle;
                }
            }
        }

        /// <summary>
        /// Runs the migrate wizard for MigrateVM rows, seeded with the current action. The `as`
        /// cast gives the wizard null if that action is not a MethodAction. Other types leave
        /// action null, so nothing changes.
        /// </summary>
        protected override void OnEllipsisTextBoxEdit(object sender, EllipsisTextBoxEditEventArgs e)
        {
            Vmomi.Alarm.AlarmTriggeringAction alarmAction = (Vmomi.Alarm.AlarmTriggeringAction)((AlarmActionItemInfo)e.Item.Tag).Tag;
            AlarmActionType alarmActionType = ((AlarmActionItemInfo)e.Item.Tag).AlarmActionType;
            VimContextImpl vimContext = new VimContextImpl();
            vimContext.Service = mService;

            Vmomi.Action.Action action = null;
            switch (alarmActionType)
            {
                case AlarmActionType.MigrateVM:
                    MigrateVmWizard migrateVmWizard = new MigrateVmWizard();
                    migrateVmWizard.VimContext = vimContext;
                    migrateVmWizard.Action = alarmAction.Action as Vmomi.Action.MethodAction;
                    // Only a wizard run that returns true provides a new action, so cancelling
                    // keeps the existing configuration and summary.
                    if (migrateVmWizard.Run(null))
                    {
                        action = migrateVmWizard.Action;
                    }
                    break;
            }

            /// the user changes the action.
            if (action != null)
            {
                alarmAction.Action = action;

                string summary = GetActionSummary(alarmAction.Action, alarmActionType);
                UpdateTextSubitem(e.Item, CONFIGURATION_COLUMN_INDEX, summary);
            }
        }

        /// <summary>
        /// Only a single selection changes the configuration column's text box type, using the same
        /// MigrateVM rule as the hint handler. With no selection or several selected, the previous
        /// style stays.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);

            if (SelectedIndices.Count == 1)
            {
                ListViewItem item = Items[SelectedIndices[0]];
                AlarmActionType alarmActionType = ((AlarmActionItemInfo)item.Tag).AlarmActionType;
                if (alarmActionType == AlarmActionType.MigrateVM)
                {
                    ColumnsEx[1].TextBoxType = TextBoxType.ButtonTextBox;
                }
                else
                {
                    ColumnsEx[1].TextBoxType = TextBoxType.NoStyle;
                }
            }
        }

        /// <summary>
        /// Shown only when the selection is non-null. The same two menu item instances are reused
        /// on every call, and clipboard entries are added. The point is converted to client
        /// coordinates before showing the menu.
        /// </summary>
        public override void DoContextMenu(ListViewItem item, Point pt)
        {
            if (mReadOnly)
            {
                return;
            }

            ArrayList selectedItems = GetSelection();
            if (selectedItems != null)
            {
                ContextMenuStripEx contextMenuStripEx = new ContextMenuStripEx();
                contextMenuStripEx.Items.AddRange(
                    new ToolStripMenuItemEx[]{
                        mMenuItemAddAction,
                        mMenuItemRemove});
                this.AddClipboardContextMenu(contextMenuStripEx, null, true, false);
                contextMenuStripEx.Show(this, Helper.PointToClient(this, pt));
            }
        }

        /// <summary>
        /// The background menu appears only when nothing is selected and offers only Add. Unlike
        /// DoContextMenu, the point is used without conversion.
        /// </summary>
        public override void DoDefaultContextMenu(Point pt)
        {
            if (mReadOnly)
            {
                return;
            }

            ArrayList selectedItems = GetSelection();
            if (selectedItems == null)
            {
                ContextMenuStripEx contextMenuStripEx = new ContextMenuStripEx();
                contextMenuStripEx.Items.AddRange(
                    new ToolStripMenuItemEx[]{
                        mMenuItemAddAction});
                contextMenuStripEx.Show(this, pt);
            }
        }

        /// <summary>
        /// First checks the shape with a regular expression. The local part is either dot-separated
        /// runs without the listed special characters and whitespace, or a quoted string. The
        /// domain is either four bracketed dot-separated numbers, or labels ending in a top-level
        /// part of at least two letters.
        /// </summary>
        private static bool CheckEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }
            email = email.Trim();
            Regex emailRe = new Regex("^(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$");
            if (emailRe.IsMatch(email))
            {
                int si = email.LastIndexOf('@');
                if (si >= 0 && si <= 64 && (email.Length - si) < 256)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Initializes all menu items.
        /// </summary>
        private void InitializeMenuItems()
        {
            mMenuItemAddAction = new ToolStripMenuItemEx();
            mMenuItemAddAction.Text = Resource.GetString("Alarm.ActionList.ContextMenu.AddAction");

            mMenuItemRemove = new ToolStripMenuItemEx();
            mMenuItemRemove.Text = Resource.GetString("Alarm.ActionList.ContextMenu.Remove");
        }


        /// <summary>
        /// Only Email, RunCommand and MigrateVM have editable configuration. Every other type
        /// leaves the configuration cell disabled.
        /// </summary>
        private bool IsActionConfigurable(AlarmActionType alarmActionType)
        {
            switch (alarmActionType)
            {
                case AlarmActionType.Email:
                case AlarmActionType.RunCommand:
                case AlarmActionType.MigrateVM:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Builds the configuration text for a row. A null action, an SNMPTrap action or any
        /// unlisted type gives an empty string. Email shows the recipient list, and RunCommand
        /// shows the script.
        /// </summary>
        private string GetActionSummary(Vmomi.Action.Action alarmAction, AlarmActionType alarmActionType)
        {
            string summary = string.Empty;
            if (alarmAction != null)
            {
                switch (alarmActionType)
                {
                    case AlarmActionType.SNMPTrap:
                        break;
                    case AlarmActionType.Email:
                        summary = ((Vmomi.Action.SendEmailAction)alarmAction).ToList;
                        break;
                    case AlarmActionType.RunCommand:
                        summary = ((Vmomi.Action.RunScriptAction)alarmAction).Script;
                        break;
                    // For MigrateVM, arguments 0, 1 and 2 are read as resource pool, host and
                    // priority. Each null entry is skipped, and the parts present are joined with
                    // "; ". Example: with a pool and a host set, the result is the pool label and
                    // name, then "; ", then the host label and name.
                    case AlarmActionType.MigrateVM:
                        Vmomi.Action.MethodAction methodAction = alarmAction as Vmomi.Action.MethodAction;
                        StringBuilder sb = new StringBuilder();
                        if (methodAction.Argument[0] != null)
                        {
                            sb.Append(Resource.GetString("VMMigration.MigrationSummaryBuilder.ResourcePool"));
                            // Names are resolved through mService's inventory, so Service must be
                            // set before a MigrateVM summary is built.
                            string resourcePoolName = mService.Inventory.GetName(
                                (Vmomi.ResourcePool)methodAction.Argument[0].Value);
                            sb.Append(" ");
                            sb.Append(resourcePoolName);
                        }
                        if (methodAction.Argument[1] != null)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append("; ");
                            }
                            sb.Append(Resource.GetString("VMMigration.MigrationSummaryBuilder.Host"));
                            string hostName = mService.Inventory.GetName(
                                (Vmomi.HostSystem)methodAction.Argument[1].Value);
                            sb.Append(" ");
                            sb.Append(hostName);
                        }
                        if (methodAction.Argument[2] != null)
                        {
                            if (sb.Length > 0)
                            {
                                sb.Append("; ");
                            }
                            sb.Append(Resource.GetString("VMMigration.MigrationSummaryBuilder.MigrationPriority"));
                            string priorityText = methodAction.Argument[2].Value.ToString();
                            sb.Append(" ");
                            sb.Append(priorityText);
                        }
                        summary = sb.ToString();
                        break;
                }
            }
            return summary;
        }
    }
}
