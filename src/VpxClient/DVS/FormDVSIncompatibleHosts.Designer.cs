namespace VpxClient.DVS
{
   partial class FormDVSIncompatibleHosts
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDVSIncompatibleHosts));
         this.mCloseBtn = new System.Windows.Forms.Button();
         this.mHelpBtn = new System.Windows.Forms.Button();
         this.mDvsIncompatibleHosts = new DVSIncompatibleHosts();
         this.SuspendLayout();
         // 
         // mCloseBtn
         // 
         resources.ApplyResources(this.mCloseBtn, "mCloseBtn");
         this.mCloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCloseBtn.Name = "mCloseBtn";
         this.mCloseBtn.UseVisualStyleBackColor = true;
         this.mCloseBtn.Click += new System.EventHandler(this.mCloseBtn_Click);
         // 
         // mHelpBtn
         // 
         resources.ApplyResources(this.mHelpBtn, "mHelpBtn");
         this.mHelpBtn.Name = "mHelpBtn";
         this.mHelpBtn.UseVisualStyleBackColor = true;
         this.mHelpBtn.Click += new System.EventHandler(this.OnHelpBtnClick);
         // 
         // mDvsIncompatibleHosts
         // 
         resources.ApplyResources(this.mDvsIncompatibleHosts, "mDvsIncompatibleHosts");
         this.mDvsIncompatibleHosts.Name = "mDvsIncompatibleHosts";
         // 
         // FormDVSIncompatibleHosts
         // 
         this.AcceptButton = this.mCloseBtn;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCloseBtn;
         this.Controls.Add(this.mHelpBtn);
         this.Controls.Add(this.mCloseBtn);
         this.Controls.Add(this.mDvsIncompatibleHosts);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MinimizeBox = false;
         this.Name = "FormDVSIncompatibleHosts";
         this.ResumeLayout(false);

      }

      #endregion

      private DVSIncompatibleHosts mDvsIncompatibleHosts;
      private System.Windows.Forms.Button mCloseBtn;
      private System.Windows.Forms.Button mHelpBtn;

   }
}
