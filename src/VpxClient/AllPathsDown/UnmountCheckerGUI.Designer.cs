namespace VpxClient.AllPathsDown
{
   partial class UnmountCheckerGUI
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

      #region Component Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UnmountCheckerGUI ) );
         this.mPnlWarning = new System.Windows.Forms.Panel();
         this.mLblWarning = new System.Windows.Forms.Label();
         this.mPicWarning = new System.Windows.Forms.PictureBox();
         this.mPnlTasks = new System.Windows.Forms.FlowLayoutPanel();
         this.mPnlWarning.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize)( this.mPicWarning ) ).BeginInit();
         this.SuspendLayout();
         // 
         // mPnlWarning
         // 
         resources.ApplyResources( this.mPnlWarning, "mPnlWarning" );
         this.mPnlWarning.Controls.Add( this.mLblWarning );
         this.mPnlWarning.Controls.Add( this.mPicWarning );
         this.mPnlWarning.Name = "mPnlWarning";
         // 
         // mLblWarning
         // 
         resources.ApplyResources( this.mLblWarning, "mLblWarning" );
         this.mLblWarning.Name = "mLblWarning";
         // 
         // mPicWarning
         // 
         resources.ApplyResources( this.mPicWarning, "mPicWarning" );
         this.mPicWarning.Name = "mPicWarning";
         this.mPicWarning.TabStop = false;
         // 
         // mPnlTasks
         // 
         resources.ApplyResources( this.mPnlTasks, "mPnlTasks" );
         this.mPnlTasks.Name = "mPnlTasks";
         // 
         // UnmountCheckerGUI
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.mPnlTasks );
         this.Controls.Add( this.mPnlWarning );
         this.Name = "UnmountCheckerGUI";
         this.mPnlWarning.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize)( this.mPicWarning ) ).EndInit();
         this.ResumeLayout( false );
      }

      #endregion

      private System.Windows.Forms.Panel mPnlWarning;
      private System.Windows.Forms.FlowLayoutPanel mPnlTasks;
      private System.Windows.Forms.PictureBox mPicWarning;
      private System.Windows.Forms.Label mLblWarning;
   }
}
