/*
 * A modal dialog where the user picks which metric group, time range, chart type, counters and
 * instances a parent performance view should chart, and where named chart settings are saved and
 * loaded for each managed object. Init must run after construction. It copies the parent's
 * selected group and range, fills the settings combo, builds a tree of metric groups with their
 * time ranges, and sets the chart-type radios. Selecting a tree node runs DoSelectionChanged,
 * which picks real-time or summarized metric ids into mMetrics and rebuilds the counter and
 * instance lists. OK and Apply run ValidateChanges, which turns the checked rows into a
 * MetricIdArray, hands it to the parent and writes it as the Default setting.
 */
namespace VpxClient.Performance {
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using EvteTo.CustomControls;
    using VpxClient.Common.Util;
    using VpxClient.Common.Localization;
    using EvteTo.Vim.Client.Common.Localization;
    using VpxClientCommon.Util;
    using QuabeVia;
    using QuabeVia.Utils;
    using System.Globalization;
    using System.Threading;

    public class FormSelectMetrics : System.Windows.Forms.Form
    {
        #region Member Variables
        private EnumList _perfCounterInfoRollup;     // helper to convert rollup types to string
        private EnumList _perfCounterInfoStats;      // helper to convert stats types to string
        private System.Windows.Forms.Button mButtonCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button mButtonAllMetrics;
        private System.Windows.Forms.Button mButtonClearMetrics;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private EvteTo.CustomControls.PanelEx panelEx1;
        private System.Windows.Forms.Button mButtonApply;
        private System.Windows.Forms.Button mButtonOK;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.ListView mCounterList;
        /// <summary>
        /// Source of the current selections, metric groups, time ranges and counter data;
        /// ValidateChanges and ApplyChanges write the chosen chart type, range, group and metrics
        /// back to it.
        /// </summary>
        private PerfExportData          mParent;
        private System.Windows.Forms.Button mButtonAllObjects;
        private System.Windows.Forms.Button mButtonClearObjects;
        private System.Windows.Forms.ListView mInstanceList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.GroupBox mDescriptionGroupBox;
        private System.Windows.Forms.Label mRollupLabel;
        private System.Windows.Forms.Label mStatsLabel;
        private System.Windows.Forms.Label mCounterStatsType;
        private System.Windows.Forms.Label mCounterRollupType;
        private System.Windows.Forms.Label mCounterDetailDescription;
        private EvteTo.CustomControls.TreeViewEx mChartTypeTree;
        private System.Windows.Forms.Label mLabelNoCtrs;
        private System.Windows.Forms.Label mLabelNoObjs;
        /// <summary>
        /// Virtual machines of the host, as returned by the last server call in the per-VM stacked
        /// mode of PopulateInstanceList.
        /// </summary>
        private Vmomi.VirtualMachineArray mVmList;
        /// <summary>
        /// Group currently shown in the lists. Set from the parent, then replaced by the parent of
        /// the selected range node; its Group is switched between the real-time and summarized
        /// counter sets by DoSelectionChanged.
        /// </summary>
        private PerformanceView.MetricGroupItem mSelectedMetricGroup;
        /// <summary>
        /// Range currently selected in the tree; for custom ranges SetCustomRangeTime fills its
        /// Start and End just before validation.
        /// </summary>
        private PerformanceView.RangeItem mSelectedRange;
        /// <summary>
        /// Metric ids available for the selected range, either real-time or summarized;
        /// PopulateInstanceList and ValidateChanges both walk it.
        /// </summary>
        private Vmomi.PerformanceManager.MetricIdArray mMetrics;
        private System.Windows.Forms.RadioButton mRadioStackedGraphPerVm;
        private System.Windows.Forms.RadioButton mRadioStackedGraph;
        private System.Windows.Forms.RadioButton mRadioLineGraph;
        private System.Windows.Forms.GroupBox mChartOptionsGroupBox;
        private Panel mCustomRangePanel;
        private ComboBox mCmbBxTime;
        private NumericUpDown mUpDownNum;
        private RadioButton mRadBtnLast;
        private DateTimePicker mDateEnd;
        private DateTimePicker mDateStart;
        private Label m_toLabel;
        private RadioButton mRadBtnFrom;
        private GroupBox mChartTypeGroupBox;
        /// <summary>
        /// Tree node chosen by AddTimeRangesToNode to match the current selection;
        /// PopulateUIControls selects it once the tree is built.
        /// </summary>
        private TreeNode mNodeToSelect;
        /// <summary>
        /// Cleared while OnGraphTypeChange unchecks counters in bulk, so OnItemCheck does not run
        /// its uncheck-the-others loop for each of those changes.
        /// </summary>
        private bool mRunCheckEvent = true;
        private Button mHelpButton;
        private Panel panel1;
        private ComboBox mComboCharts;
        private Label staticLabelSave;
        private Button mButtonSave;
        private Button mButtonManage;
        /// <summary>
        /// Decides which counters start checked when the user switches to a group other than the
        /// one the parent displays.
        /// </summary>
        private DefaultCounters mDefaultCounters;
        private SettingsFile mSettingsFile;
        private System.Windows.Forms.CheckBox mCheckBoxDefault;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// Object whose saved settings are read and written; set from the parent in
        /// PopulateSettingsCombo, so Init must run before any settings handler.
        /// </summary>
        private ManagedObject               mManagedObject;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        /// <summary>
        /// Source of display names for instances; Init subscribes to its update event and OnClosed
        /// unsubscribes.
        /// </summary>
        private InstanceNameMap             mInstanceNameMap;

        //delegate objects to update and sync performance views from another view
        private PerformanceViewUpdate         mPerfComboBoxCallback;
        private PerformanceViewUpdateString   mPerfNewCombSelectCallback;

        //delegates
        public delegate void PerformanceViewUpdate();
        /// <summary>
        /// Receives the name of a chart setting; used for PerformanceViewNewComboSelection.
        /// </summary>
        public delegate void PerformanceViewUpdateString(string s);
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Builds the controls, gives both date pickers the culture's short date and short time
        /// pattern, starts the unit combo on its first entry (Time.Hours) and keeps the custom
        /// range panel disabled until a custom range is selected.
        /// </summary>
        public FormSelectMetrics()
        {
            InitializeComponent();
            DialogsDisplayParams.SetDialogDisplayParams(this);
            // For example, a culture with short date "M/d/yyyy" and short time "h:mm tt" gives
            // pickers in the format "M/d/yyyy h:mm tt".
            System.Globalization.DateTimeFormatInfo di = I18N.GetDTFormat();
            mDateStart.Format = DateTimePickerFormat.Custom;
            mDateStart.CustomFormat = di.ShortDatePattern + " " + di.ShortTimePattern;
            mDateEnd.Format = DateTimePickerFormat.Custom;
            mDateEnd.CustomFormat = di.ShortDatePattern + " " + di.ShortTimePattern;
            mUpDownNum.LostFocus += new EventHandler(mUpDownNum_LostFocus);
            mCmbBxTime.SelectedIndex = 0;
            mCustomRangePanel.Enabled = false;
            // Image order matters: the TreeImages values index into this list.
            InitImages();
            mDefaultCounters = DefaultCounters.GetDefaultCounters();
            mChartTypeTree.ShowLines = true;

        }

        /// <summary>
        /// Adds one image per TreeImages value except None, in enum order: Current (0), Historical
        /// (1), MetricGroup (2).
        /// </summary>
        private void InitImages()
        {
            mChartTypeTree.ImageList = new ImageList();
            mChartTypeTree.ImageList.Images.Add(Resource.GetImage("icons/range-realtime"));
            mChartTypeTree.ImageList.Images.Add(Resource.GetImage("icons/range-historical"));
            mChartTypeTree.ImageList.Images.Add(Resource.GetImage("icons/snapshot-youarehere"));
        }

        #region Object intialization
        //Only want to create the descriptions when the user wants to graph
        public void Init(PerfExportData parent, SettingsFile sf, InstanceNameMap instanceNameMap)
		{
			// The parent must already expose its selected group, range, metric groups and time
			// ranges, because every step below reads them.
			mParent = parent;
            mSettingsFile = sf;

            mInstanceNameMap = instanceNameMap;
            mInstanceNameMap.OnInstanceNameMapUpdated += OnInstanceNameMapUpdate;
            // Without Apply, the Apply button is hidden and OK moves to Cancel's place while
            // Cancel takes the spot Apply had, so no gap is left.
            if (!parent.ShowApply())
            {
                //shift the buttons over        
                mButtonApply.Hide();
                mButtonOK.Location = mButtonCancel.Location;
                mButtonCancel.Location = mButtonApply.Location;
            }

            // With metric selection disabled, DoSelectionChanged accepts any tree node and keeps
            // the range and group that came from the parent.
            if ((!parent.EnableMetricSelect()) )
            {
                mChartOptionsGroupBox.Enabled = false;
                mChartTypeGroupBox.Enabled = false;
            } else {
                mChartOptionsGroupBox.Enabled = true;
                mChartTypeGroupBox.Enabled = true;
            }
            // Must run first: PopulateSettingsCombo may call WriteSettings, and
            // AddTimeRangesToNode compares against mSelectedMetricGroup and mSelectedRange.
            SetRangeAndMetricGroup();
            PopulateSettingsCombo();
            PopulateUIControls();
            // Checking a stacked radio fires OnGraphTypeChange, which may uncheck counters and
            // reruns DoSelectionChanged, so the lists end up matching the parent's chart type.
            switch(parent.ChartType)
            {
                case PerformanceView.PerfChartTypes.Line :
                    mRadioLineGraph.Checked = true;
                    break;
                case PerformanceView.PerfChartTypes.Stacked:
                    mRadioStackedGraph.Checked = true;
                    break;
                case PerformanceView.PerfChartTypes.StackedPerVm:
                    mRadioStackedGraphPerVm.Checked = true;
                    break;
                default:
                    VpxDebug.Assert(false,"Invalid Chart Type Assigned");                    
                    break;
            }

            // Runs again after the chart type is set, because RedrawFormSelect can force the line
            // radio or hide the per-VM radio for the current object and group.
            RedrawFormSelect();
            // Hooked only after PopulateSettingsCombo has set Checked, so that initial assignment
            // does not write a default setting.
            mCheckBoxDefault.CheckedChanged += new EventHandler(mCheckBoxDefault_CheckStateChanged);
            

        }

