/*
 * Edits a host's virtual machine auto-start and auto-stop settings, held in one shared
 * AutoStartManager.Config object that every control writes into as soon as it changes. Init must
 * be called after construction: it stores the host, manager and config, fills the shutdown-action
 * dropdown, copies config values into the controls through RefreshForm, and then loads the startup
 * order list. The checkbox, delay boxes, dropdown, move buttons and the per-item edit dialog all
 * change mAutoStartCfg in place, so no separate copy of the settings exists. ValidateForm reports
 * whether both delay boxes pass their checks, and ApplyChanges sorts PowerInfo with a quicksort
 * built on Compare before sending the whole config to the manager's Reconfigure.
 */
namespace VpxClient.HostConfig
{
    using System;
    using System.Windows.Forms;
    using EvteTo.CustomControls;
    using VpxClient.Common.Localization;

    public partial class FormVMStartupShutdown : FormPropertiesBase
    {
        public FormVMStartupShutdown()
        {
            // Handlers can only be attached once InitializeComponent has created the controls.
            InitializeComponent();

            mAutoStartStopCheckBox.CheckedChanged += new EventHandler(mAutoStartStopCheckBox_CheckedChanged);
            mDefaultStartDelay.Validating += new System.ComponentModel.CancelEventHandler(mDefaultStartDelay_Validating);
            mDefaultShutdownDelay.Validating += new System.ComponentModel.CancelEventHandler(mDefaultShutdownDelay_Validating);
            mDefaultStartDelay.Validated += new EventHandler(mDefaultStartDelay_Validated);
            mDefaultShutdownDelay.Validated += new EventHandler(mDefaultShutdownDelay_Validated);
            mContinueOnVmToolsCheckBox.CheckedChanged += new EventHandler(mContinueOnVmToolsCheckBox_CheckedChanged);
            mStartupOrderList.List.SelectedIndexChanged += new EventHandler(mStartupOrderList_SelectedIndexChanged);
            mDefaultShutdownAction.SelectedIndexChanged += new EventHandler(mDefaultShutdownAction_SelectedIndexChanged);
            mMoveUpButton.Click += new EventHandler(mMoveUpButton_Click);
            mMoveDownButton.Click += new EventHandler(mMoveDownButton_Click);
            mEditButton.Click += new EventHandler(mEditButton_Click);
            mDefaultShutdownDelay.OnInputCompleted += OnValuesEntered;
            mDefaultStartDelay.OnInputCompleted += OnValuesEntered;
            
            // The designer leaves the auto-start checkbox unchecked, so this starts with the list,
            // the three buttons and both group boxes disabled until RefreshForm loads the real
            // Enabled value.
            SetEnabledStates();
            this.mHelpID = "IDH_HOST_VM_PROP";
        }

        /// <summary>
        /// config, its Defaults, and both StartDelay and StopDelay must be non-null on entry,
        /// because their values are read directly below before RefreshForm's null checks run.
        /// </summary>
        public void Init(Vmomi.HostSystem host, Vmomi.Host.AutoStartManager manager, Vmomi.Host.AutoStartManager.Config config)
        {
            mHost = host;
            mAutoStartManager = manager;
            mAutoStartCfg = config;
            mDefaultShutdownDelay.Default = config.Defaults.StopDelay.Value;
            mDefaultStartDelay.Default = config.Defaults.StartDelay.Value;

            //add the combobox items from resource file
            mDefaultShutdownAction.Items.Clear();

            // The item order is a contract: index 0 is guest shutdown, 1 power off and 2 suspend,
            // matching both the switch in RefreshForm and
            // mDefaultShutdownAction_SelectedIndexChanged, so adding or reordering items means
            // changing all three places.
            mDefaultShutdownAction.Items.Add(Resource.GetString("HostConfig.FormVMStartupShutdown.GuestShutDown"));
            mDefaultShutdownAction.Items.Add(Resource.GetString("vpxClient.SummaryView.Poweroff"));
            mDefaultShutdownAction.Items.Add(Resource.GetString("vpxClient.SummaryView.Suspend"));

            // The dropdown items must exist before this call, since RefreshForm selects one by
            // index; setting the checkbox and dropdown here raises their change handlers, which
            // write the same values straight back into the config.
            RefreshForm();

            //Popualte the start/stop order list
            mStartupOrderList.Init(mHost, true);
            // The list is set up with the host first and then filled from the config's entries.
            mStartupOrderList.Refresh(config);
        }

