namespace VpxClient.HostProfile
{
    partial class FormProfileName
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProfileName));
            this.mOkBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mProfileNameTxtBox = new System.Windows.Forms.TextBox();
            this.mCancelBtn = new System.Windows.Forms.Button();
            this.mDescriptionTxtBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mOkBtn
            // 
            resources.ApplyResources(this.mOkBtn, "mOkBtn");
            this.mOkBtn.Name = "mOkBtn";
            this.mOkBtn.UseVisualStyleBackColor = true;
            this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mProfileNameTxtBox
            // 
            resources.ApplyResources(this.mProfileNameTxtBox, "mProfileNameTxtBox");
            this.mProfileNameTxtBox.Name = "mProfileNameTxtBox";
            this.mProfileNameTxtBox.TextChanged += new System.EventHandler(this.mProfileNameTxtBox_TextChanged);
            // 
            // mCancelBtn
            // 
            this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
            this.mCancelBtn.Name = "mCancelBtn";
            this.mCancelBtn.UseVisualStyleBackColor = true;
            this.mCancelBtn.Click += new System.EventHandler(this.mCancelBtn_Click);
            // 
            // mDescriptionTxtBox
            // 
            resources.ApplyResources(this.mDescriptionTxtBox, "mDescriptionTxtBox");
            this.mDescriptionTxtBox.Name = "mDescriptionTxtBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // FormProfileName
            // 
            this.AcceptButton = this.mOkBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelBtn;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mDescriptionTxtBox);
            this.Controls.Add(this.mCancelBtn);
            this.Controls.Add(this.mProfileNameTxtBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mOkBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormProfileName";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button mOkBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mProfileNameTxtBox;
        private System.Windows.Forms.Button mCancelBtn;
        private System.Windows.Forms.TextBox mDescriptionTxtBox;
        private System.Windows.Forms.Label label2;
    }
}
