/*
 * A WinForms control that edits a cluster's VM monitoring settings in three places. The cluster
 * sensitivity is set with a three-position slider or, on an existing cluster, with a custom panel.
 * The monitoring state is set with a checkbox or a combo box, depending on
 * ReleaseFeatures.VmMonitoringImprovements. Each VM gets a list row with a configuration cell and,
 * when that feature is on, an application monitoring cell. Callers set EditExistingCluster, then
 * call Initialize with the cluster and VM editors, and only then let OnLoad fill the controls.
 * Cluster changes are written into mDasEditor.VMMonitoringSettings by the slider, checkbox and
 * panel handlers. Per-VM combo choices go through OnCBSelectedChangedCommited and
 * ApplyVmMonitorSettings into mVmEditor, after which the list is rebuilt or its app column
 * refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Util;
using Vmomi.Cluster;
using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   /// <summary>
   /// Summary description for ClusterDasVmMonitoringControl.
   /// </summary>
   internal class ClusterDasVmMonitoringControl : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Data
      /// </summary>
      private const int TRACK_BAR_MIN          = 0;
      /// <summary>
      /// Positions of mSensitivityTrackBar, whose designer Maximum is 2 and whose default Value is
      /// 2, so the slider starts at TRACK_BAR_MAX.
      /// </summary>
      private const int TRACK_BAR_MID          = 1;
      private const int TRACK_BAR_MAX          = 2;
      /// <summary>
      /// Column keys passed to AddTextSubItem for the per-VM configuration cell (subitem 1) and the
      /// application monitoring cell (subitem 2).
      /// </summary>
      private const string VM_MONITOR_COLUMN = "VMmonitoring";
      private const string APP_MONITOR_COLUMN = "VMAppMonitoring";
      private System.Windows.Forms.GroupBox   mGroupBoxDefaultClusterSetting;
      private System.Windows.Forms.CheckBox   mEnableCustomVMMonitoringCheckBox;
      private System.Windows.Forms.Label      mStaticSensitivityName;
      private System.Windows.Forms.Label      mStaticVMMonitoringDetails;
      private System.Windows.Forms.Panel      mSensitivityPanel;
      private System.Windows.Forms.Label      mStaticHigh;
      private System.Windows.Forms.Label      mStaticLow;
      private System.Windows.Forms.GroupBox   mGroupBoxVmSettings;
      private System.Windows.Forms.Label      mStaticLblClusterSettingsOverride;
      /// <summary>
      /// Custom sensitivity panel shown in place of the slider while the custom checkbox is checked
      /// on an existing cluster. Its ValueChanged event copies its settings into mDasEditor.
      /// </summary>
      private ClusterDasCustomVmMonitoringControl mClusterDasCustomVmMonitoring;
      private System.Windows.Forms.TrackBar   mSensitivityTrackBar;
      private System.Windows.Forms.Label      mLabelSensitivityDesc;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Column 0 holds the VM name and icon, column 1 the per-VM configuration combo, and column 2
      /// the application monitoring combo, which exists only when the feature flag is on.
      /// </summary>
      private ListViewEx                      mListViewVmOptions;
      private ColumnHeaderEx                  mColumnHeaderVm;
      private ColumnHeaderEx                  mColumnHeaderVmMonitoring;
      /// <summary>
      /// Null until Initialize runs. The EditExistingCluster setter asserts on this to catch a mode
      /// change made too late.
      /// </summary>
      private IClusterDasEditor mDasEditor = null;
      /// <summary>
      /// Supplies the VM array that PopulateVMList walks by index and that the list handlers read
      /// and write by the index stored in each row's Tag.
      /// </summary>
      private IVmAvailabilityEditor mVmEditor = null;
      /// <summary>
      /// The checkbox group is the monitoring switch without VmMonitoringImprovements. With it, the
      /// combo box in mGroupBoxEnableNew selects the monitoring state instead. The constructor
      /// makes exactly one of the two groups visible.
      /// </summary>
      private System.Windows.Forms.GroupBox mGroupBoxEnable;
      private System.Windows.Forms.CheckBox mCheckBoxEnable;
      private System.Windows.Forms.ComboBox mComboBoxVmMonitoring;
      private ColumnHeaderEx mColumnHeaderAppMonitoring;
      private System.Windows.Forms.GroupBox mGroupBoxEnableNew;
      private System.Windows.Forms.Label staticLabelVmMonitor;
      private System.Windows.Forms.Label staticLabelVmMonitoring;
      /// <summary>
      /// Defaults to true. When false, EnableDisableControls hides custom mode and the per-VM list,
      /// and PopulateVMList returns before touching mVmEditor.
      /// </summary>
      private bool mEditExistingCluster = true;
      private System.Windows.Forms.TableLayoutPanel mTableLayoutPanelMain;
      private System.Windows.Forms.Panel mPanelHeader;
      /// <summary>
      /// Used in Initialize to bind the editor's monitoring value to whichever header control the
      /// feature flag selects.
      /// </summary>
      private readonly ControlBinder mControlBinder = new ControlBinder();

      public ClusterDasVmMonitoringControl()
      {
         InitializeComponent( );

         // by default, add image containing virtualMachine icon
         mColumnHeaderVm.AddColumnImage(Resource.GetImage("icons/virtualMachine"));

         mColumnHeaderVm.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         // The designer sets ColumnImageCount to 1. It is raised here to match the two images just
         // added.
         mColumnHeaderVm.ColumnImageCount = 2;

         // this is to fix the listview selection issue
         mListViewVmOptions.GotFocus += new EventHandler(mListViewVmOptions_GotFocus);
         // Multiple selection lets one combo choice apply to every selected row.
         // OnCBSelectedChangedCommited copies the whole selection before applying.
         mListViewVmOptions.MultiSelect = true;
         // Edits made in the list's combo cells, in either column, arrive through this event.
         mListViewVmOptions.CBSelectedChangedCommited += new CBSelectedChangedCommitedEventHandler(OnCBSelectedChangedCommited);
         if (ReleaseFeatures.VmMonitoringImprovements)
         {
            mGroupBoxEnable.Visible = false;
            mGroupBoxEnableNew.Visible = true;
         }
         else
         {
            // Column 2 is the application monitoring column. It must be removed from both Columns
            // and ColumnsEx so the two stay aligned. PopulateVMList adds no subitem 2 in this
            // mode.
            mListViewVmOptions.Columns.RemoveAt(2);
            mListViewVmOptions.ColumnsEx.RemoveAt(2);
            mGroupBoxEnable.Visible = true;
            mGroupBoxEnableNew.Visible = false;
         }
      }

      /// <summary>
      /// Read by EnableDisableControls and PopulateVMList on every population, so it decides the
      /// layout from the first OnLoad onward.
      /// </summary>
      [Description("Whether editing an existing or new cluster."), Category("Behavior")]
      public bool EditExistingCluster
      {
         get
         {
            return mEditExistingCluster;
         }
         set
         {
            // Initialize binds controls according to this mode and OnLoad reads it, so it must be
            // set before Initialize is called.
            VpxDebug.Assert(mDasEditor == null, "Too late to change mode.");
            mEditExistingCluster = value;
         }
      }

      /// <summary>
      /// Returns mDasEditor.VMMonitoringSettings, the object that the slider, checkbox and custom
      /// panel handlers Populate. Before Initialize, mDasEditor is null and reading this throws.
      /// </summary>
      public VmMonitoringSettings ClusterSettings
      {
         get
         {
            return mDasEditor.VMMonitoringSettings;
         }
      }

      protected override void OnLoad(EventArgs e) {
         // The VM editor is initialized before PopulateVMList reads its Count and per-VM settings.
         // A null mVmEditor skips this step only.
         if (mVmEditor != null) {
            mVmEditor.Initialize();
         }
         // Passing true writes each VM's settings back as the master copy, once, when the page is
         // first shown.
         PopulateUIControls(true);
         base.OnLoad(e);
      }

      /// <summary>
      /// Must run before the control loads, because OnLoad and every handler dereference
      /// mDasEditor. When the feature is on, mVmEditor must be non-null here too.
      /// </summary>
      public void Initialize(IClusterDasEditor editor, IVmAvailabilityEditor vmEditor) {
         mDasEditor = editor;
         mVmEditor = vmEditor;
         // Only the header control that the constructor left visible is bound.
         if (ReleaseFeatures.VmMonitoringImprovements)
         {
            mControlBinder.Bind(mDasEditor.VmAppMonitoringRunning, mComboBoxVmMonitoring);
         }
         else
         {
            // Without the feature, the checkbox is bound to the editor's VMMonitoringRunning
            // value.
            mControlBinder.Bind(mDasEditor.VMMonitoringRunning, mCheckBoxEnable);
         }
         // Changing Checked raises CheckedChanged. That repopulates the UI when the cluster
         // configuration is Custom.
         mEnableCustomVMMonitoringCheckBox.Checked = mDasEditor.VMMonitoringSettings.ClusterConfiguration == VmMonitoringConfiguration.Custom;
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDasVmMonitoringControl));
         this.mGroupBoxDefaultClusterSetting = new System.Windows.Forms.GroupBox();
         this.mClusterDasCustomVmMonitoring = new VpxClient.Cluster.ClusterProperties.DAS.ClusterDasCustomVmMonitoringControl();
         this.mEnableCustomVMMonitoringCheckBox = new System.Windows.Forms.CheckBox();
         this.mStaticSensitivityName = new System.Windows.Forms.Label();
         this.mSensitivityPanel = new System.Windows.Forms.Panel();
         this.mStaticHigh = new System.Windows.Forms.Label();
         this.mStaticLow = new System.Windows.Forms.Label();
         this.mSensitivityTrackBar = new System.Windows.Forms.TrackBar();
         this.mLabelSensitivityDesc = new System.Windows.Forms.Label();
         this.mStaticVMMonitoringDetails = new System.Windows.Forms.Label();
         this.mGroupBoxVmSettings = new System.Windows.Forms.GroupBox();
         this.mListViewVmOptions = new EvteTo.CustomControls.ListViewEx();
         this.mColumnHeaderVm = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderVmMonitoring = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderAppMonitoring = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStaticLblClusterSettingsOverride = new System.Windows.Forms.Label();
         this.mGroupBoxEnable = new System.Windows.Forms.GroupBox();
         this.mCheckBoxEnable = new System.Windows.Forms.CheckBox();
         this.mGroupBoxEnableNew = new System.Windows.Forms.GroupBox();
         this.staticLabelVmMonitor = new System.Windows.Forms.Label();
         this.mComboBoxVmMonitoring = new System.Windows.Forms.ComboBox();
         this.staticLabelVmMonitoring = new System.Windows.Forms.Label();
         this.mTableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
         this.mPanelHeader = new System.Windows.Forms.Panel();
         this.mGroupBoxDefaultClusterSetting.SuspendLayout();
         this.mSensitivityPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSensitivityTrackBar)).BeginInit();
         this.mGroupBoxVmSettings.SuspendLayout();
         this.mGroupBoxEnable.SuspendLayout();
         this.mGroupBoxEnableNew.SuspendLayout();
         this.mTableLayoutPanelMain.SuspendLayout();
         this.mPanelHeader.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupBoxDefaultClusterSetting
         // 
         this.mGroupBoxDefaultClusterSetting.Controls.Add(this.mClusterDasCustomVmMonitoring);
         this.mGroupBoxDefaultClusterSetting.Controls.Add(this.mEnableCustomVMMonitoringCheckBox);
         this.mGroupBoxDefaultClusterSetting.Controls.Add(this.mStaticSensitivityName);
         this.mGroupBoxDefaultClusterSetting.Controls.Add(this.mSensitivityPanel);
         this.mGroupBoxDefaultClusterSetting.Controls.Add(this.mLabelSensitivityDesc);
         resources.ApplyResources(this.mGroupBoxDefaultClusterSetting, "mGroupBoxDefaultClusterSetting");
         this.mGroupBoxDefaultClusterSetting.Name = "mGroupBoxDefaultClusterSetting";
         this.mGroupBoxDefaultClusterSetting.TabStop = false;
         // 
         // mClusterDasCustomVmMonitoring
         // 
         this.mClusterDasCustomVmMonitoring.BackColor = System.Drawing.SystemColors.Control;
         resources.ApplyResources(this.mClusterDasCustomVmMonitoring, "mClusterDasCustomVmMonitoring");
         this.mClusterDasCustomVmMonitoring.Name = "mClusterDasCustomVmMonitoring";
         this.mClusterDasCustomVmMonitoring.ValueChanged += new System.EventHandler(this.mClusterDasCustomVmMonitoring_ValueChanged);
         // 
         // mEnableCustomVMMonitoringCheckBox
         // 
         resources.ApplyResources(this.mEnableCustomVMMonitoringCheckBox, "mEnableCustomVMMonitoringCheckBox");
         this.mEnableCustomVMMonitoringCheckBox.Name = "mEnableCustomVMMonitoringCheckBox";
         this.mEnableCustomVMMonitoringCheckBox.UseVisualStyleBackColor = true;
         this.mEnableCustomVMMonitoringCheckBox.CheckedChanged += new System.EventHandler(this.mEnableCustomVMMonitoringCheckBox_CheckedChanged);
         // 
         // mStaticSensitivityName
         // 
         resources.ApplyResources(this.mStaticSensitivityName, "mStaticSensitivityName");
         this.mStaticSensitivityName.Name = "mStaticSensitivityName";
         // 
         // mSensitivityPanel
         // 
         this.mSensitivityPanel.Controls.Add(this.mStaticHigh);
         this.mSensitivityPanel.Controls.Add(this.mStaticLow);
         this.mSensitivityPanel.Controls.Add(this.mSensitivityTrackBar);
         resources.ApplyResources(this.mSensitivityPanel, "mSensitivityPanel");
         this.mSensitivityPanel.Name = "mSensitivityPanel";
         // 
         // mStaticHigh
         // 
         resources.ApplyResources(this.mStaticHigh, "mStaticHigh");
         this.mStaticHigh.Name = "mStaticHigh";
         // 
         // mStaticLow
         // 
         resources.ApplyResources(this.mStaticLow, "mStaticLow");
         this.mStaticLow.Name = "mStaticLow";
         // 
         // mSensitivityTrackBar
         // 
         resources.ApplyResources(this.mSensitivityTrackBar, "mSensitivityTrackBar");
         this.mSensitivityTrackBar.Maximum = 2;
         this.mSensitivityTrackBar.Name = "mSensitivityTrackBar";
         this.mSensitivityTrackBar.Value = 2;
         this.mSensitivityTrackBar.Scroll += new System.EventHandler(this.mSensitivityTrackBar_Scroll);
         // 
         // mLabelSensitivityDesc
         // 
         resources.ApplyResources(this.mLabelSensitivityDesc, "mLabelSensitivityDesc");
         this.mLabelSensitivityDesc.Name = "mLabelSensitivityDesc";
         // 
         // mStaticVMMonitoringDetails
         // 
         resources.ApplyResources(this.mStaticVMMonitoringDetails, "mStaticVMMonitoringDetails");
         this.mStaticVMMonitoringDetails.Name = "mStaticVMMonitoringDetails";
         // 
         // mGroupBoxVmSettings
         // 
         this.mGroupBoxVmSettings.Controls.Add(this.mListViewVmOptions);
         this.mGroupBoxVmSettings.Controls.Add(this.mStaticLblClusterSettingsOverride);
         resources.ApplyResources(this.mGroupBoxVmSettings, "mGroupBoxVmSettings");
         this.mGroupBoxVmSettings.Name = "mGroupBoxVmSettings";
         this.mGroupBoxVmSettings.TabStop = false;
         // 
         // mListViewVmOptions
         // 
         this.mListViewVmOptions.AllowColumnReorder = true;
         this.mListViewVmOptions.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListViewVmOptions.AntiAliasedText = false;
         this.mListViewVmOptions.ApplyMultiSelectionChanges = false;
         this.mListViewVmOptions.AutoResizeVertical = false;
         this.mListViewVmOptions.AutoSizeColumn = false;
         this.mListViewVmOptions.AutoSizeLastCol = false;
         this.mListViewVmOptions.BackColor = System.Drawing.Color.White;
         this.mListViewVmOptions.CacheFilteredItems = false;
         this.mListViewVmOptions.CanSelectColumn = true;
         this.mListViewVmOptions.CanSelectSubItem = true;
         this.mListViewVmOptions.CanShowHeaderContextMenu = true;
         this.mListViewVmOptions.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewVmOptions.CenterDraw = true;
         this.mListViewVmOptions.ChangeSelectionOnRightClick = true;
         this.mListViewVmOptions.CollapseExpandColumn = null;
         this.mListViewVmOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderVm,
            this.mColumnHeaderVmMonitoring,
            this.mColumnHeaderAppMonitoring});
         this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderVm);
         this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderVmMonitoring);
         this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderAppMonitoring);
         this.mListViewVmOptions.ComboBoxAutoSuggest = false;
         this.mListViewVmOptions.DefaultFilterColumns = null;
         this.mListViewVmOptions.DefaultImageColumn = 0;
         this.mListViewVmOptions.DefaultImageColumnIndex = -1;
         this.mListViewVmOptions.DefaultInlineEditColumnIndex = -1;
         this.mListViewVmOptions.DefaultShowFiltering = false;
         this.mListViewVmOptions.DesignProp = true;
         this.mListViewVmOptions.DisplayMessage = "";
         resources.ApplyResources(this.mListViewVmOptions, "mListViewVmOptions");
         this.mListViewVmOptions.DoubleBuffer = true;
         this.mListViewVmOptions.DrawGrid = false;
         this.mListViewVmOptions.EnableClipboardCopying = true;
         this.mListViewVmOptions.EnableContextMenu = true;
         this.mListViewVmOptions.EnableDelete = false;
         this.mListViewVmOptions.EnableDrag = true;
         this.mListViewVmOptions.EnableRename = true;
         this.mListViewVmOptions.EnableSetRedraw = true;
         this.mListViewVmOptions.EnableShowInView = false;
         this.mListViewVmOptions.EnableShowInViewColor = false;
         this.mListViewVmOptions.EnableSubitemSelection = true;
         this.mListViewVmOptions.EndDrag = false;
         this.mListViewVmOptions.EndTrack = true;
         this.mListViewVmOptions.EscapeEdit = false;
         this.mListViewVmOptions.FullRowSelect = true;
         this.mListViewVmOptions.HasEmbeddedControls = false;
         this.mListViewVmOptions.HasFilterControl = false;
         this.mListViewVmOptions.HeaderColumnsWidthProp = "";
         this.mListViewVmOptions.HeaderControlHeight = 17;
         this.mListViewVmOptions.HeaderControlIntegral = 1;
         this.mListViewVmOptions.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListViewVmOptions.InitialExpandState = true;
         this.mListViewVmOptions.InsertItems = false;
         this.mListViewVmOptions.IntegralHeight = false;
         this.mListViewVmOptions.ItemHeight = 17;
         this.mListViewVmOptions.Loading = false;
         this.mListViewVmOptions.MatrixView = false;
         this.mListViewVmOptions.MaxLengthInlineEditing = 80;
         this.mListViewVmOptions.Name = "mListViewVmOptions";
         this.mListViewVmOptions.PropagateCheckboxStates = true;
         this.mListViewVmOptions.RemoveSelectionOnClick = true;
         this.mListViewVmOptions.RemovingItems = false;
         this.mListViewVmOptions.SavePropWhenDestroyed = false;
         this.mListViewVmOptions.SavePropWhenModified = true;
         this.mListViewVmOptions.ShowLines = false;
         this.mListViewVmOptions.SortedColumnProp = "";
         this.mListViewVmOptions.SubitemSelectionIndex = -1;
         this.mListViewVmOptions.TopLevelContextMenu = true;
         this.mListViewVmOptions.UseCompatibleStateImageBehavior = false;
         this.mListViewVmOptions.UseDefaultLinkColor = true;
         this.mListViewVmOptions.UseHeaderFont = true;
         this.mListViewVmOptions.UseInitialExpandState = true;
         this.mListViewVmOptions.View = System.Windows.Forms.View.Details;
         // 
         // mColumnHeaderVm
         // 
         this.mColumnHeaderVm.AllowDuplicateText = true;
         this.mColumnHeaderVm.AntiAliasedText = false;
         this.mColumnHeaderVm.CanCollapseExpand = false;
         this.mColumnHeaderVm.CanDisposeFont = true;
         this.mColumnHeaderVm.CanDrag = true;
         this.mColumnHeaderVm.CanEdit = false;
         this.mColumnHeaderVm.CanEditMultiSelect = false;
         this.mColumnHeaderVm.CanResize = true;
         this.mColumnHeaderVm.CanShowHide = true;
         this.mColumnHeaderVm.CanSort = true;
         this.mColumnHeaderVm.CheckBoxImage = null;
         this.mColumnHeaderVm.CheckBoxImageCount = 5;
         this.mColumnHeaderVm.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoBox;
         this.mColumnHeaderVm.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.CollapseExpandImage = null;
         this.mColumnHeaderVm.CollapseExpandImageCount = 2;
         this.mColumnHeaderVm.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderVm.ColumnImage = null;
         this.mColumnHeaderVm.ColumnImageCount = 1;
         this.mColumnHeaderVm.ColumnImageCountEx = 1;
         this.mColumnHeaderVm.ColumnImageEx = null;
         this.mColumnHeaderVm.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
         this.mColumnHeaderVm.Custom = false;
         this.mColumnHeaderVm.Disabled = false;
         this.mColumnHeaderVm.HasCheckBox = false;
         this.mColumnHeaderVm.HasMultiLineText = false;
         this.mColumnHeaderVm.HasRadioButton = false;
         this.mColumnHeaderVm.HdrColumnImageCount = 1;
         this.mColumnHeaderVm.HdrImageIndex = 0;
         this.mColumnHeaderVm.HeaderImage = null;
         this.mColumnHeaderVm.Hidden = false;
         this.mColumnHeaderVm.ImageOffset = 4;
         this.mColumnHeaderVm.IntegralHeight = false;
         this.mColumnHeaderVm.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnHeaderVm.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderVm.LinkLabel = false;
         this.mColumnHeaderVm.RadioButtonImage = null;
         this.mColumnHeaderVm.RadioButtonImageCount = 4;
         this.mColumnHeaderVm.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.Selected = false;
         this.mColumnHeaderVm.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderVm.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderVm, "mColumnHeaderVm");
         this.mColumnHeaderVm.TextBoxType = EvteTo.CustomControls.TextBoxType.ReadOnly;
         this.mColumnHeaderVm.TextEx = "";
         this.mColumnHeaderVm.TextWrap = false;
         this.mColumnHeaderVm.ToolTip = null;
         this.mColumnHeaderVm.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.ValidateValue = false;
         this.mColumnHeaderVm.WidthEx = 189;
         // 
         // mColumnHeaderVmMonitoring
         // 
         this.mColumnHeaderVmMonitoring.AllowDuplicateText = true;
         this.mColumnHeaderVmMonitoring.AntiAliasedText = false;
         this.mColumnHeaderVmMonitoring.CanCollapseExpand = false;
         this.mColumnHeaderVmMonitoring.CanDisposeFont = true;
         this.mColumnHeaderVmMonitoring.CanDrag = true;
         this.mColumnHeaderVmMonitoring.CanEdit = true;
         this.mColumnHeaderVmMonitoring.CanEditMultiSelect = true;
         this.mColumnHeaderVmMonitoring.CanResize = true;
         this.mColumnHeaderVmMonitoring.CanShowHide = true;
         this.mColumnHeaderVmMonitoring.CanSort = true;
         this.mColumnHeaderVmMonitoring.CheckBoxImage = null;
         this.mColumnHeaderVmMonitoring.CheckBoxImageCount = 5;
         this.mColumnHeaderVmMonitoring.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoBox;
         this.mColumnHeaderVmMonitoring.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVmMonitoring.CollapseExpandImage = null;
         this.mColumnHeaderVmMonitoring.CollapseExpandImageCount = 2;
         this.mColumnHeaderVmMonitoring.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVmMonitoring.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderVmMonitoring.ColumnImage = null;
         this.mColumnHeaderVmMonitoring.ColumnImageCount = 1;
         this.mColumnHeaderVmMonitoring.ColumnImageCountEx = 1;
         this.mColumnHeaderVmMonitoring.ColumnImageEx = null;
         this.mColumnHeaderVmMonitoring.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
         this.mColumnHeaderVmMonitoring.Custom = false;
         this.mColumnHeaderVmMonitoring.Disabled = false;
         this.mColumnHeaderVmMonitoring.HasCheckBox = false;
         this.mColumnHeaderVmMonitoring.HasMultiLineText = false;
         this.mColumnHeaderVmMonitoring.HasRadioButton = false;
         this.mColumnHeaderVmMonitoring.HdrColumnImageCount = 1;
         this.mColumnHeaderVmMonitoring.HdrImageIndex = 0;
         this.mColumnHeaderVmMonitoring.HeaderImage = null;
         this.mColumnHeaderVmMonitoring.Hidden = false;
         this.mColumnHeaderVmMonitoring.ImageOffset = 4;
         this.mColumnHeaderVmMonitoring.IntegralHeight = false;
         this.mColumnHeaderVmMonitoring.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnHeaderVmMonitoring.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderVmMonitoring.LinkLabel = false;
         this.mColumnHeaderVmMonitoring.RadioButtonImage = null;
         this.mColumnHeaderVmMonitoring.RadioButtonImageCount = 4;
         this.mColumnHeaderVmMonitoring.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVmMonitoring.Selected = false;
         this.mColumnHeaderVmMonitoring.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderVmMonitoring.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderVmMonitoring, "mColumnHeaderVmMonitoring");
         this.mColumnHeaderVmMonitoring.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnHeaderVmMonitoring.TextEx = "";
         this.mColumnHeaderVmMonitoring.TextWrap = false;
         this.mColumnHeaderVmMonitoring.ToolTip = null;
         this.mColumnHeaderVmMonitoring.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVmMonitoring.ValidateValue = false;
         this.mColumnHeaderVmMonitoring.WidthEx = 140;
         // 
         // mColumnHeaderAppMonitoring
         // 
         this.mColumnHeaderAppMonitoring.AllowDuplicateText = true;
         this.mColumnHeaderAppMonitoring.AntiAliasedText = false;
         this.mColumnHeaderAppMonitoring.CanCollapseExpand = false;
         this.mColumnHeaderAppMonitoring.CanDisposeFont = true;
         this.mColumnHeaderAppMonitoring.CanDrag = true;
         this.mColumnHeaderAppMonitoring.CanEdit = true;
         this.mColumnHeaderAppMonitoring.CanEditMultiSelect = true;
         this.mColumnHeaderAppMonitoring.CanResize = true;
         this.mColumnHeaderAppMonitoring.CanShowHide = true;
         this.mColumnHeaderAppMonitoring.CanSort = true;
         this.mColumnHeaderAppMonitoring.CheckBoxImage = null;
         this.mColumnHeaderAppMonitoring.CheckBoxImageCount = 5;
         this.mColumnHeaderAppMonitoring.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoBox;
         this.mColumnHeaderAppMonitoring.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderAppMonitoring.CollapseExpandImage = null;
         this.mColumnHeaderAppMonitoring.CollapseExpandImageCount = 2;
         this.mColumnHeaderAppMonitoring.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderAppMonitoring.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnHeaderAppMonitoring.ColumnImage = null;
         this.mColumnHeaderAppMonitoring.ColumnImageCount = 1;
         this.mColumnHeaderAppMonitoring.ColumnImageCountEx = 1;
         this.mColumnHeaderAppMonitoring.ColumnImageEx = null;
         this.mColumnHeaderAppMonitoring.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
         this.mColumnHeaderAppMonitoring.Custom = false;
         this.mColumnHeaderAppMonitoring.Disabled = false;
         this.mColumnHeaderAppMonitoring.HasCheckBox = false;
         this.mColumnHeaderAppMonitoring.HasMultiLineText = false;
         this.mColumnHeaderAppMonitoring.HasRadioButton = false;
         this.mColumnHeaderAppMonitoring.HdrColumnImageCount = 1;
         this.mColumnHeaderAppMonitoring.HdrImageIndex = 0;
         this.mColumnHeaderAppMonitoring.HeaderImage = null;
         this.mColumnHeaderAppMonitoring.Hidden = false;
         this.mColumnHeaderAppMonitoring.ImageOffset = 4;
         this.mColumnHeaderAppMonitoring.IntegralHeight = false;
         this.mColumnHeaderAppMonitoring.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.mColumnHeaderAppMonitoring.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderAppMonitoring.LinkLabel = false;
         this.mColumnHeaderAppMonitoring.RadioButtonImage = null;
         this.mColumnHeaderAppMonitoring.RadioButtonImageCount = 6;
         this.mColumnHeaderAppMonitoring.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderAppMonitoring.Selected = false;
         this.mColumnHeaderAppMonitoring.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderAppMonitoring.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderAppMonitoring, "mColumnHeaderAppMonitoring");
         this.mColumnHeaderAppMonitoring.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnHeaderAppMonitoring.TextEx = "";
         this.mColumnHeaderAppMonitoring.TextWrap = false;
         this.mColumnHeaderAppMonitoring.ToolTip = null;
         this.mColumnHeaderAppMonitoring.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderAppMonitoring.ValidateValue = false;
         this.mColumnHeaderAppMonitoring.WidthEx = 140;
         // 
         // mStaticLblClusterSettingsOverride
         // 
         resources.ApplyResources(this.mStaticLblClusterSettingsOverride, "mStaticLblClusterSettingsOverride");
         this.mStaticLblClusterSettingsOverride.Name = "mStaticLblClusterSettingsOverride";
         // 
         // mGroupBoxEnable
         // 
         this.mGroupBoxEnable.Controls.Add(this.mCheckBoxEnable);
         this.mGroupBoxEnable.Controls.Add(this.mStaticVMMonitoringDetails);
         resources.ApplyResources(this.mGroupBoxEnable, "mGroupBoxEnable");
         this.mGroupBoxEnable.Name = "mGroupBoxEnable";
         this.mGroupBoxEnable.TabStop = false;
         // 
         // mCheckBoxEnable
         // 
         resources.ApplyResources(this.mCheckBoxEnable, "mCheckBoxEnable");
         this.mCheckBoxEnable.Name = "mCheckBoxEnable";
         this.mCheckBoxEnable.UseVisualStyleBackColor = true;
         // 
         // mGroupBoxEnableNew
         // 
         this.mGroupBoxEnableNew.Controls.Add(this.staticLabelVmMonitor);
         this.mGroupBoxEnableNew.Controls.Add(this.mComboBoxVmMonitoring);
         this.mGroupBoxEnableNew.Controls.Add(this.staticLabelVmMonitoring);
         resources.ApplyResources(this.mGroupBoxEnableNew, "mGroupBoxEnableNew");
         this.mGroupBoxEnableNew.Name = "mGroupBoxEnableNew";
         this.mGroupBoxEnableNew.TabStop = false;
         // 
         // staticLabelVmMonitor
         // 
         resources.ApplyResources(this.staticLabelVmMonitor, "staticLabelVmMonitor");
         this.staticLabelVmMonitor.Name = "staticLabelVmMonitor";
         // 
         // mComboBoxVmMonitoring
         // 
         this.mComboBoxVmMonitoring.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxVmMonitoring, "mComboBoxVmMonitoring");
         this.mComboBoxVmMonitoring.Name = "mComboBoxVmMonitoring";
         this.mComboBoxVmMonitoring.SelectionChangeCommitted += new System.EventHandler(this.mComboBoxVmMonitoring_SelectionChangeCommitted);
         // 
         // staticLabelVmMonitoring
         // 
         resources.ApplyResources(this.staticLabelVmMonitoring, "staticLabelVmMonitoring");
         this.staticLabelVmMonitoring.Name = "staticLabelVmMonitoring";
         // 
         // mTableLayoutPanelMain
         // 
         resources.ApplyResources(this.mTableLayoutPanelMain, "mTableLayoutPanelMain");
         this.mTableLayoutPanelMain.Controls.Add(this.mPanelHeader, 0, 0);
         this.mTableLayoutPanelMain.Controls.Add(this.mGroupBoxVmSettings, 0, 2);
         this.mTableLayoutPanelMain.Controls.Add(this.mGroupBoxDefaultClusterSetting, 0, 1);
         this.mTableLayoutPanelMain.Name = "mTableLayoutPanelMain";
         // 
         // mPanelHeader
         // 
         resources.ApplyResources(this.mPanelHeader, "mPanelHeader");
         this.mPanelHeader.Controls.Add(this.mGroupBoxEnable);
         this.mPanelHeader.Controls.Add(this.mGroupBoxEnableNew);
         this.mPanelHeader.Name = "mPanelHeader";
         // 
         // ClusterDasVmMonitoringControl
         // 
         this.Controls.Add(this.mTableLayoutPanelMain);
         resources.ApplyResources(this, "$this");
         this.Name = "ClusterDasVmMonitoringControl";
         this.mGroupBoxDefaultClusterSetting.ResumeLayout(false);
         this.mGroupBoxDefaultClusterSetting.PerformLayout();
         this.mSensitivityPanel.ResumeLayout(false);
         this.mSensitivityPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSensitivityTrackBar)).EndInit();
         this.mGroupBoxVmSettings.ResumeLayout(false);
         this.mGroupBoxVmSettings.PerformLayout();
         this.mGroupBoxEnable.ResumeLayout(false);
         this.mGroupBoxEnableNew.ResumeLayout(false);
         this.mGroupBoxEnableNew.PerformLayout();
         this.mTableLayoutPanelMain.ResumeLayout(false);
         this.mTableLayoutPanelMain.PerformLayout();
         this.mPanelHeader.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion


      /// <summary>
      /// When bSyncMasterArray is true, the settings read for each VM also become its master
      /// values.
      /// </summary>
      private void PopulateUIControls(bool bSyncMasterArray) {
         // Enabled and visible states are set first from the checkbox and the mode, so the value
         // loading below works on the layout the user will see.
         EnableDisableControls();

         // In custom mode the track bar is left alone. A configuration outside the three presets
         // leaves the track bar where it was.
         if (mEnableCustomVMMonitoringCheckBox.Checked) {
            mClusterDasCustomVmMonitoring.SetSettings(mDasEditor.VMMonitoringSettings);
         } else {
            // Setting Value from code does not raise Scroll, so loading the preset here does not
            // Populate the settings again.
            switch (mDasEditor.VMMonitoringSettings.ClusterConfiguration) {
               case VmMonitoringConfiguration.High:
                  mSensitivityTrackBar.Value = TRACK_BAR_MAX;
                  break;
               case VmMonitoringConfiguration.Medium:
                  mSensitivityTrackBar.Value = TRACK_BAR_MID;
                  break;
               case VmMonitoringConfiguration.Low:
                  mSensitivityTrackBar.Value = TRACK_BAR_MIN;
                  break;
               default:
                  break;
            }
            // The description follows the slider position just set, read back through
            // CurrentConfiguration.
            UpdateSensitivityDescription();
         }

         // The list is rebuilt last. For a new cluster this call returns at once.
         PopulateVMList(bSyncMasterArray);
      }


      /// <summary>
      /// A new cluster has no per-VM list and no custom mode, so only the preset slider is offered.
      /// </summary>
      private void EnableDisableControls() {
         // On an existing cluster the slider and the custom panel alternate with the checkbox:
         // checked shows the panel and disables the slider, unchecked does the reverse.
         if (mEditExistingCluster) {
            bool bEnable = !mEnableCustomVMMonitoringCheckBox.Checked;
            mSensitivityPanel.Enabled = bEnable;
            mLabelSensitivityDesc.Visible = bEnable;
            mClusterDasCustomVmMonitoring.Visible = !bEnable;
         } else {
            // A new cluster keeps the slider and its description on and hides the custom checkbox,
            // the custom panel and the VM group box.
            mSensitivityPanel.Enabled = true;
            mLabelSensitivityDesc.Visible = true;

            mEnableCustomVMMonitoringCheckBox.Visible = false;
            mClusterDasCustomVmMonitoring.Visible = false;

            mGroupBoxVmSettings.Visible = false;                        
         }
      }


      /// <summary>
      /// For Custom no case matches and the label keeps its old text. The label is hidden in that
      /// mode.
      /// </summary>
      private void UpdateSensitivityDescription() {
         switch(CurrentConfiguration)
         {
            case VmMonitoringConfiguration.High:
               mLabelSensitivityDesc.Text = Resource.GetString("Cluster.Properties.VMMonitoringHigh");
               break;
            case VmMonitoringConfiguration.Medium:
               mLabelSensitivityDesc.Text = Resource.GetString("Cluster.Properties.VMMonitoringMedium");
               break;
            case VmMonitoringConfiguration.Low:
               mLabelSensitivityDesc.Text = Resource.GetString("Cluster.Properties.VMMonitoringLow");
               break;
         }
      }


      /// <summary>
      /// Used by the Scroll handler and by UpdateSensitivityDescription. Example: with the checkbox
      /// clear and the slider at 1, it returns the configuration whose value is 1, Medium.
      /// </summary>
      private VmMonitoringConfiguration CurrentConfiguration
      {
         get
         {
            VmMonitoringConfiguration config = VmMonitoringConfiguration.Custom;

            if (!mEnableCustomVMMonitoringCheckBox.Checked) {
               // The track bar position is cast straight to the configuration, so Low, Medium and
               // High must keep the values 0, 1 and 2 that TRACK_BAR_MIN, TRACK_BAR_MID and
               // TRACK_BAR_MAX use, as the switch in PopulateUIControls also assumes.
               config = (VmMonitoringConfiguration)mSensitivityTrackBar.Value;
            }

            return config;
         }
      }

      /// <summary>
      /// Rows are rebuilt from scratch. Secondary VMs are skipped, so a row's position need not
      /// equal its VM index. The index is kept in the item's Tag instead.
      /// </summary>
      private void PopulateVMList(bool bSyncMasterArray) {
         if (!mEditExistingCluster) {
            return;
         }

         mListViewVmOptions.BeginUpdate();
         // Existing rows are dropped so the loop can add one fresh row for each non-secondary VM.
         mListViewVmOptions.RemoveItems(false);
         //for each virtual machine in the HA array
         for (int i = 0; i < mVmEditor.Count; ++i) {
            // Don't add secondary vms to the list, since they aren't individually configurable.
            VpxDebug.Assert(mVmEditor.FtEditor != null, "Null reference of FtEditor");
            if (mVmEditor.FtEditor.IsSecondaryVm(mVmEditor.GetVirtualMachine(i))) {
               continue;
            }

            ListViewItem item = new ListViewItem();
            // The index is read back elsewhere as ((ItemInfo)item.Tag).Tag. ApplyVmMonitorSettings
            // and UpdateAppMonitoringColumn depend on it.
            item.Tag = new ItemInfo(i);

            string machineName = mVmEditor.GetMachineName(i);

            // Index 0 is the plain VM image and index 1 the primary image, matching the two images
            // added in the constructor.
            int imageIndex = 0; //for HA, always use VM icon

            // Display the Primary VM icon for Primary VMs.
            if (mVmEditor.FtEditor.IsPrimaryVm(mVmEditor.GetVirtualMachine(i))) {
               imageIndex = 1;
            }

            // Subitem 0 shows the VM name. The returned TextObject's ImageIndex then picks the
            // plain or primary icon.
            TextObject to = mListViewVmOptions.AddTextSubItem(item, @"" /* tooltip */, 0 /* use the first image wirh FT icon */, machineName);
            to.ImageIndex = imageIndex;

            VmMonitoringSettings vmSettings = mVmEditor.GetVmMonitoringSettings(i); //virtual machine information 
            // The selected entry is the per-VM configuration's numeric value, so the
            // VMMonitoringStrings.LIST order must follow that enum.
            mListViewVmOptions.AddTextSubItem(item, VMMonitoringStrings.LIST, (int)vmSettings.PerVmConfiguration,
                                              VM_MONITOR_COLUMN, 1
            );
            // The app cell first selects Include or Exclude from the VM's stored state. A VM with
            // no stored state takes the cluster combo box's state through GetAppStateIndex.
            if (ReleaseFeatures.VmMonitoringImprovements)
            {
               mListViewVmOptions.AddTextSubItem(item, AppMonitoringStrings.LIST, GetAppStateIndex(vmSettings.AppMonitoring), APP_MONITOR_COLUMN, 2);
            }
            // The row is added only after all its subitems exist, so SubItems[1] and SubItems[2]
            // line up with the configuration and app columns.
            mListViewVmOptions.Items.Add(item);

            // don't allow null or invalid values to persist
            if (bSyncMasterArray) {
               // Writing the values back makes the master array hold the same values the list
               // shows.
               mVmEditor.SetVmMonitorSettingsMaster(i, vmSettings);
            }

         } //end of for loop

         // EndUpdate closes the BeginUpdate above, so the list redraws once after the rebuild.
         mListViewVmOptions.EndUpdate();
         // The app column's enabled state depends on each VM's configuration and on the cluster
         // combo box, so it is refreshed after every rebuild.
         UpdateAppMonitoringColumn();
      }

      private void UpdateAppMonitoringColumn()
      {
         // Without the feature there is no column 2 to refresh.
         if (!ReleaseFeatures.VmMonitoringImprovements)
         {
            return;
         }

         mListViewVmOptions.BeginUpdate();

         foreach (ListViewItem item in mListViewVmOptions.Items)
         {
            // The VM's settings are looked up by its array index, because row positions shift when
            // secondary VMs are skipped.
            var vmIndex = (int)((ItemInfo)item.Tag).Tag;
            var settings = mVmEditor.GetVmMonitoringSettings(vmIndex);
            // Subitem 2 is the application monitoring column added in PopulateVMList.
            var vmSubItem = item.SubItems[2];

            if (vmSubItem != null)
            {
               var editAppMonitor = mListViewVmOptions.GetObject(vmSubItem) as TextObject;
               // The text list is overwritten with NA so a disabled cell offers only NA. The
               // branch below restores Include/Exclude and the VM's real state once the cell is
               // editable again.
               editAppMonitor.Disabled = !IsAppMonitorEditable(settings.PerVmConfiguration);

               // Example: a VM set to Disabled shows NA, and both list entries become NA. When it
               // is later set to High while the cluster combo shows vmAndAppMonitoring, the branch
               // below restores Include and Exclude and shows its stored or inherited state.
               if (editAppMonitor.Disabled)
               {
                  // Checking the text first leaves rows already showing NA untouched.
                  if (vmSubItem.Text != AppMonitoringStrings.NA)
                  {
                     editAppMonitor.TextList[(int)AppStateIndex.Include] = AppMonitoringStrings.NA;
                     editAppMonitor.TextList[(int)AppStateIndex.Exclude] = AppMonitoringStrings.NA;
                     vmSubItem.Text = AppMonitoringStrings.NA;
                  }
               }
               else if (vmSubItem.Text == AppMonitoringStrings.NA)
               {
                  editAppMonitor.TextList[(int)AppStateIndex.Include] = AppMonitoringStrings.INCLUDE;
                  editAppMonitor.TextList[(int)AppStateIndex.Exclude] = AppMonitoringStrings.EXCLUDE;
                  // The selected entry gets the same index that GetAppStateIndex gave in
                  // PopulateVMList, so it matches the text set next.
                  editAppMonitor.MultiLineIndex = GetAppStateIndex(settings.AppMonitoring);
                  vmSubItem.Text = GetAppStateText(settings.AppMonitoring);
               }
            }
         }

         mListViewVmOptions.EndUpdate();
      }


      /// <summary>
      /// Either argument may be null. A cancelled custom dialog passes null settings, and only the
      /// non-null part is applied.
      /// </summary>
      void ApplyVmMonitorSettings(ListViewItem[] lastSelectedItems, VmMonitoringSettings lastEnteredVmSettings, string lastEnteredAppMonitor)
      {
         if (lastSelectedItems == null)
         {
            return;
         }
         // Set only when a VM's configuration text changes, which calls for a full rebuild instead
         // of a column refresh.
         var updateVmSettings = false;
         if (lastEnteredVmSettings != null)
         {
            foreach (var item in lastSelectedItems)
            {
               // DO NOT CHANGE THIS to item.Index - must index into VM array
               var vmIndex = (int)((ItemInfo)item.Tag).Tag;
               // The VM's current app monitoring value is kept, unless a rule below overrides it.
               lastEnteredVmSettings.AppMonitoring = GetAppMonitoring(vmIndex);
               // A VM that follows cluster settings always gets vmAndAppMonitoring. For example,
               // choosing Cluster Settings on a VM marked Exclude turns it back to Include, and
               // the list is rebuilt.
               if (lastEnteredVmSettings.PerVmConfiguration == VmMonitoringPerVmConfiguration.ClusterSettings &&
                   lastEnteredVmSettings.AppMonitoring != GetAppMonitoring(AppMonitoringStrings.INCLUDE))
               {
                  lastEnteredVmSettings.AppMonitoring = GetAppMonitoring(AppMonitoringStrings.INCLUDE);
                  updateVmSettings = true;
               }
               else if (lastEnteredVmSettings.PerVmConfiguration != VmMonitoringPerVmConfiguration.ClusterSettings && lastEnteredVmSettings.PerVmConfiguration != VmMonitoringPerVmConfiguration.Disabled  && lastEnteredVmSettings.AppMonitoring.CompareTo("vmMonitoringDisabled") == 0)
               {
                  // GetAppMonitoring maps any text other than INCLUDE, NA included, to
                  // vmMonitoringOnly. So a VM given its own sensitivity no longer carries
                  // "vmMonitoringDisabled".
                  lastEnteredVmSettings.AppMonitoring = GetAppMonitoring(AppMonitoringStrings.NA);
               }

               // The same lastEnteredVmSettings object is passed for every selected VM, with
               // AppMonitoring reassigned for each VM before the call.
               mVmEditor.SetVmMonitorSettings(vmIndex, lastEnteredVmSettings);
            }
         }

         // An Include or Exclude choice skips VMs whose configuration is Disabled. Those VMs keep
         // their settings.
         if (lastEnteredAppMonitor != null)
         {
            VmMonitoringSettings appMonitorSettings = null;
            foreach (var item in lastSelectedItems)
            {
               // DO NOT CHANGE THIS to item.Index - must index into VM array
               var vmIndex = (int)((ItemInfo)item.Tag).Tag;
               appMonitorSettings = mVmEditor.GetVmMonitoringSettings(vmIndex);
               if (appMonitorSettings.PerVmConfiguration != VmMonitoringPerVmConfiguration.Disabled)
               {
                  if (lastEnteredAppMonitor == AppMonitoringStrings.EXCLUDE && appMonitorSettings.PerVmConfiguration == VmMonitoringPerVmConfiguration.ClusterSettings)
                  {
                     // Excluding a VM that follows cluster settings turns it into a per-VM copy of
                     // the cluster settings. The exclusion then belongs to that VM alone, and its
                     // configuration column changes, so the whole list is rebuilt.
                     appMonitorSettings = new VmMonitoringSettings(VmMonitoringSettings.Mode.PerVM);
                     appMonitorSettings.Populate(mDasEditor.VMMonitoringSettings);
                     updateVmSettings = true;
                  }
                  // INCLUDE stores vmAndAppMonitoring and EXCLUDE stores vmMonitoringOnly, both
                  // through GetAppMonitoring(string).
                  appMonitorSettings.AppMonitoring = GetAppMonitoring(lastEnteredAppMonitor);
                  mVmEditor.SetVmMonitorSettings(vmIndex, appMonitorSettings);
               }
            }
         }
         // A full rebuild is needed only when a row's configuration text changed. Otherwise
         // refreshing the app column is enough.
         if (updateVmSettings)
         {
            // Passing false leaves the master array untouched. Only the first population in OnLoad
            // writes it.
            PopulateVMList(false);
         }
         else
         {
            UpdateAppMonitoringColumn();
         }
      }

      /// <summary>
      /// A VM with no stored value inherits the state chosen in the cluster combo box. That combo
      /// box must have a selection here.
      /// </summary>
      private string GetAppMonitoring(int vmIndex)
      {
         var appMonitorSettings = mVmEditor.GetVmMonitoringSettings(vmIndex);
         // A stored value is returned as is. Only a null value falls back to the combo box.
         var vcAppMonitorSettings = appMonitorSettings.AppMonitoring;
         if (vcAppMonitorSettings == null)
         {
            vcAppMonitorSettings = (string)(DasVmMonitoringStateLookup.State.VcKey(mComboBoxVmMonitoring.SelectedItem.ToString()));
         }
         return vcAppMonitorSettings;
      }

      /// <summary>
      /// Only the exact INCLUDE text maps to vmAndAppMonitoring. Every other text maps to
      /// vmMonitoringOnly, and both go through Helper.GetServerFormatValue on the enum name. The
      /// argument must be non-null, because Equals is called on it.
      /// </summary>
      private string GetAppMonitoring(string appMonitoring)
      {
         var value = "";
         if (appMonitoring.Equals(AppMonitoringStrings.INCLUDE))
         {
            value = Helper.GetServerFormatValue(DasConfigInfo.VmMonitoringState.vmAndAppMonitoring.ToString());
         }
         else
         {
            value = Helper.GetServerFormatValue(DasConfigInfo.VmMonitoringState.vmMonitoringOnly.ToString());
         }
         return value;
      }

      private bool IsAppMonitorEditable(VmMonitoringPerVmConfiguration perVmConfig)
      {
         if (perVmConfig == VmMonitoringPerVmConfiguration.Disabled)
         {
            return false;
         }

         // Application monitoring can be edited per VM only when the cluster combo box is set to
         // vmAndAppMonitoring and the VM's own monitoring is not disabled.
         return (GetVmMonitoringIndex() == (int)DasConfigInfo.VmMonitoringState.vmAndAppMonitoring);
      }

      /// <summary>
      /// Turns the combo's display text into a key with VcKey, then into that key's position in the
      /// VmMonitoringState enum. The result can then be compared with the enum's integer values.
      /// SelectedItem must be non-null.
      /// </summary>
      private int GetVmMonitoringIndex()
      {
         var selectedItemText = mComboBoxVmMonitoring.SelectedItem.ToString();
         var vcKey = (string)(DasVmMonitoringStateLookup.State.VcKey(selectedItemText));
         return DasVmMonitoringStateLookup.State.IndexOfVMODLEnum(vcKey);
      }

      /// <summary>
      /// A null key falls back to the cluster combo box. Any state other than vmAndAppMonitoring
      /// counts as exclude.
      /// </summary>
      private int GetAppStateIndex(string vcKey)
      {
         // Starts at Exclude and moves to Include only when the looked-up index equals
         // vmAndAppMonitoring.
         var ret = (int)AppStateIndex.Exclude;
         int index;
         if (vcKey != null)
         {
            index = DasVmMonitoringStateLookup.State.IndexOfVMODLEnum(vcKey);
         }
         else
         {
            index = this.GetVmMonitoringIndex();
         }
         if (index == (int)DasConfigInfo.VmMonitoringState.vmAndAppMonitoring)
         {
            ret = (int)AppStateIndex.Include;
         }

         return ret;
      }

      /// <summary>
      /// Makes the same decision as GetAppStateIndex but returns display text instead of a list
      /// index. The two must agree, so a cell's text matches its selected entry.
      /// </summary>
      private string GetAppStateText(string vcKey)
      {
         var ret = AppMonitoringStrings.EXCLUDE;
         int index;
         if (vcKey != null)
         {
            index = DasVmMonitoringStateLookup.State.IndexOfVMODLEnum(vcKey);
         }
         else
         {
            index = this.GetVmMonitoringIndex();
         }
         if (index == (int)DasConfigInfo.VmMonitoringState.vmAndAppMonitoring)
         {
            ret = AppMonitoringStrings.INCLUDE;
         }

         return ret;
      }

      private void mListViewVmOptions_GotFocus(object sender, System.EventArgs e) {
         // fix listview selection issue by selecting first item.
         if (mListViewVmOptions.SelectedItems.Count == 0 && mListViewVmOptions.Items.Count > 0) { //make sure there is an initial selection
            // Selecting the first row on focus gives keyboard users a selection to act on in the
            // list.
            mListViewVmOptions.Items[0].Selected = true;
         }
      }

      /// <summary>
      /// Scroll is raised by user movement of the slider, so the editor's settings change only on
      /// user input, never when PopulateUIControls sets Value.
      /// </summary>
      private void mSensitivityTrackBar_Scroll(object sender, System.EventArgs e) {
         // Moving the slider immediately replaces the cluster settings with the chosen preset's
         // values.
         mDasEditor.VMMonitoringSettings.Populate(CurrentConfiguration);
         UpdateSensitivityDescription();
      }

      /// <summary>
      /// Checking the box keeps the current settings and shows them in the custom panel. Either way
      /// the UI is repopulated with false, so the VM master array is not rewritten.
      /// </summary>
      private void mEnableCustomVMMonitoringCheckBox_CheckedChanged(object sender, System.EventArgs e) {
         if (!mEnableCustomVMMonitoringCheckBox.Checked) {
            // Leaving custom mode resets the settings to the preset under the slider. Values
            // entered in custom mode are not kept.
            mDasEditor.VMMonitoringSettings.Populate((VmMonitoringConfiguration)mSensitivityTrackBar.Value);
         }
         PopulateUIControls(false);
      }

      /// <summary>
      /// The chosen text tells which column the edit came from. A sender that is not a ComboBoxEx,
      /// or an empty selection, is ignored.
      /// </summary>
      void OnCBSelectedChangedCommited(object sender, CBSelectedChangedCommitedEventArgsEx e)
      {
         ComboBoxEx cb = sender as ComboBoxEx;
         if (cb != null && mListViewVmOptions.SelectedItems.Count > 0)
         {
            VpxDebug.Assert(mVmEditor != null);
            VmMonitoringSettings lastEnteredVmSettings = null;
            string lastEnteredAppMonitor = null;

            string displayText = cb.Text;
            // The selection is copied before any dialog opens, so the values apply to the rows
            // selected when the choice was made.
            var lastSelectedItems = new ListViewItem[mListViewVmOptions.SelectedItems.Count];
            mListViewVmOptions.SelectedItems.CopyTo(lastSelectedItems, 0);
            // Include/Exclude come only from the app column. Every other text comes from the
            // configuration column.
            if (displayText.Equals(AppMonitoringStrings.INCLUDE) || displayText.Equals(AppMonitoringStrings.EXCLUDE))
            {
               lastEnteredAppMonitor = displayText;
            }
            else
            {
               // Only the first selected VM's values seed the custom dialog. The result is then
               // applied to all selected rows.
               var firstVMIndex = (int)((ItemInfo)mListViewVmOptions.SelectedItems[0].Tag).Tag;
               // Each fixed choice builds a fresh settings object for that per-VM configuration.
               // ApplyVmMonitorSettings then fills in its app monitoring value.
               if (displayText.Equals(VMMonitoringStrings.CLUSTER_SETTINGS))
               {
                  lastEnteredVmSettings = new VmMonitoringSettings(VmMonitoringPerVmConfiguration.ClusterSettings);
               }
               else if (displayText.Equals(VMMonitoringStrings.HIGH))
               {
                  lastEnteredVmSettings = new VmMonitoringSettings(VmMonitoringPerVmConfiguration.High);
               }
               else if (displayText.Equals(VMMonitoringStrings.MEDIUM))
               {
                  lastEnteredVmSettings = new VmMonitoringSettings(VmMonitoringPerVmConfiguration.Medium);
               }
               else if (displayText.Equals(VMMonitoringStrings.LOW))
               {
                  lastEnteredVmSettings = new VmMonitoringSettings(VmMonitoringPerVmConfiguration.Low);
               }
               else if (displayText.Equals(VMMonitoringStrings.DISABLED))
               {
                  lastEnteredVmSettings = new VmMonitoringSettings(VmMonitoringPerVmConfiguration.Disabled);
               }
               else if (displayText.Equals(VMMonitoringStrings.CUSTOM))
               {
                  using (var dialog = new ClusterVmMonitoringForm())
                  {
                     VmMonitoringSettings vmSetting = mVmEditor.GetVmMonitoringSettings(firstVMIndex);
                     // A VM following cluster settings is shown with the cluster's current values,
                     // so the dialog starts from what is in effect.
                     if (vmSetting.PerVmConfiguration == VmMonitoringPerVmConfiguration.ClusterSettings)
                     {
                        vmSetting.SetClusterSettings(this.mDasEditor.VMMonitoringSettings);
                     }
                     dialog.Settings = vmSetting;
                     var result = dialog.ShowDialog();
                     // On cancel lastEnteredVmSettings stays null, and nothing is changed.
                     if (DialogResult.OK == result)
                     {
                        lastEnteredVmSettings = new VmMonitoringSettings(VmMonitoringSettings.Mode.PerVM);
                        lastEnteredVmSettings.Populate(dialog.Settings);
                     }
                  }
               }
               else
               {
                  // Unrecognized text trips the debug assertion, and the handler returns without
                  // calling ApplyVmMonitorSettings.
                  VpxDebug.Assert(false, "Unknown VmMonitoring state");
                  return;
               }
            }
            // At most one of the two values is non-null here. Both are null only after a cancelled
            // custom dialog, and then nothing is applied.
            ApplyVmMonitorSettings(lastSelectedItems, lastEnteredVmSettings, lastEnteredAppMonitor);
         }
      }

      private void mClusterDasCustomVmMonitoring_ValueChanged(object sender, EventArgs e) {
         // Edits in the custom panel reach the editor only while custom mode is on.
         if (mEnableCustomVMMonitoringCheckBox.Checked) {
            mDasEditor.VMMonitoringSettings.Populate(mClusterDasCustomVmMonitoring.GetSettings());
         }
      }

      protected override bool ProcessDialogKey(Keys keyData) {
         // Keys go to the list's DoProcessKey first. Only keys it does not consume reach the base
         // dialog processing.
         if (mListViewVmOptions.DoProcessKey(keyData)) {
            // When the list has consumed the key, false is returned. The base dialog processing
            // then does not act on the same key.
            return false;
         }
         return base.ProcessDialogKey(keyData);
      }

      private void mComboBoxVmMonitoring_SelectionChangeCommitted(object sender, EventArgs e)
      {
         // Changing the cluster state can make app cells editable or not, so the column is
         // refreshed without rebuilding rows.
         UpdateAppMonitoringColumn();
      }
   }
}
