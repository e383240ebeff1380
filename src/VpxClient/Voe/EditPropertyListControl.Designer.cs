namespace VpxClient.Voe
{
    partial class EditPropertyListControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPropertyListControl));
         this.mPanel = new System.Windows.Forms.Panel();
         this.mWarningLabel = new System.Windows.Forms.Label();
         this.mNoPropertiesToEditLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mPanel
         // 
         resources.ApplyResources(this.mPanel, "mPanel");
         this.mPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
         this.mPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mPanel.Name = "mPanel";
         // 
         // mWarningLabel
         // 
         resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
         this.mWarningLabel.ForeColor = System.Drawing.Color.Red;
         this.mWarningLabel.Name = "mWarningLabel";
         // 
         // mNoPropertiesToEditLabel
         // 
         resources.ApplyResources(this.mNoPropertiesToEditLabel, "mNoPropertiesToEditLabel");
         this.mNoPropertiesToEditLabel.BackColor = System.Drawing.Color.Transparent;
         this.mNoPropertiesToEditLabel.Name = "mNoPropertiesToEditLabel";
         // 
         // EditPropertyListControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mNoPropertiesToEditLabel);
         this.Controls.Add(this.mWarningLabel);
         this.Controls.Add(this.mPanel);
         this.Name = "EditPropertyListControl";
         this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel mPanel;
        private System.Windows.Forms.Label mNoPropertiesToEditLabel;
        private System.Windows.Forms.Label mWarningLabel;
    }
}
