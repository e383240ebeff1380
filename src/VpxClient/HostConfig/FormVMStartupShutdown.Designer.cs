namespace VpxClient.HostConfig
{
    using System.Windows.Forms;

    using EvteTo.CustomControls;

    using VpxClient.Common.Localization;

    partial class FormVMStartupShutdown : FormPropertiesBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label staticSystemSettings;
        private System.Windows.Forms.CheckBox mAutoStartStopCheckBox;
        private System.Windows.Forms.GroupBox groupBoxDefaultStartupDelay;
        private System.Windows.Forms.Label staticStartupDropdownLabel;
        private System.Windows.Forms.CheckBox mContinueOnVmToolsCheckBox;
        private System.Windows.Forms.GroupBox groupBoxDefaultShutdownDelay;
        private System.Windows.Forms.Label staticShutdownDropdownLabel;
        private System.Windows.Forms.Label staticStartupOrder;
        private System.Windows.Forms.Label staticStartupOrderDesc;
        private Panel mTopPanel;
        private Panel mBottomPanel;
        private System.Windows.Forms.Button mMoveUpButton;
        private System.Windows.Forms.Button mMoveDownButton;
        private System.Windows.Forms.Button mEditButton;
        private EvteTo.CustomControls.NumericTextBox mDefaultStartDelay;
        private EvteTo.CustomControls.NumericTextBox mDefaultShutdownDelay;
        private System.Windows.Forms.Label staticStartupSeconds;
        private System.Windows.Forms.Label staticShutdownSeconds;

        private Vmomi.HostSystem mHost;
        private Vmomi.Host.AutoStartManager mAutoStartManager;
        private VMStartupShutdownList mStartupOrderList;
        private System.Windows.Forms.Label staticDefaultShutdownAction;
        private System.Windows.Forms.ComboBox mDefaultShutdownAction;
        private Vmomi.Host.AutoStartManager.Config mAutoStartCfg;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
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
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVMStartupShutdown));
            this.staticSystemSettings = new System.Windows.Forms.Label();
            this.mAutoStartStopCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBoxDefaultStartupDelay = new System.Windows.Forms.GroupBox();
            this.staticStartupSeconds = new System.Windows.Forms.Label();
            this.mDefaultStartDelay = new EvteTo.CustomControls.NumericTextBox();
            this.mContinueOnVmToolsCheckBox = new System.Windows.Forms.CheckBox();
            this.staticStartupDropdownLabel = new System.Windows.Forms.Label();
            this.groupBoxDefaultShutdownDelay = new System.Windows.Forms.GroupBox();
            this.mDefaultShutdownAction = new System.Windows.Forms.ComboBox();
            this.staticDefaultShutdownAction = new System.Windows.Forms.Label();
            this.staticShutdownSeconds = new System.Windows.Forms.Label();
            this.mDefaultShutdownDelay = new EvteTo.CustomControls.NumericTextBox();
            this.staticShutdownDropdownLabel = new System.Windows.Forms.Label();
            this.staticStartupOrder = new System.Windows.Forms.Label();
            this.staticStartupOrderDesc = new System.Windows.Forms.Label();
            this.mTopPanel = new System.Windows.Forms.Panel();
            this.mBottomPanel = new System.Windows.Forms.Panel();
            this.mStartupOrderList = new VpxClient.HostConfig.VMStartupShutdownList();
            this.mEditButton = new System.Windows.Forms.Button();
            this.mMoveDownButton = new System.Windows.Forms.Button();
            this.mMoveUpButton = new System.Windows.Forms.Button();
            this.groupBoxDefaultStartupDelay.SuspendLayout();
            this.groupBoxDefaultShutdownDelay.SuspendLayout();
            this.mTopPanel.SuspendLayout();
            this.mBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // staticSystemSettings
            // 
            resources.ApplyResources(this.staticSystemSettings, "staticSystemSettings");
            this.staticSystemSettings.Name = "staticSystemSettings";
            // 
            // mAutoStartStopCheckBox
            // 
            resources.ApplyResources(this.mAutoStartStopCheckBox, "mAutoStartStopCheckBox");
            this.mAutoStartStopCheckBox.Name = "mAutoStartStopCheckBox";
            // 
            // groupBoxDefaultStartupDelay
            // 
            resources.ApplyResources(this.groupBoxDefaultStartupDelay, "groupBoxDefaultStartupDelay");
            this.groupBoxDefaultStartupDelay.Controls.Add(this.staticStartupSeconds);
            this.groupBoxDefaultStartupDelay.Controls.Add(this.mDefaultStartDelay);
            this.groupBoxDefaultStartupDelay.Controls.Add(this.mContinueOnVmToolsCheckBox);
            this.groupBoxDefaultStartupDelay.Controls.Add(this.staticStartupDropdownLabel);
            this.groupBoxDefaultStartupDelay.Name = "groupBoxDefaultStartupDelay";
            this.groupBoxDefaultStartupDelay.TabStop = false;
            // 
            // staticStartupSeconds
            // 
            resources.ApplyResources(this.staticStartupSeconds, "staticStartupSeconds");
            this.staticStartupSeconds.Name = "staticStartupSeconds";
            // 
            // mDefaultStartDelay
            // 
            this.mDefaultStartDelay.Default = 0;
            this.mDefaultStartDelay.DontShowDefaultIfBlankText = false;
            resources.ApplyResources(this.mDefaultStartDelay, "mDefaultStartDelay");
            this.mDefaultStartDelay.Max = 65535;
            this.mDefaultStartDelay.Min = 0;
            this.mDefaultStartDelay.Name = "mDefaultStartDelay";
            this.mDefaultStartDelay.Value = 0;
            // 
            // mContinueOnVmToolsCheckBox
            // 
            resources.ApplyResources(this.mContinueOnVmToolsCheckBox, "mContinueOnVmToolsCheckBox");
            this.mContinueOnVmToolsCheckBox.Name = "mContinueOnVmToolsCheckBox";
            // 
            // staticStartupDropdownLabel
            // 
            resources.ApplyResources(this.staticStartupDropdownLabel, "staticStartupDropdownLabel");
            this.staticStartupDropdownLabel.Name = "staticStartupDropdownLabel";
            // 
            // groupBoxDefaultShutdownDelay
            // 
            resources.ApplyResources(this.groupBoxDefaultShutdownDelay, "groupBoxDefaultShutdownDelay");
            this.groupBoxDefaultShutdownDelay.Controls.Add(this.mDefaultShutdownAction);
            this.groupBoxDefaultShutdownDelay.Controls.Add(this.staticDefaultShutdownAction);
            this.groupBoxDefaultShutdownDelay.Controls.Add(this.staticShutdownSeconds);
            this.groupBoxDefaultShutdownDelay.Controls.Add(this.mDefaultShutdownDelay);
            this.groupBoxDefaultShutdownDelay.Controls.Add(this.staticShutdownDropdownLabel);
            this.groupBoxDefaultShutdownDelay.Name = "groupBoxDefaultShutdownDelay";
            this.groupBoxDefaultShutdownDelay.TabStop = false;
            // 
            // mDefaultShutdownAction
            // 
            this.mDefaultShutdownAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.mDefaultShutdownAction, "mDefaultShutdownAction");
            this.mDefaultShutdownAction.Name = "mDefaultShutdownAction";
            // 
            // staticDefaultShutdownAction
            // 
            resources.ApplyResources(this.staticDefaultShutdownAction, "staticDefaultShutdownAction");
            this.staticDefaultShutdownAction.Name = "staticDefaultShutdownAction";
            // 
            // staticShutdownSeconds
            // 
            resources.ApplyResources(this.staticShutdownSeconds, "staticShutdownSeconds");
            this.staticShutdownSeconds.Name = "staticShutdownSeconds";
            // 
            // mDefaultShutdownDelay
            // 
            this.mDefaultShutdownDelay.Default = 0;
            this.mDefaultShutdownDelay.DontShowDefaultIfBlankText = false;
            resources.ApplyResources(this.mDefaultShutdownDelay, "mDefaultShutdownDelay");
            this.mDefaultShutdownDelay.Max = 65535;
            this.mDefaultShutdownDelay.Min = 0;
            this.mDefaultShutdownDelay.Name = "mDefaultShutdownDelay";
            this.mDefaultShutdownDelay.Value = 0;
            // 
            // staticShutdownDropdownLabel
            // 
            resources.ApplyResources(this.staticShutdownDropdownLabel, "staticShutdownDropdownLabel");
            this.staticShutdownDropdownLabel.Name = "staticShutdownDropdownLabel";
            // 
            // staticStartupOrder
            // 
            resources.ApplyResources(this.staticStartupOrder, "staticStartupOrder");
            this.staticStartupOrder.Name = "staticStartupOrder";
            // 
            // staticStartupOrderDesc
            // 
            resources.ApplyResources(this.staticStartupOrderDesc, "staticStartupOrderDesc");
            this.staticStartupOrderDesc.Name = "staticStartupOrderDesc";
            // 
            // mTopPanel
            // 
            resources.ApplyResources(this.mTopPanel, "mTopPanel");
            this.mTopPanel.Controls.Add(this.mAutoStartStopCheckBox);
            this.mTopPanel.Controls.Add(this.staticSystemSettings);
            this.mTopPanel.Controls.Add(this.groupBoxDefaultStartupDelay);
            this.mTopPanel.Controls.Add(this.groupBoxDefaultShutdownDelay);
            this.mTopPanel.Name = "mTopPanel";
            // 
            // mBottomPanel
            // 
            resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
            this.mBottomPanel.BackColor = System.Drawing.SystemColors.Control;
            this.mBottomPanel.Controls.Add(this.mStartupOrderList);
            this.mBottomPanel.Controls.Add(this.mEditButton);
            this.mBottomPanel.Controls.Add(this.mMoveDownButton);
            this.mBottomPanel.Controls.Add(this.mMoveUpButton);
            this.mBottomPanel.Controls.Add(this.staticStartupOrder);
            this.mBottomPanel.Controls.Add(this.staticStartupOrderDesc);
            this.mBottomPanel.Name = "mBottomPanel";
            // 
            // mStartupOrderList
            // 
            resources.ApplyResources(this.mStartupOrderList, "mStartupOrderList");
            this.mStartupOrderList.Name = "mStartupOrderList";
            // 
            // mEditButton
            // 
            resources.ApplyResources(this.mEditButton, "mEditButton");
            this.mEditButton.Name = "mEditButton";
            // 
            // mMoveDownButton
            // 
            resources.ApplyResources(this.mMoveDownButton, "mMoveDownButton");
            this.mMoveDownButton.Name = "mMoveDownButton";
            // 
            // mMoveUpButton
            // 
            resources.ApplyResources(this.mMoveUpButton, "mMoveUpButton");
            this.mMoveUpButton.Name = "mMoveUpButton";
            // 
            // FormVMStartupShutdown
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mTopPanel);
            this.Controls.Add(this.mBottomPanel);
            this.Name = "FormVMStartupShutdown";
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.mBottomPanel, 0);
            this.Controls.SetChildIndex(this.mTopPanel, 0);
            this.groupBoxDefaultStartupDelay.ResumeLayout(false);
            this.groupBoxDefaultStartupDelay.PerformLayout();
            this.groupBoxDefaultShutdownDelay.ResumeLayout(false);
            this.groupBoxDefaultShutdownDelay.PerformLayout();
            this.mTopPanel.ResumeLayout(false);
            this.mBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
