/*
 * Hosts the runtime options page of a storage pod editor. Attach hands one editor to the space,
 * latency and advanced child controls and copies the editor's I/O metrics flag into the check box.
 * It also listens for schedule-task changes to show or hide a warning row. Until Attach runs,
 * check box changes stay local; after it, each change is written to the editor. Dispose removes
 * the schedule-task subscription.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using EvteTo.CustomControls;

using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;
using VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks;

namespace VpxClient.StoragePod.Controls {
   public class RuntimeOptionsControl : System.Windows.Forms.UserControl {
      /// <summary>
      /// Set only by Attach and null before it, which is why the check box handler tests it.
      /// </summary>
      private IStoragePodConfigImpl mEditor;
      private IContainer components;
      private SpaceUtilizationControl mSpaceUtilizationControl;
      private IoLatencyControl mIoLatencyControl;
      private LinkLabel mAdvancedOptionsLink;
      private GroupBox mIoMetricStateBox;
      private CheckBox mEnableIoMetricsCheckBox;
      private GroupBox mTriggersGroupbox;
      private Label staticIoMetricLabel;
      private Label mStaticTriggersLabel;
      private RuntimeAdvancedOptionsControl mAdvancedOptionsControl;
      private TableLayoutPanel tableLayoutPanel1;
      private Panel mWarningPanel;
      private Label mWarningLabel;
      private PictureBox mWarningPictureBox;
      private Panel mRuntimeOptionsPanel;
      private Panel mWarningIoPanel;
      private Label mWarningIoLabel;
      private PictureBox mWarningIoPictureBox;
      private readonly ControlBinder mControlBinder = new ControlBinder();

      public RuntimeOptionsControl() {
         InitializeComponent();

         // Default is enable checked
         mEnableIoMetricsCheckBox.Checked = true;

         // The warning row starts hidden until the editor reports schedule tasks, while the info
         // row stays visible.
         mWarningPictureBox.Image = Resource.GetImage("icons/warning");
         mWarningPanel.Visible = false;

         mWarningIoPictureBox.Image = Resource.GetImage("icons/info");
         mWarningIoPanel.Visible = true;
      }

      public void Attach(IStoragePodConfig editor) {
         // The cast throws InvalidCastException if the editor does not implement
         // IStoragePodConfigImpl.
         mEditor = (IStoragePodConfigImpl)editor;

         mSpaceUtilizationControl.Attach(mEditor);
         mIoLatencyControl.Attach(mEditor);

         mAdvancedOptionsControl.Attach(mEditor);
         mAdvancedOptionsControl.Visible = false;

         // If this changes Checked, CheckedChanged fires and writes the same value back to the
         // editor, since mEditor is already set.
         mEnableIoMetricsCheckBox.Checked = mEditor.EnableIoMetrics;
         IScheduleTaskEditorImpl task = mEditor.ScheduleTasksEditor;
         // An editor without a schedule tasks editor gets no subscription, so the warning row
         // stays hidden.
         if (mEditor.ScheduleTasksEditor != null) {
            task.ScheduleTasksChanged += OnScheduledTasksChanged;
         }
      }

      /// <summary>
      /// Looked up once, when the class is first used, and shared by every instance.
      /// </summary>
      private static string SHOW_ADVANCED_LABEL = Resource.GetString("NewPodWizard.RuntimeOptions.ShowAdvancedOptionLink");
      private static string HIDE_ADVANCED_LABEL = Resource.GetString("NewPodWizard.RuntimeOptions.HideAdvancedOptionLink");


      #region public methods
      /// <summary>
      /// Setting Checked raises CheckedChanged, so after Attach the value also reaches the editor;
      /// enable only decides whether the user can change it.
      /// </summary>
      public void SetIoMetricsState(bool enable, bool check) {
         mEnableIoMetricsCheckBox.Checked = check;
         mEnableIoMetricsCheckBox.Enabled = enable;
      }

      public string GetLoadBalanceIntervalText() {
         return mAdvancedOptionsControl.GetLoadBalanceIntervalText();
      }
      #endregion

      #region Private methods
      private void ShowWarningPanel(bool show) {
         mWarningPanel.Visible = show;
      }
      #endregion

      #region Event handlers
      /// <summary>
      /// Toggles the advanced section and sets the link text to name what the next click will do.
      /// </summary>
      private void mAdvancedOptionLink_Clicked(object sender, LinkLabelLinkClickedEventArgs e) {
         if (mAdvancedOptionsControl.Visible) {
            mAdvancedOptionsLink.Text = SHOW_ADVANCED_LABEL;
            mAdvancedOptionsControl.Visible = false;
         }
         else {
            mAdvancedOptionsLink.Text = HIDE_ADVANCED_LABEL;
            mAdvancedOptionsControl.Visible = true;
         }
      }

      /// <summary>
      /// True shows the warning row and false hides it.
      /// </summary>
      void OnScheduledTasksChanged(bool existsScheduleTasks) {
         ShowWarningPanel(existsScheduleTasks);
      }

      private void OnIOMetricsCheckedChanged(object sender, EventArgs e) {
         if (mEditor != null) {
            mEditor.EnableIoMetrics = mEnableIoMetricsCheckBox.Checked;
         }
      }
      #endregion

      #region Dispose
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         // Unsubscribing stops the editor's event from holding this control and calling it after
         // disposal; this runs whatever the value of disposing.
         if (mEditor != null && mEditor.ScheduleTasksEditor != null) {
            mEditor.ScheduleTasksEditor.ScheduleTasksChanged -= OnScheduledTasksChanged;
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// The table rows from top to bottom are the warning (0), the I/O metric box (1), the info
      /// row (2) and the runtime options panel (3). The child defaults of 80 and 15 hold until
      /// Attach binds them.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(RuntimeOptionsControl));
         this.mAdvancedOptionsLink = new LinkLabel();
         this.mIoMetricStateBox = new GroupBox();
         this.staticIoMetricLabel = new Label();
         this.mEnableIoMetricsCheckBox = new CheckBox();
         this.mTriggersGroupbox = new GroupBox();
         this.mSpaceUtilizationControl = new SpaceUtilizationControl();
         this.mIoLatencyControl = new IoLatencyControl();
         this.mStaticTriggersLabel = new Label();
         this.tableLayoutPanel1 = new TableLayoutPanel();
         this.mWarningPanel = new Panel();
         this.mWarningLabel = new Label();
         this.mWarningPictureBox = new PictureBox();
         this.mRuntimeOptionsPanel = new Panel();
         this.mAdvancedOptionsControl = new RuntimeAdvancedOptionsControl();
         this.mWarningIoPanel = new Panel();
         this.mWarningIoLabel = new Label();
         this.mWarningIoPictureBox = new PictureBox();
         this.mIoMetricStateBox.SuspendLayout();
         this.mTriggersGroupbox.SuspendLayout();
         this.tableLayoutPanel1.SuspendLayout();
         this.mWarningPanel.SuspendLayout();
         ((ISupportInitialize)(this.mWarningPictureBox)).BeginInit();
         this.mRuntimeOptionsPanel.SuspendLayout();
         this.mWarningIoPanel.SuspendLayout();
         ((ISupportInitialize)(this.mWarningIoPictureBox)).BeginInit();
         this.SuspendLayout();
         //
         // mAdvancedOptionsLink
         //
         resources.ApplyResources(this.mAdvancedOptionsLink, "mAdvancedOptionsLink");
         this.mAdvancedOptionsLink.Name = "mAdvancedOptionsLink";
         this.mAdvancedOptionsLink.TabStop = true;
         this.mAdvancedOptionsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.mAdvancedOptionLink_Clicked);
         //
         // mIoMetricStateBox
         //
         resources.ApplyResources(this.mIoMetricStateBox, "mIoMetricStateBox");
         this.mIoMetricStateBox.Controls.Add(this.staticIoMetricLabel);
         this.mIoMetricStateBox.Controls.Add(this.mEnableIoMetricsCheckBox);
         this.mIoMetricStateBox.Name = "mIoMetricStateBox";
         this.mIoMetricStateBox.TabStop = false;
         //
         // staticIoMetricLabel
         //
         resources.ApplyResources(this.staticIoMetricLabel, "staticIoMetricLabel");
         this.staticIoMetricLabel.Name = "staticIoMetricLabel";
         //
         // mEnableIoMetricsCheckBox
         //
         resources.ApplyResources(this.mEnableIoMetricsCheckBox, "mEnableIoMetricsCheckBox");
         this.mEnableIoMetricsCheckBox.Name = "mEnableIoMetricsCheckBox";
         this.mEnableIoMetricsCheckBox.UseVisualStyleBackColor = true;
         this.mEnableIoMetricsCheckBox.CheckedChanged += new EventHandler(this.OnIOMetricsCheckedChanged);
         //
         // mTriggersGroupbox
         //
         resources.ApplyResources(this.mTriggersGroupbox, "mTriggersGroupbox");
         this.mTriggersGroupbox.Controls.Add(this.mSpaceUtilizationControl);
         this.mTriggersGroupbox.Controls.Add(this.mIoLatencyControl);
         this.mTriggersGroupbox.Controls.Add(this.mStaticTriggersLabel);
         this.mTriggersGroupbox.Name = "mTriggersGroupbox";
         this.mTriggersGroupbox.TabStop = false;
         //
         // mSpaceUtilizationControl
         //
         resources.ApplyResources(this.mSpaceUtilizationControl, "mSpaceUtilizationControl");
         this.mSpaceUtilizationControl.Name = "mSpaceUtilizationControl";
         this.mSpaceUtilizationControl.SpaceUtilization = 80;
         //
         // mIoLatencyControl
         //
         this.mIoLatencyControl.IoLatency = 15;
         resources.ApplyResources(this.mIoLatencyControl, "mIoLatencyControl");
         this.mIoLatencyControl.Name = "mIoLatencyControl";
         //
         // mStaticTriggersLabel
         //
         resources.ApplyResources(this.mStaticTriggersLabel, "mStaticTriggersLabel");
         this.mStaticTriggersLabel.Name = "mStaticTriggersLabel";
         //
         // tableLayoutPanel1
         //
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(this.mWarningPanel, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.mIoMetricStateBox, 0, 1);
         this.tableLayoutPanel1.Controls.Add(this.mRuntimeOptionsPanel, 0, 3);
         this.tableLayoutPanel1.Controls.Add(this.mWarningIoPanel, 0, 2);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         //
         // mWarningPanel
         //
         resources.ApplyResources(this.mWarningPanel, "mWarningPanel");
         this.mWarningPanel.Controls.Add(this.mWarningLabel);
         this.mWarningPanel.Controls.Add(this.mWarningPictureBox);
         this.mWarningPanel.Name = "mWarningPanel";
         //
         // mWarningLabel
         //
         resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
         this.mWarningLabel.Name = "mWarningLabel";
         //
         // mWarningPictureBox
         //
         resources.ApplyResources(this.mWarningPictureBox, "mWarningPictureBox");
         this.mWarningPictureBox.Name = "mWarningPictureBox";
         this.mWarningPictureBox.TabStop = false;
         //
         // mRuntimeOptionsPanel
         //
         this.mRuntimeOptionsPanel.Controls.Add(this.mAdvancedOptionsControl);
         this.mRuntimeOptionsPanel.Controls.Add(this.mTriggersGroupbox);
         this.mRuntimeOptionsPanel.Controls.Add(this.mAdvancedOptionsLink);
         resources.ApplyResources(this.mRuntimeOptionsPanel, "mRuntimeOptionsPanel");
         this.mRuntimeOptionsPanel.Name = "mRuntimeOptionsPanel";
         //
         // mAdvancedOptionsControl
         //
         resources.ApplyResources(this.mAdvancedOptionsControl, "mAdvancedOptionsControl");
         this.mAdvancedOptionsControl.Name = "mAdvancedOptionsControl";
         //
         // mWarningIoPanel
         //
         resources.ApplyResources(this.mWarningIoPanel, "mWarningIoPanel");
         this.mWarningIoPanel.Controls.Add(this.mWarningIoLabel);
         this.mWarningIoPanel.Controls.Add(this.mWarningIoPictureBox);
         this.mWarningIoPanel.Name = "mWarningIoPanel";
         //
         // mWarningIoLabel
         //
         resources.ApplyResources(this.mWarningIoLabel, "mWarningIoLabel");
         this.mWarningIoLabel.Name = "mWarningIoLabel";
         //
         // mWarningIoPictureBox
         //
         resources.ApplyResources(this.mWarningIoPictureBox, "mWarningIoPictureBox");
         this.mWarningIoPictureBox.Name = "mWarningIoPictureBox";
         this.mWarningIoPictureBox.TabStop = false;
         //
         // RuntimeOptionsControl
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.tableLayoutPanel1);
         this.Name = "RuntimeOptionsControl";
         this.mIoMetricStateBox.ResumeLayout(false);
         this.mIoMetricStateBox.PerformLayout();
         this.mTriggersGroupbox.ResumeLayout(false);
         this.tableLayoutPanel1.ResumeLayout(false);
         this.mWarningPanel.ResumeLayout(false);
         ((ISupportInitialize)(this.mWarningPictureBox)).EndInit();
         this.mRuntimeOptionsPanel.ResumeLayout(false);
         this.mRuntimeOptionsPanel.PerformLayout();
         this.mWarningIoPanel.ResumeLayout(false);
         ((ISupportInitialize)(this.mWarningIoPictureBox)).EndInit();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
