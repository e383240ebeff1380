/*
 * Exports performance counters for one inventory entity to an Excel (.xls) file, letting the user
 * pick a time range, metric groups, chart type and chart size. Control flows from the constructor,
 * which prepares layout and a default file name, to OnLoad, which blocks while counter definitions
 * are retrieved, and then to mCounterData_OnMetricsRetrieved, which fills and checks the metric
 * group list. Checking a group stores its default metric IDs in mMetricHash under the group key,
 * and unchecking removes them. OK validates the entries, merges all stored metrics and requests
 * data with OnDataReturn as the callback, which writes the workbook and closes the dialog.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using PerfManager = Vmomi.PerformanceManager;

namespace VpxClient.Performance
{
   public class ExportPerfDlg : System.Windows.Forms.Form, PerfExportData
   {
      #region Data Types

      #region Events & Delegates
      /// <summary>
      /// Values are compared directly with mCmbBxTime.SelectedIndex, so their order has to match
      /// the five combo items; once the Current item is removed, GetFromTime shifts the index by
      /// one to keep this match.
      /// </summary>
      private enum Time
      {
         Current,
         Hours,
         Days,
         Weeks,
         Months
      };

      /// <summary>
      /// Selects which half of a Sizes pair GetGraphDimension returns.
      /// </summary>
      private enum GraphSize { Width, Height };
      #endregion


      #endregion

      #region Member Data

      #region Interface Controls
      private System.Windows.Forms.TextBox m_fileNameTextBox;
      private System.Windows.Forms.Button m_okButton;
      private System.Windows.Forms.Button m_cancelButton;
      private System.Windows.Forms.Label m_fileNamelabel;
      private System.Windows.Forms.NumericUpDown mUpDownNum;
      private System.Windows.Forms.RadioButton mRadBtnLast;
      private System.Windows.Forms.DateTimePicker m_toDateTimePicker;
      private System.Windows.Forms.DateTimePicker m_fromDateTimePicker;
      private System.Windows.Forms.Label m_toLabel;
      private System.Windows.Forms.RadioButton m_fromRadioButton;
      private System.Windows.Forms.ComboBox mCmbBxTime;
      private System.Windows.Forms.Label staticType;
      private System.Windows.Forms.Button mBtnHelp;
      private System.Windows.Forms.Button m_browseButton;
      private System.Windows.Forms.GroupBox mBxFile;
      private System.Windows.Forms.GroupBox mBxTime;
      private PerfCounterData mCounterData;
      private PerfManager mPerfManager;
      private Button mBtnAdvanced;
      private RadioButton mRadMedium;
      private RadioButton mRadSmall;
      private Label staticSizeLbl;
      private RadioButton mRadLarge;
      private GroupBox mBxChartOptions;
      private CheckedListBox mComboMetric;
      /// <summary>
      /// Maps a metric group key to the MetricIdArray to export for it; an entry is added when a
      /// group is checked and removed when it is unchecked, and MergeMetrics combines every entry
      /// for the query and for ProcessData.
      /// </summary>
      private ListDictionary mMetricHash;
      private Button mBtnAll;
      private Button mBtnNone;
      private Vmomi.ManagedEntity mManagedObject;
      /// <summary>
      /// Width/height pairs in pixels for the small, medium and large chart radios: small is
      /// 380x242, medium 552x380 and large 815x390.
      /// </summary>
      private static int[] Sizes = { 380, 242, 552, 380, 815, 390 };
      /// <summary>
      /// Index of the metric group to pre-check; -1 makes InitUIControls check every group instead.
      /// </summary>
      private int mPerfViewGroupIndex;
      private PerformanceView.PerfChartTypes mChartType;
      /// <summary>
      /// Instance names gathered after the advanced dialog closes while in per-VM stacked mode;
      /// they are passed to PopulateDefaultMetrics for groups checked later.
      /// </summary>
      private ArrayList mMetricInstances;
      private Panel panel1;
      private RadioButton mRadioStackedGraphPerVm;
      private RadioButton mRadioStackedGraph;
      private RadioButton mRadioLineGraph;
      private Label label1;
      /// <summary>
      /// Counts metric-retrieval notifications so that an empty result is reported only once more
      /// than one notification has arrived.
      /// </summary>
      private int mNumQueryMetricsCallsReturned;
      private Panel panel2;
      #endregion
      #endregion

      /// <summary>
      /// Path chosen in the browse dialog, or empty if it was cancelled; OnOkButton skips its
      /// overwrite question when the typed name still equals this path.
      /// </summary>
      private string m_browseFileName = string.Empty;
      private string mSaveFileName;
      /// <summary>
      /// Set by mComboMetric_ItemCheck when a check is refused; InitUIControls reads it to show a
      /// single warning after checking all groups.
      /// </summary>
      private bool mShowDeselectWarning;
      private VmomiSupport.Service mService;
      private InstanceNameMap mInstanceNameMap;
      /// <summary>
      /// Cleared by DoOnLoad when the provider does not support current statistics; GetFromTime and
      /// isCurrentSelected rely on it to interpret the time combo.
      /// </summary>
      private bool mObjSupportsRealTimeStats = true;

      /// <summary>
      /// Builds the controls from the form's resources and wires most event handlers; mUpDownNum is
      /// limited to 1..999 and starts at 1, and Last, Small and Line start checked.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportPerfDlg));
         this.m_fileNameTextBox = new System.Windows.Forms.TextBox();
         this.m_browseButton = new System.Windows.Forms.Button();
         this.m_okButton = new System.Windows.Forms.Button();
         this.m_cancelButton = new System.Windows.Forms.Button();
         this.m_fileNamelabel = new System.Windows.Forms.Label();
         this.staticType = new System.Windows.Forms.Label();
         this.mBxFile = new System.Windows.Forms.GroupBox();
         this.mUpDownNum = new System.Windows.Forms.NumericUpDown();
         this.mRadBtnLast = new System.Windows.Forms.RadioButton();
         this.m_toDateTimePicker = new System.Windows.Forms.DateTimePicker();
         this.m_fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
         this.m_toLabel = new System.Windows.Forms.Label();
         this.m_fromRadioButton = new System.Windows.Forms.RadioButton();
         this.mBxTime = new System.Windows.Forms.GroupBox();
         this.mCmbBxTime = new System.Windows.Forms.ComboBox();
         this.mBtnHelp = new System.Windows.Forms.Button();
         this.mBxChartOptions = new System.Windows.Forms.GroupBox();
         this.panel2 = new System.Windows.Forms.Panel();
         this.mRadMedium = new System.Windows.Forms.RadioButton();
         this.mRadSmall = new System.Windows.Forms.RadioButton();
         this.staticSizeLbl = new System.Windows.Forms.Label();
         this.mRadLarge = new System.Windows.Forms.RadioButton();
         this.panel1 = new System.Windows.Forms.Panel();
         this.mRadioStackedGraphPerVm = new System.Windows.Forms.RadioButton();
         this.mRadioStackedGraph = new System.Windows.Forms.RadioButton();
         this.mRadioLineGraph = new System.Windows.Forms.RadioButton();
         this.label1 = new System.Windows.Forms.Label();
         this.mBtnNone = new System.Windows.Forms.Button();
         this.mBtnAll = new System.Windows.Forms.Button();
         this.mComboMetric = new System.Windows.Forms.CheckedListBox();
         this.mBtnAdvanced = new System.Windows.Forms.Button();
         this.mBxFile.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mUpDownNum)).BeginInit();
         this.mBxTime.SuspendLayout();
         this.mBxChartOptions.SuspendLayout();
         this.panel2.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // m_fileNameTextBox
         // 
         resources.ApplyResources(this.m_fileNameTextBox, "m_fileNameTextBox");
         this.m_fileNameTextBox.Name = "m_fileNameTextBox";
         // 
         // m_browseButton
         // 
         resources.ApplyResources(this.m_browseButton, "m_browseButton");
         this.m_browseButton.Name = "m_browseButton";
         this.m_browseButton.Click += new System.EventHandler(this.OnBrowseButton);
         // 
         // m_okButton
         // 
         resources.ApplyResources(this.m_okButton, "m_okButton");
         this.m_okButton.Name = "m_okButton";
         this.m_okButton.Click += new System.EventHandler(this.OnOkButton);
         // 
         // m_cancelButton
         // 
         resources.ApplyResources(this.m_cancelButton, "m_cancelButton");
         this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.m_cancelButton.Name = "m_cancelButton";
         this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
         // 
         // m_fileNamelabel
         // 
         resources.ApplyResources(this.m_fileNamelabel, "m_fileNamelabel");
         this.m_fileNamelabel.Name = "m_fileNamelabel";
         // 
         // staticType
         // 
         resources.ApplyResources(this.staticType, "staticType");
         this.staticType.Name = "staticType";
         // 
         // mBxFile
         // 
         this.mBxFile.Controls.Add(this.m_browseButton);
         this.mBxFile.Controls.Add(this.m_fileNamelabel);
         this.mBxFile.Controls.Add(this.m_fileNameTextBox);
         resources.ApplyResources(this.mBxFile, "mBxFile");
         this.mBxFile.Name = "mBxFile";
         this.mBxFile.TabStop = false;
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
         // m_toDateTimePicker
         // 
         this.m_toDateTimePicker.Checked = false;
         resources.ApplyResources(this.m_toDateTimePicker, "m_toDateTimePicker");
         this.m_toDateTimePicker.Name = "m_toDateTimePicker";
         this.m_toDateTimePicker.TextChanged += new System.EventHandler(this.OnDateTimePickeTextChanged);
         // 
         // m_fromDateTimePicker
         // 
         this.m_fromDateTimePicker.Checked = false;
         resources.ApplyResources(this.m_fromDateTimePicker, "m_fromDateTimePicker");
         this.m_fromDateTimePicker.Name = "m_fromDateTimePicker";
         this.m_fromDateTimePicker.TextChanged += new System.EventHandler(this.OnDateTimePickeTextChanged);
         // 
         // m_toLabel
         // 
         resources.ApplyResources(this.m_toLabel, "m_toLabel");
         this.m_toLabel.Name = "m_toLabel";
         // 
         // m_fromRadioButton
         // 
         resources.ApplyResources(this.m_fromRadioButton, "m_fromRadioButton");
         this.m_fromRadioButton.Name = "m_fromRadioButton";
         this.m_fromRadioButton.TabStop = true;
         this.m_fromRadioButton.CheckedChanged += new System.EventHandler(this.m_fromRadioButton_CheckedChanged);
         // 
         // mBxTime
         // 
         this.mBxTime.Controls.Add(this.mCmbBxTime);
         this.mBxTime.Controls.Add(this.mUpDownNum);
         this.mBxTime.Controls.Add(this.mRadBtnLast);
         this.mBxTime.Controls.Add(this.m_toDateTimePicker);
         this.mBxTime.Controls.Add(this.m_fromDateTimePicker);
         this.mBxTime.Controls.Add(this.m_toLabel);
         this.mBxTime.Controls.Add(this.m_fromRadioButton);
         resources.ApplyResources(this.mBxTime, "mBxTime");
         this.mBxTime.Name = "mBxTime";
         this.mBxTime.TabStop = false;
         // 
         // mCmbBxTime
         // 
         this.mCmbBxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mCmbBxTime, "mCmbBxTime");
         this.mCmbBxTime.Items.AddRange(new object[] {
            resources.GetString("mCmbBxTime.Items"),
            resources.GetString("mCmbBxTime.Items1"),
            resources.GetString("mCmbBxTime.Items2"),
            resources.GetString("mCmbBxTime.Items3"),
            resources.GetString("mCmbBxTime.Items4")});
         this.mCmbBxTime.Name = "mCmbBxTime";
         this.mCmbBxTime.SelectedIndexChanged += new System.EventHandler(this.mCmbBxTime_SelectedIndexChanged);
         // 
         // mBtnHelp
         // 
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.Click += new System.EventHandler(this.mBtnHelp_Click);
         // 
         // mBxChartOptions
         // 
         this.mBxChartOptions.Controls.Add(this.panel2);
         this.mBxChartOptions.Controls.Add(this.panel1);
         this.mBxChartOptions.Controls.Add(this.label1);
         this.mBxChartOptions.Controls.Add(this.mBtnNone);
         this.mBxChartOptions.Controls.Add(this.mBtnAll);
         this.mBxChartOptions.Controls.Add(this.mComboMetric);
         this.mBxChartOptions.Controls.Add(this.mBtnAdvanced);
         resources.ApplyResources(this.mBxChartOptions, "mBxChartOptions");
         this.mBxChartOptions.Name = "mBxChartOptions";
         this.mBxChartOptions.TabStop = false;
         // 
         // panel2
         // 
         this.panel2.Controls.Add(this.mRadMedium);
         this.panel2.Controls.Add(this.mRadSmall);
         this.panel2.Controls.Add(this.staticSizeLbl);
         this.panel2.Controls.Add(this.mRadLarge);
         resources.ApplyResources(this.panel2, "panel2");
         this.panel2.Name = "panel2";
         // 
         // mRadMedium
         // 
         resources.ApplyResources(this.mRadMedium, "mRadMedium");
         this.mRadMedium.Name = "mRadMedium";
         // 
         // mRadSmall
         // 
         resources.ApplyResources(this.mRadSmall, "mRadSmall");
         this.mRadSmall.Checked = true;
         this.mRadSmall.Name = "mRadSmall";
         this.mRadSmall.TabStop = true;
         // 
         // staticSizeLbl
         // 
         resources.ApplyResources(this.staticSizeLbl, "staticSizeLbl");
         this.staticSizeLbl.Name = "staticSizeLbl";
         // 
         // mRadLarge
         // 
         resources.ApplyResources(this.mRadLarge, "mRadLarge");
         this.mRadLarge.Name = "mRadLarge";
         // 
         // panel1
         // 
         this.panel1.Controls.Add(this.mRadioStackedGraphPerVm);
         this.panel1.Controls.Add(this.mRadioStackedGraph);
         this.panel1.Controls.Add(this.mRadioLineGraph);
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Name = "panel1";
         this.panel1.TabStop = true;
         // 
         // mRadioStackedGraphPerVm
         // 
         resources.ApplyResources(this.mRadioStackedGraphPerVm, "mRadioStackedGraphPerVm");
         this.mRadioStackedGraphPerVm.Name = "mRadioStackedGraphPerVm";
         this.mRadioStackedGraphPerVm.TabStop = true;
         this.mRadioStackedGraphPerVm.CheckedChanged += new System.EventHandler(this.OnGraphTypeChanged);
         // 
         // mRadioStackedGraph
         // 
         resources.ApplyResources(this.mRadioStackedGraph, "mRadioStackedGraph");
         this.mRadioStackedGraph.Name = "mRadioStackedGraph";
         this.mRadioStackedGraph.TabStop = true;
         this.mRadioStackedGraph.CheckedChanged += new System.EventHandler(this.OnGraphTypeChanged);
         // 
         // mRadioLineGraph
         // 
         this.mRadioLineGraph.Checked = true;
         resources.ApplyResources(this.mRadioLineGraph, "mRadioLineGraph");
         this.mRadioLineGraph.Name = "mRadioLineGraph";
         this.mRadioLineGraph.TabStop = true;
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mBtnNone
         // 
         resources.ApplyResources(this.mBtnNone, "mBtnNone");
         this.mBtnNone.Name = "mBtnNone";
         this.mBtnNone.Click += new System.EventHandler(this.mBtnNone_Click);
         // 
         // mBtnAll
         // 
         resources.ApplyResources(this.mBtnAll, "mBtnAll");
         this.mBtnAll.Name = "mBtnAll";
         this.mBtnAll.Click += new System.EventHandler(this.mBtnAll_Click);
         // 
         // mComboMetric
         // 
         this.mComboMetric.BackColor = System.Drawing.SystemColors.Window;
         resources.ApplyResources(this.mComboMetric, "mComboMetric");
         this.mComboMetric.Name = "mComboMetric";
         this.mComboMetric.SelectedIndexChanged += new System.EventHandler(this.mComboMetric_SelectedIndexChanged);
         // 
         // mBtnAdvanced
         // 
         resources.ApplyResources(this.mBtnAdvanced, "mBtnAdvanced");
         this.mBtnAdvanced.Name = "mBtnAdvanced";
         this.mBtnAdvanced.Click += new System.EventHandler(this.mBtnAdvanced_Click);
         // 
         // ExportPerfDlg
         // 
         this.AcceptButton = this.m_okButton;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.m_cancelButton;
         this.Controls.Add(this.mBxChartOptions);
         this.Controls.Add(this.mBtnHelp);
         this.Controls.Add(this.mBxFile);
         this.Controls.Add(this.m_cancelButton);
         this.Controls.Add(this.m_okButton);
         this.Controls.Add(this.mBxTime);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.Name = "ExportPerfDlg";
         this.mBxFile.ResumeLayout(false);
         this.mBxFile.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mUpDownNum)).EndInit();
         this.mBxTime.ResumeLayout(false);
         this.mBxChartOptions.ResumeLayout(false);
         this.panel2.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #region Constructor(s)
      /// <summary>
      /// The form is laid out here but stays hidden until OnLoad; counter data is not fetched yet,
      /// so the metric list is empty at this point.
      /// </summary>
      public ExportPerfDlg(Vmomi.ManagedEntity entity,
				   int perfViewGroupIndex)
      {
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         System.Globalization.DateTimeFormatInfo date =
            EvteTo.Vim.Client.Common.Localization.I18N.GetDTFormat();

         mPerfViewGroupIndex = perfViewGroupIndex;
         mMetricHash = new ListDictionary();
         if (entity != null )
         {
            mService = entity.Service;
         }

         // Single-host inventories hide the whole time box, so the chart options move up into its
         // place and the form shrinks by the box height; isCurrentSelected then always reports
         // current data.
         if (mService.Inventory.IsSingleHost)
         {
            mBxTime.Visible = false;
            mBxChartOptions.Location = mBxTime.Location;
            this.Height -= mBxTime.Height;
         }
         else
         {
            // Both pickers use the localized short date plus short time pattern so a user can
            // enter hours and minutes as well as the date.
            m_fromDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            m_fromDateTimePicker.CustomFormat = date.ShortDatePattern + " " +
               date.ShortTimePattern;

            m_toDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            m_toDateTimePicker.CustomFormat = date.ShortDatePattern + " " +
               date.ShortTimePattern;
         }

         mManagedObject = entity;

         mPerfManager = entity.Service.ServiceInstanceContent.PerfManager;
         mInstanceNameMap = new InstanceNameMap(mManagedObject);
         m_fileNameTextBox.Text = VpxClient.Common.Util.Helper.GetFileStartupPath();

         String invObjectName = entity.Service.Inventory.Topology.NameOf(entity);
         // The default file name is the startup path followed by the localized suffix formatted
         // with the entity name, plus ".xls".
         string tmpTitle = string.Format(VpxClient.Common.Localization.Resource.GetString("Performance.ExportPerfDlg.FileNameSuffix"), invObjectName) + ".xls";

         //Remove any invalid default directory character for file name
          int nFoundChar = tmpTitle.IndexOf(':');
          // Every ':' becomes '_', so an entity named "a:b" gives a file title with "a_b" in it.
          if (-1 != nFoundChar)
             tmpTitle = tmpTitle.Replace(':', '_');

          m_fileNameTextBox.Text += tmpTitle;

         // These two handlers are attached here rather than in InitializeComponent; ItemCheck is
         // what keeps mMetricHash in step with the checked groups.
         mUpDownNum.LostFocus += new System.EventHandler(mUpDownNum_LostFocus);
         mComboMetric.ItemCheck += new ItemCheckEventHandler(mComboMetric_ItemCheck);
         // OnLoad calls Show itself and then fetches counters, so the form appears before the
         // blocking retrieval.
         this.Hide();
      }
      #endregion

      #region Properties (Private) ************************************************

      #region ServerTimeSkew ======================================================
      /// <summary>
      /// time skew relative to server time
      /// </summary>
      private TimeSpan ServerTimeSkew
      {
         // Only a VcService reports a skew; any other service yields a zero TimeSpan.
         get
         {
            VmomiSupport.VcService vcs = mService as VmomiSupport.VcService;
            if (vcs == null)
               return new TimeSpan();
            else
               return vcs.ServerTimeSkew;
         }
      }
      #endregion

      #endregion

      #region Methods (Private) ***************************************************
      #region PopulateUIControls ==================================================
      /// <summary>
      /// Clearing the selection leaves no group selected, so mComboMetric_SelectedIndexChanged
      /// keeps the Advanced button disabled until the user selects a checked group.
      /// </summary>
      private void PopulateUIControls()
      {
         Util.PopulateMetricGroups(null, mComboMetric, mCounterData);
         mComboMetric.SelectedIndex = -1;
      }
      #endregion

      #region SetSelections -- PerfExportData interface implementation ============

      /// <summary>
      /// Set selected time range and metric Group
      /// </summary>
      /// <param name="range"></param>
      /// <param name="mItem"></param>
      public void SetSelections(PerformanceView.RangeItem range,
                                PerformanceView.MetricGroupItem mItem)
      {
      }
      #endregion

      #region DisplayedMetrics --
		
		// PerfExportData interface implementation ========================
      public PerfManager.MetricIdArray DisplayedMetrics
      {
         get
         {
            // Both accessors work on the group currently selected in the list, reading or
            // replacing that group's entry in mMetricHash; the advanced metric dialog receives
            // this object through Init.
            string key
               = (mComboMetric.SelectedItem as PerformanceView.MetricGroupItem).Group.GroupInfo.Key;

            PerfManager.MetricIdArray metrics = (PerfManager.MetricIdArray)mMetricHash[key];
				
            return metrics;
         }
         set
         {
            PerfManager.MetricIdArray metrics = value;
				
            string key
               = (mComboMetric.SelectedItem as PerformanceView.MetricGroupItem).Group.GroupInfo.Key;
            mMetricHash[key] = metrics;
         }
      }
      #endregion

      #region SelectedGroup -----------------------------------------------------
      public PerformanceView.MetricGroupItem SelectedGroup
      {
         get
         {
            return (PerformanceView.MetricGroupItem)mComboMetric.SelectedItem;
         }
      }
      #endregion 532688
		
      #region SelectedRange -----------------------------------------------------
      public PerformanceView.RangeItem SelectedRange
      {
         get
         {
            // Only the range type and server skew are set here; OnOkButton builds the start and
            // end times itself when exporting.
            if (isCurrentSelected())
               return new PerformanceView.RangeItem(
                  PerformanceView.RangeTypes.Current,
                  ServerTimeSkew);
            else
               return new PerformanceView.RangeItem(
                  PerformanceView.RangeTypes.Historical,
                  ServerTimeSkew);
         }
      }
      #endregion 543072
		
      #region TimeRanges ==============================================
      public ArrayList TimeRanges
      {
         get { return new ArrayList(); }
      }
      #endregion

      #region MetricGroups ============================================
      public ArrayList MetricGroups
      {
         get
         {
            return (ArrayList)mComboMetric.DataSource;
         }
      }
      #endregion

      #region CounterData ============================================
      public PerfCounterData CounterData
      {
         get { return mCounterData; }
         set { mCounterData = value; }
      }
      #endregion

      #region ManagedObject ---------------------------------------------
      [Browsable(false)]
      public QuabeVia.ManagedObject ManagedObject
      {
         get { return mManagedObject; }
      }
      #endregion 557024

      #region CustomizeForm ---------------------------------------------
      public FormSelectMetrics CustomizeForm
      {
          get { return null; }
          set { }
      }
      #endregion

      #region ChartType -------------------------------------------------
      public PerformanceView.PerfChartTypes ChartType
      {
         get { return mChartType; }
         set { mChartType = value; }
      }
      #endregion
	
      #region ShowApply =====================================================
      public bool ShowApply()
      {
         return false;
      }
      #endregion 563268

      #region EnableMetricSelect -------------
      public bool EnableMetricSelect()
      {
         return false;
      }
     #endregion

      #region GetFromTime --
      /// <summary>
      /// Returns now minus the chosen count of units; Current keeps the Unix epoch value. Example:
      /// 3 with Weeks gives now minus 21 days.
      /// </summary>
      private DateTime GetFromTime()
      {
         DateTime fromTime = VpxClient.Performance.Util.UnixEpochTime;
         // Convert Time units...
         int offset = mCmbBxTime.SelectedIndex;
         // When the Current item was removed, index 0 is Hours, so adding one maps it onto
         // Time.Hours; for instance index 1 becomes Time.Days.
         if (!mObjSupportsRealTimeStats)
            offset++;
         switch (offset)
         {
            case (int)Time.Hours:
               fromTime = DateTime.Now.Subtract(
                  new TimeSpan(0, (int)mUpDownNum.Value /*hours*/, 0, 0));
               break;
            case (int)Time.Days:
               fromTime = DateTime.Now.Subtract(
                  new TimeSpan((int)mUpDownNum.Value /*Days*/, 0, 0, 0));
               break;
            case (int)Time.Weeks:
               fromTime = DateTime.Now.Subtract(
                  new TimeSpan((int)mUpDownNum.Value * 7 /*Weeks*/, 0, 0, 0));
               break;
            // A month is taken as 30 days, so 2 months means now minus 60 days.
            case (int)Time.Months:
               fromTime = DateTime.Now.Subtract(
                  new TimeSpan((int)mUpDownNum.Value * 30 /*Months*/, 0, 0, 0));
               break;
            default:
               break;
         }
         return fromTime;
      }
      #endregion

      #region PopulateDefaultMetrics --
      /// <summary>
      /// Fills a new array through the Append delegate using the group, the counter metrics, the
      /// current chart type and any per-VM instances, then stores it under the group key, replacing
      /// any earlier entry.
      /// </summary>
      private void PopulateDefaultMetrics(PerformanceView.MetricGroupItem item)
      {
         PerfManager.MetricIdArray metrics = new PerfManager.MetricIdArray();
         VpxClient.Performance.Util.PopulateMetricsDefault(
				new VpxClient.Performance.Util.AddMetricsDelegate(metrics.Append),
				item,
            mCounterData.Metrics, mChartType, mMetricInstances);
         mMetricHash[item.Group.GroupInfo.Key] = metrics;
      }
      #endregion

      #region InitUIControls ------------------------------------------------------
      /// <summary>
      /// Runs after metrics arrive and the list is populated; checking items here goes through
      /// mComboMetric_ItemCheck, which fills mMetricHash.
      /// </summary>
      private void InitUIControls()
      {
         if (mPerfViewGroupIndex == -1)
         {
            CheckAll(true);
            // Groups refused during CheckAll set the flag, so the warning appears once rather than
            // once per refused group.
            if (mShowDeselectWarning)
            {
               VpxClientCommon.Util.DialogBox.ShowDialog(MessageBoxIcon.None, MessageBoxButtons.OK,
                  MessageBoxDefaultButton.Button1,
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.RealtimeGroupNotSupported"),
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.RealtimeGroupNotSupportedCaption"));
            }
         }
         else
         {
            mComboMetric.SetItemChecked(mPerfViewGroupIndex, true);
            // Advanced starts enabled only for the group at index 0.
            mBtnAdvanced.Enabled = (mPerfViewGroupIndex == 0);
         }

         // Non-cluster compute resources and hosts also offer the per-VM stacked chart; clusters
         // cannot use the plain stacked chart.
         if ((mManagedObject is Vmomi.ComputeResource && !(mManagedObject is Vmomi.ClusterComputeResource)) || (mManagedObject is Vmomi.HostSystem))
         {
            mRadioStackedGraph.Enabled = true;
            mRadioStackedGraphPerVm.Visible = true;
         }
         else if (mManagedObject is Vmomi.ClusterComputeResource)
         {
            mRadioStackedGraph.Enabled = false;
         }
         else
            mRadioStackedGraph.Enabled = true;
         # region Set initial chart type
         // Setting a stacked radio here raises OnGraphTypeChanged, which rebuilds the group list
         // and checks every group; Line is already checked from InitializeComponent, so choosing
         // it raises no event.
         switch (mChartType)
         {
            case PerformanceView.PerfChartTypes.Line:
               mRadioLineGraph.Checked = true;
               break;
            case PerformanceView.PerfChartTypes.Stacked:
               mRadioStackedGraph.Checked = true;
               break;
            case PerformanceView.PerfChartTypes.StackedPerVm:
               mRadioStackedGraphPerVm.Checked = true;
               break;
            default:
               VpxDebug.Assert(false, "Invalid Chart Type Assigned");
               break;
         }
         #endregion
      }

      #endregion

      #region GetGraphDimension -----------------------------------------------

      /// <summary>
      /// Picks from Sizes by size radio, with large as the fallback: Width returns an even index,
      /// Height the odd index after it; an unknown type returns 0.
      /// </summary>
      private int GetGraphDimension(ExportPerfDlg.GraphSize type)
      {
         switch (type)
         {
            case ExportPerfDlg.GraphSize.Width:
               {
                  if (mRadSmall.Checked)
                     return Sizes[0];
                  else if (mRadMedium.Checked)
                     return Sizes[2];

                  return Sizes[4];
               }
            case ExportPerfDlg.GraphSize.Height:
               {
                  if (mRadSmall.Checked)
                     return Sizes[1];
                  else if (mRadMedium.Checked)
                     return Sizes[3];

                  return Sizes[5];
               }
            default:
               return 0;
         }
      }
      #endregion

      #region ValidateTimeEntries ==================================================
      /// <summary>
      /// Returns false with a localized message in reason on the first failing check. In From/To
      /// mode both dates must not lie in the future, From must not precede the Unix epoch, and To
      /// must be strictly after From.
      /// </summary>
      private bool ValidateTimeEntries(ref string reason)
      {
         if (m_fromRadioButton.Checked)
         {
            DateTime dtmFrom = m_fromDateTimePicker.Value;
            DateTime dtmTo = m_toDateTimePicker.Value;

            if (dtmFrom > DateTime.Now || dtmTo > DateTime.Now)
            {
               reason =
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.DateInFuture");
               return false;
            }
            if (dtmFrom < VpxClient.Performance.Util.UnixEpochTime)
            {
               reason =
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.DateBeforeUnixEpoch");
               return false;
            }
            if (dtmTo <= dtmFrom)
            {
               reason =
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.ToDate");
               return false;
            }
         }
         else
         {
            // For a Last range, the start computed by GetFromTime must not precede the epoch; with
            // Current selected this check is skipped.
            if (!isCurrentSelected() && GetFromTime() < VpxClient.Performance.Util.UnixEpochTime)
            {
               reason =
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.DateBeforeUnixEpoch");
               return false;
            }
            if (mRadBtnLast.Checked && mUpDownNum.Text == "")
            {
               reason =
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.NumUpdownInvalidVal"
                  );
               return false;
            }

            // val stays -1 only when reading the value throws, which turns into the whole-number
            // message below.
            int val = -1;
            try
            {
               val = (int)mUpDownNum.Value;
            }
            catch (Exception e)
            {
               VpxClientCommon.Util.Dialogs.ShowException(e);
               val = -1;
            }
            // The lower-cased unit text from the combo is placed into each message, such as
            // "hours" or "days".
            string type = ((string)mCmbBxTime.SelectedItem).ToLower();
            if (val == -1)
            {
               reason =
                  String.Format(
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.ValidWholeNumber"),
                  type);
               return false;
            }
            if (val > 999)
            {
               reason =
                  String.Format(
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.LimitedTo999"),
                  type);
               return false;
            }
            if (val <= 0)
            {
               reason =
                  String.Format(
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.GreaterThanZero"),
                  type);
               return false;
            }
         }
         return true;
      }
      #endregion

      #region OnBrowseButton --
      /// <summary>
      /// OverwritePrompt is off here, and the chosen path is kept so OnOkButton does not ask again
      /// about overwriting the same file.
      /// </summary>
      private void OnBrowseButton(object sender, System.EventArgs e)
      {
         using (SaveFileDialog saveFileDlg = new SaveFileDialog())
         {
            saveFileDlg.InitialDirectory = VpxClient.Common.Util.Helper.GetFileStartupPath();
            saveFileDlg.Filter = VpxClient.Common.Localization.Resource.GetString(
                     "Performance.ExportPerfDlg.MicrosoftExcel");

            saveFileDlg.RestoreDirectory = true;
            saveFileDlg.OverwritePrompt = false;
            saveFileDlg.FileOk +=
               new System.ComponentModel.CancelEventHandler(
               VpxClient.Common.Util.Helper.OnDlgFileOk);

            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
               m_browseFileName = saveFileDlg.FileName;
               m_fileNameTextBox.Text = m_browseFileName;
            }
            else
               m_browseFileName = "";
         }
      }
      #endregion

      #region OnOkButton --
      /// <summary>
      /// Steps run in order: trim the name, validate times, let ValidFileName adjust or reject the
      /// path, require a group with metrics, reject directories, force the xls extension, confirm
      /// overwrite, check access, then request data. Any failing step shows an error and returns
      /// with the dialog left open.
      /// </summary>
      private void OnOkButton(object sender, System.EventArgs e)
      {
         string valTimeReason = "";
         mSaveFileName = m_fileNameTextBox.Text.Trim();
         m_fileNameTextBox.Text = m_fileNameTextBox.Text.Trim();

         if (!ValidateTimeEntries(ref valTimeReason))
         {
            VpxClientCommon.Util.Dialogs.ShowError(
               String.Format(VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.TimeRange"), valTimeReason),
               VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.Entry"));
            return;
         }
         //validate the file path or fix it
         if (!VpxClient.Common.Util.Helper.ValidFileName(ref mSaveFileName))
         {
            VpxClientCommon.Util.Dialogs.ShowError(
               VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.FileName"),
               VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.Path"));
            m_fileNameTextBox.Select();
            return;
         }
         if (!IsSomethingSelected())
         {
            VpxClientCommon.Util.Dialogs.ShowError(
               VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.Export"),
               VpxClient.Common.Localization.Resource.GetString(
               "Common.Util.Error"));
            return;
         }
         // GetAttributes on a path that does not exist throws FileNotFoundException, which only
         // means a new file and is just traced; any other exception is shown and stops the export.
         try
         {
            FileAttributes attributes;
            attributes = File.GetAttributes(mSaveFileName);
            if ((attributes & FileAttributes.Directory)
               == FileAttributes.Directory)
            {
               VpxClientCommon.Util.Dialogs.ShowError(
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.NameExits"),
                  VpxClient.Common.Localization.Resource.GetString(
                  "Common.Util.Error"));
               m_fileNameTextBox.Select();
               return;
            }
         }
         catch (FileNotFoundException fnfe)
         {
            QuabeVia.Utils.Log.Trace(fnfe.Message);
         }
         catch (Exception e1)
         {
            VpxClientCommon.Util.Dialogs.ShowError(
               e1.Message,
               VpxClient.Common.Localization.Resource.GetString(
               "Common.Util.Error"));
            m_fileNameTextBox.Select();
            return;
         }

         // A name without the xls extension gets it appended, and the text box shows the adjusted
         // name.
         String fileExtension = VpxClient.Common.Util.Helper.FileExtension(mSaveFileName);
         if (fileExtension != "xls")
         {
            VpxClient.Common.Util.Helper.AddFileExtension(ref mSaveFileName, "xls");
            m_fileNameTextBox.Text = mSaveFileName;
            m_fileNameTextBox.Update();
            fileExtension = "xls";
         }
         // The question is asked only for an existing file not picked in the browse dialog; any
         // answer other than Yes returns to the name field.
         if ((m_browseFileName != mSaveFileName)
            && (File.Exists(mSaveFileName)
            && VpxClientCommon.Util.Dialogs.ShowWarning(
            String.Format(
            VpxClient.Common.Localization.Resource.GetString(
            "Performance.ExportPerfDlg.AlreadyExists"), mSaveFileName),
            VpxClient.Common.Localization.Resource.GetString(
            "Performance.ExportPerfDlg.SaveAs"), MessageBoxButtons.YesNo,
            MessageBoxDefaultButton.Button1) != DialogResult.Yes))
         {
            m_fileNameTextBox.Select();
            return;
         }
         if (!VpxClient.Common.Util.Helper.CanAccessFile(mSaveFileName))
         {
            m_fileNameTextBox.Select();
            return;
         }

         // Current uses only the type and skew, Last uses GetFromTime up to now, and From/To uses
         // the picker values as entered.
         PerformanceView.RangeItem ri;
         if (isCurrentSelected())
         {
            ri = new PerformanceView.RangeItem(
               PerformanceView.RangeTypes.Current,
               ServerTimeSkew);
         }
         else if (mRadBtnLast.Checked)
         {
            ri = new PerformanceView.RangeItem(
               GetFromTime(), DateTime.Now, ServerTimeSkew);
         }
         else
         {
            ri = new PerformanceView.RangeItem(
               m_fromDateTimePicker.Value,
               m_toDateTimePicker.Value,
               ServerTimeSkew);
         }

         try
         {
            this.Cursor = Cursors.WaitCursor;
            #region Retrieve Counters
            // Per-VM stacked charts need composite data; both calls receive the metrics merged
            // from every checked group and report back through OnDataReturn.
            if (mChartType == PerformanceView.PerfChartTypes.StackedPerVm)
            {
               mCounterData.RetrieveCompositeData(
                  VpxClient.Performance.Util.MergeMetrics(mMetricHash), ri,
                  new QuabeVia.MethodInvocationReturnHandler(
                  OnDataReturn));
            }

            else
               mCounterData.RetrieveData(
                  VpxClient.Performance.Util.MergeMetrics(mMetricHash), ri,
                  new QuabeVia.MethodInvocationReturnHandler(
                  OnDataReturn));
            #endregion
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
         finally
         {
            this.Cursor = Cursors.Arrow;
         }
      }
      #endregion 1400736

      #region OnDataReturn
      /// <summary>
      /// Errors are shown and logged with the dialog left open. Otherwise the returned value is
      /// converted into entity metrics, the target file is created empty if missing, CreateExcel
      /// writes the workbook at the chosen chart size, and the dialog closes.
      /// </summary>
      private void OnDataReturn(
         QuabeVia.MethodInvocation method)
      {
         # region handle error
         if (method.Error != null)
         {
            VpxClientCommon.Util.Dialogs.ShowException(method.Error);
            QuabeVia.Utils.Log.Trace(method.Error);

            return;
         }
         #endregion

         #region try to retrieve data, show error that no data available if fail
         ArrayList dataList = new ArrayList();
         Size graphSize = new Size(GetGraphDimension(GraphSize.Width),
            GetGraphDimension(GraphSize.Height));

         // ProcessData fills dataList and returns the entity metrics matched to the merged metric
         // IDs.
         PerfManager.EntityMetricArray entityMetrics =
            VpxClient.Performance.Util.ProcessData(method.ReturnValue, VpxClient.Performance.Util.MergeMetrics(mMetricHash),
            dataList, mManagedObject);

         if (entityMetrics != null
            && entityMetrics.Count > 0)
         {
            // Only the first entity is checked for samples; if it has none the error is shown and
            // the dialog stays open, unlike the empty-result branch below, which closes it.
            if (entityMetrics[0] == null
               || entityMetrics[0].SampleInfo == null
               || entityMetrics[0].SampleInfo.Count == 0)
            {
               VpxClientCommon.Util.Dialogs.ShowError(
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.NoPerformance"),
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.NoData"));
               return;
            }
            // The empty file is created first so that a path that cannot be written to is reported
            // here before CreateExcel runs.
            if (!File.Exists(mSaveFileName))
            {
               StreamWriter sw = null;
               try
               {
                  sw = File.CreateText(mSaveFileName);
                  sw.Close();
               }
               catch (Exception ex)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(
                     ex.Message,
                     VpxClient.Common.Localization.Resource.GetString(
                     "Common.Util.Error"));
                  m_fileNameTextBox.SelectAll();
                  m_fileNameTextBox.Select();
                  return;
               }
            }
            #region do the real save
            Util.CreateExcel(
               mChartType,
               graphSize,
               entityMetrics,
               mCounterData,
               mSaveFileName);
            #endregion
         }
         else
         {
            VpxClientCommon.Util.Dialogs.ShowError(
               VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.NoPerformance"),
               VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.NoData"));
         }
         // Reached after a successful save and after the empty-result message.
         Close();
         #endregion
      }
      #endregion 1400736

      #region DisableAll----------------------------------------------------
      private void DisableAll()
      {
         mBxFile.Enabled = false;
         mBxTime.Enabled = false;
      }

      #endregion

      #region IsSomethingSelected
      /// <summary>
      /// True when any checked group has at least one metric stored; a checked group whose advanced
      /// selection is empty does not count.
      /// </summary>
      private bool IsSomethingSelected()
      {
         foreach (PerformanceView.MetricGroupItem Item in mComboMetric.CheckedItems)
            if (((PerfManager.MetricIdArray)mMetricHash[Item.Group.GroupInfo.Key]).Count > 0)
               return true;
         return false;
      }
      #endregion

      #region OnDateTimePickeTextChanged
      /// <summary>
      /// Editing either picker switches to From/To mode, which also disables the Last controls
      /// through its CheckedChanged handler.
      /// </summary>
      private void OnDateTimePickeTextChanged(object sender, System.EventArgs e)
      {
         m_fromRadioButton.Checked = true;
      }
      #endregion 1494392

      #region m_fromRadioButton_CheckedChanged
      /// <summary>
      /// Runs on both check and uncheck; when it becomes unchecked, mRadBtnLast's handler runs too
      /// and sets the opposite state.
      /// </summary>
      private void m_fromRadioButton_CheckedChanged(object sender, System.EventArgs e)
      {
         mUpDownNum.Enabled = false;
         mCmbBxTime.Enabled = false;
         m_fromDateTimePicker.Enabled = true;
         m_toDateTimePicker.Enabled = true;
      }
      #endregion 1505032

      #region mRadBtnLast_CheckedChanged
      /// <summary>
      /// The count field stays disabled while Current is selected, since a current range has no
      /// length.
      /// </summary>
      private void mRadBtnLast_CheckedChanged(object sender, System.EventArgs e)
      {
         mCmbBxTime.Enabled = true;
         mUpDownNum.Enabled = !isCurrentSelected();
         m_fromDateTimePicker.Enabled = false;
         m_toDateTimePicker.Enabled = false;
      }
      #endregion 1515272

      #region m_cancelButton_Click
      private void m_cancelButton_Click(object sender, System.EventArgs e)
      {
         Close();
      }
      #endregion 1525592

      #region mBtnAdvanced_Click
      /// <summary>
      /// The selected group must have a real-time group for Current ranges or a summarized group
      /// for historical ones before the metric dialog opens; with nothing selected, SelectedGroup
      /// is null.
      /// </summary>
      private void mBtnAdvanced_Click(object sender, System.EventArgs e)
      {
         bool bMetricGroupNull =
            ((SelectedRange.RangeType ==
            PerformanceView.RangeTypes.Current && SelectedGroup.RealTimeGroup == null)
            || (SelectedRange.RangeType !=
            PerformanceView.RangeTypes.Current
            && SelectedGroup.SummarizedGroup == null));
         if (bMetricGroupNull)
         {
            VpxClientCommon.Util.Dialogs.ShowError(
               VpxClient.Common.Localization.Resource.GetString(
               "Performance.ExportPerfDlg.NoMetricGroup")
               );
            return;
         }

         using (VpxClient.Performance.FormSelectMetrics frmSettings =
             new VpxClient.Performance.FormSelectMetrics())
         {
             // Settings are stored per host of the service connection URL.
             SettingsFile localSettings = new SettingsFile(mService.ConnectionInfo.Url.Host);


            frmSettings.Init(this, localSettings, mInstanceNameMap);
            frmSettings.ShowDialog();
            // We have to get a different metric list
            if (mChartType == PerformanceView.PerfChartTypes.StackedPerVm)
            {
               // The list is rebuilt from the selected group's metrics after the dialog closes,
               // keeping only metrics with a non-empty instance name.
               mMetricInstances = new ArrayList();

               foreach (PerfManager.MetricId metric in DisplayedMetrics)
               {
                  if (metric.Instance != "")
                  {
                     mMetricInstances.Add(metric.Instance);
                  }
               }
            }
         }
      }
      #endregion 1535880

      #region mCmbBxTime_SelectedIndexChanged
      private void mCmbBxTime_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         mUpDownNum.Enabled = !isCurrentSelected();
      }
      #endregion 1546128

      #region isCurrentSelected
      /// <summary>
      /// Without real-time support the answer is always false; single-host inventories always use
      /// current data; otherwise the combo must be enabled with index 0 selected.
      /// </summary>
      bool isCurrentSelected()
      {
         if (!mObjSupportsRealTimeStats)
         {
            return false;
         }


         if (mService.Inventory.IsSingleHost)
            return true;

         return
            mCmbBxTime.Enabled &&
            mCmbBxTime.SelectedIndex == (int)Time.Current;
      }
      #endregion
      #endregion

      #region Overrides
      #region OnLoad - modified to open dialog only if it will <> export triggered on proper performance chart ==
      /// <summary>
      /// Showing the form before DoOnLoad makes it visible while counters are retrieved; the file
      /// name box gets focus afterwards.
      /// </summary>
      protected override void OnLoad(System.EventArgs e)
      {
         base.Show();
         DoOnLoad();
         m_fileNameTextBox.Focus();
         base.OnLoad(e);
      }

      /// <summary>
      /// Counters are requested only once, when no data object exists yet; the blocking call means
      /// mCounterData_OnMetricsRetrieved can fill the list before this method returns.
      /// </summary>
      private void DoOnLoad()
      {
         try
         {
            this.Cursor = Cursors.WaitCursor;
            if (mCounterData == null)
            {
               mCounterData = new PerfCounterData(mPerfManager, mManagedObject);
               mCounterData.OnMetricsRetrieved +=
                  new PerfCounterData.PerfMetricsRetrievedEvent(
                  mCounterData_OnMetricsRetrieved);
               mCounterData.RetrieveCounters(
                  QuabeVia.InvocationType.Blocking);

               // HACK because ESX doesn't support current
               // and managed object is an ESX host
               if (!mCounterData.ProviderSummary.CurrentSupported)
               {
                  // Removing the first item drops Current, so every remaining index is one lower
                  // than its Time value, which GetFromTime makes up for.
                  mCmbBxTime.Items.RemoveAt(0);
                  mUpDownNum.Enabled = true;
                  mObjSupportsRealTimeStats = false;
               } // END HACK

               // Selects the first remaining item, which is Current or, without real-time support,
               // Hours.
               mCmbBxTime.SelectedIndex = 0;
            }
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
         finally
         {
            this.Cursor = Cursors.Arrow;
         }
      }
      #endregion
      #region OnClosed() --
      /// <summary>
      /// The instance name map is released when the dialog closes, whichever path closed it.
      /// </summary>
      protected override void OnClosed(System.EventArgs e)
      {
         mInstanceNameMap.Destroy();
         base.OnClosed(e);
      }
      #endregion
      #endregion

      #region Event handlers ******************************************************
      /// <summary>
      /// With metrics present, the list is bound and checked; otherwise the first empty
      /// notification is ignored and later ones report the error and close the dialog.
      /// </summary>
      private void mCounterData_OnMetricsRetrieved()
      {
         mNumQueryMetricsCallsReturned++;
         if (mCounterData.MetricsPresent)
         {
            PopulateUIControls();
            InitUIControls();
         }
         else
         {
            // No counters were saved.. Error..
            if (mNumQueryMetricsCallsReturned > 1)
            {
               VpxClientCommon.Util.Dialogs.ShowError(
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.Entity"),
                  VpxClient.Common.Localization.Resource.GetString(
                  "Performance.ExportPerfDlg.ErrorCaption"));
               Close();
            }
         }
      }
      #endregion

      /// <summary>
      /// Runs before the check state changes, so e.NewValue is the state being applied. Unchecking
      /// removes the group's metrics; checking stores default metrics, unless current data is
      /// chosen and the group has no real-time group while real-time groups exist, in which case
      /// the check is refused and the warning flag is set.
      /// </summary>
      private void mComboMetric_ItemCheck(object sender, ItemCheckEventArgs e)
      {
         PerformanceView.MetricGroupItem item =
            mComboMetric.Items[e.Index] as PerformanceView.MetricGroupItem;
         if (e.NewValue == CheckState.Unchecked)
         {
            string key =
               (mComboMetric.Items[e.Index] as PerformanceView.MetricGroupItem)
               .Group.GroupInfo.Key;
            mMetricHash.Remove(key);
         }
         else
         {
            // Whenever an item is checked, populate metrics for it...
            if (item.RealTimeGroup == null
               && mCounterData.RealTimeCounterGroups != null
               && isCurrentSelected())
            {
               mShowDeselectWarning = true;
               e.NewValue = CheckState.Unchecked;
            }
            else
               PopulateDefaultMetrics(
                  (mComboMetric.Items[e.Index] as PerformanceView.MetricGroupItem));
         }
         // Only a change on the selected item updates Advanced, because CheckedIndices does not
         // include this change yet.
         if (e.Index == mComboMetric.SelectedIndex)
         {
            mBtnAdvanced.Enabled =
               (e.NewValue == CheckState.Checked ? true : false);
         }

      }

      /// <summary>
      /// Each call raises ItemCheck per item, so checking all populates every group's defaults and
      /// unchecking all empties mMetricHash.
      /// </summary>
      private void CheckAll(bool val)
      {
         for (int i = 0; i < mComboMetric.Items.Count; i++)
            mComboMetric.SetItemChecked(i, val);
      }

      private void mBtnAll_Click(object sender, EventArgs e)
      {
         CheckAll(true);
      }

      private void mBtnNone_Click(object sender, EventArgs e)
      {
         CheckAll(false);
      }

      /// <summary>
      /// Advanced is enabled only when the selected group is checked; with no selection, index -1
      /// is never contained.
      /// </summary>
      private void mComboMetric_SelectedIndexChanged(object sender, EventArgs e)
      {
         mBtnAdvanced.Enabled = mComboMetric.CheckedIndices.Contains(mComboMetric.SelectedIndex);
      }

      /// <summary>
      /// Drops any fraction typed in, so 2.7 becomes 2 before the value is used.
      /// </summary>
      private void mUpDownNum_LostFocus(object sender, EventArgs e)
      {
         mUpDownNum.Value = Decimal.Truncate(mUpDownNum.Value);
      }

      private void mBtnHelp_Click(object sender, EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_PERF_EXPORT");
      }

      /// <summary>
      /// Triggered by the two stacked radios, and also when one of them loses its check to Line;
      /// the chart type follows whichever radio is checked now.
      /// </summary>
      private void OnGraphTypeChanged(object sender, EventArgs e)
      {
         if (mRadioLineGraph.Checked)
         {
            mChartType = PerformanceView.PerfChartTypes.Line;
         }
         else if (mRadioStackedGraph.Checked)
         {
            mChartType = PerformanceView.PerfChartTypes.Stacked;
         }
         else if (mRadioStackedGraphPerVm.Checked)
         {
            mChartType = PerformanceView.PerfChartTypes.StackedPerVm;
         }

         // Unchecking first removes every entry from mMetricHash, so defaults are rebuilt for the
         // new chart type when everything is checked again.
         CheckAll(false);

         ArrayList perfGroups = new ArrayList();
         foreach (PerfCounterGroup group in mCounterData.CounterGroups)
         {
            if (mRadioLineGraph.Checked)
            {
               perfGroups.Add(
                  new PerformanceView.MetricGroupItem(
                  group,
                  mCounterData.GetRealTimeGroupFor(group),
                  mCounterData.GetSummarizedGroupFor(group)));
            }
            else // Handle the stacked graph... avoid sys, drs, rescpu
            {
               // Stacked chart types leave out the rescpu, sys and drs groups, so those keys never
               // reach mMetricHash in those modes.
               if (group.GroupInfo.Key != "rescpu" &&
                  group.GroupInfo.Key != "sys" &&
                  group.GroupInfo.Key != "drs")
               {
                  perfGroups.Add(new PerformanceView.MetricGroupItem(
                     group, mCounterData.GetRealTimeGroupFor(group),
                     mCounterData.GetSummarizedGroupFor(group)));
               }
            }
         }
         //Sort It...
         {
            // The list is sorted with MetricGroupItemComparer and rebound showing each
            // Description, then every group is checked, which stores default metrics for the new
            // chart type.
            IComparer myComparer = new Util.MetricGroupItemComparer();
            perfGroups.Sort(myComparer);
            mComboMetric.DataSource = perfGroups;
            mComboMetric.DisplayMember = "Description";
            CheckAll(true);
         }
      }
   }
}