		/// <summary>
		/// Hooks ItemCheck only at load, after Init has filled the lists, so the single-counter
		/// rule of OnItemCheck does not act on the initial checks.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
            base.OnLoad(e);
            mCounterList.ItemCheck += new ItemCheckEventHandler(OnItemCheck);
            // The "all counters" button needs line mode and at most two distinct unit labels in
            // the list, the same limit ValidateChanges enforces.
            mButtonAllMetrics.Enabled = checkCounterUnitsCount() && mRadioLineGraph.Checked;

		}

        protected override void OnClosed(System.EventArgs e) {
            // Unsubscribes so the name map no longer calls into this closed form.
            mInstanceNameMap.OnInstanceNameMapUpdated -= OnInstanceNameMapUpdate;
            base.OnClosed(e);
        }

		/// <summary>
		/// Loads the server's performance description and wraps its counter and stats types in
		/// EnumList helpers for the description panel. A ConnectionError is passed on to the
		/// caller, a SilentException is only logged, and any other exception is logged and shown.
		/// On failure both fields stay null, so mCounterList_SelectedIndexChanged tries again on
		/// the next selection.
		/// </summary>
		public void CreatePerformanceDescription()
		{
			try
			{
				Vmomi.PerformanceDescription performanceDescription = mParent.ManagedObject.Service.ServiceInstanceContent.PerfManager.GetDescription();

				_perfCounterInfoRollup = new EnumList(
					typeof(Vmomi.PerformanceManager.CounterInfo.RollupType), performanceDescription.CounterType);
				_perfCounterInfoStats = new EnumList(
					typeof(Vmomi.PerformanceManager.CounterInfo.StatsType), performanceDescription.StatsType);
			}
			catch (QuabeVia.Exceptions.ConnectionError)
			{
				throw;
			}
			catch (QuabeVia.Exceptions.SilentException ex)
			{
				string error = Resource.GetString("Common.Globals.ErrReadingPerfDetails");
				Log.Trace(error, ex);
			}
			catch (Exception ex)
			{
				string error = Resource.GetString("Common.Globals.ErrReadingPerfDetails");
				Log.Trace(error, ex);
				VpxClientCommon.Util.Dialogs.ShowError(error, Resource.GetString("Common.Util.Error"));
			}
		}
        #endregion

        #endregion

        #region Viewing Helpers
		/// <summary>
		/// Decides which stacked options are offered. For a standalone compute resource or a host,
		/// with a group other than rescpu, sys, clusterServices, storageAdapter or storagePath,
		/// both stacked radios are shown. Otherwise the per-VM radio is hidden. Example: a host
		/// with the storagePath group keeps stacked enabled but loses per-VM; a cluster with any
		/// group is forced to line.
		/// </summary>
		private void RedrawFormSelect()
		{
			PerfCounterGroup group = mSelectedMetricGroup.Group;
            if (((mParent.ManagedObject is Vmomi.ComputeResource) &&
                !(mParent.ManagedObject is Vmomi.ClusterComputeResource)) ||
                mParent.ManagedObject is Vmomi.HostSystem)
            {
                if (group.GroupInfo.Key != "rescpu" && group.GroupInfo.Key != "sys" && group.GroupInfo.Key != "clusterServices" && group.GroupInfo.Key != "storageAdapter" && group.GroupInfo.Key != "storagePath")
                 {
                    // The stacked radio sits at x=124 when per-VM is visible and moves to x=224
                    // when per-VM is hidden.
                    mRadioStackedGraph.Left = 124;
                    mRadioStackedGraph.Enabled = true;
                    mRadioStackedGraphPerVm.Visible = true;
                    return;
                }
            }           

            mRadioStackedGraph.Left = 224;
            mRadioStackedGraphPerVm.Visible = false;            
            if (group.GroupInfo.Key == "rescpu" ||
				group.GroupInfo.Key == "sys" ||
				mParent.ManagedObject is Vmomi.ClusterComputeResource)
            {
                //System Resources charts are always Line chart and those groups cannot
                //have any Stacked view of any kind for the usage values.  Always use line graph
                //as a way to disable this button.
                mRadioLineGraph.Checked = true;
                mRadioStackedGraph.Enabled = false;
                return;
            }
            
			// Any other object and group keeps plain stacked enabled, without the per-VM option.
			mRadioStackedGraph.Enabled = true;

		}

		/// <summary>
		/// Rebuilds the tree with one node per metric group holding its usable ranges, selects the
		/// node chosen by AddTimeRangesToNode, then runs DoSelectionChanged so the counter and
		/// instance lists match that node.
		/// </summary>
		private void PopulateUIControls()
		{
			mChartTypeTree.Nodes.Clear();
			foreach (PerformanceView.MetricGroupItem group in mParent.MetricGroups)
			{
				TreeNode groupNode = AddTimeRangesToNode(group);
				mChartTypeTree.Nodes.Add(groupNode);
                groupNode.ImageIndex = (int)TreeImages.MetricGroup;
                groupNode.SelectedImageIndex = (int)TreeImages.MetricGroup;
			}

			mChartTypeTree.SelectedNode = mNodeToSelect;
			DoSelectionChanged();
			// Hooked after PopulateSettingsCombo has set its first index; ReInitializeFromParent
			// runs this method again.
			mComboCharts.SelectedIndexChanged +=new EventHandler(mComboCharts_SelectedIndexChanged);


		}

        /// <summary>
        /// Copies the parent's group and range; the custom time panel is editable only for a Custom
        /// range.
        /// </summary>
        private void SetRangeAndMetricGroup() {
            mSelectedMetricGroup = mParent.SelectedGroup;
            mSelectedRange = mParent.SelectedRange;
            if (mSelectedRange.RangeType == PerformanceView.RangeTypes.Custom) { 
                mCustomRangePanel.Enabled = true;
            } else {
                mCustomRangePanel.Enabled = false;
            }
        }

        /// <summary>
        /// Brings the tree and lists back in line with the parent's current selection; the settings
        /// combo is left as it is.
        /// </summary>
        public void ReInitializeFromParent() {
            SetRangeAndMetricGroup();
            PopulateUIControls();
        }
        #endregion

        #region Settings Handling

        //this function does a check to see if theres a settings file already associated with the mOc
        //  if there is we populate the combo box with the settings from the file
        //  if not, we create a settings file and a default setting and save that
        private void PopulateSettingsCombo()
        {
            // Setting names saved for the managed object, or null when none exist yet.
            ArrayList list;
            int defaultIndex = 0;
            mManagedObject = mParent.ManagedObject;
            list = mSettingsFile.GetSavedSettingNames(mManagedObject);
            // For a non-null list, every saved name goes into the combo and the one marked default
            // is selected; if several report default, the last one wins.
            if (list != null)
            {
                foreach (String settingName in list)
                {
                    if (mSettingsFile.IsDefaultSetting(mManagedObject, settingName))
                    {
                        // Items.Add returns the new item's index, which is kept for the final
                        // selection.
                        defaultIndex = mComboCharts.Items.Add(settingName);
                    }
                    else
                    {
                        mComboCharts.Items.Add(settingName);
                    }
                }
            } 
            else
            {
                // No saved settings yet: the current selections are written under the localized
                // Default name, which is then flagged default and becomes the only combo entry.
                WriteSettings(Resource.GetString("Performance.FormSelectMetrics.Default"), false);
                mSettingsFile.SetDefaultSetting(mManagedObject, "Default");
                defaultIndex = mComboCharts.Items.Add(Resource.GetString("Performance.FormSelectMetrics.Default"));
            }
            // On the first call the combo's SelectedIndexChanged handler is not yet hooked, so
            // this does not load the setting into the lists.
            mComboCharts.SelectedIndex = defaultIndex;
            mCheckBoxDefault.Checked = true;
            // The default box is locked while only one setting exists.
            mCheckBoxDefault.Enabled = (mComboCharts.Items.Count > 1);
        }

