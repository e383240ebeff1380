using VpxClient.VMMigration;
using VpxClientCommon.WizardFramework;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.VMMigration
{
   partial class MigrationPriorityPage
   {
      /// <summary>
      /// Designer variable used to keep track of non-visual components.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Disposes resources used by the control.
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
         System.ComponentModel.ComponentResourceManager resources =
             new System.ComponentModel.ComponentResourceManager(typeof(MigrationPriorityPage));
         this.mRadioButtonHighPriority = new System.Windows.Forms.RadioButton();
         this.mRadioButtonLowPriority = new System.Windows.Forms.RadioButton();
         this.mLblPriorityComment = new System.Windows.Forms.Label();
         this.mImgHelp40 = new System.Windows.Forms.PictureBox();
         this.mLblHelp40 = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(this.mImgHelp40)).BeginInit();
         this.SuspendLayout();
         // 
         // mRadioButtonHighPriority
         // 
         resources.ApplyResources(this.mRadioButtonHighPriority, "mRadioButtonHighPriority");
         this.mRadioButtonHighPriority.Checked = true;
         this.mRadioButtonHighPriority.Name = "mRadioButtonHighPriority";
         this.mRadioButtonHighPriority.TabStop = true;
         // 
         // mRadioButtonLowPriority
         // 
         resources.ApplyResources(this.mRadioButtonLowPriority, "mRadioButtonLowPriority");
         this.mRadioButtonLowPriority.Name = "mRadioButtonLowPriority";
         // 
         // mLblPriorityComment
         // 
         resources.ApplyResources(this.mLblPriorityComment, "mLblPriorityComment");
         this.mLblPriorityComment.Name = "mLblPriorityComment";
         // 
         // mImgHelp40
         // 
         resources.ApplyResources(this.mImgHelp40, "mImgHelp40");
         this.mImgHelp40.Name = "mImgHelp40";
         this.mImgHelp40.TabStop = false;
         // 
         // mLblHelp40
         // 
         resources.ApplyResources(this.mLblHelp40, "mLblHelp40");
         this.mLblHelp40.Name = "mLblHelp40";
         // 
         // MigrationPriorityPage
         // 
         this.Controls.Add(this.mLblHelp40);
         this.Controls.Add(this.mImgHelp40);
         this.Controls.Add(this.mLblPriorityComment);
         this.Controls.Add(this.mRadioButtonLowPriority);
         this.Controls.Add(this.mRadioButtonHighPriority);
         resources.ApplyResources(this, "$this");
         this.Name = "MigrationPriorityPage";
         ((System.ComponentModel.ISupportInitialize)(this.mImgHelp40)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private RadioButton mRadioButtonHighPriority;
      private RadioButton mRadioButtonLowPriority;
      private Label mLblPriorityComment;
      private PictureBox mImgHelp40;
      private Label mLblHelp40;
   }
}
