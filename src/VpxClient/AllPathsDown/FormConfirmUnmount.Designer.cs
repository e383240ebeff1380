namespace VpxClient.AllPathsDown
{
   partial class FormConfirmUnmount
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormConfirmUnmount ) );
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mBtnOK = new System.Windows.Forms.Button();
         this.mPicMainWarning = new System.Windows.Forms.PictureBox();
         this.mLblDescription = new System.Windows.Forms.Label();
         this.mPnlMain = new System.Windows.Forms.Panel();
         this.mCheckerGUI = new VpxClient.AllPathsDown.UnmountCheckerGUI();
         this.mLblQuestion = new System.Windows.Forms.Label();
         ( (System.ComponentModel.ISupportInitialize)( this.mPicMainWarning ) ).BeginInit();
         this.mPnlMain.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBtnCancel
         // 
         resources.ApplyResources( this.mBtnCancel, "mBtnCancel" );
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         // 
         // mBtnOK
         // 
         resources.ApplyResources( this.mBtnOK, "mBtnOK" );
         this.mBtnOK.Name = "mBtnOK";
         this.mBtnOK.UseVisualStyleBackColor = true;
         this.mBtnOK.Click += new System.EventHandler( this.mBtnOK_Click );
         // 
         // mPicMainWarning
         // 
         resources.ApplyResources( this.mPicMainWarning, "mPicMainWarning" );
         this.mPicMainWarning.Name = "mPicMainWarning";
         this.mPicMainWarning.TabStop = false;
         // 
         // mLblDescription
         // 
         resources.ApplyResources( this.mLblDescription, "mLblDescription" );
         this.mLblDescription.Name = "mLblDescription";
         // 
         // mPnlMain
         // 
         resources.ApplyResources( this.mPnlMain, "mPnlMain" );
         this.mPnlMain.Controls.Add( this.mCheckerGUI );
         this.mPnlMain.Name = "mPnlMain";
         // 
         // mCheckerGUI
         // 
         resources.ApplyResources( this.mCheckerGUI, "mCheckerGUI" );
         this.mCheckerGUI.Name = "mCheckerGUI";
         // 
         // mLblQuestion
         // 
         resources.ApplyResources( this.mLblQuestion, "mLblQuestion" );
         this.mLblQuestion.Name = "mLblQuestion";
         // 
         // FormConfirmUnmount
         // 
         this.AcceptButton = this.mBtnOK;
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add( this.mLblQuestion );
         this.Controls.Add( this.mPnlMain );
         this.Controls.Add( this.mLblDescription );
         this.Controls.Add( this.mPicMainWarning );
         this.Controls.Add( this.mBtnOK );
         this.Controls.Add( this.mBtnCancel );
         this.DoubleBuffered = true;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "FormConfirmUnmount";
         ( (System.ComponentModel.ISupportInitialize)( this.mPicMainWarning ) ).EndInit();
         this.mPnlMain.ResumeLayout( false );
         this.ResumeLayout( false );
      }

      #endregion

      private System.Windows.Forms.Button mBtnCancel;
      private System.Windows.Forms.Button mBtnOK;
      private System.Windows.Forms.PictureBox mPicMainWarning;
      private System.Windows.Forms.Label mLblDescription;
      private System.Windows.Forms.Panel mPnlMain;
      private UnmountCheckerGUI mCheckerGUI;
      private System.Windows.Forms.Label mLblQuestion;
   }
}
