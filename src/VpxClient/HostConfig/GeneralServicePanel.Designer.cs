using System.ComponentModel;

using System.Windows.Forms;

namespace VpxClient.HostConfig
{
    partial class GeneralServicePanel
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VpxClient.HostConfig.GeneralServicePanel));
            this.groupStatus = new System.Windows.Forms.GroupBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.groupPolicy = new System.Windows.Forms.GroupBox();
            this.radioManual = new System.Windows.Forms.RadioButton();
            this.radioAtStart = new System.Windows.Forms.RadioButton();
            this.radioAuto = new System.Windows.Forms.RadioButton();
            this.groupCommands = new System.Windows.Forms.GroupBox();
            this.buttonRestart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.groupStatus.SuspendLayout();
            this.groupPolicy.SuspendLayout();
            this.groupCommands.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.groupStatus, "groupStatus");
            this.groupStatus.Controls.Add(this.labelStatus);
            this.groupStatus.Name = "groupStatus";
            this.groupStatus.TabStop = false;
            resources.ApplyResources(this.labelStatus, "labelStatus");
            this.labelStatus.Name = "labelStatus";
            resources.ApplyResources(this.groupPolicy, "groupPolicy");
            this.groupPolicy.Controls.Add(this.radioManual);
            this.groupPolicy.Controls.Add(this.radioAtStart);
            this.groupPolicy.Controls.Add(this.radioAuto);
            this.groupPolicy.Name = "groupPolicy";
            this.groupPolicy.TabStop = false;
            resources.ApplyResources(this.radioManual, "radioManual");
            this.radioManual.Name = "radioManual";
            this.radioManual.TabStop = true;
            this.radioManual.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radioAtStart, "radioAtStart");
            this.radioAtStart.Name = "radioAtStart";
            this.radioAtStart.TabStop = true;
            this.radioAtStart.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.radioAuto, "radioAuto");
            this.radioAuto.Name = "radioAuto";
            this.radioAuto.TabStop = true;
            this.radioAuto.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.groupCommands, "groupCommands");
            this.groupCommands.Controls.Add(this.buttonRestart);
            this.groupCommands.Controls.Add(this.buttonStop);
            this.groupCommands.Controls.Add(this.buttonStart);
            this.groupCommands.Name = "groupCommands";
            this.groupCommands.TabStop = false;
            resources.ApplyResources(this.buttonRestart, "buttonRestart");
            this.buttonRestart.Name = "buttonRestart";
            this.buttonRestart.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.buttonStop, "buttonStop");
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.groupCommands);
            base.Controls.Add(this.groupPolicy);
            base.Controls.Add(this.groupStatus);
            base.Name = "GeneralServicePanel";
            this.groupStatus.ResumeLayout(false);
            this.groupStatus.PerformLayout();
            this.groupPolicy.ResumeLayout(false);
            this.groupPolicy.PerformLayout();
            this.groupCommands.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private GroupBox groupStatus;
        private GroupBox groupPolicy;
        private GroupBox groupCommands;
        private Label labelStatus;
        private RadioButton radioManual;
        private RadioButton radioAtStart;
        private RadioButton radioAuto;
        private Button buttonRestart;
        private Button buttonStop;
        private Button buttonStart;
    }
}
