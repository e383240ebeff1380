/*
 * Edits one VM's host autostart record, an AutoPowerInfo, covering its startup delay, heartbeat
 * wait, shutdown delay and shutdown action, where each section either uses the host default or a
 * specified value. Assigning the AutoPowerInfo property stores the record and fills the controls
 * through InitForm, which then clears the two section change flags. Control events set those flags
 * again as the user edits. UpdateAPI, run by ApplyChanges and by every read of the property,
 * writes back only the flagged sections, in place on the stored record. ValidateForm checks a
 * delay box only when its section's specified radio is checked.
 */
namespace VpxClient.HostConfig
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using EvteTo.CustomControls;
   using EvteTo.Vim;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using VpxClient.Common;
   using static Vmomi.Host.AutoStartManager;
   using VpxClient.Common.Localization;
   using Action = Vmomi.Host.AutoStartManager.Action;

   public class FormVMAutostartSettings  : FormPropertiesBase
   {
      private System.Windows.Forms.GroupBox mStartupGroup;
      private System.Windows.Forms.RadioButton mStartupUseDefaultRadio;
      private System.Windows.Forms.Label label2;
      private EvteTo.CustomControls.NumericTextBox mStartupDelay;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.CheckBox mContinueOnHeartbeat;
      private System.Windows.Forms.GroupBox mShutdownGroup;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ComboBox mShutdownActionCombo;
      private EvteTo.CustomControls.NumericTextBox mShutdownDelay;
      private System.Windows.Forms.RadioButton mStartupUseSpecified;
      private System.Windows.Forms.RadioButton mShutdownUseSpecified;
      private System.Windows.Forms.RadioButton mShutdownUseDefault;
      private System.Windows.Forms.Label label6;
      private System.Windows.Forms.Label label7;
      /// <summary>
      /// Record being edited. UpdateAPI writes into it whenever a change flag is set, so the
      /// property must be assigned before the form is applied or read.
      /// </summary>
      private AutoPowerInfo mAPI;
      /// <summary>
      /// Host default delays passed to the second constructor. When the record holds -1, InitForm
      /// shows these in the delay boxes.
      /// </summary>
      private int mDefaultStartDelay;
      private int mDefaultStopDelay;
      /// <summary>
      /// Per-section dirty flags. Any edit in the startup or shutdown section sets them, not only a
      /// change of the default radio, and UpdateAPI skips a section whose flag is false.
      /// </summary>
      private bool mDefaultStartChanged;
      private bool mDefaultStopChanged;
      private System.Windows.Forms.Label label8;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Wires only the radio, checkbox and combo handlers. The delay boxes' TextChanged and
      /// OnInputCompleted are not hooked, the default delays stay 0 and no help ID is set.
      /// </summary>
      public FormVMAutostartSettings()
      {
         InitializeComponent();
         mStartupUseDefaultRadio.CheckedChanged += new EventHandler( mStartupUseDefaultRadio_CheckedChanged );
         mShutdownUseDefault.CheckedChanged += new EventHandler( mShutdownUseDefault_CheckedChanged );
         mContinueOnHeartbeat.CheckedChanged += new EventHandler( mContinueOnHeartbeat_CheckedChanged );
         mShutdownActionCombo.SelectedIndexChanged += new EventHandler( mShutdownActionCombo_SelectedIndexChanged );         
      }

      /// <summary>
      /// Stores the host defaults, gives them to both delay boxes and wires every change handler,
      /// including delay text edits and completed-input checks.
      /// </summary>
      public FormVMAutostartSettings( int nDefaultStartDelay, int nDefaultStopDelay )
      {
         InitializeComponent();
         mDefaultStartDelay       = nDefaultStartDelay;
         mDefaultStopDelay        = nDefaultStopDelay;
         mStartupDelay.Default    = nDefaultStartDelay;
         mShutdownDelay.Default   = nDefaultStopDelay;         
         mStartupDelay.OnInputCompleted  += new OnInputCompleted(OnValuesEntered);
         mShutdownDelay.OnInputCompleted += new OnInputCompleted(OnValuesEntered);    
         mStartupUseDefaultRadio.CheckedChanged += new EventHandler( mStartupUseDefaultRadio_CheckedChanged );
         mShutdownUseDefault.CheckedChanged += new EventHandler( mShutdownUseDefault_CheckedChanged );
         mContinueOnHeartbeat.CheckedChanged += new EventHandler( mContinueOnHeartbeat_CheckedChanged );
         mShutdownActionCombo.SelectedIndexChanged += new EventHandler( mShutdownActionCombo_SelectedIndexChanged );
         mStartupDelay.TextChanged += new EventHandler(mStartupDelay_TextChanged);
         mShutdownDelay.TextChanged += new EventHandler(mShutdownDelay_TextChanged);
         mHelpID = "IDH_HOST_VM_AUTOSTART";
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }     

      /// <summary>
      /// Called when a delay box finishes input. Invalid input shows the box's Min..Max range,
      /// 0..65535 from the designer, and returns focus to it. Valid input sets the section flag if
      /// the parsed value differs from the record: a record StartDelay of 30 with 45 typed marks
      /// startup changed. A record of -1 counts as different from any typed value.
      /// </summary>
      private void OnValuesEntered(Control editCtrl, InputCorrectness validity)
      {                    
         switch (validity)
         {
            case InputCorrectness.Invalid:
               string errorMsg = string.Empty;
               // Only NumericTextBox carries Min and Max for the message, so any other control
               // returns without showing an error.
               if (editCtrl is NumericTextBox)
               {
                  NumericTextBox numBox = (NumericTextBox)editCtrl;
                  errorMsg = string.Format(Resource.GetString("ClientSettings.Form.EnterValidValue"), numBox.Min, numBox.Max);
               }
               else
               {
                  return;
               }
               Dialogs.ShowError(errorMsg);
               editCtrl.Focus();
               break;
            case InputCorrectness.Valid:
               if (editCtrl == mStartupDelay)
               {
                  if (mAPI.StartDelay != Convert.ToInt32(mStartupDelay.Text))
                  {
                     mDefaultStartChanged = true;
                  }
               }
               else if (editCtrl == mShutdownDelay)
               {
                  if (mAPI.StopDelay != Convert.ToInt32(mShutdownDelay.Text))
                  {
                     mDefaultStopChanged = true;
                  }
               }               
               break;
            default:
               break;
         }
      }      

      /// <summary>
      /// Returns false as soon as the startup box fails, so the shutdown box is then not validated.
      /// Only when both checked sections pass does the base class decide.
      /// </summary>
      protected override bool ValidateForm()
      {
         bool bRet = true;

         if (mStartupUseSpecified.Checked)
         {
            if (!mStartupDelay.DoValidation())
            {
               return false;
            }              
         }

         if (mShutdownUseSpecified.Checked)
         {
            if (!mShutdownDelay.DoValidation())
            {
               bRet = false;
            }               
         }

         if (bRet)
         {
            return base.ValidateForm();
         }
         else
         {
            return false;
         }
      }         

      /// <summary>
      /// Puts focus in the box and selects its whole text so the user can retype.
      /// </summary>
      private void HandleInvalidInput(TextBox textBox)
      {
         textBox.Focus();
         textBox.SelectAll();
      }

      /// <summary>
      /// Delay and heartbeat inputs are editable only while the specified radio is checked.
      /// </summary>
      private void EnableStartupSettings()
      {
         mStartupDelay.Enabled    = mStartupUseSpecified.Checked;
         mContinueOnHeartbeat.Enabled   = mStartupUseSpecified.Checked;
      }

      /// <summary>
      /// Delay and action inputs are editable only while the specified radio is checked.
      /// </summary>
      private void EnableShutdownSettings()
      {
         mShutdownDelay.Enabled        = mShutdownUseSpecified.Checked;
         mShutdownActionCombo.Enabled  = mShutdownUseSpecified.Checked;
      }

      /// <summary>
      /// Fills the controls from mAPI. If mAPI is null, the combo is still refilled and the flags
      /// still cleared.
      /// </summary>
      private void InitForm()
      {
         // init shutdown action combo that might depend on 
         // the host are create the connection to        
         mShutdownActionCombo.Items.Clear();         
         // Item order matters: index 0 guest shutdown, 1 power off, 2 suspend. The switch below
         // and the one in UpdateAPI use these same indexes.
         mShutdownActionCombo.Items.Add(Resource.GetString("HostConfig.FormVMStartupShutdown.GuestShutDown") );                                 
         mShutdownActionCombo.Items.Add(Resource.GetString("Toolbars.VirtualMachineToolbar.PowerOff") );                                 
         mShutdownActionCombo.Items.Add(Resource.GetString("vpxClient.SummaryView.Suspend") );                                                                     
         
         if (mAPI != null)
         {
            // A delay of -1 means the record uses the host default, so the default radio is
            // checked and the box shows the host default value.
            if (- 1  == mAPI.StartDelay )
            {
               mStartupUseDefaultRadio.Checked = true;
               mStartupDelay.Text = mDefaultStartDelay.ToString();
            }
            else
            {
               mStartupUseSpecified.Checked = true;               
               if (- 1  == mAPI.StartDelay)
               {
                  mStartupDelay.Text = "0";
               }
               else
               {
                  mStartupDelay.Text = mAPI.StartDelay.ToString();
               }
               // Exceptions from reading the heartbeat setting are swallowed and the checkbox
               // keeps its current state.
               try
               {
                  mContinueOnHeartbeat.Checked = Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting.enabled == mAPI.WaitForHeartbeat;                  
               }
               catch
               {
                  // for compatibility only - don't have anything here
               }
            }

            // init shutdown setting
            if (- 1  == mAPI.StopDelay)
            {
               mShutdownUseDefault.Checked = true;
               mShutdownDelay.Text = mDefaultStopDelay.ToString();
            }
            else
            {
               mShutdownUseSpecified.Checked = true;
               if (- 1  == mAPI.StopDelay)
               {
                  mShutdownDelay.Text = "0";
               }
               else
               {
                  mShutdownDelay.Text = mAPI.StopDelay.ToString();
               }
            }
            

            string strAction;

            try
            {
               // Index 0 is selected first so the combo has a selection even when StopAction
               // throws or its text matches no case.
               mShutdownActionCombo.SelectedIndex = 0;
               strAction = mAPI.StopAction.ToString(); // in case prop wasn't filled -> will yield invalid string
               switch (strAction)
               {
                  case "guestShutdown":
                     mShutdownActionCombo.SelectedIndex = 0;
                     break;
                  case "powerOff":
                     mShutdownActionCombo.SelectedIndex = 1;
                     break;
                  case "suspend":
                     mShutdownActionCombo.SelectedIndex = 2;
                     break;
               }
            }
            catch
            {
               // for compatibility: do noting here
            }
         }

         // Setting Checked, Text and SelectedIndex above fires the change handlers, which set
         // these flags. Clearing them here keeps a plain load from counting as an edit.
         mDefaultStartChanged = false;
         mDefaultStopChanged = false;
         
      }

      /// <summary>
      /// Copies edits into mAPI, one section per set flag.
      /// </summary>
      private void UpdateAPI()
      {                       
         //--> start settings

         if(mDefaultStartChanged)
         {
            if (mStartupUseDefaultRadio.Checked)
            {
               // The default choice writes -1 and systemDefault for delay, start action and
               // heartbeat, so the host's own settings apply.
               mAPI.StartDelay = - 1;               
               mAPI.StartAction = Action.systemDefault.ToString();
               mAPI.WaitForHeartbeat = Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting.systemDefault;
            }
            else
            {                        
               // Convert.ToInt32 parses the box text, for example "120" becomes 120.
               mAPI.StartDelay = Convert.ToInt32(mStartupDelay.Text);
               if (mContinueOnHeartbeat.Checked)
               {                  
                  mAPI.WaitForHeartbeat = Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting.enabled;
               }
               else
               {                  
                  mAPI.WaitForHeartbeat = Vmomi.Host.AutoStartManager.AutoPowerInfo.WaitHeartbeatSetting.disabled;
               }
            }
         }

         //--> stop settings
         if(mDefaultStopChanged)
         {
            if (mShutdownUseDefault.Checked)
            {
               mAPI.StopDelay = - 1;               
               // Enum.Format with "G" gives the member name, such as "systemDefault", the same
               // text that ToString gives above.
               mAPI.StopAction = System.Enum.Format(typeof(Action), Action.systemDefault, "G");
            }
            else
            {               
               mAPI.StopDelay = Convert.ToInt32(mShutdownDelay.Text);
               // Maps the combo indexes set in InitForm back to action names. With no selection
               // (-1), StopAction is left unchanged.
               switch (mShutdownActionCombo.SelectedIndex)
               {
                  case 0:
                     mAPI.StopAction = System.Enum.Format(typeof(Action), Action.guestShutdown, "G");
                     break;
                  case 1:
                     mAPI.StopAction = System.Enum.Format(typeof(Action), Action.powerOff, "G");
                     break;
                  case 2:
                     mAPI.StopAction = System.Enum.Format(typeof(Action), Action.suspend, "G");
                     break;
               }
            }
         }
      }

      /// <summary>
      /// Writes the edits into the record before the base class applies the form.
      /// </summary>
      protected override void ApplyChanges()
      {
         UpdateAPI();
         base.ApplyChanges();
      }      

      /// <summary>
      /// The getter runs UpdateAPI on every read, so reading it can change the stored record. The
      /// setter replaces the record and refills the controls.
      /// </summary>
      public AutoPowerInfo AutoPowerInfo
      {
         get
         {
            UpdateAPI();
            return mAPI;
         }
         set
         {
            mAPI = value;            
            InitForm();
         }
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVMAutostartSettings));
         this.mStartupGroup = new System.Windows.Forms.GroupBox();
         this.label8 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.mContinueOnHeartbeat = new System.Windows.Forms.CheckBox();
         this.label3 = new System.Windows.Forms.Label();
         this.mStartupDelay = new EvteTo.CustomControls.NumericTextBox();
         this.label2 = new System.Windows.Forms.Label();
         this.mStartupUseSpecified = new System.Windows.Forms.RadioButton();
         this.mStartupUseDefaultRadio = new System.Windows.Forms.RadioButton();
         this.mShutdownGroup = new System.Windows.Forms.GroupBox();
         this.label7 = new System.Windows.Forms.Label();
         this.mShutdownActionCombo = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.mShutdownDelay = new EvteTo.CustomControls.NumericTextBox();
         this.label5 = new System.Windows.Forms.Label();
         this.mShutdownUseSpecified = new System.Windows.Forms.RadioButton();
         this.mShutdownUseDefault = new System.Windows.Forms.RadioButton();
         this.mStartupGroup.SuspendLayout();
         this.mShutdownGroup.SuspendLayout();
         this.SuspendLayout();
         // 
         // mStartupGroup
         // 
         this.mStartupGroup.Controls.Add(this.label8);
         this.mStartupGroup.Controls.Add(this.label6);
         this.mStartupGroup.Controls.Add(this.mContinueOnHeartbeat);
         this.mStartupGroup.Controls.Add(this.label3);
         this.mStartupGroup.Controls.Add(this.mStartupDelay);
         this.mStartupGroup.Controls.Add(this.label2);
         this.mStartupGroup.Controls.Add(this.mStartupUseSpecified);
         this.mStartupGroup.Controls.Add(this.mStartupUseDefaultRadio);
         resources.ApplyResources(this.mStartupGroup, "mStartupGroup");
         this.mStartupGroup.Name = "mStartupGroup";
         this.mStartupGroup.TabStop = false;
         // 
         // label8
         // 
         this.label8.AutoEllipsis = true;
         resources.ApplyResources(this.label8, "label8");
         this.label8.Name = "label8";
         // 
         // label6
         // 
         resources.ApplyResources(this.label6, "label6");
         this.label6.Name = "label6";
         // 
         // mContinueOnHeartbeat
         // 
         resources.ApplyResources(this.mContinueOnHeartbeat, "mContinueOnHeartbeat");
         this.mContinueOnHeartbeat.Name = "mContinueOnHeartbeat";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mStartupDelay
         // 
         this.mStartupDelay.Default = 0;
         this.mStartupDelay.DontShowDefaultIfBlankText = false;
         resources.ApplyResources(this.mStartupDelay, "mStartupDelay");
         this.mStartupDelay.Max = 65535;
         this.mStartupDelay.Min = 0;
         this.mStartupDelay.Name = "mStartupDelay";
         this.mStartupDelay.Value = 0;
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // mStartupUseSpecified
         // 
         resources.ApplyResources(this.mStartupUseSpecified, "mStartupUseSpecified");
         this.mStartupUseSpecified.Name = "mStartupUseSpecified";
         // 
         // mStartupUseDefaultRadio
         // 
         resources.ApplyResources(this.mStartupUseDefaultRadio, "mStartupUseDefaultRadio");
         this.mStartupUseDefaultRadio.Name = "mStartupUseDefaultRadio";
         // 
         // mShutdownGroup
         // 
         resources.ApplyResources(this.mShutdownGroup, "mShutdownGroup");
         this.mShutdownGroup.Controls.Add(this.label7);
         this.mShutdownGroup.Controls.Add(this.mShutdownActionCombo);
         this.mShutdownGroup.Controls.Add(this.label1);
         this.mShutdownGroup.Controls.Add(this.label4);
         this.mShutdownGroup.Controls.Add(this.mShutdownDelay);
         this.mShutdownGroup.Controls.Add(this.label5);
         this.mShutdownGroup.Controls.Add(this.mShutdownUseSpecified);
         this.mShutdownGroup.Controls.Add(this.mShutdownUseDefault);
         this.mShutdownGroup.Name = "mShutdownGroup";
         this.mShutdownGroup.TabStop = false;
         // 
         // label7
         // 
         this.label7.AutoEllipsis = true;
         resources.ApplyResources(this.label7, "label7");
         this.label7.Name = "label7";
         // 
         // mShutdownActionCombo
         // 
         this.mShutdownActionCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mShutdownActionCombo, "mShutdownActionCombo");
         this.mShutdownActionCombo.Name = "mShutdownActionCombo";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // mShutdownDelay
         // 
         this.mShutdownDelay.Default = 0;
         this.mShutdownDelay.DontShowDefaultIfBlankText = false;
         resources.ApplyResources(this.mShutdownDelay, "mShutdownDelay");
         this.mShutdownDelay.Max = 65535;
         this.mShutdownDelay.Min = 0;
         this.mShutdownDelay.Name = "mShutdownDelay";
         this.mShutdownDelay.Value = 0;
         // 
         // label5
         // 
         resources.ApplyResources(this.label5, "label5");
         this.label5.Name = "label5";
         // 
         // mShutdownUseSpecified
         // 
         resources.ApplyResources(this.mShutdownUseSpecified, "mShutdownUseSpecified");
         this.mShutdownUseSpecified.Name = "mShutdownUseSpecified";
         // 
         // mShutdownUseDefault
         // 
         resources.ApplyResources(this.mShutdownUseDefault, "mShutdownUseDefault");
         this.mShutdownUseDefault.Name = "mShutdownUseDefault";
         // 
         // FormVMAutostartSettings
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mShutdownGroup);
         this.Controls.Add(this.mStartupGroup);
         this.Name = "FormVMAutostartSettings";
         this.ShowInTaskbar = false;
         this.Controls.SetChildIndex(this.mStartupGroup, 0);
         this.Controls.SetChildIndex(this.mShutdownGroup, 0);
         this.mStartupGroup.ResumeLayout(false);
         this.mStartupGroup.PerformLayout();
         this.mShutdownGroup.ResumeLayout(false);
         this.mShutdownGroup.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Radios in the same group uncheck each other, so this fires whichever startup radio the
      /// user picks and covers both.
      /// </summary>
      private void mStartupUseDefaultRadio_CheckedChanged(object sender, EventArgs e)
      {
         EnableStartupSettings();
         mDefaultStartChanged = true;
      }

      /// <summary>
      /// Fires for either shutdown radio, because checking one unchecks the other.
      /// </summary>
      private void mShutdownUseDefault_CheckedChanged(object sender, EventArgs e)
      {
         EnableShutdownSettings();
         mDefaultStopChanged = true;
      }

      /// <summary>
      /// Any heartbeat toggle marks startup as changed.
      /// </summary>
      private void mContinueOnHeartbeat_CheckedChanged(object sender, EventArgs e)
      {
         mDefaultStartChanged = true;
      }

      /// <summary>
      /// Any action pick marks shutdown as changed.
      /// </summary>
      private void mShutdownActionCombo_SelectedIndexChanged(object sender, EventArgs e)
      {
         mDefaultStopChanged = true;
      }

      /// <summary>
      /// Any text edit marks startup as changed, even if the value ends up the same.
      /// </summary>
      private void mStartupDelay_TextChanged(object sender, System.EventArgs e)
      {
         mDefaultStartChanged = true;
      }

      /// <summary>
      /// Any text edit marks shutdown as changed, even if the value ends up the same.
      /// </summary>
      private void mShutdownDelay_TextChanged(object sender, System.EventArgs e)
      {
         mDefaultStopChanged = true;
      }

   }      
}
