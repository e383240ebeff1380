using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public partial class EditDatastoreCongestionThreshold
   {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditDatastoreCongestionThreshold));
            this.mResetButton = new System.Windows.Forms.Button();
            this.mCongestionThreshold = new EvteTo.CustomControls.NumericTextBox();
            this.staticCongestionThreshold = new System.Windows.Forms.Label();
            this.staticCongThresholdUnitLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mResetButton
            // 
            resources.ApplyResources(this.mResetButton, "mResetButton");
            this.mResetButton.Name = "mResetButton";
            this.mResetButton.UseVisualStyleBackColor = true;
            this.mResetButton.Click += new System.EventHandler(this.mResetButton_Click);
            // 
            // mCongestionThreshold
            // 
            this.mCongestionThreshold.Default = 0;
            this.mCongestionThreshold.DontShowDefaultIfBlankText = true;
            resources.ApplyResources(this.mCongestionThreshold, "mCongestionThreshold");
            this.mCongestionThreshold.Max = 100;
            this.mCongestionThreshold.Min = 10;
            this.mCongestionThreshold.Name = "mCongestionThreshold";
            this.mCongestionThreshold.Value = 10;
            // 
            // staticCongestionThreshold
            // 
            resources.ApplyResources(this.staticCongestionThreshold, "staticCongestionThreshold");
            this.staticCongestionThreshold.Name = "staticCongestionThreshold";
            // 
            // staticCongThresholdUnitLabel
            // 
            resources.ApplyResources(this.staticCongThresholdUnitLabel, "staticCongThresholdUnitLabel");
            this.staticCongThresholdUnitLabel.Name = "staticCongThresholdUnitLabel";
            // 
            // EditDatastoreCongestionThreshold
            // 
            this.Controls.Add(this.staticCongThresholdUnitLabel);
            this.Controls.Add(this.mResetButton);
            this.Controls.Add(this.mCongestionThreshold);
            this.Controls.Add(this.staticCongestionThreshold);
            this.Name = "EditDatastoreCongestionThreshold";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
      
      #region Private members
        private Label staticCongestionThreshold;
        private EvteTo.CustomControls.NumericTextBox mCongestionThreshold;
        private Label staticCongThresholdUnitLabel;
        private Button mResetButton;
        #endregion
   }
}