        protected override bool ValidateForm()
        {
            // The && short-circuits, so when the start delay fails its validation the shutdown
            // delay is not validated at all.
            return mDefaultStartDelay.DoValidation() && mDefaultShutdownDelay.DoValidation();
        }

        private void OnValuesEntered(Control editCtrl, InputCorrectness validity)
        {
            // Both delay boxes send their results here; only a Violation produces a message, and
            // any other result is ignored.
            if (validity == InputCorrectness.Violation)
            {
                string sMsg;

                if (editCtrl is EvteTo.CustomControls.NumericTextBox)
                {
                    EvteTo.CustomControls.NumericTextBox textCtrl = (EvteTo.CustomControls.NumericTextBox)editCtrl;
                    // The message is formatted with the box's own bounds, which the designer sets
                    // to 0 and 65535 for both delays.
                    sMsg = String.Format(Resource.GetString("ClientSettings.Form.EnterValidValue"), textCtrl.Min, textCtrl.Max);
                }
                else
                {
                    return;
                }

                VpxClientCommon.Util.Dialogs.ShowError(sMsg);
                // Focus goes back to the box holding the rejected value so it can be corrected
                // right away.
                editCtrl.Focus();
            }
        }

        /// <summary>
        /// Resets the checkbox and move and edit buttons first, then overwrites them from the
        /// config; the buttons stay disabled until a list selection enables them.
        /// </summary>
        protected override void RefreshForm()
        {
            //The default values will be over writtten by the actual values if they are provided.
            mAutoStartStopCheckBox.Checked = false;
            mMoveUpButton.Enabled = false;
            mMoveDownButton.Enabled = false;
            mEditButton.Enabled = false;

            // With no config or no Defaults only the resets above apply, and the delay boxes and
            // the heartbeat checkbox keep whatever they showed before.
            if (mAutoStartCfg != null && mAutoStartCfg.Defaults != null)
            {
                if (mAutoStartCfg.Defaults.Enabled != null)
                {
                    mAutoStartStopCheckBox.Checked = mAutoStartCfg.Defaults.Enabled.Value;
                }

                if (mAutoStartCfg.Defaults.StartDelay != null)
                {
                    mDefaultStartDelay.Text = mAutoStartCfg.Defaults.StartDelay.ToString();
                }
                else
                {
                    // A missing delay is shown as 0 and also written into the config as 0, so a
                    // later Reconfigure sends an explicit zero instead of null.
                    mDefaultStartDelay.Text = "0";
                    mAutoStartCfg.Defaults.StartDelay = 0;
                }

                if (mAutoStartCfg.Defaults.StopDelay != null)
                {
                    mDefaultShutdownDelay.Text = mAutoStartCfg.Defaults.StopDelay.ToString();
                }
                else
                {
                    mDefaultShutdownDelay.Text = "0";
                    mAutoStartCfg.Defaults.StopDelay = 0;
                }

                // When WaitForHeartbeat is null the heartbeat checkbox is not reset and keeps its
                // previous state.
                if (mAutoStartCfg.Defaults.WaitForHeartbeat != null)
                {
                    mContinueOnVmToolsCheckBox.Checked = mAutoStartCfg.Defaults.WaitForHeartbeat.Value;
                }

                try
                {
                    // A StopAction string that matches none of the cases leaves the dropdown
                    // selection unchanged; the catch turns an exception from setting
                    // SelectedIndex, such as an index with no matching item, into a debug-build
                    // assertion.
                    switch (mAutoStartCfg.Defaults.StopAction)
                    {
                        case "guestShutdown":
                            {
                                mDefaultShutdownAction.SelectedIndex = 0;
                                break;
                            }
                        case "powerOff":
                            {
                                mDefaultShutdownAction.SelectedIndex = 1;
                                break;
                            }
                        case "suspend":
                            {
                                mDefaultShutdownAction.SelectedIndex = 2;
                                break;
                            }
                    }
                }
                catch
                {
                    System.Diagnostics.Debug.Assert(false, "bad shutdown action");
                }
            }
        }

