namespace VpxClient.Voe
{
    partial class ViewEnvironmentForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewEnvironmentForm));
         this.btClose = new System.Windows.Forms.Button();
         this.mXmlPanel = new VpxClient.Common.Controls.XmlPanel();
         this.btCopyToClipboard = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // btClose
         // 
         resources.ApplyResources(this.btClose, "btClose");
         this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.btClose.Name = "btClose";
         this.btClose.UseVisualStyleBackColor = true;
         // 
         // mXmlPanel
         // 
         resources.ApplyResources(this.mXmlPanel, "mXmlPanel");
         this.mXmlPanel.Name = "mXmlPanel";
         // 
         // btCopyToClipboard
         // 
         resources.ApplyResources(this.btCopyToClipboard, "btCopyToClipboard");
         this.btCopyToClipboard.Name = "btCopyToClipboard";
         this.btCopyToClipboard.UseVisualStyleBackColor = true;
         this.btCopyToClipboard.Click += new System.EventHandler(this.btCopyToClipboard_Click);
         // 
         // ViewEnvironmentForm
         // 
         this.AcceptButton = this.btClose;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.btClose;
         this.Controls.Add(this.btCopyToClipboard);
         this.Controls.Add(this.mXmlPanel);
         this.Controls.Add(this.btClose);
         this.Name = "ViewEnvironmentForm";
         this.ResumeLayout(false);

      }

        #endregion

        private System.Windows.Forms.Button btClose;
        private Common.Controls.XmlPanel mXmlPanel;
        private System.Windows.Forms.Button btCopyToClipboard;
    }
}
