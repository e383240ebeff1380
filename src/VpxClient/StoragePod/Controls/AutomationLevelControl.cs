/*
 * A Windows Forms control that lets the user pick a manual or automated level for a storage pod
 * configuration editor, and edit that editor's advanced options in a dialog. The constructor
 * builds the layout with the automated button checked and the warning hidden. Attach must come
 * next: it stores the editor, binds both radio buttons to the editor's Automation value through
 * ControlBinder, and subscribes to schedule task changes, which then show or hide the warning
 * panel. The advanced options button reads and writes the editor, so it depends on Attach having
 * run. Dispose removes the subscription that Attach added.
 */
using System;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;
using VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks;

namespace VpxClient.StoragePod.Controls
{
    public class AutomationLevelControl : UserControl
    {
        /// <summary>
        /// Null until Attach assigns it, which is why Dispose tests it before touching the schedule
        /// tasks editor.
        /// </summary>
        private IStoragePodConfigImpl mEditor;
        private System.ComponentModel.IContainer components = null;
        private GroupBox mAutomationLevelGroupBox;
        private Label staticFullyAutomatedDetails;
        private RadioButton mFullyAutomatedRadioButton;
        private Label staticFullyManualDetails;
        private RadioButton mManualRadioButton;
        private PictureBox mWarningPictureBox;
        private Panel mWarningPanel;
        private Label mWarningLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private Button mAdvancedOptionsButton;
        /// <summary>
        /// Built with the control and filled by Attach with the editor's Automation value and the
        /// two tagged radio buttons.
        /// </summary>
        private readonly ControlBinder mControlBinder = new ControlBinder();

        /// <summary>
        /// Fully automated is preselected. The warning stays hidden until the schedule tasks editor
        /// reports that tasks exist.
        /// </summary>
        public AutomationLevelControl()
        {
            InitializeComponent();
            mFullyAutomatedRadioButton.Checked = true;
            mWarningPictureBox.Image = Resource.GetImage("icons/warning");
            mWarningPanel.Visible = false;
        }

        /// <summary>
        /// The editor must be an IStoragePodConfigImpl, or the cast throws InvalidCastException.
        /// Each button's Tag carries the automation level it stands for, and the tags are set
        /// before Bind.
        /// </summary>
        public void Attach(IStoragePodConfig editor)
        {
            mEditor = (IStoragePodConfigImpl)editor;


            mManualRadioButton.Tag = StoragePodAutomationLevel.Level.Manual;
            mFullyAutomatedRadioButton.Tag = StoragePodAutomationLevel.Level.Automated;

            mControlBinder.Bind(mEditor.Automation, mManualRadioButton, mFullyAutomatedRadioButton);

            // The handler is subscribed only when a schedule tasks editor exists. Dispose checks
            // the same condition before unsubscribing.
            IScheduleTaskEditorImpl scheduleTasksEditor = mEditor.ScheduleTasksEditor;
            if (mEditor.ScheduleTasksEditor != null)
            {
                scheduleTasksEditor.ScheduleTasksChanged += OnScheduledTasksChanged;
            }
        }

        /// <summary>
        /// This returns false only when neither radio button is checked.
        /// </summary>
        public bool ValidateData()
        {
            if (!mFullyAutomatedRadioButton.Checked && !mManualRadioButton.Checked)
            {
                return false;
            }
            return true;
        }

        private void ShowWarningPanel(bool show)
        {
            mWarningPanel.Visible = show;
        }

        /// <summary>
        /// The flag comes from the schedule tasks editor's event: true shows the warning panel
        /// above the group box, and false hides it again.
        /// </summary>
        private void OnScheduledTasksChanged(bool existsScheduleTasks)
        {
           ShowWarningPanel(existsScheduleTasks);
        }

        private void mAdvancedOptionsButton_Click(object sender, EventArgs e)
        {
           // The dialog works on a ValueClone copy, so Cancel leaves the editor's advanced options
           // untouched. Only OK writes the edited values back.
           using (VpxClient.Cluster.ClusterProperties.DRS.ClusterDrsAdvancedOptionsForm advOptionsForm = new VpxClient.Cluster.ClusterProperties.DRS.ClusterDrsAdvancedOptionsForm())
           {
              //set the caption
              advOptionsForm.Text = string.Format(Resource.GetString("SDRS.ClusterDrsPropertiesControl.SDRS"), advOptionsForm.Text);
              //populate the dialog with the values from the advanced options
              advOptionsForm.AdvancedOptions = (Vmomi.Option.OptionValueArray)((QuabeVia.ArrayObject)mEditor.AdvancedOptions).ValueClone();
              // With this control as owner, the call blocks until the user closes the dialog.
              DialogResult res = advOptionsForm.ShowDialog(this);
              if (DialogResult.OK == res)
              {
                  // The dialog's edited array replaces the editor's whole AdvancedOptions value
                  // instead of being merged into it.
                  mEditor.AdvancedOptions = advOptionsForm.AdvancedOptions;
              }
           }
        }
   