        // Tells everything that makes up the form tp put he changes 
        // into effect.
        protected override void ApplyChanges()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // PowerInfo is sorted before it is sent, so Reconfigure receives entries in the
                // order Compare defines.
                SortConfig();
                // Failures of the asynchronous call are reported through AsyncError.Handler, while
                // exceptions thrown while starting it are caught below and shown in an error
                // dialog.
                mAutoStartManager.Reconfigure(mAutoStartCfg, new QuabeVia.MethodInvocationReturnHandler(VpxClient.Common.Util.AsyncError.Handler));
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception e)
            {
                VpxClientCommon.Util.Dialogs.ShowException(e, VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"));
            }
        }

        #region Sorting autostart manager powerinfo list
        // Quick sort the array

        private void SortConfig()
        {
            // An empty PowerInfo gives QuickSort(0, -1) and a single entry gives QuickSort(0, 0);
            // neither passes lower < upper, so nothing moves.
            QuickSort(0, mAutoStartCfg.PowerInfo.Count - 1);
        }

        private void QuickSort(int lower, int upper)
        {
            if (lower < upper)
            {
                // Pivot returns the pivot's final index, and both sides are sorted without it.
                int p = Pivot(lower, upper);
                QuickSort(lower, p - 1);
                QuickSort(p + 1, upper);
            }
        }

        // Performs the Exchange sort and returns the
        // position of the new item.

        private int Pivot(int lower, int upper)
        {
            // The first entry in the range is the pivot; left scans forward past entries that
            // Compare places at or before it, and right scans back past entries placed after it.
            // Example with start orders [2, 1, 3]: left stops at index 2, right drops to 1, no
            // exchange happens, and Swap(0, 1) gives [1, 2, 3] with 1 returned.
            int left = lower + 1;
            Vmomi.Host.AutoStartManager.AutoPowerInfo pivotValue = mAutoStartCfg.PowerInfo[lower];
            int right = upper;

            while (left <= right)
            {
                // Find an item bigger than pivot
                while (left <= right && Compare(mAutoStartCfg.PowerInfo[left], pivotValue) <= 0)
                {
                    left++;
                }

                // Find an item smaller than pivot
                while (left <= right && Compare(mAutoStartCfg.PowerInfo[right], pivotValue) > 0)
                {
                    right--;
                }

                // Exchange them in the correct position
                if (left < right)
                {
                    Swap(left, right);
                    left++;
                    right--;
                }
            }

            // put pivot in correct place
            Swap(lower, right);
            // right never falls below lower, because it only decreases while left <= right and
            // left starts at lower + 1, so the final Swap never gets a left index greater than its
            // right index.
            return right;
        }

        // Exchanges the items at the two positions.
        private void Swap(int left, int right)
        {
            // Callers in Pivot always pass left <= right; equal indices mean nothing to exchange.
            if (left == right)
            {
                return;
            }

            Vmomi.Host.AutoStartManager.AutoPowerInfo tempItem = mAutoStartCfg.PowerInfo[left];
            Vmomi.Host.AutoStartManager.AutoPowerInfo rightItem = mAutoStartCfg.PowerInfo[right];

            mAutoStartCfg.PowerInfo.Remove(tempItem);
            // Removing the left entry shifts the right one down by one, so inserting at right - 1
            // puts the left entry just before it; e.g. swapping 1 and 3 in [a, b, c, d] gives [a,
            // c, b, d], then [a, c, b], then [a, d, c, b].
            mAutoStartCfg.PowerInfo.Insert(right - 1, tempItem);

            mAutoStartCfg.PowerInfo.Remove(rightItem);
            mAutoStartCfg.PowerInfo.Insert(left, rightItem);
        }

