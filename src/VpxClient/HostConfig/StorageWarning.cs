using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The banner the configuration tab shows over its pages while the host has no storage. It
   /// goes through three panels: the warning with its link to add storage (waiting for the
   /// user), the waiting panel while the add storage wizard creates the datastore, and the
   /// congratulations panel with its link to the getting started tab (done).
   /// </summary>
   public class StorageWarning : UserControl
   {
      public delegate void AddStorageLinkClicked();
      public delegate void GoToGettingStarted();

      public event AddStorageLinkClicked OnAddStorageLinkClicked;
      public event GoToGettingStarted OnGoToGettingStarted;

      private enum Stage
      {
         AddStorage,
         Waiting,
         Done,
      }

      private readonly PictureBox mIcon = new PictureBox();
      private readonly Label mMessage = new Label();
      private readonly LinkButton mLink = new LinkButton();
      private Stage mStage;

      public StorageWarning()
      {
         SuspendLayout();
         BackColor = Color.FromArgb(255, 255, 225);
         BorderStyle = BorderStyle.FixedSingle;
         MinimumSize = new Size(400, 56);
         Size = MinimumSize;
         mIcon.Location = new Point(8, 8);
         mIcon.SizeMode = PictureBoxSizeMode.AutoSize;
         mMessage.Location = new Point(40, 8);
         mMessage.Size = new Size(Width - 48, 20);
         mMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         mLink.Location = new Point(40, 30);
         mLink.AutoSize = true;
         mLink.LinkClicked += OnLinkClicked;
         Controls.AddRange(new Control[] { mIcon, mMessage, mLink });
         ResumeLayout(false);
         ShowAddStoragePanel();
      }

      public void ShowAddStoragePanel()
      {
         Show(Stage.AddStorage, "icons/warning", "HostConfig.StorageWarning.NoStorage", "HostConfig.StorageWarning.AddStorage");
      }

      public void ShowWaitingPanel()
      {
         Show(Stage.Waiting, "icons/info", "HostConfig.StorageWarning.Waiting", null);
      }

      public void ShowCongratulationsPanel()
      {
         Show(Stage.Done, "icons/info", "HostConfig.StorageWarning.Congratulations", "HostConfig.StorageWarning.GettingStarted");
      }

      /// <summary>
      /// The storage was created and the banner only points on to the getting started tab.
      /// </summary>
      public bool IsDoneProcessing()
      {
         return mStage == Stage.Done;
      }

      /// <summary>
      /// The banner still asks the user to add storage.
      /// </summary>
      public bool WaitingForUserAction()
      {
         return mStage == Stage.AddStorage;
      }

      private void Show(Stage stage, string image, string message, string link)
      {
         mStage = stage;
         mIcon.Image = Resource.GetImage(image);
         mMessage.Text = Resource.GetString(message);
         mLink.Visible = link != null;
         if (link != null)
         {
            mLink.Text = Resource.GetString(link);
         }
      }

      private void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (mStage == Stage.AddStorage && OnAddStorageLinkClicked != null)
         {
            OnAddStorageLinkClicked();
         }
         else if (mStage == Stage.Done && OnGoToGettingStarted != null)
         {
            OnGoToGettingStarted();
         }
      }
   }
}
