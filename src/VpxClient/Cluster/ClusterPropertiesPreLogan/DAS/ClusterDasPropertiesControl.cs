/*
 * A Windows Forms control shows a cluster's HA settings: admission control, allowed host failures,
 * restart priority, isolation response and VM monitoring sensitivity. A controller holds the
 * current health-monitoring settings and pushes each change to the view and to the editor's
 * advanced options. An editor implementation holds values loaded from a DasConfigInfo and builds a
 * reconfigure spec from the ones that were modified. Initialize binds the plain controls to the
 * editor through a ControlBinder, and the controller then loads the editor's advanced options and
 * calls DisplayHmSettings back on the control. Scroll, checkbox and button events go to the
 * controller. Its change methods act only once Initialize has supplied an editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS {
   internal class ClusterDasPropertiesControl : UserControl, VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.Views.IHaSettingsView {
      #region UI controls
      GroupBox mHostFailuresGroupBox;
      GroupBox mAdmissionControlGroupBox;
      RadioButton mAdmissionControlOnRadioButton;
      RadioButton mAdmissionControlOffRadioButton;
      Button mButtonAdvancedOptions;
      ComboBox mComboBoxIsoResponse;
      ComboBox mComboBoxRestartPriority;
      Label mStaticIsolationResponse;
      Label mStaticRestartPriority;
      GroupBox vmMonitorGroupBox;
      Label mStaticVMMonitoringDetails;
      CheckBox mEnableVMMonitoringCheckBox;
      Panel mVMMonitoringPanel;
      Panel mSensitivityPanel;
      Label mStaticHigh;
      Label mStaticLow;
      TrackBar mSensitivityTrackBar;
      Label mStaticLowSensitivity;
      Label mStaticSensitivityName;
      Panel mCustomPanel;
      Label mStaticCustom;
      Label mStaticHighSensitivity;
      Label mStaticMiddleSensitivity;
      Label mStaticCustomSentitivity;
      Label mStaticAdmisionControl;
      NumericUpDown mAllowedHostFailureCount;
      Label mStaticHostFailureCount;
      System.ComponentModel.Container components;

      /// <summary>
      /// Holds the bindings made in Initialize between the editor's values and the radio buttons,
      /// numeric box and combo boxes.
      /// </summary>
      VpxClient.Common.ControlBinding.ControlBinder mControlBinder = new VpxClient.Common.ControlBinding.ControlBinder();

      VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.Controllers.VMHmSettingsController mDasController;
      #endregion

      public ClusterDasPropertiesControl() {
         InitializeComponent();
         // The controller keeps this control as its view and calls DisplayHmSettings back on it,
         // but it shows nothing until Initialize gives it an editor.
         mDasController = new VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.Controllers.VMHmSettingsController(this);
      }

      #region InitializeComponent
      /// <summary>
      /// Text, positions and sizes come from the resource file through ApplyResources. The host
      /// failure box is limited to 1..4 with 1 as the start value, and the trackbar has Maximum 2
      /// and starts at 2. The Scroll, CheckedChanged and Click handlers are wired here.
      /// </summary>
      void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDasPropertiesControl));
         this.mHostFailuresGroupBox = new System.Windows.Forms.GroupBox();
         this.mComboBoxIsoResponse = new System.Windows.Forms.ComboBox();
         this.mComboBoxRestartPriority = new System.Windows.Forms.ComboBox();
         this.mStaticIsolationResponse = new System.Windows.Forms.Label();
         this.mStaticRestartPriority = new System.Windows.Forms.Label();
         this.mAdmissionControlGroupBox = new System.Windows.Forms.GroupBox();
         this.mAllowedHostFailureCount = new System.Windows.Forms.NumericUpDown();
         this.mStaticHostFailureCount = new System.Windows.Forms.Label();
         this.mAdmissionControlOnRadioButton = new System.Windows.Forms.RadioButton();
         this.mAdmissionControlOffRadioButton = new System.Windows.Forms.RadioButton();
         this.mStaticAdmisionControl = new System.Windows.Forms.Label();
         this.mButtonAdvancedOptions = new System.Windows.Forms.Button();
         this.vmMonitorGroupBox = new System.Windows.Forms.GroupBox();
         this.mVMMonitoringPanel = new System.Windows.Forms.Panel();
         this.mStaticCustomSentitivity = new System.Windows.Forms.Label();
         this.mStaticLowSensitivity = new System.Windows.Forms.Label();
         this.mStaticSensitivityName = new System.Windows.Forms.Label();
         this.mStaticHighSensitivity = new System.Windows.Forms.Label();
         this.mStaticMiddleSensitivity = new System.Windows.Forms.Label();
         this.mSensitivityPanel = new System.Windows.Forms.Panel();
         this.mStaticHigh = new System.Windows.Forms.Label();
         this.mStaticLow = new System.Windows.Forms.Label();
         this.mSensitivityTrackBar = new System.Windows.Forms.TrackBar();
         this.mCustomPanel = new System.Windows.Forms.Panel();
         this.mStaticCustom = new System.Windows.Forms.Label();
         this.mEnableVMMonitoringCheckBox = new System.Windows.Forms.CheckBox();
         this.mStaticVMMonitoringDetails = new System.Windows.Forms.Label();
         this.mHostFailuresGroupBox.SuspendLayout();
         this.mAdmissionControlGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mAllowedHostFailureCount)).BeginInit();
         this.vmMonitorGroupBox.SuspendLayout();
         this.mVMMonitoringPanel.SuspendLayout();
         this.mSensitivityPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSensitivityTrackBar)).BeginInit();
         this.mCustomPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHostFailuresGroupBox
         // 
         resources.ApplyResources(this.mHostFailuresGroupBox, "mHostFailuresGroupBox");
         this.mHostFailuresGroupBox.Controls.Add(this.mComboBoxIsoResponse);
         this.mHostFailuresGroupBox.Controls.Add(this.mComboBoxRestartPriority);
         this.mHostFailuresGroupBox.Controls.Add(this.mStaticIsolationResponse);
         this.mHostFailuresGroupBox.Controls.Add(this.mStaticRestartPriority);
         this.mHostFailuresGroupBox.Name = "mHostFailuresGroupBox";
         this.mHostFailuresGroupBox.TabStop = false;
         // 
         // mComboBoxIsoResponse
         // 
         resources.ApplyResources(this.mComboBoxIsoResponse, "mComboBoxIsoResponse");
         this.mComboBoxIsoResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxIsoResponse.FormattingEnabled = true;
         this.mComboBoxIsoResponse.Name = "mComboBoxIsoResponse";
         // 
         // mComboBoxRestartPriority
         // 
         resources.ApplyResources(this.mComboBoxRestartPriority, "mComboBoxRestartPriority");
         this.mComboBoxRestartPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxRestartPriority.FormattingEnabled = true;
         this.mComboBoxRestartPriority.Name = "mComboBoxRestartPriority";
         // 
         // mStaticIsolationResponse
         // 
         resources.ApplyResources(this.mStaticIsolationResponse, "mStaticIsolationResponse");
         this.mStaticIsolationResponse.Name = "mStaticIsolationResponse";
         // 
         // mStaticRestartPriority
         // 
         resources.ApplyResources(this.mStaticRestartPriority, "mStaticRestartPriority");
         this.mStaticRestartPriority.Name = "mStaticRestartPriority";
         // 
         // mAdmissionControlGroupBox
         // 
         resources.ApplyResources(this.mAdmissionControlGroupBox, "mAdmissionControlGroupBox");
         this.mAdmissionControlGroupBox.Controls.Add(this.mAllowedHostFailureCount);
         this.mAdmissionControlGroupBox.Controls.Add(this.mStaticHostFailureCount);
         this.mAdmissionControlGroupBox.Controls.Add(this.mAdmissionControlOnRadioButton);
         this.mAdmissionControlGroupBox.Controls.Add(this.mAdmissionControlOffRadioButton);
         this.mAdmissionControlGroupBox.Controls.Add(this.mStaticAdmisionControl);
         this.mAdmissionControlGroupBox.Name = "mAdmissionControlGroupBox";
         this.mAdmissionControlGroupBox.TabStop = false;
         // 
         // mAllowedHostFailureCount
         // 
         resources.ApplyResources(this.mAllowedHostFailureCount, "mAllowedHostFailureCount");
         this.mAllowedHostFailureCount.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
         this.mAllowedHostFailureCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mAllowedHostFailureCount.Name = "mAllowedHostFailureCount";
         this.mAllowedHostFailureCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         // 
         // mStaticHostFailureCount
         // 
         resources.ApplyResources(this.mStaticHostFailureCount, "mStaticHostFailureCount");
         this.mStaticHostFailureCount.Name = "mStaticHostFailureCount";
         // 
         // mAdmissionControlOnRadioButton
         // 
         resources.ApplyResources(this.mAdmissionControlOnRadioButton, "mAdmissionControlOnRadioButton");
         this.mAdmissionControlOnRadioButton.Name = "mAdmissionControlOnRadioButton";
         // 
         // mAdmissionControlOffRadioButton
         // 
         resources.ApplyResources(this.mAdmissionControlOffRadioButton, "mAdmissionControlOffRadioButton");
         this.mAdmissionControlOffRadioButton.Name = "mAdmissionControlOffRadioButton";
         // 
         // mStaticAdmisionControl
         // 
         resources.ApplyResources(this.mStaticAdmisionControl, "mStaticAdmisionControl");
         this.mStaticAdmisionControl.Name = "mStaticAdmisionControl";
         // 
         // mButtonAdvancedOptions
         // 
         resources.ApplyResources(this.mButtonAdvancedOptions, "mButtonAdvancedOptions");
         this.mButtonAdvancedOptions.Name = "mButtonAdvancedOptions";
         this.mButtonAdvancedOptions.Click += new System.EventHandler(this.ButtonAdvancedOptions_Click);
         // 
         // vmMonitorGroupBox
         // 
         resources.ApplyResources(this.vmMonitorGroupBox, "vmMonitorGroupBox");
         this.vmMonitorGroupBox.Controls.Add(this.mVMMonitoringPanel);
         this.vmMonitorGroupBox.Controls.Add(this.mEnableVMMonitoringCheckBox);
         this.vmMonitorGroupBox.Controls.Add(this.mStaticVMMonitoringDetails);
         this.vmMonitorGroupBox.Name = "vmMonitorGroupBox";
         this.vmMonitorGroupBox.TabStop = false;
         // 
         // mVMMonitoringPanel
         // 
         this.mVMMonitoringPanel.Controls.Add(this.mStaticCustomSentitivity);
         this.mVMMonitoringPanel.Controls.Add(this.mStaticLowSensitivity);
         this.mVMMonitoringPanel.Controls.Add(this.mStaticSensitivityName);
         this.mVMMonitoringPanel.Controls.Add(this.mStaticHighSensitivity);
         this.mVMMonitoringPanel.Controls.Add(this.mStaticMiddleSensitivity);
         this.mVMMonitoringPanel.Controls.Add(this.mSensitivityPanel);
         this.mVMMonitoringPanel.Controls.Add(this.mCustomPanel);
         resources.ApplyResources(this.mVMMonitoringPanel, "mVMMonitoringPanel");
         this.mVMMonitoringPanel.Name = "mVMMonitoringPanel";
         // 
         // mStaticCustomSentitivity
         // 
         resources.ApplyResources(this.mStaticCustomSentitivity, "mStaticCustomSentitivity");
         this.mStaticCustomSentitivity.Name = "mStaticCustomSentitivity";
         // 
         // mStaticLowSensitivity
         // 
         resources.ApplyResources(this.mStaticLowSensitivity, "mStaticLowSensitivity");
         this.mStaticLowSensitivity.Name = "mStaticLowSensitivity";
         // 
         // mStaticSensitivityName
         // 
         resources.ApplyResources(this.mStaticSensitivityName, "mStaticSensitivityName");
         this.mStaticSensitivityName.Name = "mStaticSensitivityName";
         // 
         // mStaticHighSensitivity
         // 
         resources.ApplyResources(this.mStaticHighSensitivity, "mStaticHighSensitivity");
         this.mStaticHighSensitivity.Name = "mStaticHighSensitivity";
         // 
         // mStaticMiddleSensitivity
         // 
         resources.ApplyResources(this.mStaticMiddleSensitivity, "mStaticMiddleSensitivity");
         this.mStaticMiddleSensitivity.Name = "mStaticMiddleSensitivity";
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
         this.mSensitivityTrackBar.Scroll += new System.EventHandler(this.SensitivityTrackBar_Scroll);
         // 
         // mCustomPanel
         // 
         this.mCustomPanel.Controls.Add(this.mStaticCustom);
         resources.ApplyResources(this.mCustomPanel, "mCustomPanel");
         this.mCustomPanel.Name = "mCustomPanel";
         // 
         // mStaticCustom
         // 
         resources.ApplyResources(this.mStaticCustom, "mStaticCustom");
         this.mStaticCustom.Name = "mStaticCustom";
         // 
         // mEnableVMMonitoringCheckBox
         // 
         resources.ApplyResources(this.mEnableVMMonitoringCheckBox, "mEnableVMMonitoringCheckBox");
         this.mEnableVMMonitoringCheckBox.Name = "mEnableVMMonitoringCheckBox";
         this.mEnableVMMonitoringCheckBox.UseVisualStyleBackColor = true;
         this.mEnableVMMonitoringCheckBox.CheckedChanged += new System.EventHandler(this.EnableVMMonitoringCheckBox_CheckedChanged);
         // 
         // mStaticVMMonitoringDetails
         // 
         resources.ApplyResources(this.mStaticVMMonitoringDetails, "mStaticVMMonitoringDetails");
         this.mStaticVMMonitoringDetails.Name = "mStaticVMMonitoringDetails";
         // 
         // ClusterDasPropertiesControl
         // 
         this.Controls.Add(this.vmMonitorGroupBox);
         this.Controls.Add(this.mButtonAdvancedOptions);
         this.Controls.Add(this.mHostFailuresGroupBox);
         this.Controls.Add(this.mAdmissionControlGroupBox);
         resources.ApplyResources(this, "$this");
         this.MaximumSize = new System.Drawing.Size(442, 497);
         this.MinimumSize = new System.Drawing.Size(442, 465);
         this.Name = "ClusterDasPropertiesControl";
         this.mHostFailuresGroupBox.ResumeLayout(false);
         this.mHostFailuresGroupBox.PerformLayout();
         this.mAdmissionControlGroupBox.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mAllowedHostFailureCount)).EndInit();
         this.vmMonitorGroupBox.ResumeLayout(false);
         this.vmMonitorGroupBox.PerformLayout();
         this.mVMMonitoringPanel.ResumeLayout(false);
         this.mVMMonitoringPanel.PerformLayout();
         this.mSensitivityPanel.ResumeLayout(false);
         this.mSensitivityPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mSensitivityTrackBar)).EndInit();
         this.mCustomPanel.ResumeLayout(false);
         this.mCustomPanel.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion InitializeCompone

      /// <summary>
      /// Disposes the component container only when called from Dispose and the container exists,
      /// then lets the base class release the child controls.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// While the trackbar panel is visible, its position is cast to the enum; otherwise the
      /// result is Custom. The cast relies on the enum's numbers matching the positions
      /// DisplayHmSettings uses for Low, Medium and High.
      /// </summary>
      VMHmSettingsType CurrentSettingsType {
         get {
            VMHmSettingsType settyingsType = VMHmSettingsType.Custom;
            if ( mSensitivityPanel.Visible ) {
               settyingsType = (VMHmSettingsType) mSensitivityTrackBar.Value;
            }
            return settyingsType;
         }
      }

      #region IHmSettingsView members

      #region Public interface
      [Category("Behavior")]
      [Description("Allow using Advanced Options dialog.")]
      public bool EnableAdvancedOptions {
         // Reports true only while the height equals MaximumSize.Height (497), so it follows the
         // height and not the button's visibility.
         get {
            return (MaximumSize.Height == Height);
         }
         set {
            mButtonAdvancedOptions.Visible = value;
            // Showing the button grows the control to 497 pixels high, and hiding it shrinks the
            // control to 465 so that the button row is dropped.
            Height = value ? MaximumSize.Height : MinimumSize.Height;
         }
      }
      public AdvancedVMHmSettings HealthMonitoringSettings {
         get {
            // Returns the controller's current settings object, which the controller changes in
            // place through Assign and FailoverEnabled, and replaces in Populate.
            return mDasController.HealthMonitoringSettings;
         }
      }
      #endregion Public interface

      #region Media Members
      void EnableMonitoring(bool enable) {
         // Setting Checked to a new value raises CheckedChanged, which calls ChangeEnableHm and
         // redisplays. On that second pass the value is unchanged, so no further event fires.
         mEnableVMMonitoringCheckBox.Checked = enable;
         mVMMonitoringPanel.Enabled = enable;
      }
      void ShowSettingsType( VMHmSettingsType settingsType) {
         // Exactly one of the two panels is visible. Custom hides the trackbar panel, which makes
         // CurrentSettingsType report Custom.
         mSensitivityPanel.Visible = (VMHmSettingsType.Custom != settingsType);
         mCustomPanel.Visible = (VMHmSettingsType.Custom == settingsType);
      }
      void SetDynamicInfo(VMHmSettingsType settingsType) {
         // At most one of the four description labels is shown, the one matching the settings
         // type.
         mStaticHighSensitivity.Visible = (VMHmSettingsType.High == settingsType);
         mStaticMiddleSensitivity.Visible = (VMHmSettingsType.Medium == settingsType);
         mStaticLowSensitivity.Visible = (VMHmSettingsType.Low == settingsType);
         mStaticCustomSentitivity.Visible = (VMHmSettingsType.Custom == settingsType);
      }
      #endregion Media Members



      public void Initialize(IClusterDasEditor editor) {
         // Bindings come before the controller's Initialize because Populate displays the settings
         // right away and can raise CheckedChanged.
         mControlBinder.Bind(editor.AdmissionControlEnabled, mAdmissionControlOnRadioButton, mAdmissionControlOffRadioButton);
         mControlBinder.Bind(editor.FailoverLevel, mAllowedHostFailureCount);
         mControlBinder.Bind(editor.RestartPriority, mComboBoxRestartPriority);
         mControlBinder.Bind(editor.IsolationResponse, mComboBoxIsoResponse);
         mDasController.Initialize(editor);
      }

      public void Initialize(Vmomi.Cluster.DasConfigInfo dasConfigInfo) {
         // Wraps raw config data in a new editor, which can be reached later through the
         // controller's ClusterDasEditor.
         IClusterDasEditorImpl impl = new IClusterDasEditorImpl();
         impl.Initialize(dasConfigInfo);
         Initialize((IClusterDasEditor)impl);
      }

      #endregion IHmSettingsView members

      #region Event handlers

      void SensitivityTrackBar_Scroll(object sender, EventArgs e) {
         // Scroll only happens while the trackbar panel is visible, so CurrentSettingsType reads
         // the trackbar here.
         mDasController.ChangePredefinedConfiguration(CurrentSettingsType);
      }

      void EnableVMMonitoringCheckBox_CheckedChanged(object sender, EventArgs e) {
         mDasController.ChangeEnableHm(mEnableVMMonitoringCheckBox.Checked);
      }


      void ButtonAdvancedOptions_Click(object sender, EventArgs e) {
         // Passing the current type lets the dialog start from a preset or from the current custom
         // values.
         mDasController.ChangeAdvancedOptions(CurrentSettingsType);
      }
      #endregion Event handlers

      /// <summary>
      /// Sets the checkbox, the labels, the panels and then the trackbar position. Setting Value in
      /// code does not raise Scroll, so no extra change is sent. A Custom type leaves the trackbar
      /// where it was.
      /// </summary>
      public void DisplayHmSettings(AdvancedVMHmSettings advancedDasSettings) {
         EnableMonitoring(advancedDasSettings.FailoverEnabled);
         SetDynamicInfo(advancedDasSettings.AdvancedDasSettingsType);
         ShowSettingsType(advancedDasSettings.AdvancedDasSettingsType);
         switch ( advancedDasSettings.AdvancedDasSettingsType ) {
            case VMHmSettingsType.High:
               mSensitivityTrackBar.Value = mSensitivityTrackBar.Maximum;
               break;
            case VMHmSettingsType.Medium:
               // With Minimum 0 and TickFrequency 1, this is position 1, between Low at 0 and High
               // at 2.
               mSensitivityTrackBar.Value = mSensitivityTrackBar.Minimum + mSensitivityTrackBar.TickFrequency;
               break;
            case VMHmSettingsType.Low:
               mSensitivityTrackBar.Value = mSensitivityTrackBar.Minimum;
               break;
         }  
      }


      public int FailoverLevel {
         // Reads through the controller's editor, which is null until Initialize has run.
         get { return mDasController.ClusterDasEditor.FailoverLevel.Value; }
      }

      public Vmomi.Cluster.DasVmSettings.RestartPriority RestartPriority {
         // The selected index, not the text, is cast, so the enum's numbering must line up with
         // the order in which the editor filled the list.
         get { return (Vmomi.Cluster.DasVmSettings.RestartPriority)mDasController.ClusterDasEditor.RestartPriority.SelectedIndex; }
      }

      public Vmomi.Cluster.DasVmSettings.IsolationResponse IsolationResponse {
         get { return (Vmomi.Cluster.DasVmSettings.IsolationResponse)mDasController.ClusterDasEditor.IsolationResponse.SelectedIndex; }
      }

      public bool AdmissionControlEnabled {
         get { return mDasController.ClusterDasEditor.AdmissionControlEnabled.State; }
      }

      public bool EnableService {
         get { return mDasController.ClusterDasEditor.EnableService.State; }
      }
   }
}
namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.Controllers {
   using System.Windows.Forms;
   using VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.Views;

   internal class VMHmSettingsController {
      #region Fields
      IHaSettingsView mDasSettingsView;
      /// <summary>
      /// Becomes true once Initialize has stored an editor. The change methods do nothing before
      /// that.
      /// </summary>
      bool IsInitialized { get { return !( null == mDasEditor ); } }

      IClusterDasEditor mDasEditor;
      /// <summary>
      /// Starts as the Default settings and is rebuilt from option arrays in Populate.
      /// </summary>
      AdvancedVMHmSettings mAdvancedDasSettings;
      #endregion Fields


      public IClusterDasEditor ClusterDasEditor { get { return mDasEditor; } }

      public AdvancedVMHmSettings HealthMonitoringSettings {
         get { return mAdvancedDasSettings; }
      }

      public VMHmSettingsController(IHaSettingsView view) {
         mDasSettingsView = view;
         mAdvancedDasSettings = AdvancedVMHmSettings.Default;
      }

      #region Private methods
      /// <summary>
      /// Parses the options into new settings. Empty settings become the High preset. Settings
      /// equal to a preset take that preset. Anything else keeps its own parsed values, so Assign
      /// receives the same object. The view is then refreshed.
      /// </summary>
      void Populate(Vmomi.Option.OptionValueArray advancedOptions) {
         mAdvancedDasSettings = new AdvancedVMHmSettings(advancedOptions);
         VMHmSettings advancedDasSettings;
         advancedDasSettings = mAdvancedDasSettings;
         if ( VMHmSettings.Empty == advancedDasSettings ) {
            advancedDasSettings = VMHmSettings.CreateDasSettings(VMHmSettingsType.High);
         }
         else {
            if ( VMHmSettings.High == advancedDasSettings ) {
               advancedDasSettings = VMHmSettings.High;
            }
            else {
               if ( VMHmSettings.Medium == advancedDasSettings ) {
                  advancedDasSettings = VMHmSettings.Medium;
               } else {
                  if ( VMHmSettings.Low == advancedDasSettings ) {
                     advancedDasSettings = VMHmSettings.Low;
                  }
               }
            }
         }
         mAdvancedDasSettings.Assign(advancedDasSettings);
         mDasSettingsView.DisplayHmSettings(mAdvancedDasSettings);
      }

      /// <summary>
      /// A preset type gets fresh preset values. Custom copies the four timing values of the
      /// current settings and tags them Custom. The first assignment is replaced in both branches.
      /// </summary>
      VMHmSettings CreateDasSettings(VMHmSettingsType settingsType) {
         VMHmSettings advanced;
         advanced = mAdvancedDasSettings;
         if ( VMHmSettingsType.Custom != settingsType ) {
            advanced = VMHmSettings.CreateDasSettings(settingsType);
         }
         else {
            advanced = new VMHmSettings(
               mAdvancedDasSettings.FailureInterval,
               mAdvancedDasSettings.MinUptime,
               mAdvancedDasSettings.MaxFailures,
               mAdvancedDasSettings.MaxFailureWindow,
               settingsType);
         }
         return advanced;
      }

      void OverwriteFailoverEnableOption(Vmomi.Option.OptionValueArray advancedOptions) {
         string key = "das.vmFailoverEnabled";
         // The loop runs backward so RemoveAt does not shift entries that have not been checked
         // yet. Entries with this key but a null value stay.
         for ( int i = advancedOptions.Count - 1; i >= 0; i-- ) {
            if ( advancedOptions[i].Key == key && null != advancedOptions[i].Value ) {
               advancedOptions.RemoveAt(i);
            }
         }
         // The checkbox state wins over the dialog. For example, [a, das.vmFailoverEnabled=false,
         // b] with monitoring on becomes [a, b, das.vmFailoverEnabled=true].
         Vmomi.Option.OptionValue overwrite = new Vmomi.Option.OptionValue();
         overwrite.Key = key;
         overwrite.Value = mAdvancedDasSettings.FailoverEnabled;
         advancedOptions.Append(overwrite);
      }

      #endregion Private methods

      #region Public methods
      public void Initialize(IClusterDasEditor editor) {
         // The editor is stored before Populate, so IsInitialized is already true when the display
         // callback raises CheckedChanged.
         mDasEditor = editor;
         Populate(mDasEditor.AdvancedOptions);
      }

      public void ChangePredefinedConfiguration(VMHmSettingsType advancedDasSettingsType) {
         if ( IsInitialized ) {
            VMHmSettings advanced = CreateDasSettings(advancedDasSettingsType);

            mAdvancedDasSettings.Assign(advanced);
            mDasSettingsView.DisplayHmSettings(mAdvancedDasSettings);
            // The editor's setter rebuilds its own array from these options, turning each value
            // into a string.
            mDasEditor.AdvancedOptions = mAdvancedDasSettings.AdvancedOptions;
         }
      }

      public void ChangeEnableHm(bool enableMonitoring) {
         if ( IsInitialized ) {
            // Only the enable flag changes, and the sensitivity type and timing values are left as
            // they were.
            mAdvancedDasSettings.FailoverEnabled = enableMonitoring;
            mDasSettingsView.DisplayHmSettings(mAdvancedDasSettings);
            mDasEditor.AdvancedOptions = mAdvancedDasSettings.AdvancedOptions;
         }
      }

      public void ChangeAdvancedOptions(VMHmSettingsType advancedDasSettingsType) {
         // The dialog opens even before Initialize, but its result is applied only after OK once
         // an editor exists.
         VMHmSettings advanced = CreateDasSettings(advancedDasSettingsType);
         using ( VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ClusterDrsAdvancedOptionsForm advancedOptionsForm = new VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.ClusterDrsAdvancedOptionsForm() ) {

            // The localized format string is filled with the dialog's existing title.
            advancedOptionsForm.Text = string.Format(
               Common.Localization.Resource.GetString("DAS.ClusterDasPropertiesControl.DAS"),
               advancedOptionsForm.Text);
            advancedOptionsForm.AdvancedOptions = advanced.AdvancedOptions;

            // The view is this user control, which is why it can be cast to the owner window for
            // the modal dialog.
            DialogResult r = advancedOptionsForm.ShowDialog((IWin32Window)mDasSettingsView);
            if ( DialogResult.OK == r && IsInitialized ) {

               Vmomi.Option.OptionValueArray advancedOptions = advancedOptionsForm.AdvancedOptions;
               OverwriteFailoverEnableOption(advancedOptions);
               // Populate checks again whether the edited options match a preset and redisplays
               // them before they are written to the editor.
               Populate(advancedOptions);

               mDasEditor.AdvancedOptions = mAdvancedDasSettings.AdvancedOptions;
            }
         }
      }
      #endregion
   }
}
namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS {
   /// <summary>
   /// Default values are service enabled, admission control enabled, failover level 2, empty
   /// priority and response lists, licensed, and no advanced options.
   /// </summary>
   internal class IClusterDasEditorImpl : IClusterDasEditor {
      #region Fields
      Common.ControlBinding.IBooleanImpl mEnableService;
      Common.ControlBinding.IBooleanImpl mAdmissionControlEnabled;
      Common.ControlBinding.NumericalField mFailoverLevel;
      Common.ControlBinding.SimpleSingleSelection mRestartPriorty;
      Common.ControlBinding.SimpleSingleSelection mIsolationResponse;
      Vmomi.Option.OptionValueArray mDasAdvancesOptions;
      bool mServiceLicensed;
      #endregion
      #region Constructors
      public IClusterDasEditorImpl() {
         mEnableService = new Common.ControlBinding.IBooleanImpl(true);
         mAdmissionControlEnabled  = new Common.ControlBinding.IBooleanImpl(true);
         mFailoverLevel = new Common.ControlBinding.NumericalField(2);
         mRestartPriorty = new Common.ControlBinding.SimpleSingleSelection(typeof(string));
         mIsolationResponse = new Common.ControlBinding.SimpleSingleSelection(typeof(string));
         mServiceLicensed = true;
         mDasAdvancesOptions = new Vmomi.Option.OptionValueArray();
      }
      #endregion

      #region IClusterDasProperties implementation
      /// <summary>
      /// Copies only the values present in info. Modified is cleared here for the service flag and
      /// the failover level, which decides whether BuildReconfigureSpec sends them.
      /// </summary>
      public void Initialize(Vmomi.Cluster.DasConfigInfo info) {
         VpxDebug.Assert( ! ( null == info ));
         if ( null != info ) {
            string[] values;
            string na;

            if ( info.Enabled.HasValue ) { 
               mEnableService.State = info.Enabled.Value;
               mEnableService.Modified = false;
            }
            if ( info.AdmissionControlEnabled.HasValue ) {
               mAdmissionControlEnabled.State = info.AdmissionControlEnabled.Value;
            }
            if ( info.FailoverLevel.HasValue ) {
               mFailoverLevel.Value = info.FailoverLevel.Value;
               // This range matches the 1..4 limits of the host failure box.
               mFailoverLevel.Maximum = 4;
               mFailoverLevel.Minimum = 1;
               mFailoverLevel.Modified = false;
            }
            if ( null != info.DefaultVmSettings ) {
               // The list gets every lookup value except the one that stands for the cluster-level
               // setting. The selected item is then the lookup's display text for the stored key.
               values = DasPrioritiesLookup.Priorities.ValuesArray();
               na = DasPrioritiesLookup.Priorities.Val(Vmomi.Cluster.DasVmSettings.RestartPriority.clusterRestartPriority);
               foreach ( string value in values ) {
                  if ( value != na ) {
                     mRestartPriorty.Add(value);
                  }
               }
               mRestartPriorty.SelectedItem = DasPrioritiesLookup.Priorities.VcVal(info.DefaultVmSettings.RestartPriority_);

               values = DasResponseLookup.Response.ValuesArray();
               na = DasResponseLookup.Response.Val(Vmomi.Cluster.DasVmSettings.IsolationResponse.clusterIsolationResponse);
               foreach ( string value in values ) {
                  if ( value != na ) {
                     mIsolationResponse.Add(value);
                  }
               }
               mIsolationResponse.SelectedItem = DasResponseLookup.Response.VcVal(info.DefaultVmSettings.IsolationResponse_);
            }
            if ( null != info.Option ) {
               // The stored array is the result of ValueClone. If that result is not an
               // OptionValueArray, as gives null.
               mDasAdvancesOptions = info.Option.ValueClone() as Vmomi.Option.OptionValueArray;
            }
         }
      }

      public Vmomi.Cluster.DasConfigInfo BuildReconfigureSpec() {
         // Fields that were not modified stay unset in the spec. DefaultVmSettings is always
         // created, even when neither priority nor response changed.
         Vmomi.Cluster.DasConfigInfo info = new Vmomi.Cluster.DasConfigInfo();

         info.DefaultVmSettings = new Vmomi.Cluster.DasVmSettings();

         if ( mAdmissionControlEnabled.Modified ) {
            info.AdmissionControlEnabled = mAdmissionControlEnabled.State;
         }
         if ( mEnableService.Modified ) {
            info.Enabled = mEnableService.State;
         }
         if ( mFailoverLevel.Modified ) {
            info.FailoverLevel = mFailoverLevel.Value;
         }
         if ( mRestartPriorty.Modified ) {
            string value = (string)mRestartPriorty.SelectedItem;
            VpxDebug.Assert( ! ( value == null ) );
            // Maps the displayed text back to its key through the lookup.
            info.DefaultVmSettings.RestartPriority_ = (string)DasPrioritiesLookup.Priorities.VcKey(value);
         }
         if ( mIsolationResponse.Modified ) {
            string value = (string)mIsolationResponse.SelectedItem;
            VpxDebug.Assert( ! ( value == null ) );
            info.DefaultVmSettings.IsolationResponse_ = (string)DasResponseLookup.Response.VcKey(value);
         }
         // The advanced options are always included, whether or not they were modified.
         info.Option = (Vmomi.Option.OptionValueArray)mDasAdvancesOptions.ValueClone();
         return info;
      }
      void SetAdvancedOptions(Vmomi.Option.OptionValueArray advancedOptions) {
         // Empties the stored array, then appends a new entry for each option with the same key
         // and its value turned into a string. A bool true, for example, becomes "True".
         AdvancedOptions.Clear();
         foreach ( Vmomi.Option.OptionValue option in advancedOptions ) {
            Vmomi.Option.OptionValue value = Vmomi.Option.OptionValue.NewInstance();
            value.Key = option.Key;
            value.Value = option.Value.ToString();
            AdvancedOptions.Append(value);
         }
      }
      #endregion IClusterDasProperties implementation
      #region IClusterDasEditor implementation
      public Common.ControlBinding.IBoolean EnableService { get { return mEnableService; } }
      public bool IsLicensed() { return mServiceLicensed; }
      #region IClusterDasProperties and IClusterDasEditor common members
      public Common.ControlBinding.INumericalField FailoverLevel { get { return mFailoverLevel;} }
      public Common.ControlBinding.ISingleSelection RestartPriority{ get { return mRestartPriorty; } }
      public Common.ControlBinding.ISingleSelection IsolationResponse { get { return mIsolationResponse; } }
      public Common.ControlBinding.IBoolean AdmissionControlEnabled { get { return mAdmissionControlEnabled; } }
      /// <summary>
      /// The getter returns the stored array itself. The setter does not keep the given array but
      /// rebuilds the stored one through SetAdvancedOptions.
      /// </summary>
      public Vmomi.Option.OptionValueArray AdvancedOptions {
         get { return mDasAdvancesOptions; }
         set { SetAdvancedOptions(value); }
      }
      #endregion Common Members
      #endregion
   }

}