        // Orders items by priority and startorder value.
        private int Compare(Vmomi.Host.AutoStartManager.AutoPowerInfo api1, Vmomi.Host.AutoStartManager.AutoPowerInfo api2)
        {
            // An entry whose StartAction is none sorts after any entry whose action is not none,
            // and ties with another none entry.
            if (api1.StartAction == Vmomi.Host.AutoStartManager.Action.none.ToString())
            {
                if (api2.StartAction == Vmomi.Host.AutoStartManager.Action.none.ToString())
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            // A start order of -1 sorts before none entries, ties with other -1 entries, and sorts
            // after everything else.
            if (api1.StartOrder == -1)
            {
                if (api2.StartAction == Vmomi.Host.AutoStartManager.Action.none.ToString())
                {
                    return -1;
                }
                else if (api2.StartOrder == -1)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }

            // If API2 has a start order
            if (api2.StartOrder > 0)
            {
                return api1.StartOrder.CompareTo(api2.StartOrder);
            }
            else
            {
                return -1;
            }
        }
        #endregion

        private void SetEnabledStates()
        {
            ListViewItem item = null;
            // item stays null with no selection, and the && chain below then stops before
            // IsItemInManualStartup is called with it.
            bool selected = (0 < mStartupOrderList.List.SelectedItems.Count);
            if (selected)
            {
                item = mStartupOrderList.List.SelectedItems[0];
            }

            // The auto-start checkbox gates everything: the list, the delay groups and the buttons
            // are enabled only while it is checked, and the buttons also need a selection.
            mStartupOrderList.Enabled = mAutoStartStopCheckBox.Checked;
            mMoveDownButton.Enabled = mAutoStartStopCheckBox.Checked && selected;
            mMoveUpButton.Enabled = mAutoStartStopCheckBox.Checked && selected;
            mEditButton.Enabled = mAutoStartStopCheckBox.Checked && selected && !mStartupOrderList.IsItemInManualStartup(item);
            groupBoxDefaultStartupDelay.Enabled = mAutoStartStopCheckBox.Checked;
            groupBoxDefaultShutdownDelay.Enabled = (mAutoStartStopCheckBox.Checked);
        }

        
        #region Event Hanlders

        private void mAutoStartStopCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            //The user has checked to enable autolaunch. Enable the entire list.
            if (mAutoStartCfg.Defaults != null)
            {
                // Without Defaults the change is neither stored nor reflected in the enabled
                // states.
                mAutoStartCfg.Defaults.Enabled = mAutoStartStopCheckBox.Checked;
                SetEnabledStates();
            }
        }