      /// <summary>
      /// clean
      /// </summary>
      /// <param name="disposing">true to release managed resources</param>
      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          // Unsubscribing drops the editor's reference to this control through the event, so a
          // disposed control gets no further warning updates.
          if (mEditor != null)
          {
             // The property is read again here, so only the editor's current schedule tasks editor
             // is unsubscribed.
             if (mEditor.ScheduleTasksEditor != null)
             {
                mEditor.ScheduleTasksEditor.ScheduleTasksChanged -= OnScheduledTasksChanged;
             }
          }
          // The base call comes last so that the component cleanup and the unsubscribe above both
          // run before the base class disposes.
          base.Dispose(disposing);
      }

      #region Designer generated code

      /// <summary>
      /// tableLayoutPanel1 puts the warning panel in row 0 above the group box in row 1, while the
      /// advanced options button sits directly on the control outside the table. Text and placement
      /// come from the resource file through ApplyResources.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutomationLevelControl));
         this.mAutomationLevelGroupBox = new System.Windows.Forms.GroupBox();
         this.staticFullyAutomatedDetails = new System.Windows.Forms.Label();
         this.mFullyAutomatedRadioButton = new System.Windows.Forms.RadioButton();
         this.staticFullyManualDetails = new System.Windows.Forms.Label();
         this.mManualRadioButton = new System.Windows.Forms.RadioButton();
         this.mWarningPanel = new System.Windows.Forms.Panel();
         this.mWarningLabel = new System.Windows.Forms.Label();
         this.mWarningPictureBox = new System.Windows.Forms.PictureBox();
         this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
         this.mAdvancedOptionsButton = new System.Windows.Forms.Button();
         this.mAutomationLevelGroupBox.SuspendLayout();
         this.mWarningPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mWarningPictureBox)).BeginInit();
         this.tableLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mAutomationLevelGroupBox
         // 
         this.mAutomationLevelGroupBox.Controls.Add(this.staticFullyAutomatedDetails);
         this.mAutomationLevelGroupBox.Controls.Add(this.mFullyAutomatedRadioButton);
         this.mAutomationLevelGroupBox.Controls.Add(this.staticFullyManualDetails);
         this.mAutomationLevelGroupBox.Controls.Add(this.mManualRadioButton);
         resources.ApplyResources(this.mAutomationLevelGroupBox, "mAutomationLevelGroupBox");
         this.mAutomationLevelGroupBox.Name = "mAutomationLevelGroupBox";
         this.mAutomationLevelGroupBox.TabStop = false;
         // 
         // staticFullyAutomatedDetails
         // 
         resources.ApplyResources(this.staticFullyAutomatedDetails, "staticFullyAutomatedDetails");
         this.staticFullyAutomatedDetails.Name = "staticFullyAutomatedDetails";
         // 
         // mFullyAutomatedRadioButton
         // 
         resources.ApplyResources(this.mFullyAutomatedRadioButton, "mFullyAutomatedRadioButton");
         this.mFullyAutomatedRadioButton.Name = "mFullyAutomatedRadioButton";
         // 
         // staticFullyManualDetails
         // 
         resources.ApplyResources(this.staticFullyManualDetails, "staticFullyManualDetails");
         this.staticFullyManualDetails.Name = "staticFullyManualDetails";
         // 
         // mManualRadioButton
         // 
         resources.ApplyResources(this.mManualRadioButton, "mManualRadioButton");
         this.mManualRadioButton.Name = "mManualRadioButton";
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
         // tableLayoutPanel1
         // 
         resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
         this.tableLayoutPanel1.Controls.Add(this.mWarningPanel, 0, 0);
         this.tableLayoutPanel1.Controls.Add(this.mAutomationLevelGroupBox, 0, 1);
         this.tableLayoutPanel1.Name = "tableLayoutPanel1";
         // 
         // mAdvancedOptionsButton
         // 
         resources.ApplyResources(this.mAdvancedOptionsButton, "mAdvancedOptionsButton");
         this.mAdvancedOptionsButton.Name = "mAdvancedOptionsButton";
         this.mAdvancedOptionsButton.Click += new System.EventHandler(this.mAdvancedOptionsButton_Click);
         // 
         // AutomationLevelControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mAdvancedOptionsButton);
         this.Controls.Add(this.tableLayoutPanel1);
         this.Name = "AutomationLevelControl";
         this.mAutomationLevelGroupBox.ResumeLayout(false);
         this.mAutomationLevelGroupBox.PerformLayout();
         this.mWarningPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mWarningPictureBox)).EndInit();
         this.tableLayoutPanel1.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

   }
}
