namespace VpxClient.HostProfile
{
   partial class FormAssociateProfileWithEntity
   {
      private System.ComponentModel.IContainer components;

      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormAssociateProfileWithEntity ) );
         this.mOKBtn = new System.Windows.Forms.Button();
         this.mCancelBtn = new System.Windows.Forms.Button();
         this.mHostProfileList = new HostProfileList();
         this.SuspendLayout();
         // 
         // mOKBtn
         // 
         resources.ApplyResources( this.mOKBtn, "mOKBtn" );
         this.mOKBtn.Name = "mOKBtn";
         this.mOKBtn.UseVisualStyleBackColor = true;
         this.mOKBtn.Click += new System.EventHandler( this.mOKBtn_Click );
         // 
         // mCancelBtn
         // 
         this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources( this.mCancelBtn, "mCancelBtn" );
         this.mCancelBtn.Name = "mCancelBtn";
         this.mCancelBtn.UseVisualStyleBackColor = true;
         // 
         // mHostProfileList
         // 
         resources.ApplyResources( this.mHostProfileList, "mHostProfileList" );
         this.mHostProfileList.Name = "mHostProfileList";
         // 
         // FormAssociateProfileWithEntity
         // 
         this.AcceptButton = this.mOKBtn;
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelBtn;
         this.Controls.Add( this.mHostProfileList );
         this.Controls.Add( this.mCancelBtn );
         this.Controls.Add( this.mOKBtn );
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "FormAssociateProfileWithEntity";
         this.ResumeLayout( false );
      }

      private System.Windows.Forms.Button mOKBtn;
      private System.Windows.Forms.Button mCancelBtn;
      private HostProfileList mHostProfileList;
   }
}
