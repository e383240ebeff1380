/*
 * Lays out a fixed 400 by 30 pale yellow bordered strip with a 16-pixel warning icon and a
 * resource-texted label, stretching with its parent's width.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient
{
   /// <summary>
   /// The banner the alarms view shows above its buttons while the alarm actions of the selected
   /// entity are disabled: a warning icon and its text.
   /// </summary>
   public class AlarmActionsWarning : UserControl
   {
      private PictureBox mPictureWarning;
      private Label mLblWarning;

      public AlarmActionsWarning()
      {
         InitializeComponent();
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmActionsWarning));
         this.mPictureWarning = new PictureBox();
         this.mLblWarning = new Label();
         this.SuspendLayout();
         // 
         // mPictureWarning
         // 
         this.mPictureWarning.Image = Resource.GetImage("icons/warning");
         this.mPictureWarning.Location = new Point(4, 7);
         this.mPictureWarning.Name = "mPictureWarning";
         this.mPictureWarning.Size = new Size(16, 16);
         this.mPictureWarning.SizeMode = PictureBoxSizeMode.CenterImage;
         // 
         // mLblWarning
         // 
         this.mLblWarning.AutoSize = true;
         this.mLblWarning.Location = new Point(24, 8);
         this.mLblWarning.Name = "mLblWarning";
         resources.ApplyResources(this.mLblWarning, "mLblWarning");
         // 
         // AlarmActionsWarning
         // 
         this.BackColor = Color.FromArgb(255, 255, 225);
         this.BorderStyle = BorderStyle.FixedSingle;
         this.Controls.Add(this.mPictureWarning);
         this.Controls.Add(this.mLblWarning);
         this.Name = "AlarmActionsWarning";
         this.Size = new Size(400, 30);
         this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
