/*
 * Lets the user configure a serial port backed by a named pipe, adding a pipe group with a name
 * text box and near-end and far-end combo boxes to the shared backing page. The constructor sets
 * the help context and titles, OnLoad binds the combo boxes to the port's pipe end lists, and
 * ValidateData stores the trimmed pipe name on the port only if the builder accepts it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.SerialPort {
   internal class SerialPortNamedPipePage : SerialPortBackingBasePage {
      private System.Windows.Forms.Label staticLabelPageTitle;
      private System.Windows.Forms.GroupBox staticGroupBoxPipe;
      private System.Windows.Forms.ComboBox mComboBoxPipeFarEnd;
      private System.Windows.Forms.ComboBox mComboBoxPipeNearEnd;
      private System.Windows.Forms.TextBox mTextBoxPipeName;
      private System.Windows.Forms.Label staticLabelFarEnd;
      private System.Windows.Forms.Label staticLabelNearEnd;
      private System.Windows.Forms.Label staticLabelPipeName;
    
      private System.ComponentModel.IContainer components = null;
    
      public SerialPortNamedPipePage() {
        InitializeComponent();
      }

      public SerialPortNamedPipePage(TocWizard myBoss) : base(myBoss) {
        InitializeComponent();
        mPageContextID = "IDH_ADDHW_SERIAL";
		LoadStrings();
      }
      
      private void LoadStrings() {
         mTitle = Resource.GetString("HWz.SerialPortNamedPipePage.Title");
         mSubtitle = Resource.GetString("HWz.SerialPortNamedPipePage.SubTitle");
         mTocEntry = Resource.GetString("HWz.SerialPortNamedPipePage.TocEntry");
         mSummaryOption = string.Empty;
      } 
      protected override void Dispose(bool disposing) {
          if(disposing) {
              if(components != null) {
                  components.Dispose();
              }
          }
          base.Dispose(disposing);
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Re-applies this class's resources to the inherited group boxes and check box, then moves
      /// each group to the front in turn, leaving device status frontmost and the pipe group behind
      /// I/O mode.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialPortNamedPipePage));
         this.staticLabelPageTitle = new System.Windows.Forms.Label();
         this.staticGroupBoxPipe = new System.Windows.Forms.GroupBox();
         this.mComboBoxPipeFarEnd = new System.Windows.Forms.ComboBox();
         this.mComboBoxPipeNearEnd = new System.Windows.Forms.ComboBox();
         this.mTextBoxPipeName = new System.Windows.Forms.TextBox();
         this.staticLabelFarEnd = new System.Windows.Forms.Label();
         this.staticLabelNearEnd = new System.Windows.Forms.Label();
         this.staticLabelPipeName = new System.Windows.Forms.Label();
         this.staticGroupBoxDeviceStatus.SuspendLayout();
         this.staticGroupBoxIoMode.SuspendLayout();
         this.staticGroupBoxPipe.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
         // 
         // staticGroupBoxDeviceStatus
         // 
         resources.ApplyResources(this.staticGroupBoxDeviceStatus, "staticGroupBoxDeviceStatus");
         // 
         // staticGroupBoxIoMode
         // 
         resources.ApplyResources(this.staticGroupBoxIoMode, "staticGroupBoxIoMode");
         // 
         // staticLabelPageTitle
         // 
         resources.ApplyResources(this.staticLabelPageTitle, "staticLabelPageTitle");
         this.staticLabelPageTitle.Name = "staticLabelPageTitle";
         // 
         // staticGroupBoxPipe
         // 
         this.staticGroupBoxPipe.Controls.Add(this.mComboBoxPipeFarEnd);
         this.staticGroupBoxPipe.Controls.Add(this.mComboBoxPipeNearEnd);
         this.staticGroupBoxPipe.Controls.Add(this.mTextBoxPipeName);
         this.staticGroupBoxPipe.Controls.Add(this.staticLabelPageTitle);
         this.staticGroupBoxPipe.Controls.Add(this.staticLabelFarEnd);
         this.staticGroupBoxPipe.Controls.Add(this.staticLabelNearEnd);
         this.staticGroupBoxPipe.Controls.Add(this.staticLabelPipeName);
         resources.ApplyResources(this.staticGroupBoxPipe, "staticGroupBoxPipe");
         this.staticGroupBoxPipe.Name = "staticGroupBoxPipe";
         this.staticGroupBoxPipe.TabStop = false;
         // 
         // mComboBoxPipeFarEnd
         // 
         resources.ApplyResources(this.mComboBoxPipeFarEnd, "mComboBoxPipeFarEnd");
         this.mComboBoxPipeFarEnd.Name = "mComboBoxPipeFarEnd";
         // 
         // mComboBoxPipeNearEnd
         // 
         resources.ApplyResources(this.mComboBoxPipeNearEnd, "mComboBoxPipeNearEnd");
         this.mComboBoxPipeNearEnd.Name = "mComboBoxPipeNearEnd";
         // 
         // mTextBoxPipeName
         // 
         resources.ApplyResources(this.mTextBoxPipeName, "mTextBoxPipeName");
         this.mTextBoxPipeName.Name = "mTextBoxPipeName";
         // 
         // staticLabelFarEnd
         // 
         resources.ApplyResources(this.staticLabelFarEnd, "staticLabelFarEnd");
         this.staticLabelFarEnd.Name = "staticLabelFarEnd";
         // 
         // staticLabelNearEnd
         // 
         resources.ApplyResources(this.staticLabelNearEnd, "staticLabelNearEnd");
         this.staticLabelNearEnd.Name = "staticLabelNearEnd";
         // 
         // staticLabelPipeName
         // 
         resources.ApplyResources(this.staticLabelPipeName, "staticLabelPipeName");
         this.staticLabelPipeName.Name = "staticLabelPipeName";
         // 
         // SerialPortNamedPipePage
         // 
         this.Controls.Add(this.staticGroupBoxPipe);
         resources.ApplyResources(this, "$this");
         this.Name = "SerialPortNamedPipePage";
         this.Controls.SetChildIndex(this.staticGroupBoxPipe, 0);
         this.Controls.SetChildIndex(this.staticGroupBoxIoMode, 0);
         this.Controls.SetChildIndex(this.staticGroupBoxDeviceStatus, 0);
         this.staticGroupBoxDeviceStatus.ResumeLayout(false);
         this.staticGroupBoxIoMode.ResumeLayout(false);
         this.staticGroupBoxPipe.ResumeLayout(false);
         this.staticGroupBoxPipe.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
    
      protected override void OnLoad(System.EventArgs e) {
         base.OnLoad (e);
         
         GuiMediator.Bind(Port.PipeNearEnds, mComboBoxPipeNearEnd);
         GuiMediator.Bind(Port.PipeFarEnds, mComboBoxPipeFarEnd);
      }
      
      /// <summary>
      /// A rejected name leaves Port.PipeName unchanged; trimming happens before both the check and
      /// the store, so "  x " is checked and saved as "x".
      /// </summary>
      public override PageValidationResult ValidateData() {
         if (VirtualSerialPortBuilder.IsValidPipeName(mTextBoxPipeName.Text.Trim())) {
            Port.PipeName = mTextBoxPipeName.Text.Trim();
            return PageValidationResult.Success;
         }
         return PageValidationResult.Failure;
      }
    
      public override void OnActivate() {
         mTextBoxPipeName.Focus();
      }
    }
}