        //writes settings in memory only, and writes selected settings to an xml stream/file to be serialized
        private void WriteSettings(String settingName, bool overwrite)
        {
            // Snapshots the dialog into a ChartSettings: the chart type as the text "Line",
            // "Stacked" or "StackedPerVm", the group and range descriptions, the custom time
            // fields, a key for each checked counter and the tag of each checked instance. The
            // result goes to the settings file, and LoadChartSettings reads back the same text
            // values.
            ChartSettings cs = new ChartSettings();
            ArrayList instancesSelected, counters;
            Vmomi.PerformanceManager.CounterInfo counter;
            int i = 0;
            counters = new ArrayList();
            instancesSelected = new ArrayList();
            cs.SettingName = settingName;
            cs.ManagedObject = mManagedObject;
            if (mRadioStackedGraph.Checked)
                cs.ChartType = "Stacked";
            else if (mRadioStackedGraphPerVm.Checked)
                cs.ChartType = "StackedPerVm";
            else
                cs.ChartType = "Line";
            cs.MetricGroup = mSelectedMetricGroup.Description;
            // A custom range is recognised by its localized description but stored under the
            // literal "Custom...", which is what LoadChartSettings compares against.
            if (mSelectedRange.Description == Resource.GetString("Performance.PerformanceView.Custom")) //"Custom...")
            {
                cs.TimeRange = "Custom...";
                if (mRadBtnLast.Checked)
                {
                    cs.CustomTimeType = "Last";
                    // For example "Last 3 Days" stores TimeMeasure "3" and TimeUnit "Days".
                    cs.TimeMeasure = mUpDownNum.Value.ToString();
                    // The unit is stored by its Time enum name; a combo index outside 0 to 3
                    // leaves TimeUnit unset.
                    switch (mCmbBxTime.SelectedIndex)
                    {
                        case (int)Time.Hours:
                            cs.TimeUnit = Time.Hours.ToString();
                            break;
                        case (int)Time.Days:
                            cs.TimeUnit = Time.Days.ToString();
                            break;
                        case (int)Time.Weeks:
                            cs.TimeUnit = Time.Weeks.ToString();
                            break;
                        case (int)Time.Months:
                            cs.TimeUnit = Time.Months.ToString();
                            break;
                    }
                }
                else
                {
                    cs.CustomTimeType = "From";
                    CultureInfo ci = Thread.CurrentThread.CurrentCulture;
                    DateTime dt = mDateStart.Value;
                    // The "f" format is long date plus short time in the current culture, so
                    // seconds are not kept; LoadChartSettings parses the value back with that
                    // culture.
                    cs.TimeStart = String.Format(ci, "{0:f}", dt);
                    dt = mDateEnd.Value;
                    cs.TimeEnd = String.Format(ci, "{0:f}", dt);
                }
            }
            else
                cs.TimeRange = mSelectedRange.Description;

            for (i = 0; i < mCounterList.Items.Count; i++)
            {
                if (mCounterList.Items[i].Checked)
                {
                    counter = (Vmomi.PerformanceManager.CounterInfo)mCounterList.Items[i].Tag;
                    //save it as all into the same dictionary for storage simplicity
                    String cName = counter.GroupInfo.Key + counter.NameInfo.Key + counter.RollupType_;
                    counters.Add(cName.ToLower());
                }
            }
            cs.Counters = counters;

            for (i = 0; i < mInstanceList.Items.Count; i++)
            {
                if (mInstanceList.Items[i].Checked)
                {
                    // Instance tags are the instance strings (empty for the aggregate), not the
                    // display labels.
                    instancesSelected.Add(mInstanceList.Items[i].Tag.ToString());
                }
            }

            cs.Instances = instancesSelected;
            // With overwrite false the settings file is told this is a new entry; ApplyChanges and
            // a confirmed duplicate in mButtonSave_Click pass true.
            mSettingsFile.SaveSettingsToXml(mManagedObject, cs, overwrite);
        }
		#endregion

 
        /// <summary>
		/// Always return the metric node with its time ranges.
		/// </summary>
		/// <returns></returns>
		private TreeNode AddTimeRangesToNode(PerformanceView.MetricGroupItem group)
		{
			TreeNode groupNode = new TreeNode();
			groupNode.Text = group.Description;
			// A matching group becomes the node to select; a matching range child below replaces
			// it.
			if (mSelectedMetricGroup.Group.GroupInfo.Key == group.Group.GroupInfo.Key)
			{
				mNodeToSelect = groupNode;
			}
	
			ArrayList list = mParent.TimeRanges;
			foreach (PerformanceView.RangeItem range in list)
			{
				TreeNode rangeNode = new TreeNode();
				rangeNode.Text = range.Description;
				rangeNode.Tag = range;
				{
					// Real-time ranges are offered only if the group has real-time counters, and
					// other ranges only if it has summarized counters; any other range is skipped.
					// For example, a group with only summarized counters gets no Realtime child.
					if (range.RangeType == PerformanceView.RangeTypes.Realtime &&
						group.RealTimeGroup != null)
					{
						rangeNode.ImageIndex = (int)TreeImages.Current;
						rangeNode.SelectedImageIndex = (int)TreeImages.Current;
					}
					else if (range.RangeType != PerformanceView.RangeTypes.Realtime &&
                        group.SummarizedGroup != null)
					{
						rangeNode.ImageIndex = (int)TreeImages.Historical;
						rangeNode.SelectedImageIndex = (int)TreeImages.Historical;
					}
					else
						continue;
				}
 
				// The range that matches both the selected group and the selected range
				// description is expanded into view and becomes the node to select.
				if (mSelectedMetricGroup.Group.GroupInfo.Key == group.Group.GroupInfo.Key &&
					mSelectedRange.Description == range.Description)
				{
					groupNode.Expand();
					mNodeToSelect = rangeNode;
				}
				groupNode.Nodes.Add(rangeNode);
			}
 
			//Only add group with ranges that are appropriate for the current virtual object
			groupNode.Tag = group;
			return groupNode;
		}

		/// <summary>
		/// Fills one row per counter in the group with its label, localized rollup, localized unit,
		/// name key and level when present; the Tag holds the CounterInfo. Rows start checked when
		/// the group is the one the parent displays and the counter is among its displayed metrics.
		/// For any other group the default counters for the current chart mode start checked.
		/// </summary>
		private void PopulateCounterList()
		{
			// Metric ID list that is currently selected
			mCounterList.Items.Clear();
			PerfCounterGroup group = mSelectedMetricGroup.Group;
			foreach (Vmomi.PerformanceManager.CounterInfo counter in group)
			{
				ListViewItem item = new ListViewItem(counter.NameInfo.Label);
                String rolluptype = TypeOps.ServerGivenEnumName(counter.RollupType_);
                // A resource lookup whose result begins with "XXX" counts as missing, and the raw
                // rollup name is shown instead.
                String rollupstr = Resource.GetString("Performance.RollupType." + rolluptype);
                if (rollupstr.StartsWith("XXX"))
                {
                    VpxDebug.Assert(true, "missing unit resource: Performance.RollupType." + rolluptype);
                    rollupstr = rolluptype;
                }
                item.SubItems.Add(rollupstr);

                String unitString;
                // Uptime counters use the "days" unit resource in place of their own unit key.
                if (Util.IsUptimeMetric(counter))
                {
                    unitString = "days";
                }
                else
                {
                   unitString = counter.UnitInfo.Key;
                }

                // A missing unit resource falls back to the server's unit label.
                String unitstr = Resource.GetString("Performance.CounterUnit." + unitString);
                if (unitstr.StartsWith("XXX"))
                {
                    VpxDebug.Assert(true, "missing unit resource: Performance.CounterUnit." + unitString);
                    unitstr = counter.UnitInfo.Label;
                }
                item.SubItems.Add(unitstr);
                item.SubItems.Add(counter.NameInfo.Key);
                int? level = counter.Level;
                // The level column is filled only when the server gives a level.
                if (level != null)
                    item.SubItems.Add(counter.Level.ToString());
                item.Tag = counter;
				//Mark selected metrics as true
                if (mSelectedMetricGroup.Group.GroupInfo.Key == mParent.SelectedGroup.Group.GroupInfo.Key)
				{						
                	foreach (Vmomi.PerformanceManager.MetricId selM in mParent.DisplayedMetrics)
                	{
                		if (counter.Key == selM.CounterId)
                		{
                			item.Checked = true;
                			break;
                		}							
                	}
				}
                else
                {
                    //load up the defaults for all group types the user selects this chart type
                    if (!item.Checked && mDefaultCounters.IsDefaultCounter(
                                            counter, 
                                            mRadioLineGraph.Checked, 
                                            false))
                     {
                        item.Checked = true;
                    }
                }

                mCounterList.Items.Add(item);
            }
		}
 
        /// <summary>
        /// Fills the object list in one of two ways. In per-VM stacked mode it lists the host (tag
        /// "") and each of its virtual machines (tag = name). Otherwise it lists one row per
        /// distinct instance of the metrics in mMetrics whose counter is in the group. itemList
        /// maps each name or instance to its row and stops duplicates.
        /// </summary>
        private void PopulateInstanceList()
        {
            //list view will contain the union of columns with checked items if selected
            //could be inelegant but is is a simple first version
            //using with instance naming it will remain this way unless proven otherwise
            Hashtable itemList = new Hashtable(8);
            mInstanceList.Items.Clear();
            PerfCounterGroup group = mSelectedMetricGroup.Group;
            
            if (group != null)
            {
				if (mRadioStackedGraphPerVm.Checked)
				{
					Vmomi.HostSystem host = null;
					// RedrawFormSelect offers per-VM only for a standalone compute resource or a
					// host, so the host comes from the resource's inventory node or is the object
					// itself.
					if (mParent.ManagedObject is Vmomi.ComputeResource)
					{
						VmomiSupport.ComputeResourceNode cr = (VmomiSupport.ComputeResourceNode) 
                            mParent.ManagedObject.Service.Inventory.GetNode(mParent.ManagedObject);
						host = (Vmomi.HostSystem) ((VmomiSupport.InventoryTreeNode)cr.HostSystemNode).ManagedObject;
					}
					else
						host = (Vmomi.HostSystem) mParent.ManagedObject;

					string counterName = host.Service.Inventory.GetName(host);
					ListViewItem hostItem = new ListViewItem(counterName);
					// The host row's empty tag matches the aggregate instance "", so
					// ValidateChanges builds a host-level metric from it.
					hostItem.Tag = "";
					hostItem.Checked = false;
					ListViewItem baseHostItem = hostItem;
					if (!itemList.ContainsKey(counterName)) 
					{
						mInstanceList.Items.Add(hostItem);
						itemList.Add(counterName, hostItem);
					}
					// Wait cursor while the virtual machine list is fetched from the server.
					Cursor = Cursors.WaitCursor;
					mVmList = host.GetVm();                    
					Cursor = Cursors.Arrow;
					foreach (Vmomi.VirtualMachine vm in mVmList)
					{
						counterName = vm.Service.Inventory.GetName(vm);

                        // The secondary suffix is added to both label and tag, so displayed
                        // metrics must use the suffixed name to match.
                        if (VpxClientCommon.Util.VmHelper.IsSecondaryVm(vm))
                        {
                            counterName += Resource.GetString("vpxClient.VMList.Secondary");
                        }

						// Virtual machines without a name get no row.
						if (counterName != null && counterName != string.Empty) 
						{
							hostItem = new ListViewItem(counterName);
							hostItem.Tag = counterName;
							hostItem.Checked = false;
							if (!itemList.ContainsKey(counterName)) 
							{
								mInstanceList.Items.Add(hostItem);
								itemList.Add(counterName, hostItem);
							}

							// Mark selected instances as true
							foreach (Vmomi.PerformanceManager.MetricId selM in mParent.DisplayedMetrics) 
							{
								// A displayed metric for this VM's name checks the VM row, and any
								// aggregate metric (instance "") checks the host row.
								if (selM.Instance == counterName)
									hostItem.Checked = true;
								// an aggregate metric has the single instance "" 
								else if (selM.Instance == "")
									baseHostItem.Checked = true;
							}
						}
					}
				}
				else
				{
					// Metrics whose counter id is not in the selected group come back null from
					// the group indexer and are skipped.
					foreach (Vmomi.PerformanceManager.MetricId m in mMetrics)
					{
						Vmomi.PerformanceManager.CounterInfo counter = group[m.CounterId];
						if (counter == null)
							continue;
							// A row is built if the instance has not been seen yet, or if its row
							// is still unchecked so a later metric can still check it. Example:
							// instance "0" first added through an undisplayed counter stays
							// unchecked; a later displayed counter for "0" checks that row.
							if (!itemList.ContainsKey(m.Instance) || !((ListViewItem) itemList[m.Instance]).Checked)
							{
								String instance = m.Instance;
								String label = "";
								// A named instance gets its label from the name map; the aggregate
								// instance "" is labelled with the object's inventory name or
								// "License Manager".
								if (m.Instance != "")
								{
									label = mInstanceNameMap.GetInstanceName(counter, m);
								}
								else
								{
									if (mParent.ManagedObject is Vmomi.LicenseManager)
									{
										label = "License Manager";
									}
									else
									{
										label = mParent.ManagedObject.Service.Inventory.GetName(mParent.ManagedObject);

                                        Vmomi.VirtualMachine vm = mParent.ManagedObject as Vmomi.VirtualMachine;
                                        if(null != vm && VpxClientCommon.Util.VmHelper.IsSecondaryVm(vm))
                                        {
                                            label += Resource.GetString("vpxClient.VMList.Secondary");
                                        }
									}
								}
                               
								ListViewItem item = new ListViewItem(label);
                                item.Tag = instance;
                                //Mark selected metrics as true
                                if (mSelectedMetricGroup.Group.GroupInfo.Key == mParent.SelectedGroup.Group.GroupInfo.Key)
                                {
                                    {
                                        foreach (Vmomi.PerformanceManager.MetricId selM in mParent.DisplayedMetrics)
                                        {
                                            if (m.CounterId == selM.CounterId && m.Instance == selM.Instance)
                                                item.Checked = true;
                                        }
                                    }
                                } else {
                                    //load up the defaults for all group types the user selects this chart type
                                    if (!item.Checked && mDefaultCounters.IsDefaultCounter(
                                                counter,
                                                mRadioLineGraph.Checked,
                                                false))
                                    {
                                        item.Checked = true;
                                    }
                                }
                                // Only the first row per instance is added; a later one is
                                // dropped, and only its checked state is copied onto the existing
                                // row.
                                if (!itemList.ContainsKey(instance))
                                { 
                                    mInstanceList.Items.Add(item);
                                    itemList.Add(instance, item);
                                }
                                else if (item.Checked)
                                {
                                    mInstanceList.Items[((ListViewItem)itemList[instance]).Index].Checked = true;
                                    ((ListViewItem)itemList[instance]).Checked = true;

                                }
                             }
					}
				}
            }
        }

