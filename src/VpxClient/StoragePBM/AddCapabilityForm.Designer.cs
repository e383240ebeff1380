namespace VpxClient.StoragePBM
{
   partial class AddCapabilityForm
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddCapabilityForm));
         this.staticNameGroupBox = new System.Windows.Forms.GroupBox();
         this.mNameTextBox = new System.Windows.Forms.TextBox();
         this.staticDescriptionGroupBox = new System.Windows.Forms.GroupBox();
         this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.mOkButton = new System.Windows.Forms.Button();
         this.staticNameGroupBox.SuspendLayout();
         this.staticDescriptionGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticNameGroupBox
         // 
         this.staticNameGroupBox.Controls.Add(this.mNameTextBox);
         resources.ApplyResources(this.staticNameGroupBox, "staticNameGroupBox");
         this.staticNameGroupBox.Name = "staticNameGroupBox";
         this.staticNameGroupBox.TabStop = false;
         // 
         // mNameTextBox
         // 
         resources.ApplyResources(this.mNameTextBox, "mNameTextBox");
         this.mNameTextBox.Name = "mNameTextBox";
         this.mNameTextBox.TextChanged += new System.EventHandler(this.mNameTextBox_TextChanged);
         // 
         // staticDescriptionGroupBox
         // 
         this.staticDescriptionGroupBox.Controls.Add(this.mDescriptionTextBox);
         resources.ApplyResources(this.staticDescriptionGroupBox, "staticDescriptionGroupBox");
         this.staticDescriptionGroupBox.Name = "staticDescriptionGroupBox";
         this.staticDescriptionGroupBox.TabStop = false;
         // 
         // mDescriptionTextBox
         // 
         resources.ApplyResources(this.mDescriptionTextBox, "mDescriptionTextBox");
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.UseVisualStyleBackColor = true;
         this.mCancelButton.Click += new System.EventHandler(this.mCancelButton_Click);
         // 
         // mOkButton
         // 
         resources.ApplyResources(this.mOkButton, "mOkButton");
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.UseVisualStyleBackColor = true;
         this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
         // 
         // AddCapabilityForm
         // 
         this.AcceptButton = this.mOkButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.staticDescriptionGroupBox);
         this.Controls.Add(this.staticNameGroupBox);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "AddCapabilityForm";
         this.staticNameGroupBox.ResumeLayout(false);
         this.staticNameGroupBox.PerformLayout();
         this.staticDescriptionGroupBox.ResumeLayout(false);
         this.staticDescriptionGroupBox.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      private System.Windows.Forms.GroupBox staticNameGroupBox;
      private System.Windows.Forms.TextBox mNameTextBox;
      private System.Windows.Forms.GroupBox staticDescriptionGroupBox;
      private System.Windows.Forms.Button mCancelButton;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.TextBox mDescriptionTextBox;
   }
}
