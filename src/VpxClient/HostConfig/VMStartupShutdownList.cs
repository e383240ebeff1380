/*
 * A Windows Forms control that lists a host's virtual machines with their automatic start order,
 * start action, start delay, stop action and stop delay, grouped under three header rows:
 * automatic, any order and manual. Init stores the host. Refresh then stores the config, fetches
 * the host's VMs and builds every row inside nested callbacks, sorting power entries into the
 * three groups with SortByStartupOrder. UpdateSubItems turns one row's AutoPowerInfo into cell
 * text, using the host default delays and stop action that Refresh cached. MoveItem shifts one row
 * and rewrites the order and actions of every row from its new position, changing the
 * AutoPowerInfo objects taken from the config's PowerInfo.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;

using Vmomi;
using Vmomi.Host;
using QuabeVia;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Cluster.ClusterProperties.DAS;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig
{
    public class VMStartupShutdownList : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Holds both header rows and VM rows. Each VM row's tag is its AutoPowerInfo, and each
        /// header row's tag is the header itself.
        /// </summary>
        private EvteTo.CustomControls.ListViewEx mList;

        /// <summary>
        /// The columns are added in this order in InitializeComponent, which fixes the sub-item
        /// indexes 0 to 5 that AddAutoPowerToList and UpdateSubItems use: order, VM, startup,
        /// startup delay, shutdown, shutdown delay.
        /// </summary>
        private EvteTo.CustomControls.ColumnHeaderEx mOrderColumnHeader;
        private EvteTo.CustomControls.ColumnHeaderEx mVMColumnHeader;
        private EvteTo.CustomControls.ColumnHeaderEx mStartupColumnHeader;
        private EvteTo.CustomControls.ColumnHeaderEx mStartupDelayColumnHeader;
        private EvteTo.CustomControls.ColumnHeaderEx mShutdownColumnHeader;
        private EvteTo.CustomControls.ColumnHeaderEx mShutdownDelayColumnHeader;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Replaced on every Refresh and filled by SortByStartupOrder. Only mOrderedStartup is
        /// sorted.
        /// </summary>
        private ArrayList mOrderedStartup;
        private ArrayList mUnorderedStartup;
        private ArrayList mNoStartup;

        /// <summary>
        /// True only when the last Refresh could read the host's default delay. UpdateSubItems and
        /// MoveItem check these before relying on mStartDelay and mStopDelay.
        /// </summary>
        private bool mStartDelaySet = false;
        private bool mStopDelaySet = false; 

        /// <summary>
        /// Display text of the host's default stop action, shown for any row whose stop delay is
        /// -1.
        /// </summary>
        private string mDefaultStopAction = "";

        /// <summary>
        /// Formatted host default delays. They hold the last successful value and are used only
        /// while the matching flag is true.
        /// </summary>
        private string mStartDelay = "";
        private string mStopDelay = "";

        /// <summary>
        /// Set by Init. Refresh calls GetVm on it, so Init must run before the first Refresh.
        /// </summary>
        private HostSystem mHostSystem;
        /// <summary>
        /// The config from the last Refresh. Entries for VMs that had no power info are appended to
        /// its PowerInfo.
        /// </summary>
        private AutoStartManager.Config mConfig;

        /// <summary>
        /// These values are image indexes and must follow the order of AddColumnImage in the
        /// constructor.
        /// </summary>
        protected enum VMImageIndex
        {
            /// <summary>
            /// Cast to int and used as the ImageIndex of the VM cell in UpdateSubItems.
            /// </summary>
            VirtualMachine,
			VirtualMachinePrimary,
        }

        /// <summary>
        /// When true, Refresh adds all three headers even if a group is empty. Otherwise a header
        /// is added only when its first row is.
        /// </summary>
        private bool mShowEmptyCategories;

        /// <summary>
        /// Null until the GetVm callback creates them, and reset to null by each Refresh. MoveItem
        /// and IsItemInManualStartup compare row indexes with these headers' indexes.
        /// </summary>
        private ListViewItem mCatAuto;
        private ListViewItem mCatAny;
        private ListViewItem mCatManual;

        /// <summary>
        /// Format strings with one placeholder for the count, loaded once in the constructor.
        /// </summary>
        private string mSecondsFormat;
        private string mSecondFormat;

		/// <summary>
		/// Created anew in each GetVm callback. UpdateSubItems checks it for null and falls back to
		/// the plain VM image.
		/// </summary>
		private IVmFaultToleranceEditorImpl mVmEditor;


        /// <summary>
        /// InitializeComponent must run first, because it creates mVMColumnHeader and mList, which
        /// the following lines use.
        /// </summary>
        public VMStartupShutdownList()
        {
            InitializeComponent();
            // The images are added in the same order as the VMImageIndex values.
            mVMColumnHeader.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
			mVMColumnHeader.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
            // Two images for the VM column: index 0 is a plain VM and index 1 is a fault-tolerance
            // primary.
            mVMColumnHeader.ColumnImageCount = 2;

            // MoveItem works on a single item.
            mList.MultiSelect = false;

            mSecondsFormat = Resource.GetString("Common.Util.ParamsSeconds");
            mSecondFormat = Resource.GetString("Common.Util.ParamsSecond");
        }

        /// <summary>
        /// Returns the inner list control itself, so callers see the same items and selection that
        /// MoveItem changes.
        /// </summary>
        public ListViewEx List
        {
            get
            {
                return mList;
            }
        }

        /// <summary>
        /// Only stores the values. Nothing is loaded until Refresh, and showEmptyCategories is read
        /// in the Refresh callback.
        /// </summary>
        public void Init(HostSystem host, bool showEmptyCategories)
        {      
            mHostSystem = host;
            mShowEmptyCategories = showEmptyCategories;
        }

        /// <summary>
        /// Keeps the control's and the list's backgrounds matched: window color while enabled,
        /// control color while disabled.
        /// </summary>
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);

            if (Enabled)
            {
                this.BackColor = SystemColors.Window;
                mList.BackColor = SystemColors.Window;
            }
            else
            {
                this.BackColor = SystemColors.Control;
                mList.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Only 1 uses the singular format. 0 and 120, for example, both use mSecondsFormat.
        /// </summary>
        private String GetFormattedSeconds(int nSeconds)
        {
            // For example, 1 uses mSecondFormat, while 5 uses mSecondsFormat.
            if (1 == nSeconds)
            {
                return String.Format(mSecondFormat, nSeconds);
            }
            else
            {
                return String.Format(mSecondsFormat, nSeconds);
            }
        }

        /// <summary>
        /// Refresh sets this to true on entry and back to false at the end of the AddVms delegate,
        /// once every row is in.
        /// </summary>
        private void SetListLoadingState(bool loading)
        {
            mList.Loading = loading;
            mList.Invalidate();
        }

        /// <summary>
        /// Init must have set the host first. The list is filled later in the GetVm callback, not
        /// when this returns.
        /// </summary>
        public void Refresh(AutoStartManager.Config config)
        {
            SetListLoadingState(true);

            mConfig = config;

            // Old rows and headers go before anything new is added.
            mList.RemoveItems(true);

            // Headers are cleared so that the lazy creation below makes them again after
            // RemoveItems.
            mCatAuto = null;
            mCatAny = null;
            mCatManual = null;

            // Computed once per Refresh so UpdateSubItems can reuse the text for every row with
            // stop delay -1.
            mDefaultStopAction = GetStopActionDisplay(config.Defaults.StopAction);

            // If reading the host default delay throws, the flag stays false, and rows with delay
            // -1 show an empty cell.
            try
            {
                mStartDelay = GetFormattedSeconds(config.Defaults.StartDelay.Value);
                mStartDelaySet = true;
            }
            catch
            {
                mStartDelaySet = false;
            }

            try
            {
                mStopDelay = GetFormattedSeconds(config.Defaults.StopDelay.Value);
                mStopDelaySet = true;
            }
            catch
            {
                mStopDelaySet = false;
            }

            // arrAutoPower keeps only the power entries for VMs on this host. arrVms starts with
            // every listable VM and loses each VM that gets a row, so what is left are the VMs
            // with no entry.
            ArrayList arrAutoPower = new ArrayList();
            ArrayList arrVms = new ArrayList();

            // New lists, not cleared ones, so rows from an earlier Refresh never mix with these.
            mOrderedStartup = new ArrayList();
            mUnorderedStartup = new ArrayList();
            mNoStartup = new ArrayList();

            // Asynchronous: the delegate runs later and reads config through the closure and the
            // fields as they are then.
            mHostSystem.GetVm(
                delegate(PropertyInvocation pi)
                {
                    // On error the exception is shown and no rows are built.
                    if (pi.Error != null)
                    {
                        VpxClientCommon.Util.Dialogs.ShowException(pi.Error);
                        return;
                    }

                    VirtualMachineArray vms = pi.ReturnValue as VirtualMachineArray;

					// All list building happens in the delegate passed to AddVms, so the template,
					// secondary and primary checks use this editor after it has been given the
					// VMs.
					mVmEditor = new IVmFaultToleranceEditorImpl();
					mVmEditor.AddVms(vms, 
						delegate(IVmFaultToleranceEditorImpl ftEditor)
						{
							foreach (AutoStartManager.AutoPowerInfo api in config.PowerInfo)
							{
								// Power info for VMs that are not on this host is dropped.
								if (vms.Contains(api.Key))
									arrAutoPower.Add(api);
							}

							foreach (VirtualMachine vm in vms)
							{
								// Templates and secondary fault-tolerance VMs are never listed.
								// Any VM that already has a row is removed from arrVms below.
								if (!mVmEditor.IsTemplate(vm) && !mVmEditor.IsSecondaryVm(vm))
								{
									arrVms.Add(vm);
								}
							}

							// Fills mOrderedStartup, mUnorderedStartup and mNoStartup from the
							// filtered entries.
							SortByStartupOrder(arrAutoPower);

							// Headers are made in the order automatic, any order, manual, whether
							// here or lazily below. MoveItem and IsItemInManualStartup depend on
							// that order.
							if (mShowEmptyCategories)
							{
								mCatAuto = mList.AddCategory(Resource.GetString("HostConfig.VMStartupShutdownList.AutomaticStartup"));
								// Headers are tagged with themselves, so only VM rows carry an
								// AutoPowerInfo tag.
								mList.SetItemTag(mCatAuto, mCatAuto);
								mCatAny = mList.AddCategory(Resource.GetString("HostConfig.VMStartupShutdownList.AnyOrder"));
								mList.SetItemTag(mCatAny, mCatAny);
								mCatManual = mList.AddCategory(Resource.GetString("HostConfig.VMStartupShutdownList.ManualStartup"));
								mList.SetItemTag(mCatManual, mCatManual);
							}

							// Each group's rows follow its header in the order they are added, so
							// the automatic group appears in sorted start order. Removing the key
							// from arrVms keeps the VM from getting a second row below. For
							// example, with VMs A, B and C, where A has order 1, B has start
							// action none with order -1, and C has no entry: A goes under
							// automatic, B under manual, and C gets a new entry under manual after
							// B.
							if (0 < mOrderedStartup.Count)
							{
								if (null == mCatAuto)
								{
									mCatAuto = mList.AddCategory(Resource.GetString("HostConfig.VMStartupShutdownList.AutomaticStartup"));
									mList.SetItemTag(mCatAuto, mCatAuto);
								}
								for (int i = 0; i < mOrderedStartup.Count; ++i)
								{
									AutoStartManager.AutoPowerInfo api = mOrderedStartup[i] as AutoStartManager.AutoPowerInfo;
									AddAutoPowerToList(api, mCatAuto);
									arrVms.Remove(api.Key);
								}
							}

							if (0 < mUnorderedStartup.Count)
							{
								if (null == mCatAny)
								{
									mCatAny = mList.AddCategory(Resource.GetString("HostConfig.VMStartupShutdownList.AnyOrder"));
									mList.SetItemTag(mCatAny, mCatAny);
								}
								foreach (AutoStartManager.AutoPowerInfo api in mUnorderedStartup)
								{
									AddAutoPowerToList(api, mCatAny);
									arrVms.Remove(api.Key);
								}
							}

							if (0 < mNoStartup.Count)
							{
								if (null == mCatManual)
								{
									mCatManual = mList.AddCategory(Resource.GetString("HostConfig.VMStartupShutdownList.ManualStartup"));
									mList.SetItemTag(mCatManual, mCatManual);
								}			
								foreach (AutoStartManager.AutoPowerInfo api in mNoStartup)
								{
									AddAutoPowerToList(api, mCatManual);
									arrVms.Remove(api.Key);
								}
							}

							// VMs with no power info on this host are given a new entry with both
							// actions none and order -1, which puts them under manual startup. The
							// entry is appended to mConfig.PowerInfo, so the caller's config
							// object gains these entries.
							AutoStartManager.AutoPowerInfo nApi;
							foreach (VirtualMachine vm in arrVms)
							{
								// The manual header is made at most once, on the first leftover
								// VM, when it does not exist yet.
								if (null == mCatManual)
								{
									mCatManual = mList.AddCategory(Resource.GetString("HostConfig.VMStartupShutdownList.ManualStartup"));
									mList.SetItemTag(mCatManual, mCatManual);
								}
								nApi = AutoStartManager.AutoPowerInfo.NewInstance();
								nApi.StartAction = AutoStartManager.Action.none.ToString();
								nApi.StopAction = AutoStartManager.Action.none.ToString();
								nApi.StartOrder = -1;
								nApi.WaitForHeartbeat = AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting.systemDefault;
								nApi.Key = vm;
								mConfig.PowerInfo.Append(nApi);
								AddAutoPowerToList(nApi, mCatManual);
							}

							// Reached only after every row has been added.
							SetListLoadingState(false);
		
						}
					);


                }
            );
        }

        /// <summary>
        /// A positive StartOrder wins even when the start action is none. Orders of 0 or less fall
        /// into manual (start action none) or any order (every other action). Only the ordered
        /// group is sorted.
        /// </summary>
        private void SortByStartupOrder(ArrayList arrAutoPower)
        {
            // For example, order 2 with powerOn is ordered, order 3 with none is also ordered,
            // order 0 with powerOn goes to any order, and order -1 with none goes to manual.
            foreach (AutoStartManager.AutoPowerInfo api in arrAutoPower)
            {
                if (0 < api.StartOrder)
                {
                    mOrderedStartup.Add(api);
                }
                else if (AutoStartManager.Action.none.ToString() == api.StartAction)
                {
                    mNoStartup.Add(api);
                }
                else
                {
                    mUnorderedStartup.Add(api);
                }
            }
            mOrderedStartup.Sort(new AutoPowerInfoComparer());
            
        }


        /// <summary>
        /// Six sub-items are made empty first, one per column, because UpdateSubItems only fills
        /// existing TextObjects.
        /// </summary>
        private ListViewItem AddAutoPowerToList(AutoStartManager.AutoPowerInfo api, ListViewItem itemCat)
        {
            ListViewItem item = new ListViewItem();
            // The tag is set before UpdateSubItems runs, because that method reads the
            // AutoPowerInfo back from the tag.
            mList.SetItemTag(item, api);
            mList.AddTextSubItem(item, "", 0, "");
            mList.AddTextSubItem(item, "", 1, "");
            mList.AddTextSubItem(item, "", 2, "");
            mList.AddTextSubItem(item, "", 3, "");
            mList.AddTextSubItem(item, "", 4, "");
            mList.AddTextSubItem(item, "", 5, "");

            UpdateSubItems(item);
            // Rows are attached under the header in call order, which is how each group keeps the
            // order its list had.
            mList.SetParentItem(item, itemCat, true);
            return item;
        }


        /// <summary>
        /// The item's tag must be an AutoPowerInfo, so this must not be called on a header row.
        /// </summary>
        public void UpdateSubItems(ListViewItem item)
        {
            AutoStartManager.AutoPowerInfo api = mList.GetItemTag(item) as AutoStartManager.AutoPowerInfo;

            // Decides the shutdown column below, not only the shutdown delay column.
            bool bUsingDefaultStopDelay = (api.StopDelay == -1);

            TextObject obj;
            string txtOrder = "";
            string txtVM = "";
            string txtStartup = "";
            string txtStartupDelay = "";
            string txtShutdown = "";
            string txtShutdownDelay = "";

            obj = mList.GetObject(item.SubItems[0]) as TextObject;
            // StartOrder of 0 or less leaves the order cell blank.
            if (0 < api.StartOrder)
            {
                txtOrder = api.StartOrder.ToString();
            }
            obj.TextList[0] = txtOrder;
            item.Text = txtOrder;

            obj = mList.GetObject(item.SubItems[1]) as TextObject;
			VirtualMachine vm = api.Key;
            // The name is looked up through the VM's inventory on each update, so a rename shows
            // up the next time the row is updated.
            txtVM = vm.Service.Inventory.GetName(vm);
            obj.TextList[0] = txtVM;

			// Check if the VM is in an HA/FT cluster and whether this VM is the primary VM of that
			// HA/FT cluster
			if (mVmEditor != null && mVmEditor.IsPrimaryVm(vm))
				obj.ImageIndex = (int)VMImageIndex.VirtualMachinePrimary;
			else
				obj.ImageIndex = (int)VMImageIndex.VirtualMachine;
            item.SubItems[1].Text = txtVM;

            obj = mList.GetObject(item.SubItems[2]) as TextObject;
            // Only the exact text of none counts as disabled. Any other start action, such as
            // powerOn, shows as enabled.
            if (AutoStartManager.Action.none.ToString() == api.StartAction)
            {
                txtStartup = Resource.GetString("HostConfig.iSCSIInitiators.Disabled");
            }
            else
            {
                txtStartup = Resource.GetString("EthernetVSwitches.VMotionPortPropertiesReadOnly.Enabled");
            }
            obj.TextList[0] = txtStartup;
            item.SubItems[2].Text = txtStartup;

            obj = mList.GetObject(item.SubItems[3]) as TextObject;
            // -1 falls back to the host default text. It is empty when the host has none.
            if (-1 == api.StartDelay && mStartDelaySet)
            {
                txtStartupDelay = mStartDelay;
            }
            else if (-1 == api.StartDelay)
            {
                txtStartupDelay = "";
            }
            else
            {
                // For example, a start delay of 120 shows the plural format with 120.
                txtStartupDelay = GetFormattedSeconds(api.StartDelay);
            }
            obj.TextList[0] = txtStartupDelay;
            item.SubItems[3].Text = txtStartupDelay;

            obj = mList.GetObject(item.SubItems[4]) as TextObject;
            
            // A stop delay of -1 shows the host's default stop action, whatever this row's
            // StopAction holds. An empty StopAction is shown as it is.
            if (bUsingDefaultStopDelay)
            {
					txtShutdown = mDefaultStopAction;
				}
				else if (api.StopAction.Length > 0)
				{
					txtShutdown = GetStopActionDisplay(api.StopAction);
            }
            else
            {
                txtShutdown = api.StopAction;
            }   
            obj.TextList[0] = txtShutdown;
            item.SubItems[4].Text = txtShutdown;

            obj = mList.GetObject(item.SubItems[5]) as TextObject;
            // The same three cases as the start delay, using the host's default stop delay.
            if (-1 == api.StopDelay && mStopDelaySet)
            {
                txtShutdownDelay = mStopDelay;
            }
            else if (-1 == api.StopDelay)
            {
                txtShutdownDelay = "";
            }
            else
            {
                txtShutdownDelay = GetFormattedSeconds(api.StopDelay);
            }
            obj.TextList[0] = txtShutdownDelay;
            item.SubItems[5].Text = txtShutdownDelay;

        }

        /// <summary>
        /// The comparison ignores case, so "PowerOff" and "poweroff" give the same text. Unknown
        /// values come back unchanged, and sAction must not be null.
        /// </summary>
        private string GetStopActionDisplay(string sAction)
        {
            // Each branch lowercases both sides. For example, "GUESTSHUTDOWN" maps to the
            // shut-down-guest text.
            if (sAction.ToLower() == AutoStartManager.Action.guestShutdown.ToString().ToLower())
            {
                return Resource.GetString("HostConfig.VMStartupShutdownList.ShutDownGuest");
            }
            else if (sAction.ToLower() == AutoStartManager.Action.powerOff.ToString().ToLower())
            {
                return Resource.GetString("vpxClient.SummaryView.Poweroff");
            }
            else if (sAction.ToLower() == AutoStartManager.Action.suspend.ToString().ToLower())
            {
                return Resource.GetString("vpxClient.SummaryView.Suspend");
            }
            else if (sAction.ToLower() == AutoStartManager.Action.none.ToString().ToLower())
            {
                return Resource.GetString("HostConfig.iSCSIInitiators.Disabled");
            }
            // Values such as systemDefault match no branch and are returned as the raw action
            // name.
            return sAction;
        }

        /// <summary>
        /// Needs mCatManual to exist. The manual header itself returns false.
        /// </summary>
        public bool IsItemInManualStartup(ListViewItem item)
        {
            // Works because the manual header is the last of the three headers, so every row after
            // it belongs to manual startup.
            if (item.Index > mCatManual.Index)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rows are renumbered from their list positions, so this assumes the three headers come
        /// first to last as automatic, any order, manual; mCatAny and mCatManual must exist. Only
        /// one row moves, one step up or down.
        /// </summary>
        public void MoveItem(ListViewItem item, ref AutoStartManager.Config config, bool bMoveUp)
        {
            // Index 1 is treated as the top row, the one right below the first header at index 0,
            // so it cannot move up.
            int nInitialIndex = item.Index;
            if (1 == nInitialIndex)
            {
                if (bMoveUp)
                {
                    return;
                }
            }
            // The last item cannot move down.
            if (!bMoveUp && mList.Items.Count - 1 == nInitialIndex)
            {
                return;
            }
            // The row is reinserted one position over, which can carry it across a header. For
            // example, the first row under the manual header, moved up, lands above that header
            // and joins the any-order group.
            mList.Items.Remove(item);
            if (bMoveUp)
            {
                mList.Items.Insert(nInitialIndex - 1, item);
            }
            else
            {
                mList.Items.Insert(nInitialIndex + 1, item);     
            }

            // Walks every item. Headers are skipped by reference, because their tags are not
            // AutoPowerInfo.
            for (int i = 0; i < mList.Items.Count; ++i)
            {
                ListViewItem otherItem = mList.Items[i];
                if (otherItem != mCatAuto && otherItem != mCatAny && otherItem != mCatManual)
                {
                    AutoStartManager.AutoPowerInfo api = mList.GetItemTag(otherItem) as AutoStartManager.AutoPowerInfo;
                    // A row's group follows from which header it sits below, so every row below a
                    // moved one is rewritten too, not only the moved row.
                    if (otherItem.Index > mCatManual.Index)
                    {
                        // A manual row's stop action is left as it is.
                        api.StartAction = AutoStartManager.Action.none.ToString();
                        api.StartOrder = -1;
                    }
                    else if (otherItem.Index > mCatAny.Index)
                    {
                        // Rows in the any-order group have no number, so -1 leaves their order
                        // cell blank.
                        api.StartOrder = -1;
                        // Moving a row out of manual startup turns a disabled start into powerOn
                        // and a none stop into systemDefault. Otherwise the row would be placed in
                        // a startup group while its actions still say it does nothing.
                        if (api.StartAction == AutoStartManager.Action.none.ToString())
                        {
                            api.StartAction = AutoStartManager.Action.powerOn.ToString();
                        }
                        if (api.StopAction == AutoStartManager.Action.none.ToString())
                        {
                            api.StopAction = AutoStartManager.Action.systemDefault.ToString();
                        }
                    }
                    else
                    {
                        // The order is the row's list index. With the automatic header at index 0,
                        // rows at indexes 1, 2 and 3 get orders 1, 2 and 3.
                        api.StartOrder = i;
                        if (api.StartAction == AutoStartManager.Action.none.ToString())
                        {
                            api.StartAction = AutoStartManager.Action.powerOn.ToString();
                        }
                        if (api.StopAction == AutoStartManager.Action.none.ToString())
                        {
                            api.StopAction = AutoStartManager.Action.systemDefault.ToString();
                        }
                    }
                    // -1 means "use the host default". When the host has no default delay, the
                    // value is set to 0 so the row shows a real number instead of an empty cell.
                    if (api.StartDelay == -1 && !mStartDelaySet)
                    {
                        api.StartDelay = 0;
                    }
                    if (api.StopDelay == -1 && !mStopDelaySet)
                    {
                        api.StopDelay = 0;
                    }
                    // Redraws each rewritten row, so its cells match its new values and group.
                    UpdateSubItems(otherItem);
                }
            }
            item.Selected = true;
            item.EnsureVisible();
        }

        #region Dispose, InitializeComponent
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, not from a
            // finalizer. The base class then releases the control itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMStartupShutdownList));
            this.mList = new EvteTo.CustomControls.ListViewEx();
            this.mOrderColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mVMColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mStartupColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mStartupDelayColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mShutdownColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mShutdownDelayColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // mList
            // 
            this.mList.AntiAliasedText = false;
            this.mList.ApplyMultiSelectionChanges = false;
            this.mList.AutoResizeVertical = false;
            this.mList.AutoSizeLastCol = false;
            this.mList.BackColor = System.Drawing.Color.White;
            this.mList.CacheFilteredItems = false;
            this.mList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mList.CenterDraw = true;
            this.mList.ChangeSelectionOnRightClick = true;
            this.mList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mOrderColumnHeader,
            this.mVMColumnHeader,
            this.mStartupColumnHeader,
            this.mStartupDelayColumnHeader,
            this.mShutdownColumnHeader,
            this.mShutdownDelayColumnHeader});
            this.mList.ColumnsEx.Add(this.mOrderColumnHeader);
            this.mList.ColumnsEx.Add(this.mVMColumnHeader);
            this.mList.ColumnsEx.Add(this.mStartupColumnHeader);
            this.mList.ColumnsEx.Add(this.mStartupDelayColumnHeader);
            this.mList.ColumnsEx.Add(this.mShutdownColumnHeader);
            this.mList.ColumnsEx.Add(this.mShutdownDelayColumnHeader);
            this.mList.DefaultFilterColumns = null;
            this.mList.DefaultImageColumn = 0;
            this.mList.DefaultImageColumnIndex = -1;
            this.mList.DefaultInlineEditColumnIndex = -1;
            this.mList.DefaultShowFiltering = false;
            this.mList.DesignProp = true;
            this.mList.DisplayMessage = "";
            resources.ApplyResources(this.mList, "mList");
            this.mList.DoubleBuffer = true;
            this.mList.DrawGrid = false;
            this.mList.EnableContextMenu = true;
            this.mList.EnableDelete = false;
            this.mList.EnableDrag = true;
            this.mList.EnableRename = true;
            this.mList.EnableSetRedraw = true;
            this.mList.EnableShowInView = false;
            this.mList.EnableShowInViewColor = false;
            this.mList.EnableSubitemSelection = false;
            this.mList.EndDrag = false;
            this.mList.EndTrack = false;
            this.mList.EscapeEdit = false;
            this.mList.FullRowSelect = true;
            this.mList.HasEmbeddedControls = false;
            this.mList.HeaderColumnsWidthProp = "";
            this.mList.HeaderControlHeight = 17;
            this.mList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ThreeD;
            this.mList.InitialExpandState = true;
            this.mList.InsertItems = false;
            this.mList.IntegralHeight = false;
            this.mList.ItemHeight = 17;
            this.mList.Loading = false;
            this.mList.MaxLengthInlineEditing = 80;
            this.mList.Name = "mList";
            this.mList.RemovingItems = false;
            this.mList.SavePropWhenDestroyed = false;
            this.mList.SavePropWhenModified = true;
            this.mList.ShowLines = false;
            this.mList.SortedColumnProp = "";
            this.mList.SubitemSelectionIndex = -1;
            this.mList.UseCompatibleStateImageBehavior = false;
            this.mList.UseHeaderFont = true;
            this.mList.UseInitialExpandState = true;
            this.mList.View = System.Windows.Forms.View.Details;
            // 
            // mOrderColumnHeader
            // 
            this.mOrderColumnHeader.AllowDuplicateText = true;
            this.mOrderColumnHeader.AntiAliasedText = false;
            this.mOrderColumnHeader.CanCollapseExpand = false;
            this.mOrderColumnHeader.CanDrag = true;
            this.mOrderColumnHeader.CanEdit = false;
            this.mOrderColumnHeader.CanResize = true;
            this.mOrderColumnHeader.CanSort = true;
            this.mOrderColumnHeader.CheckBoxImage = null;
            this.mOrderColumnHeader.CheckBoxImageCount = 5;
            this.mOrderColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mOrderColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mOrderColumnHeader.CollapseExpandImage = null;
            this.mOrderColumnHeader.CollapseExpandImageCount = 2;
            this.mOrderColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mOrderColumnHeader.ColumnImage = null;
            this.mOrderColumnHeader.ColumnImageCount = 1;
            this.mOrderColumnHeader.ColumnImageCountEx = 1;
            this.mOrderColumnHeader.ColumnImageEx = null;
            this.mOrderColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mOrderColumnHeader.Custom = false;
            this.mOrderColumnHeader.Disabled = false;
            this.mOrderColumnHeader.HasCheckBox = false;
            this.mOrderColumnHeader.HasMultiLineText = false;
            this.mOrderColumnHeader.HasRadioButton = false;
            this.mOrderColumnHeader.HdrColumnImageCount = 1;
            this.mOrderColumnHeader.HdrImageIndex = 0;
            this.mOrderColumnHeader.HeaderImage = null;
            this.mOrderColumnHeader.Hidden = false;
            this.mOrderColumnHeader.ImageOffset = 4;
            this.mOrderColumnHeader.IntegralHeight = false;
            this.mOrderColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mOrderColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mOrderColumnHeader.LinkLabel = false;
            this.mOrderColumnHeader.RadioButtonImage = null;
            this.mOrderColumnHeader.RadioButtonImageCount = 4;
            this.mOrderColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mOrderColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mOrderColumnHeader, "mOrderColumnHeader");
            this.mOrderColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mOrderColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mOrderColumnHeader.ValidateValue = false;
            this.mOrderColumnHeader.WidthEx = 32;
            // 
            // mVMColumnHeader
            // 
            this.mVMColumnHeader.AllowDuplicateText = true;
            this.mVMColumnHeader.AntiAliasedText = false;
            this.mVMColumnHeader.CanCollapseExpand = false;
            this.mVMColumnHeader.CanDrag = true;
            this.mVMColumnHeader.CanEdit = false;
            this.mVMColumnHeader.CanResize = true;
            this.mVMColumnHeader.CanSort = true;
            this.mVMColumnHeader.CheckBoxImage = null;
            this.mVMColumnHeader.CheckBoxImageCount = 5;
            this.mVMColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mVMColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mVMColumnHeader.CollapseExpandImage = null;
            this.mVMColumnHeader.CollapseExpandImageCount = 2;
            this.mVMColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mVMColumnHeader.ColumnImage = null;
            this.mVMColumnHeader.ColumnImageCount = 1;
            this.mVMColumnHeader.ColumnImageCountEx = 1;
            this.mVMColumnHeader.ColumnImageEx = null;
            this.mVMColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mVMColumnHeader.Custom = false;
            this.mVMColumnHeader.Disabled = false;
            this.mVMColumnHeader.HasCheckBox = false;
            this.mVMColumnHeader.HasMultiLineText = false;
            this.mVMColumnHeader.HasRadioButton = false;
            this.mVMColumnHeader.HdrColumnImageCount = 1;
            this.mVMColumnHeader.HdrImageIndex = 0;
            this.mVMColumnHeader.HeaderImage = null;
            this.mVMColumnHeader.Hidden = false;
            this.mVMColumnHeader.ImageOffset = 4;
            this.mVMColumnHeader.IntegralHeight = false;
            this.mVMColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mVMColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mVMColumnHeader.LinkLabel = false;
            this.mVMColumnHeader.RadioButtonImage = null;
            this.mVMColumnHeader.RadioButtonImageCount = 4;
            this.mVMColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mVMColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mVMColumnHeader, "mVMColumnHeader");
            this.mVMColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mVMColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mVMColumnHeader.ValidateValue = false;
            this.mVMColumnHeader.WidthEx = 139;
            // 
            // mStartupColumnHeader
            // 
            this.mStartupColumnHeader.AllowDuplicateText = true;
            this.mStartupColumnHeader.AntiAliasedText = false;
            this.mStartupColumnHeader.CanCollapseExpand = false;
            this.mStartupColumnHeader.CanDrag = true;
            this.mStartupColumnHeader.CanEdit = false;
            this.mStartupColumnHeader.CanResize = true;
            this.mStartupColumnHeader.CanSort = true;
            this.mStartupColumnHeader.CheckBoxImage = null;
            this.mStartupColumnHeader.CheckBoxImageCount = 5;
            this.mStartupColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mStartupColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mStartupColumnHeader.CollapseExpandImage = null;
            this.mStartupColumnHeader.CollapseExpandImageCount = 2;
            this.mStartupColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mStartupColumnHeader.ColumnImage = null;
            this.mStartupColumnHeader.ColumnImageCount = 1;
            this.mStartupColumnHeader.ColumnImageCountEx = 1;
            this.mStartupColumnHeader.ColumnImageEx = null;
            this.mStartupColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mStartupColumnHeader.Custom = false;
            this.mStartupColumnHeader.Disabled = false;
            this.mStartupColumnHeader.HasCheckBox = false;
            this.mStartupColumnHeader.HasMultiLineText = false;
            this.mStartupColumnHeader.HasRadioButton = false;
            this.mStartupColumnHeader.HdrColumnImageCount = 1;
            this.mStartupColumnHeader.HdrImageIndex = 0;
            this.mStartupColumnHeader.HeaderImage = null;
            this.mStartupColumnHeader.Hidden = false;
            this.mStartupColumnHeader.ImageOffset = 4;
            this.mStartupColumnHeader.IntegralHeight = false;
            this.mStartupColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mStartupColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mStartupColumnHeader.LinkLabel = false;
            this.mStartupColumnHeader.RadioButtonImage = null;
            this.mStartupColumnHeader.RadioButtonImageCount = 4;
            this.mStartupColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mStartupColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mStartupColumnHeader, "mStartupColumnHeader");
            this.mStartupColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mStartupColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mStartupColumnHeader.ValidateValue = false;
            this.mStartupColumnHeader.WidthEx = 60;
            // 
            // mStartupDelayColumnHeader
            // 
            this.mStartupDelayColumnHeader.AllowDuplicateText = true;
            this.mStartupDelayColumnHeader.AntiAliasedText = false;
            this.mStartupDelayColumnHeader.CanCollapseExpand = false;
            this.mStartupDelayColumnHeader.CanDrag = true;
            this.mStartupDelayColumnHeader.CanEdit = false;
            this.mStartupDelayColumnHeader.CanResize = true;
            this.mStartupDelayColumnHeader.CanSort = true;
            this.mStartupDelayColumnHeader.CheckBoxImage = null;
            this.mStartupDelayColumnHeader.CheckBoxImageCount = 5;
            this.mStartupDelayColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mStartupDelayColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mStartupDelayColumnHeader.CollapseExpandImage = null;
            this.mStartupDelayColumnHeader.CollapseExpandImageCount = 2;
            this.mStartupDelayColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mStartupDelayColumnHeader.ColumnImage = null;
            this.mStartupDelayColumnHeader.ColumnImageCount = 1;
            this.mStartupDelayColumnHeader.ColumnImageCountEx = 1;
            this.mStartupDelayColumnHeader.ColumnImageEx = null;
            this.mStartupDelayColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mStartupDelayColumnHeader.Custom = false;
            this.mStartupDelayColumnHeader.Disabled = false;
            this.mStartupDelayColumnHeader.HasCheckBox = false;
            this.mStartupDelayColumnHeader.HasMultiLineText = false;
            this.mStartupDelayColumnHeader.HasRadioButton = false;
            this.mStartupDelayColumnHeader.HdrColumnImageCount = 1;
            this.mStartupDelayColumnHeader.HdrImageIndex = 0;
            this.mStartupDelayColumnHeader.HeaderImage = null;
            this.mStartupDelayColumnHeader.Hidden = false;
            this.mStartupDelayColumnHeader.ImageOffset = 4;
            this.mStartupDelayColumnHeader.IntegralHeight = false;
            this.mStartupDelayColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mStartupDelayColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mStartupDelayColumnHeader.LinkLabel = false;
            this.mStartupDelayColumnHeader.RadioButtonImage = null;
            this.mStartupDelayColumnHeader.RadioButtonImageCount = 4;
            this.mStartupDelayColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mStartupDelayColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mStartupDelayColumnHeader, "mStartupDelayColumnHeader");
            this.mStartupDelayColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mStartupDelayColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mStartupDelayColumnHeader.ValidateValue = false;
            this.mStartupDelayColumnHeader.WidthEx = 91;
            // 
            // mShutdownColumnHeader
            // 
            this.mShutdownColumnHeader.AllowDuplicateText = true;
            this.mShutdownColumnHeader.AntiAliasedText = false;
            this.mShutdownColumnHeader.CanCollapseExpand = false;
            this.mShutdownColumnHeader.CanDrag = true;
            this.mShutdownColumnHeader.CanEdit = false;
            this.mShutdownColumnHeader.CanResize = true;
            this.mShutdownColumnHeader.CanSort = true;
            this.mShutdownColumnHeader.CheckBoxImage = null;
            this.mShutdownColumnHeader.CheckBoxImageCount = 5;
            this.mShutdownColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mShutdownColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mShutdownColumnHeader.CollapseExpandImage = null;
            this.mShutdownColumnHeader.CollapseExpandImageCount = 2;
            this.mShutdownColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mShutdownColumnHeader.ColumnImage = null;
            this.mShutdownColumnHeader.ColumnImageCount = 1;
            this.mShutdownColumnHeader.ColumnImageCountEx = 1;
            this.mShutdownColumnHeader.ColumnImageEx = null;
            this.mShutdownColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mShutdownColumnHeader.Custom = false;
            this.mShutdownColumnHeader.Disabled = false;
            this.mShutdownColumnHeader.HasCheckBox = false;
            this.mShutdownColumnHeader.HasMultiLineText = false;
            this.mShutdownColumnHeader.HasRadioButton = false;
            this.mShutdownColumnHeader.HdrColumnImageCount = 1;
            this.mShutdownColumnHeader.HdrImageIndex = 0;
            this.mShutdownColumnHeader.HeaderImage = null;
            this.mShutdownColumnHeader.Hidden = false;
            this.mShutdownColumnHeader.ImageOffset = 4;
            this.mShutdownColumnHeader.IntegralHeight = false;
            this.mShutdownColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mShutdownColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mShutdownColumnHeader.LinkLabel = false;
            this.mShutdownColumnHeader.RadioButtonImage = null;
            this.mShutdownColumnHeader.RadioButtonImageCount = 4;
            this.mShutdownColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mShutdownColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mShutdownColumnHeader, "mShutdownColumnHeader");
            this.mShutdownColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mShutdownColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mShutdownColumnHeader.ValidateValue = false;
            this.mShutdownColumnHeader.WidthEx = 60;
            // 
            // mShutdownDelayColumnHeader
            // 
            this.mShutdownDelayColumnHeader.AllowDuplicateText = true;
            this.mShutdownDelayColumnHeader.AntiAliasedText = false;
            this.mShutdownDelayColumnHeader.CanCollapseExpand = false;
            this.mShutdownDelayColumnHeader.CanDrag = true;
            this.mShutdownDelayColumnHeader.CanEdit = false;
            this.mShutdownDelayColumnHeader.CanResize = true;
            this.mShutdownDelayColumnHeader.CanSort = true;
            this.mShutdownDelayColumnHeader.CheckBoxImage = null;
            this.mShutdownDelayColumnHeader.CheckBoxImageCount = 5;
            this.mShutdownDelayColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mShutdownDelayColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mShutdownDelayColumnHeader.CollapseExpandImage = null;
            this.mShutdownDelayColumnHeader.CollapseExpandImageCount = 2;
            this.mShutdownDelayColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mShutdownDelayColumnHeader.ColumnImage = null;
            this.mShutdownDelayColumnHeader.ColumnImageCount = 1;
            this.mShutdownDelayColumnHeader.ColumnImageCountEx = 1;
            this.mShutdownDelayColumnHeader.ColumnImageEx = null;
            this.mShutdownDelayColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mShutdownDelayColumnHeader.Custom = false;
            this.mShutdownDelayColumnHeader.Disabled = false;
            this.mShutdownDelayColumnHeader.HasCheckBox = false;
            this.mShutdownDelayColumnHeader.HasMultiLineText = false;
            this.mShutdownDelayColumnHeader.HasRadioButton = false;
            this.mShutdownDelayColumnHeader.HdrColumnImageCount = 1;
            this.mShutdownDelayColumnHeader.HdrImageIndex = 0;
            this.mShutdownDelayColumnHeader.HeaderImage = null;
            this.mShutdownDelayColumnHeader.Hidden = false;
            this.mShutdownDelayColumnHeader.ImageOffset = 4;
            this.mShutdownDelayColumnHeader.IntegralHeight = false;
            this.mShutdownDelayColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mShutdownDelayColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mShutdownDelayColumnHeader.LinkLabel = false;
            this.mShutdownDelayColumnHeader.RadioButtonImage = null;
            this.mShutdownDelayColumnHeader.RadioButtonImageCount = 4;
            this.mShutdownDelayColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mShutdownDelayColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mShutdownDelayColumnHeader, "mShutdownDelayColumnHeader");
            this.mShutdownDelayColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mShutdownDelayColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mShutdownDelayColumnHeader.ValidateValue = false;
            this.mShutdownDelayColumnHeader.WidthEx = 60;
            // 
            // VMStartupShutdownList
            // 
            this.Controls.Add(this.mList);
            resources.ApplyResources(this, "$this");
            this.Name = "VMStartupShutdownList";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }       

}