        /// <summary>
        /// Turns the checked rows into metrics and sets the parent's chart type, then applies them
        /// when applyChanges is true. Bad time entries, an empty counter or object selection, or a
        /// third unit label show an error and return false; the first two also set DialogResult to
        /// None so OK leaves the dialog open. mButtonSave_Click calls it with false.
        /// </summary>
        private bool ValidateChanges(bool applyChanges)
        {
            // Must come first: ValidateTimeEntries checks the Start this computes against the Unix
            // epoch.
            SetCustomRangeTime();
            String reason = "";
            //report error if time range is bad
            //else set custom time range
            if (mSelectedRange.RangeType == PerformanceView.RangeTypes.Custom && !ValidateTimeEntries(ref reason))
            {
                VpxClientCommon.Util.Dialogs.ShowError(string.Format(Resource.GetString("Performance.ExportPerfDlg.TimeRange"), reason),
                    Resource.GetString("Performance.ExportPerfDlg.Entry"));
                this.DialogResult = DialogResult.None;
                return false;
            }     

            ArrayList instancesChecked = new ArrayList();
            ArrayList objectCounterPairsChecked = new ArrayList();
            ArrayList units = new ArrayList();
            ListView.ListViewItemCollection items;

            //build array of selected instances
            items = mInstanceList.Items;
            foreach (ListViewItem item in items)
            {
                if (item.Checked)
                {
                    instancesChecked.Add(item.Tag);
                }
            }

            //build array of selected counters
            items = mCounterList.Items;
            foreach (ListViewItem item in items)
            {
                if (item.Checked)
                {
                    objectCounterPairsChecked.Add(item.Tag);
                }
            }

            // At least one object and one counter must be checked.
            if (instancesChecked.Count == 0 ||
                objectCounterPairsChecked.Count == 0)
            {
                VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Performance.ExportPerfDlg.ObjectCounterSelection"),
                    Resource.GetString("Performance.ExportPerfDlg.ObjectCounterSelectionCaption"));
                this.DialogResult = DialogResult.None;
                return false;
            } else {
                Vmomi.PerformanceManager.MetricIdArray metrics = new Vmomi.PerformanceManager.MetricIdArray();
                // Stacked modes keep at most one counter checked (OnItemCheck), so per-VM builds
                // one metric per checked object, all using the first checked counter.
                if (mRadioStackedGraphPerVm.Checked)
                {
                    foreach (string o in instancesChecked)
                    {
                        if (objectCounterPairsChecked.Count > 0 && objectCounterPairsChecked[0] != null)
                        {
                            Vmomi.PerformanceManager.CounterInfo myc = (Vmomi.PerformanceManager.CounterInfo)objectCounterPairsChecked[0];
                            Vmomi.PerformanceManager.MetricId metric = Vmomi.PerformanceManager.MetricId.NewInstance();
                            metric.Instance = o;
                            metric.CounterId = myc.Key;
                            metrics.Append(metric);
                        }
                    }
                }
                else
                {
                    // Otherwise a metric from mMetrics is kept when both its instance and its
                    // counter are checked. Unit labels are tracked, and a third distinct label
                    // aborts; for example "%" and "MHz" pass, then "KB" fails. Each metric is
                    // added at most once because the inner loop stops at its counter.
                    foreach (Vmomi.PerformanceManager.MetricId m in mMetrics)
                    {
                        if (instancesChecked.Contains(m.Instance))
                        {
                            foreach (Vmomi.PerformanceManager.CounterInfo c in objectCounterPairsChecked)
                            {
                                if (c.Key == m.CounterId)
                                {
                                    String uType = mParent.CounterData.GetCounterInfo(m.CounterId).UnitInfo.Label;
                                    metrics.Append(m);
                                    if (units.Contains(uType))
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        units.Add(uType);
                                        if (units.Count > 2)
                                        {
                                            VpxClientCommon.Util.Dialogs.ShowError(
                                                Resource.GetString("Performance.FormSelectMetrics.SelectTwoUnitsTime"),
                                                Resource.GetString("Performance.FormSelectMetrics.GraphingError"));
                                            return false;
                                        }
                                        else
                                        {
                                            //only want to add the counter once if its in the selected group
                                            //metricGroup was the metrics the user selected most recently
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The chart type is written to the parent even when applyChanges is false.
                if (mRadioStackedGraph.Checked)
                {
                    mParent.ChartType = PerformanceView.PerfChartTypes.Stacked;
                }
                else if (mRadioStackedGraphPerVm.Checked)
                {
                    mParent.ChartType = PerformanceView.PerfChartTypes.StackedPerVm;
                } 
                else
                {
                    mParent.ChartType = PerformanceView.PerfChartTypes.Line;
                }
                if (applyChanges)
                {
                    ApplyChanges(metrics);
                }
            }
            return true;
        }

        /// <summary>
        /// Tells the view which setting name is in the combo, pushes range, group and metrics to
        /// the parent, then overwrites the setting stored under the localized Default name,
        /// whatever setting is selected in the combo.
        /// </summary>
        private void ApplyChanges(Vmomi.PerformanceManager.MetricIdArray metrics)
        {
            if (mPerfNewCombSelectCallback != null)
            {
                mPerfNewCombSelectCallback((String)mComboCharts.SelectedItem);
            }
            mParent.SetSelections(mSelectedRange, mSelectedMetricGroup);
            mParent.DisplayedMetrics = metrics;
            WriteSettings(Resource.GetString("Performance.FormSelectMetrics.Default"), true);
        }
        //called only when a new approval (OK or Apply) is initiated
        //Reset mSelectedRange real quick from the tags of the controls
        private void SetCustomRangeTime()
        {
            // Applies only to a Custom range. In "Last" mode Start is now minus N units, with a
            // week as 7 days and a month as 30 days, and End is now; for example 2 Weeks gives
            // Start = now − 14 days. An unknown unit index gives Start = now. In "From" mode both
            // ends come from the pickers.
            if (mSelectedRange.RangeType == PerformanceView.RangeTypes.Custom)
            {
                if (mRadBtnLast.Checked)
                {
                    switch(mCmbBxTime.SelectedIndex)
                    {
                        case (int)Time.Hours:
                            mSelectedRange.Start = DateTime.Now.Subtract(new TimeSpan(0, (int)mUpDownNum.Value, 0, 0));
                            break;
                        case (int)Time.Days:
                            mSelectedRange.Start = DateTime.Now.Subtract(new TimeSpan((int)mUpDownNum.Value, 0, 0, 0));
                            break;
                        case (int)Time.Weeks:
                            mSelectedRange.Start = DateTime.Now.Subtract(new TimeSpan((((int)mUpDownNum.Value) * 7), 0, 0, 0));
                            break;
                        case (int)Time.Months:
                            mSelectedRange.Start = DateTime.Now.Subtract(new TimeSpan((((int)mUpDownNum.Value) * 30), 0, 0, 0));
                            break;
                        default:
                            mSelectedRange.Start = DateTime.Now;
                            break;
                    }
                }
                else {
                    mSelectedRange.Start = mDateStart.Value;
                }
                if (mRadBtnLast.Checked)
                {
                    mSelectedRange.End = DateTime.Now;
                }
                else
                {
                    mSelectedRange.End = mDateEnd.Value;
                }
            }
        }

        //take given start and end times from UI and check if range is valid
        //make appropriate checks for custom time value checking as well
        private bool ValidateTimeEntries(ref String reason)
        {
            // "From" mode rejects a start or end later than now, and an end not after the start.
            if (mRadBtnFrom.Checked)
            {                
                DateTime dtStart = mDateStart.Value;
                DateTime dtEnd = mDateEnd.Value;
				if (dtStart > DateTime.Now || dtEnd > DateTime.Now)
                {
                    reason = Resource.GetString("Performance.ExportPerfDlg.DateInFuture");
                    return false;
                }
                else if (dtEnd <= dtStart)
                {
                    reason = Resource.GetString("Performance.ExportPerfDlg.ToDate");                    
                    return false;
                }
            }
            //do the common check for setting before unix epoch time
            if (mSelectedRange.Start < Util.UnixEpochTime)
            {
                reason = Resource.GetString("Performance.ExportPerfDlg.DateBeforeUnixEpoch");
                return false;
            }
            //do the reamining checks for valid inputs from custom time selections
            if (mRadBtnLast.Checked && mUpDownNum.Text.Equals(""))
            {
                reason = Resource.GetString("Performance.ExportPerfDlg.NumUpdownInvalidVal");
                return false;
            }
            return true;
        }

        //this gets called whenever a different tree node
        //methods called on this event by the mChartTypeTreeView
        //1) DoSelectionChanged()  either explicity called through form code or implicity through chartview side or form side 
        //                         or when a new range tree node is selected 
        private void DoSelectionChanged()
		{
            // A range node, or any node while chart options are disabled, enables OK and Apply and
            // rebuilds the lists. A group node clears both lists, shows the "no counters/objects"
            // labels and expands the node.
            bool okValid;
            okValid = (mChartTypeTree.SelectedNode.Tag is PerformanceView.RangeItem) || !mChartOptionsGroupBox.Enabled;

            mButtonOK.Enabled = okValid;
            mButtonApply.Enabled = okValid;

            mLabelNoCtrs.Visible = !okValid;
            mLabelNoObjs.Visible = !okValid;
            if (okValid) {
                if (mChartOptionsGroupBox.Enabled) {
                    //Time range has changed. Need to repopulate so need to keep where user currently was
                    mSelectedRange = (PerformanceView.RangeItem)mChartTypeTree.SelectedNode.Tag;
                    if (mSelectedRange.RangeType == PerformanceView.RangeTypes.Custom) { 
                        mCustomRangePanel.Enabled = true;
                    } else {
                        mCustomRangePanel.Enabled = false;
                    }
                    mSelectedMetricGroup = (PerformanceView.MetricGroupItem)mChartTypeTree.SelectedNode.Parent.Tag;
                } 
                // Don't have to convert the ranges again because it will mess up all the values still available
                if (mSelectedRange.RangeType == PerformanceView.RangeTypes.Realtime)
                {
                    mMetrics = mParent.CounterData.RealTimeMetrics;
                    mSelectedMetricGroup.Group = mSelectedMetricGroup.RealTimeGroup;
                }
                else {
                    mMetrics = mParent.CounterData.SummarizedMetrics;
                    mSelectedMetricGroup.Group = mSelectedMetricGroup.SummarizedGroup;
                }
                // Radios are settled before the lists, since PopulateInstanceList branches on the
                // per-VM radio and PopulateCounterList on the line radio.
                RedrawFormSelect();
                PopulateCounterList();            
                PopulateInstanceList();
            } else{
                mInstanceList.Items.Clear();
                mCounterList.Items.Clear();
                mChartTypeTree.SelectedNode.Expand();
            }
            mButtonAllMetrics.Enabled = checkCounterUnitsCount() && mRadioLineGraph.Checked;
            
		}

        #region Form Control Implementation

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clears the parent's CustomizeForm reference to this form.
                mParent.CustomizeForm = null;
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates and lays out the controls from the form's resources. It sets up the up/down
        /// count from 1 to 999 starting at 1, starts with "Last" and line chart checked, and wires
        /// the button, tree and list events used below.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectMetrics));
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mButtonApply = new System.Windows.Forms.Button();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.mHelpButton = new System.Windows.Forms.Button();
            this.panelEx1 = new EvteTo.CustomControls.PanelEx();
            this.mButtonSave = new System.Windows.Forms.Button();
            this.mButtonManage = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mCheckBoxDefault = new System.Windows.Forms.CheckBox();
            this.mComboCharts = new System.Windows.Forms.ComboBox();
            this.staticLabelSave = new System.Windows.Forms.Label();
            this.mChartTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.mRadioStackedGraphPerVm = new System.Windows.Forms.RadioButton();
            this.mRadioStackedGraph = new System.Windows.Forms.RadioButton();
            this.mRadioLineGraph = new System.Windows.Forms.RadioButton();
            this.mDescriptionGroupBox = new System.Windows.Forms.GroupBox();
            this.mCounterDetailDescription = new System.Windows.Forms.Label();
            this.mCounterRollupType = new System.Windows.Forms.Label();
            this.mCounterStatsType = new System.Windows.Forms.Label();
            this.mStatsLabel = new System.Windows.Forms.Label();
            this.mRollupLabel = new System.Windows.Forms.Label();
            this.mChartOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.mCustomRangePanel = new System.Windows.Forms.Panel();
            this.mCmbBxTime = new System.Windows.Forms.ComboBox();
            this.mUpDownNum = new System.Windows.Forms.NumericUpDown();
            this.mRadBtnLast = new System.Windows.Forms.RadioButton();
            this.mDateEnd = new System.Windows.Forms.DateTimePicker();
            this.mDateStart = new System.Windows.Forms.DateTimePicker();
            this.m_toLabel = new System.Windows.Forms.Label();
            this.mRadBtnFrom = new System.Windows.Forms.RadioButton();
            this.mChartTypeTree = new EvteTo.CustomControls.TreeViewEx();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mLabelNoObjs = new System.Windows.Forms.Label();
            this.mButtonAllObjects = new System.Windows.Forms.Button();
            this.mButtonClearObjects = new System.Windows.Forms.Button();
            this.mInstanceList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.mLabelNoCtrs = new System.Windows.Forms.Label();
            this.mButtonAllMetrics = new System.Windows.Forms.Button();
            this.mButtonClearMetrics = new System.Windows.Forms.Button();
            this.mCounterList = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mChartTypeGroupBox.SuspendLayout();
            this.mDescriptionGroupBox.SuspendLayout();
            this.mChartOptionsGroupBox.SuspendLayout();
            this.mCustomRangePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mUpDownNum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.Click += new System.EventHandler(this.mButtonCancel_Click);
            // 
            // mButtonApply
            // 
            resources.ApplyResources(this.mButtonApply, "mButtonApply");
            this.mButtonApply.Name = "mButtonApply";
            this.mButtonApply.Click += new System.EventHandler(this.mButtonApply_Click);
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mHelpButton
            // 
            resources.ApplyResources(this.mHelpButton, "mHelpButton");
            this.mHelpButton.Name = "mHelpButton";
            this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
            // 
            // panelEx1
            // 
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
            this.panelEx1.Controls.Add(this.mButtonSave);
            this.panelEx1.Controls.Add(this.mButtonManage);
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.mChartTypeGroupBox);
            this.panelEx1.Controls.Add(this.mDescriptionGroupBox);
            this.panelEx1.Controls.Add(this.mChartOptionsGroupBox);
            this.panelEx1.Controls.Add(this.groupBox1);
            this.panelEx1.Controls.Add(this.groupBox2);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
            // 
            // mButtonSave
            // 
            resources.ApplyResources(this.mButtonSave, "mButtonSave");
            this.mButtonSave.Name = "mButtonSave";
            this.mButtonSave.Click += new System.EventHandler(this.mButtonSave_Click);
            // 
            // mButtonManage
            // 
            resources.ApplyResources(this.mButtonManage, "mButtonManage");
            this.mButtonManage.Name = "mButtonManage";
            this.mButtonManage.Click += new System.EventHandler(this.mButtonManage_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.mCheckBoxDefault);
            this.panel1.Controls.Add(this.mComboCharts);
            this.panel1.Controls.Add(this.staticLabelSave);
            this.panel1.Name = "panel1";
            // 
            // mCheckBoxDefault
            // 
            resources.ApplyResources(this.mCheckBoxDefault, "mCheckBoxDefault");
            this.mCheckBoxDefault.Name = "mCheckBoxDefault";
            // 
            // mComboCharts
            // 
            this.mComboCharts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mComboCharts, "mComboCharts");
            this.mComboCharts.Name = "mComboCharts";
            // 
            // staticLabelSave
            // 
            resources.ApplyResources(this.staticLabelSave, "staticLabelSave");
            this.staticLabelSave.Name = "staticLabelSave";
            // 
            // mChartTypeGroupBox
            // 
            resources.ApplyResources(this.mChartTypeGroupBox, "mChartTypeGroupBox");
            this.mChartTypeGroupBox.Controls.Add(this.mRadioStackedGraphPerVm);
            this.mChartTypeGroupBox.Controls.Add(this.mRadioStackedGraph);
            this.mChartTypeGroupBox.Controls.Add(this.mRadioLineGraph);
            this.mChartTypeGroupBox.Name = "mChartTypeGroupBox";
            this.mChartTypeGroupBox.TabStop = false;
            // 
            // mRadioStackedGraphPerVm
            // 
            resources.ApplyResources(this.mRadioStackedGraphPerVm, "mRadioStackedGraphPerVm");
            this.mRadioStackedGraphPerVm.Name = "mRadioStackedGraphPerVm";
            this.mRadioStackedGraphPerVm.CheckedChanged += new System.EventHandler(this.OnGraphTypeChange);
            // 
            // mRadioStackedGraph
            // 
            resources.ApplyResources(this.mRadioStackedGraph, "mRadioStackedGraph");
            this.mRadioStackedGraph.Name = "mRadioStackedGraph";
            this.mRadioStackedGraph.CheckedChanged += new System.EventHandler(this.OnGraphTypeChange);
            // 
            // mRadioLineGraph
            // 
            this.mRadioLineGraph.Checked = true;
            resources.ApplyResources(this.mRadioLineGraph, "mRadioLineGraph");
            this.mRadioLineGraph.Name = "mRadioLineGraph";
            this.mRadioLineGraph.TabStop = true;
            // 
            // mDescriptionGroupBox
            // 
            resources.ApplyResources(this.mDescriptionGroupBox, "mDescriptionGroupBox");
            this.mDescriptionGroupBox.Controls.Add(this.mCounterDetailDescription);
            this.mDescriptionGroupBox.Controls.Add(this.mCounterRollupType);
            this.mDescriptionGroupBox.Controls.Add(this.mCounterStatsType);
            this.mDescriptionGroupBox.Controls.Add(this.mStatsLabel);
            this.mDescriptionGroupBox.Controls.Add(this.mRollupLabel);
            this.mDescriptionGroupBox.Name = "mDescriptionGroupBox";
            this.mDescriptionGroupBox.TabStop = false;
            // 
            // mCounterDetailDescription
            // 
            resources.ApplyResources(this.mCounterDetailDescription, "mCounterDetailDescription");
            this.mCounterDetailDescription.AutoEllipsis = true;
            this.mCounterDetailDescription.Name = "mCounterDetailDescription";
            // 
            // mCounterRollupType
            // 
            resources.ApplyResources(this.mCounterRollupType, "mCounterRollupType");
            this.mCounterRollupType.AutoEllipsis = true;
            this.mCounterRollupType.Name = "mCounterRollupType";
            // 
            // mCounterStatsType
            // 
            resources.ApplyResources(this.mCounterStatsType, "mCounterStatsType");
            this.mCounterStatsType.AutoEllipsis = true;
            this.mCounterStatsType.Name = "mCounterStatsType";
            // 
            // mStatsLabel
            // 
            resources.ApplyResources(this.mStatsLabel, "mStatsLabel");
            this.mStatsLabel.Name = "mStatsLabel";
            // 
            // mRollupLabel
            // 
            resources.ApplyResources(this.mRollupLabel, "mRollupLabel");
            this.mRollupLabel.Name = "mRollupLabel";
            // 
            // mChartOptionsGroupBox
            // 
            resources.ApplyResources(this.mChartOptionsGroupBox, "mChartOptionsGroupBox");
            this.mChartOptionsGroupBox.Controls.Add(this.mCustomRangePanel);
            this.mChartOptionsGroupBox.Controls.Add(this.mChartTypeTree);
            this.mChartOptionsGroupBox.Name = "mChartOptionsGroupBox";
            this.mChartOptionsGroupBox.TabStop = false;
            // 
            // mCustomRangePanel
            // 
            resources.ApplyResources(this.mCustomRangePanel, "mCustomRangePanel");
            this.mCustomRangePanel.Controls.Add(this.mCmbBxTime);
            this.mCustomRangePanel.Controls.Add(this.mUpDownNum);
            this.mCustomRangePanel.Controls.Add(this.mRadBtnLast);
            this.mCustomRangePanel.Controls.Add(this.mDateEnd);
            this.mCustomRangePanel.Controls.Add(this.mDateStart);
            this.mCustomRangePanel.Controls.Add(this.m_toLabel);
            this.mCustomRangePanel.Controls.Add(this.mRadBtnFrom);
            this.mCustomRangePanel.Name = "mCustomRangePanel";
            // 
            // mCmbBxTime
            // 
            this.mCmbBxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mCmbBxTime, "mCmbBxTime");
            this.mCmbBxTime.Items.AddRange(new object[] {
            resources.GetString("mCmbBxTime.Items"),
            resources.GetString("mCmbBxTime.Items1"),
            resources.GetString("mCmbBxTime.Items2"),
            resources.GetString("mCmbBxTime.Items3")});
            this.mCmbBxTime.Name = "mCmbBxTime";
            // 
            // mUpDownNum
            // 
            resources.ApplyResources(this.mUpDownNum, "mUpDownNum");
            this.mUpDownNum.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.mUpDownNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mUpDownNum.Name = "mUpDownNum";
            this.mUpDownNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mRadBtnLast
            // 
            this.mRadBtnLast.Checked = true;
            resources.ApplyResources(this.mRadBtnLast, "mRadBtnLast");
            this.mRadBtnLast.Name = "mRadBtnLast";
            this.mRadBtnLast.TabStop = true;
            this.mRadBtnLast.CheckedChanged += new System.EventHandler(this.mRadBtnLast_CheckedChanged);
            // 
            // mDateEnd
            // 
            this.mDateEnd.Checked = false;
            resources.ApplyResources(this.mDateEnd, "mDateEnd");
            this.mDateEnd.MinDate = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.mDateEnd.Name = "mDateEnd";
            // 
            // mDateStart
            // 
            this.mDateStart.Checked = false;
            resources.ApplyResources(this.mDateStart, "mDateStart");
            this.mDateStart.Name = "mDateStart";
            // 
            // m_toLabel
            // 
            resources.ApplyResources(this.m_toLabel, "m_toLabel");
            this.m_toLabel.Name = "m_toLabel";
            // 
            // mRadBtnFrom
            // 
            resources.ApplyResources(this.mRadBtnFrom, "mRadBtnFrom");
            this.mRadBtnFrom.Name = "mRadBtnFrom";
            // 
            // mChartTypeTree
            // 
            resources.ApplyResources(this.mChartTypeTree, "mChartTypeTree");
            this.mChartTypeTree.AntiAliasedText = false;
            this.mChartTypeTree.DisplayMessage = "";
            this.mChartTypeTree.FireNodeAddedEvent = false;
            this.mChartTypeTree.IsSelectionOnly = true;
            this.mChartTypeTree.ItemHeight = 16;
            this.mChartTypeTree.LabelEdit = true;
            this.mChartTypeTree.MaxLengthInlineEditing = 80;
            this.mChartTypeTree.Name = "mChartTypeTree";
            this.mChartTypeTree.PropagateUp = true;
            this.mChartTypeTree.ShowLines = false;
            this.mChartTypeTree.TopLevelContextMenu = false;
            this.mChartTypeTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mChartTypeTree_AfterSelect);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.mLabelNoObjs);
            this.groupBox1.Controls.Add(this.mButtonAllObjects);
            this.groupBox1.Controls.Add(this.mButtonClearObjects);
            this.groupBox1.Controls.Add(this.mInstanceList);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // mLabelNoObjs
            // 
            this.mLabelNoObjs.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.mLabelNoObjs, "mLabelNoObjs");
            this.mLabelNoObjs.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.mLabelNoObjs.Name = "mLabelNoObjs";
            // 
            // mButtonAllObjects
            // 
            resources.ApplyResources(this.mButtonAllObjects, "mButtonAllObjects");
            this.mButtonAllObjects.Name = "mButtonAllObjects";
            this.mButtonAllObjects.Click += new System.EventHandler(this.mButtonAllObjects_Click);
            // 
            // mButtonClearObjects
            // 
            resources.ApplyResources(this.mButtonClearObjects, "mButtonClearObjects");
            this.mButtonClearObjects.Name = "mButtonClearObjects";
            this.mButtonClearObjects.Click += new System.EventHandler(this.mButtonClearObjects_Click);
            // 
            // mInstanceList
            // 
            resources.ApplyResources(this.mInstanceList, "mInstanceList");
            this.mInstanceList.CheckBoxes = true;
            this.mInstanceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.mInstanceList.Name = "mInstanceList";
            this.mInstanceList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mInstanceList.UseCompatibleStateImageBehavior = false;
            this.mInstanceList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.mLabelNoCtrs);
            this.groupBox2.Controls.Add(this.mButtonAllMetrics);
            this.groupBox2.Controls.Add(this.mButtonClearMetrics);
            this.groupBox2.Controls.Add(this.mCounterList);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // mLabelNoCtrs
            // 
            this.mLabelNoCtrs.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.mLabelNoCtrs, "mLabelNoCtrs");
            this.mLabelNoCtrs.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.mLabelNoCtrs.Name = "mLabelNoCtrs";
            // 
            // mButtonAllMetrics
            // 
            resources.ApplyResources(this.mButtonAllMetrics, "mButtonAllMetrics");
            this.mButtonAllMetrics.Name = "mButtonAllMetrics";
            this.mButtonAllMetrics.Click += new System.EventHandler(this.mButtonAllMetrics_Click);
            // 
            // mButtonClearMetrics
            // 
            resources.ApplyResources(this.mButtonClearMetrics, "mButtonClearMetrics");
            this.mButtonClearMetrics.Name = "mButtonClearMetrics";
            this.mButtonClearMetrics.Click += new System.EventHandler(this.mButtonClearMetrics_Click);
            // 
            // mCounterList
            // 
            resources.ApplyResources(this.mCounterList, "mCounterList");
            this.mCounterList.CheckBoxes = true;
            this.mCounterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader6});
            this.mCounterList.Name = "mCounterList";
            this.mCounterList.UseCompatibleStateImageBehavior = false;
            this.mCounterList.View = System.Windows.Forms.View.Details;
            this.mCounterList.SelectedIndexChanged += new System.EventHandler(this.mCounterList_SelectedIndexChanged);
            this.mCounterList.Leave += new System.EventHandler(this.mCounterList_Leave);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // FormSelectMetrics
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mHelpButton);
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.mButtonApply);
            this.Controls.Add(this.panelEx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormSelectMetrics";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.mChartTypeGroupBox.ResumeLayout(false);
            this.mDescriptionGroupBox.ResumeLayout(false);
            this.mChartOptionsGroupBox.ResumeLayout(false);
            this.mCustomRangePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mUpDownNum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Delagete Handlers
        //select all instance items in opt - objects
        private void mButtonAllObjects_Click(object sender, System.EventArgs e)
		{			
			// Unlike counters, objects have no single-check rule in any chart mode.
			foreach (ListViewItem item in mInstanceList.Items)
				item.Checked = true;
		}
  
		private void mButtonClearObjects_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in mInstanceList.Items)
				item.Checked = false;
		}
 
        //select all Counters in opt - Counters
		private void mButtonAllMetrics_Click(object sender, System.EventArgs e)
		{
			// This button is enabled only in line mode, so OnItemCheck's stacked-mode unchecking
			// does not undo it.
			foreach (ListViewItem item in mCounterList.Items)
				item.Checked = true;

		}
 
		private void mButtonClearMetrics_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in mCounterList.Items)
				item.Checked = false;

		}
		
		/// <summary>
		/// Close the form out.
		/// </summary>
		private void mButtonCancel_Click(object sender, System.EventArgs e)
		{
			// Closes without pushing anything to the parent; the designer also gives this button
			// DialogResult.Cancel.
			Close();
		}
        #region main apply button calls
		private void mButtonApply_Click(object sender, System.EventArgs e)
		{
            // Applies and keeps the dialog open; a failed validation has already shown its
            // message.
            ValidateChanges(true);
           
		}
		private void mButtonOK_Click(object sender, System.EventArgs e)
		{
            // Closes only when validation and apply succeed.
            if (ValidateChanges(true)) 
                Close();
        }
        #endregion
        //specifices defaults but ranges are actually the values from the button drop down
        private enum Time
        {
            /// <summary>
            /// Values equal the item positions in mCmbBxTime (Hours=0 through Months=3); their
            /// names are what WriteSettings stores as TimeUnit and LoadChartSettings finds with
            /// Enum.GetNames.
            /// </summary>
            Hours=0,
            Days,
            Weeks,
            Months
        }

        //selects another setting in the settings combo, this will load in a pre-saved setting, but not automatically associate this as default
        //modifications to this setting are saved through loading it again and saving back at dialog time
        private void mComboCharts_SelectedIndexChanged(object sender, System.EventArgs e) 
        {
            // Loads the saved setting whose name is selected and applies it to the tree, custom
            // time, radios and checks.
            object selected = mComboCharts.SelectedItem;
            ChartSettings cs = mSettingsFile.GetSettingsFromXml(mManagedObject, selected.ToString());
            LoadChartSettings(cs, selected.ToString());            
        }

        private void LoadChartSettings(ChartSettings cs, String settingName)
        {           
            // The order matters. Selecting the tree node rebuilds the lists, and changing the
            // chart radio can rebuild them again. The saved instance and counter checks are set
            // only after that, so the rebuilds do not overwrite them.
            int i = 0;
            int j = 0;
            //Load TreeView selection
            TreeNode myNode;
            // Group and range are matched by visible text; if none matches, the current tree
            // selection stays.
            for (i = 0; i < mChartTypeTree.Nodes.Count; i++)
            {
                //Find Metric Group
                if (mChartTypeTree.Nodes[i].Text == cs.MetricGroup)
                {
                    myNode = mChartTypeTree.Nodes[i];
                    for (j = 0; j < myNode.Nodes.Count; j++)
                    {
                        //find timeRange
                        if (myNode.Nodes[j].Text == cs.TimeRange)
                        {
                            mChartTypeTree.SelectedNode = myNode.Nodes[j];
                        }
                    }
                }
            }

            //set custom time settings
            CultureInfo ci;
            DateTime dt;
            if (cs.TimeRange == "Custom...")
            {
                if (cs.CustomTimeType == "Last")
                {
                    mRadBtnLast.Checked = true;
                    // The stored count must be a whole number in the up/down's 1–999 range, or
                    // parsing or the Value setter throws.
                    mUpDownNum.Value = int.Parse(cs.TimeMeasure);
                    // An unknown unit name gives -1, and the unit combo is left unchanged.
                    int unitIndex = Array.IndexOf(Enum.GetNames(typeof(Time)), cs.TimeUnit);
                    if (unitIndex >= 0)
                        mCmbBxTime.SelectedIndex = unitIndex;
                }
                //can be else too, so guard against a random setting in setting name string
                else if (cs.CustomTimeType == "From")
                {
                    mRadBtnFrom.Checked = true;
                    ci = Thread.CurrentThread.CurrentCulture;
                    // Parsed with the current culture, matching how WriteSettings formatted it.
                    dt = DateTime.Parse(cs.TimeStart, ci);
                    mDateStart.Value = dt;

                    dt = DateTime.Parse(cs.TimeEnd, ci);
                    mDateEnd.Value = dt;
                }
            }

            // An unrecognised chart type leaves the radios as they are.
            if (cs.ChartType == "Line")
            {
                mRadioLineGraph.Checked = true;
            }
            else if (cs.ChartType == "Stacked")
            {
                mRadioStackedGraph.Checked = true;
            }
            else if (cs.ChartType == "StackedPerVm")
            {
                mRadioStackedGraphPerVm.Checked = true;
            }

            //deselect each checked item even is setting is empty or hasn't loaded instances
            if (mInstanceList.CheckedIndices.Count >= 1)
            {
                ListView.CheckedListViewItemCollection cblvic = mInstanceList.CheckedItems;
                //deselect all only via iteration because clear can't be used by client
                foreach (ListViewItem item in cblvic)
                {
                    item.Checked = false;
                }
            }

            //load all instances in this setting
            if ( cs.Instances != null ) {
                foreach (string instanceName in cs.Instances) {
					i = 0;
					// Each stored instance checks every row whose tag equals it, including "" for
					// the aggregate.
					while (i < mInstanceList.Items.Count) {
						if (mInstanceList.Items[i].Tag.ToString() == instanceName)
							mInstanceList.Items[i].Checked = true;
						i++;
					}
				}
            }

            //deselect each selected item first
            if (mCounterList.CheckedIndices.Count >= 1)
            {
                ListView.CheckedListViewItemCollection cblvic = mCounterList.CheckedItems;
                //deselect all only via iteration because clear can't be used by client
                foreach (ListViewItem item in cblvic)
                {
                    item.Checked = false;
                }
            }
            //load all counters in this setting
            if ( cs.Counters != null ) {
                foreach (string counterName in cs.Counters) {
					i = 0;
					while (i < mCounterList.Items.Count) {
						// Same lowercased group+name+rollup key as WriteSettings builds.
						Vmomi.PerformanceManager.CounterInfo counter = mCounterList.Items[i].Tag as Vmomi.PerformanceManager.CounterInfo;
						string cName = counter.GroupInfo.Key + counter.NameInfo.Key + counter.RollupType_;
						cName = cName.ToLower();
						if (cName == counterName)
							mCounterList.Items[i].Checked = true;
						i++;
					}
				}
            }

            // Setting Checked fires mCheckBoxDefault_CheckStateChanged; true re-marks this name as
            // default, and false changes nothing in the file when this setting is not the default.
            if (mSettingsFile.IsDefaultSetting(mManagedObject, settingName))
            {
                mCheckBoxDefault.Checked = true;
            }
            else
            {
                mCheckBoxDefault.Checked = false;
            }
        }

        private void OnGraphTypeChange(object sender, System.EventArgs e)
        {
            // Runs for the stacked radios, both when one gains and when one loses its check. If
            // more than one counter is checked, all are unchecked, with mRunCheckEvent off so
            // OnItemCheck does not react to each one.
            if (mCounterList.CheckedIndices.Count > 1)
            {
                mRunCheckEvent = false;
                ListView.CheckedListViewItemCollection cblvic = mCounterList.CheckedItems;
                //deselect all only via iteration because clear can't be used by client
                foreach (ListViewItem item in cblvic)
                {
                    item.Checked = false;
                }
                mRunCheckEvent = true;
            }
            // Several rows can be selected only in line mode.
            mCounterList.MultiSelect = mRadioLineGraph.Checked;
            mButtonAllMetrics.Enabled = checkCounterUnitsCount() && mRadioLineGraph.Checked;
            // Rebuilds the lists because the per-VM mode lists objects differently.
            DoSelectionChanged();
        }

        private void OnItemCheck(object sender, ItemCheckEventArgs e)
        {
            // In stacked modes any change to a counter's check unchecks every other counter, so at
            // most one counter stays checked.
            if (mRadioStackedGraph.Checked || mRadioStackedGraphPerVm.Checked)
            {

                if (mRunCheckEvent)
                {
                    ListView.ListViewItemCollection lvic = mCounterList.Items;
                    foreach (ListViewItem lvi in lvic)
                    {
                        // The row being changed (e.Index) is skipped so it keeps its new state.
                        if (lvi != null && lvi != mCounterList.Items[e.Index])
                        {
                            lvi.Checked = false;
                        }
                    }
                }
            }
        }

        private void mCounterList_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The description helpers are created on first use and retried on later selections
			// while either is still null.
			if (null == _perfCounterInfoRollup || null == _perfCounterInfoStats)
				CreatePerformanceDescription();

			// The panel shows the first selected counter's rollup, stats type and summary; with
			// nothing selected it is blanked.
			if (mCounterList.SelectedItems.Count > 0)
			{
				Vmomi.PerformanceManager.CounterInfo c = (Vmomi.PerformanceManager.CounterInfo)
					mCounterList.SelectedItems[0].Tag;

				mCounterRollupType.Text = (null != _perfCounterInfoRollup) ? _perfCounterInfoRollup.Val(c.RollupType_) : "";
				mCounterStatsType.Text = (null != _perfCounterInfoStats) ? _perfCounterInfoStats.Val(c.StatsType_) : "";
				mCounterDetailDescription.Text = c.NameInfo.Summary;
			}
			else
			{
				mCounterRollupType.Text = "";
				mCounterStatsType.Text = "";
				mCounterDetailDescription.Text = "";
			}

        }

        private void mChartTypeTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            DoSelectionChanged();
        }

        #region custom time interval controls handler methods
        private void mRadBtnLast_CheckedChanged(object sender, EventArgs e) {
            // "Last" enables the count and unit and disables both date pickers; "From" does the
            // opposite.
            bool flag = ((RadioButton)sender).Checked;
            mUpDownNum.Enabled = flag;
            mCmbBxTime.Enabled = flag;
            mDateStart.Enabled = !flag;
            mDateEnd.Enabled = !flag;
        }

        //This is a workaround method to call Check_Change methods associated to the up down control when this control is not
        //registered for the control check process flow as defined by form and its controls. When an event is called that changes custom
        //time settings such as slecting another tree node that leads to DoSelectionChanged(), there is a 
        //check and reevaluation that happens with the validity of controls for the panel  Occurs in the case customer has selected
        //automatic chart range values outside the limit times of the acceptable inputs of the current tree chart type
        private void mUpDownNum_LostFocus(object sender, EventArgs e) {
            //Perform a update to the value of up down control to trigger value check methods.
            //as the control is gaurenteed to have a valid value if it is not setting active focus
            //the following is necessary as there is no direct access to the update method available to this object
            this.mUpDownNum.Value = decimal.Truncate(mUpDownNum.Value);
        }
        #endregion

        private void mHelpButton_Click(object sender, EventArgs e)
        {
            // Opens the help topic for this dialog by its id.
            VmHelp.ShowHTMLHelp("IDH_PERF_CHARTOPTIONS");
        }

        #region Incoming Delegates
        /// <summary>
        /// Write-only; called after a setting is added or deleted so the view can refresh its list
        /// of settings.
        /// </summary>
        public PerformanceViewUpdate PerformanceViewComboBoxUpdate
        {
            set
            {
                mPerfComboBoxCallback = value;
            }
        }

        /// <summary>
        /// Write-only; called with a setting name after apply, save or delete so the view can
        /// select that name.
        /// </summary>
        public PerformanceViewUpdateString PerformanceViewNewComboSelection
        {
            set
            {
                mPerfNewCombSelectCallback = value;
            }
        }
        #endregion
        #region delete settings button and call to settings dialog and handlers method
        /// <summary>
        /// Shows the edit dialog with the object's saved names. On OK the chosen names are deleted
        /// from the file and the combo, the first remaining entry is selected (which loads it), the
        /// default box is updated and both callbacks fire; on cancel nothing changes.
        /// </summary>
        private void mButtonManage_Click(object sender, System.EventArgs e)
        {
            //launch selection screen modified from FormSelectMetrics
            //check if selection happened -- perform saveSetting on selection
            //if canceled do nthing just close the window
            ArrayList listOfRemoves;
            ArrayList listOfSettings;
            String currentSetting; 
            using (EditSelection editSelections = new EditSelection())
            {
                listOfSettings = mSettingsFile.GetSavedSettingNames(mManagedObject);
                editSelections.Init(mSettingsFile, mManagedObject, listOfSettings);
                DialogResult h = editSelections.ShowDialog(this);
                if (h == DialogResult.OK)
                {
                    currentSetting = (String)mComboCharts.SelectedItem;
                    listOfRemoves = editSelections.GetDeleteList();  
                    mSettingsFile.DeleteSettingsFromXml(mManagedObject, listOfRemoves);

                    //remove setting from combo box
                    //Select a legit setting to fill up combo box again 
                    //  available methods are "Default" or the first from the list
                    foreach (String removedItem in listOfRemoves)
                    {
                        mComboCharts.Items.Remove(removedItem);
                    }

                    //if original chart setting wasn't deleted, and is at index 0 in combobox it gets selected automatically
                    mComboCharts.SelectedIndex = 0; 
                    mCheckBoxDefault.Enabled = (mComboCharts.Items.Count > 1);
                    // The edit dialog is closed here and disposed at the end of the using block.
                    editSelections.Close();
                    //update views to allow the missing setting to to reset change tree settings
                    if (mPerfComboBoxCallback != null)
                    {
                        mPerfComboBoxCallback();
                    }
                    if (mPerfNewCombSelectCallback != null)
                    {
                        mPerfNewCombSelectCallback((String)mComboCharts.SelectedItem);
                    }
                }
            } //using clause defines when the dialog should be released                        
        }
        #endregion

        #region save current settings button and save dialog and handlers
        /// <summary>
        /// Exact, case-sensitive match against Util.ReservedMetricNames.
        /// </summary>
        private bool IsReservedName(String s)

        {
            for (int i = 0; i < Util.ReservedMetricNames.Length; i++)
            {
                if (s.Equals(Util.ReservedMetricNames[i]))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Validates without applying, then shows the name dialog until the user cancels or a name
        /// is accepted. A blank or reserved name shows an error and asks again. An existing name
        /// asks before overwriting, and on Yes it is rewritten and the method returns without
        /// adding a combo entry. A new name is written, added to the combo and selected, which
        /// loads it back, and the callbacks fire.
        /// </summary>
        private void mButtonSave_Click(object sender, EventArgs e)
        {
            String name = "";
            if (ValidateChanges(false))
            { 
                using (SaveSelection saveSelections = new SaveSelection())
                {
                   
                    DialogResult dr = saveSelections.ShowDialog(this);
                    while (dr == DialogResult.OK)
                    {
                        // Names are trimmed, so "  cpu view " is saved as "cpu view" and a name of
                        // only spaces counts as blank.
                        name = saveSelections.mTextName.Text.Trim();
                        if (name == "")
                        {
                            VpxClientCommon.Util.Dialogs.ShowError(
                                Resource.GetString("Performance.FormSelectMetrics.NameCannotBeBlank"),
                                Resource.GetString("Performance.FormSelectMetrics.BlankNameerror"));
                            dr = saveSelections.ShowDialog(this);
                            name = saveSelections.mTextName.Text.Trim();
                        }
                        else if (mSettingsFile.IsDuplicateSetting(mManagedObject, name))
                        {
                            DialogResult dlgRes = VpxClientCommon.Util.Dialogs.ShowWarning(
                                String.Format(Resource.GetString("Performance.FormSelectMetrics.OverwriteSettings"), name),
                                Resource.GetString("Performance.FormSelectMetrics.DuplicateNameWarning"),
                                MessageBoxButtons.YesNo,
                                MessageBoxDefaultButton.Button2);
                            if (dlgRes == DialogResult.Yes)
                            {
                                WriteSettings(name, true); 
                                return;
                            }
                            else
                            {
                                dr = saveSelections.ShowDialog(this);
                                name = saveSelections.mTextName.Text.Trim();
                            }
                        }
                        else if (IsReservedName(name))
                        {
                            VpxClientCommon.Util.Dialogs.ShowError(
                                String.Format(Resource.GetString("Performance.FormSelectMetrics.ReservedWord"),name),
                                Resource.GetString("Performance.FormSelectMetrics.DuplicateNameWarning"));
                            dr = saveSelections.ShowDialog(this);
                            name = saveSelections.mTextName.Text.Trim();
                        }
                        else {
                            WriteSettings(name,false);
                            int indexOfNewItem = mComboCharts.Items.Add(name);
                            mComboCharts.SelectedIndex = indexOfNewItem;
                            mCheckBoxDefault.Enabled = (mComboCharts.Items.Count > 1);

                            if (mPerfComboBoxCallback != null)
                            {
                                mPerfComboBoxCallback(); 
                            }
                            if (mPerfNewCombSelectCallback != null)
                            {
                                mPerfNewCombSelectCallback(name);
                            }
                            return; //OK pressed exit loop
                            
                        }
                    }
                }
            }
          
        }

        #endregion

        /// <summary>
        /// True when the counters in the list have at most two distinct unit labels, read from the
        /// parent's counter data by key; an empty list gives true. For example "%" and "MHz" give
        /// true, and adding "KB" gives false.
        /// </summary>
        private bool checkCounterUnitsCount() {
            ArrayList tags = new ArrayList();
            ArrayList units = new ArrayList();
            foreach (ListViewItem item in mCounterList.Items) {
                tags.Add(item.Tag);
            }

            foreach (Vmomi.PerformanceManager.CounterInfo c in tags)
            {
                String uType = mParent.CounterData.GetCounterInfo(c.Key).UnitInfo.Label;
                if (!units.Contains(uType))
                {
                    units.Add(uType);
                    if (units.Count > 2)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        //Set the current chart as default, only one chart can be default per managed objet
        private void mCheckBoxDefault_CheckStateChanged(object sender, EventArgs e)
        {
            // Checked marks the selected setting as the object's default. Unchecked is refused
            // when the only entry is the localized Default, and the box is checked again, which
            // re-enters here and re-marks it. Otherwise the default flag is cleared by setting ""
            // when the selected setting holds it.
            if (mCheckBoxDefault.CheckState == CheckState.Checked) {
                mSettingsFile.SetDefaultSetting(mManagedObject, mComboCharts.SelectedItem.ToString());
            } else if (mCheckBoxDefault.CheckState == CheckState.Unchecked) {
                //A check has been made to prevent deleting all available settings for a manage object
                //therefore a "Default" setting will never exist.
                //If the uses unselects the current chart as default 
                //remove Default flag from rows in file if none of settings are left
                //Update the UI to select Default if other settings exist
                if (mComboCharts.Items.Count == 1 && mComboCharts.Items[0].ToString() == Resource.GetString("Performance.FormSelectMetrics.Default"))
                {
                    //reset checkbox state
                    VpxClientCommon.Util.Dialogs.ShowError(
                        Resource.GetString("Performance.FormSelectMetrics.NameCannotBeBlank"),
                        Resource.GetString("Performance.FormSelectMetrics.BlankNameerror"));
                    mCheckBoxDefault.Checked = true;
                }
                else {
                    //Dangerous operation, be very careful
                    if (mSettingsFile.IsDefaultSetting(mManagedObject, mComboCharts.SelectedItem.ToString())) {
                        mSettingsFile.SetDefaultSetting(mManagedObject, "");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        ///  Some UI controls" data gets cleared on the 'Leave'ing of control (like highlighted tab) i.e., 
        ///  when the user shifts to some other tab. This function works around that issue by clearing data when the control is loosing focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCounterList_Leave(object sender, EventArgs e)
        {
               // clear here and retain the instance Units in the tags as if clearing
               // in LISTVIEW init method, it clears always when clicked on tab header and not on tab's child controls
               mCounterRollupType.Text = "";
               mCounterStatsType.Text = "";
               mCounterDetailDescription.Text = "";
        }

        void OnInstanceNameMapUpdate(object sender) {
            // Relabels rows whose Tag is a MetricId with the name map's current name, leaving
            // other rows and empty names unchanged; BeginUpdate/EndUpdate batch the redraw.
            mInstanceList.BeginUpdate();

            foreach (ListViewItem item in mInstanceList.Items) {
                Vmomi.PerformanceManager.MetricId m = item.Tag as Vmomi.PerformanceManager.MetricId;
                if (m != null && mSelectedMetricGroup != null && mSelectedMetricGroup.Group != null) {
                    Vmomi.PerformanceManager.CounterInfo c = mSelectedMetricGroup.Group[m.CounterId];
                    if (c != null) {
                        String label = mInstanceNameMap.GetInstanceName(c, m);
                        if (!string.IsNullOrEmpty(label)) {
                            item.SubItems[1].Text = label;
                        }
                    }
                }
            }

            mInstanceList.EndUpdate();
        }

		internal enum TreeImages
		{
			/// <summary>
			/// Indexes into the image list filled by InitImages: Current and Historical mark range
			/// nodes and MetricGroup marks group nodes; None has no image.
			/// </summary>
			Current = 0,
			Historical,
            MetricGroup,
			None
		}

    }
}