        //make sure mDefaultStartDelay value is in the correct range
        private void mDefaultStartDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Empty text clears StartDelay to null; otherwise only whether the text parses is
                // checked here, and text Convert.ToInt32 rejects, such as letters or a number
                // beyond int range, throws and sets Cancel so focus stays in the box.
                if (0 < mDefaultStartDelay.Text.Length)
                {
                    int delay = System.Convert.ToInt32(mDefaultStartDelay.Text);
                    mAutoStartCfg.Defaults.StartDelay = delay;
                }
                else
                {
                    mAutoStartCfg.Defaults.StartDelay = null;
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

        //make sure mDefaultShutdownDelay value is in the correct range
        private void mDefaultShutdownDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Follows the same rules as the start delay: empty text clears StopDelay to null,
                // and unparseable text cancels validation.
                if (0 < mDefaultShutdownDelay.Text.Length)
                {
                    int delay = System.Convert.ToInt32(mDefaultShutdownDelay.Text);
                    mAutoStartCfg.Defaults.StopDelay = delay;
                }
                else
                {
                   mAutoStartCfg.Defaults.StopDelay = null;
                }
            }
            catch
            {
                e.Cancel = true;
            }
        }

        private void mDefaultStartDelay_Validated(object sender, System.EventArgs e)
        {
            // Validated will be raised when validation is done 
            // only set the value if there is some text in the box
            // this will prevent this value from being used in the client
            if (mAutoStartCfg.Defaults != null && 0 < mDefaultStartDelay.Text.Length)
            {
                mAutoStartCfg.Defaults.StartDelay = System.Convert.ToInt32(mDefaultStartDelay.Text);
            }
        }

        private void mDefaultShutdownDelay_Validated(object sender, System.EventArgs e)
        {
            // Validated will be raised when validation is done
            // only set the value if there is some text in the box
            // this will prevent this value from being used in the client
            if (mAutoStartCfg.Defaults != null && 0 < mDefaultShutdownDelay.Text.Length)
            {
                mAutoStartCfg.Defaults.StopDelay = System.Convert.ToInt32(mDefaultShutdownDelay.Text);
            }
        }

        private void mContinueOnVmToolsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (mAutoStartCfg.Defaults != null)
            {
                // Without Defaults the checkbox change is not stored.
                mAutoStartCfg.Defaults.WaitForHeartbeat = mContinueOnVmToolsCheckBox.Checked;
            }
        }

        private void mMoveUpButton_Click(object sender, System.EventArgs e)
        {
            // SelectedItems[0] needs a selection; these handlers rely on the move buttons being
            // enabled only while an item is selected.
            ListViewItem item = mStartupOrderList.List.SelectedItems[0];
            if (item != null)
            {
                // true moves the item up; MoveItem takes the config by reference so it can change
                // the PowerInfo order that the list shows.
                mStartupOrderList.MoveItem(item, ref mAutoStartCfg, true);
            }
        }

        private void mMoveDownButton_Click(object sender, System.EventArgs e)
        {
            ListViewItem item = mStartupOrderList.List.SelectedItems[0];
            if (item != null)
            {
                mStartupOrderList.MoveItem(item, ref mAutoStartCfg, false);
            }
        }

        private void mStartupOrderList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike SetEnabledStates this does not look at the auto-start checkbox, but the whole
            // list is disabled while that box is unchecked.
            bool selected = (0 < mStartupOrderList.List.SelectedItems.Count);
            mMoveUpButton.Enabled = selected;
            mMoveDownButton.Enabled = selected;
            mEditButton.Enabled = selected;

            if (selected)
            {
                ListViewItem item = mStartupOrderList.List.SelectedItems[0];
                // Move up is disabled for the item at index 1, and move down for the last item.
                if (1 == item.Index)
                {
                    mMoveUpButton.Enabled = false;
                }

                if (mStartupOrderList.List.Items.Count - 1 == item.Index)
                {
                    mMoveDownButton.Enabled = false;
                }

                // Entries that IsItemInManualStartup reports as manual cannot be edited.
                if (mStartupOrderList.IsItemInManualStartup(item))
                {
                    mEditButton.Enabled = false;
                }
            }
        }

        private void mEditButton_Click(object sender, EventArgs e)
        {
            ListViewItem item = mStartupOrderList.List.SelectedItems[0];

            // The child dialog gets the current default delays, with a null delay passed as 0.
            using (FormVMAutostartSettings childForm = new FormVMAutostartSettings(mAutoStartCfg.Defaults.StartDelay ?? 0, mAutoStartCfg.Defaults.StopDelay ?? 0))
            {
                Vmomi.Host.AutoStartManager.AutoPowerInfo ci = mStartupOrderList.List.GetItemTag(item) as Vmomi.Host.AutoStartManager.AutoPowerInfo;
                // The dialog edits a ValueClone copy, so Cancel leaves the list's entry and the
                // config untouched.
                Vmomi.Host.AutoStartManager.AutoPowerInfo api = ci.ValueClone() as Vmomi.Host.AutoStartManager.AutoPowerInfo;
                childForm.AutoPowerInfo = api;
                if (DialogResult.OK == childForm.ShowDialog())
                {
                    mAutoStartCfg.PowerInfo.Remove(ci);
                    // On OK the original entry is removed and the edited copy appended at the end
                    // of PowerInfo; SortConfig in ApplyChanges puts it back in order, and the
                    // item's tag is pointed at the copy so later moves and edits find the object
                    // that is actually in the list.
                    mAutoStartCfg.PowerInfo.Append(api);
                    mStartupOrderList.List.SetItemTag(item, api);
                    mStartupOrderList.UpdateSubItems(item);
                    mStartupOrderList.Refresh();
                }
            }
        }

        private void mDefaultShutdownAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            //everytime the dropdown changes, set the config
            switch (mDefaultShutdownAction.SelectedIndex)
            {
                    case 0:
                        {
                            mAutoStartCfg.Defaults.StopAction = Vmomi.Host.AutoStartManager.Action.guestShutdown.ToString();
                            break;
                        }
                    case 1:
                        {
                            mAutoStartCfg.Defaults.StopAction = Vmomi.Host.AutoStartManager.Action.powerOff.ToString();
                            break;
                        }
                    case 2:
                        {
                            mAutoStartCfg.Defaults.StopAction = Vmomi.Host.AutoStartManager.Action.suspend.ToString();
                            break;
                        }
                // SelectedIndex is -1 when nothing is selected, and StopAction then keeps its
                // previous value.
                default:
                    {
                        break;
                    }
            }
        }

        #endregion
    }
}
