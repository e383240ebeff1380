/*
 * A modal picker for library media. Setting VimContext subscribes the form to the server's shared
 * Poller, whose change notices fill the library combo box. Choosing a library, or changing
 * MediaType, lists that library's media again through a new ImageLibraryClient, and every list
 * change re-evaluates the OK button. The caller sets VimContext and MediaType before showing the
 * dialog and reads Library and SelectedMediaItems after OK. Dispose removes the Poller
 * subscription.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// Lets the user pick media of the admitted type (MediaType) from one of the libraries
   /// registered with the server of the context: the libraries come from the server's Poller,
   /// the items of the chosen library from its client. OK gives the chosen library (Library)
   /// and items (SelectedMediaItems).
   /// </summary>
   public class FormBrowseLibrary : Form
   {
      private VimContext mVimContext;
      private Poller mPoller;
      /// <summary>
      /// Every media type is admitted until the caller narrows the filter.
      /// </summary>
      private MediaView.MediaType mMediaType = MediaView.MediaType.ALL;

      private Label mLabelLibrary;
      private ComboBox mComboLibrary;
      private ListView mListMedia;
      private ColumnHeader mColName;
      private ColumnHeader mColType;
      private ColumnHeader mColDescription;
      private Label mLabelMessage;
      private Button mButtonOK;
      private Button mButtonCancel;

      public FormBrowseLibrary()
      {
         InitializeComponent();
      }

      public VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            // The listener on any earlier Poller is dropped first, so replacing the context never
            // leaves two pollers feeding this combo box. A null context, or a service that is not
            // a VcService, leaves the form with no poller.
            DetachPoller();
            VcService service = mVimContext == null ? null : mVimContext.Service as VcService;
            if (service != null)
            {
               mPoller = Poller.GetInstance(service);
               mPoller.AttachListener(mPoller_LibraryListChanged);
               // Refresh is called only after the listener is attached, so whatever the refresh
               // reports reaches this form.
               mPoller.Refresh();
            }
         }
      }

      public MediaView.MediaType MediaType
      {
         get { return mMediaType; }
         set
         {
            mMediaType = value;
            ShowMedia();
         }
      }

      public ViLibrary Library
      {
         get
         {
            LibraryListItem item = mComboLibrary.SelectedItem as LibraryListItem;
            return item == null ? null : item.Library;
         }
      }

      public Media[] SelectedMediaItems
      {
         get
         {
            List<Media> selected = new List<Media>();
            // Each row's Tag holds the Media it shows, set in ShowMedia. The list allows a single
            // selection, so the array has zero or one element.
            foreach (ListViewItem item in mListMedia.SelectedItems)
            {
               selected.Add((Media)item.Tag);
            }
            return selected.ToArray();
         }
      }

      private void mPoller_LibraryListChanged(object sender, List<ViLibrary> newLibraries, List<ViLibrary> removedLibraries)
      {
         // Poller notices may arrive on another thread. The call is posted again to the UI thread
         // with the same arguments before any control is touched.
         if (InvokeRequired)
         {
            BeginInvoke(new Poller.LibraryListChangedHandler(mPoller_LibraryListChanged), sender, newLibraries, removedLibraries);
            return;
         }
         foreach (ViLibrary library in newLibraries)
         {
            mComboLibrary.Items.Add(new LibraryListItem(library));
         }
         foreach (ViLibrary library in removedLibraries)
         {
            // Libraries are matched by Key, not by object. The break right after Remove ends the
            // enumeration at once, so the foreach never goes on over the changed collection.
            foreach (LibraryListItem item in mComboLibrary.Items)
            {
               if (item.Library.Key == library.Key)
               {
                  mComboLibrary.Items.Remove(item);
                  break;
               }
            }
         }
         // When nothing is chosen yet, on the first notice or after the chosen library was
         // removed, the first library becomes the current one.
         if (mComboLibrary.SelectedItem == null && mComboLibrary.Items.Count > 0)
         {
            mComboLibrary.SelectedIndex = 0;
         }
         ShowMedia();
      }

      /// <summary>
      /// Lists the admitted items of the chosen library, or says why there are none.
      /// </summary>
      private void ShowMedia()
      {
         // The list and message are cleared first, so a failure below leaves an empty list that
         // shows only the message.
         mListMedia.Items.Clear();
         mLabelMessage.Text = string.Empty;
         LibraryListItem libItem = mComboLibrary.SelectedItem as LibraryListItem;
         if (libItem != null)
         {
            ImageLibraryClient client = new ImageLibraryClient(libItem.Library);
            try
            {
               // An unreachable library is marked Disconnected and reported through the same
               // ILException path as errors from GetMedia. Exceptions of other types are not
               // caught here.
               if (!client.PingLibrary())
               {
                  libItem.LibraryNodeInfo.ConnectionState = LibraryConnectionState.Disconnected;
                  throw new ILException(Resource.GetString("vpxClient.ImageLibrary.Exceptions.ILNotAccessibleException"));
               }
               libItem.LibraryNodeInfo.ConnectionState = LibraryConnectionState.Connected;
               foreach (Media media in client.GetMedia(MediaView.GetTypeUrns(mMediaType)))
               {
                  ListViewItem item = new ListViewItem(new string[] {
                     media.Name, ImageLibrary.MediaType.GetDescription(media.Type), media.Description });
                  item.Tag = media;
                  mListMedia.Items.Add(item);
               }
            }
            catch (ILException e)
            {
               mLabelMessage.Text = e.Message;
            }
         }
         // This runs on every path, so an empty or cleared list always disables OK.
         UpdateButtons();
      }

      private void UpdateButtons()
      {
         // OK needs both a chosen library and a chosen item; the designer sets DialogResult on the
         // button, so a click closes the dialog.
         mButtonOK.Enabled = Library != null && mListMedia.SelectedItems.Count > 0;
      }

      private void mComboLibrary_SelectedIndexChanged(object sender, EventArgs e)
      {
         ShowMedia();
      }

      private void mListMedia_SelectedIndexChanged(object sender, EventArgs e)
      {
         UpdateButtons();
      }

      private void mListMedia_DoubleClick(object sender, EventArgs e)
      {
         // Double-click accepts only when OK would be enabled, so an empty or unselected list
         // never closes the dialog with OK.
         if (mButtonOK.Enabled)
         {
            DialogResult = DialogResult.OK;
         }
      }

      private void DetachPoller()
      {
         if (mPoller != null)
         {
            mPoller.DetachListener(mPoller_LibraryListChanged);
            mPoller = null;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Detaching here stops the shared Poller from calling back into a disposed form.
            DetachPoller();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.mLabelLibrary = new Label();
         this.mComboLibrary = new ComboBox();
         this.mListMedia = new ListView();
         this.mColName = new ColumnHeader();
         this.mColType = new ColumnHeader();
         this.mColDescription = new ColumnHeader();
         this.mLabelMessage = new Label();
         this.mButtonOK = new Button();
         this.mButtonCancel = new Button();
         this.SuspendLayout();
         // 
         // mLabelLibrary
         // 
         this.mLabelLibrary.AutoSize = true;
         this.mLabelLibrary.Location = new Point(12, 15);
         this.mLabelLibrary.Name = "mLabelLibrary";
         this.mLabelLibrary.Text = Resource.GetString("vpxClient.ImageLibrary.BrowseLibrary.Library");
         // 
         // mComboLibrary
         // 
         this.mComboLibrary.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
         this.mComboLibrary.DropDownStyle = ComboBoxStyle.DropDownList;
         this.mComboLibrary.Location = new Point(100, 12);
         this.mComboLibrary.Name = "mComboLibrary";
         this.mComboLibrary.Size = new Size(372, 21);
         this.mComboLibrary.SelectedIndexChanged += new EventHandler(this.mComboLibrary_SelectedIndexChanged);
         // 
         // mListMedia
         // 
         this.mListMedia.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.mListMedia.Columns.AddRange(new ColumnHeader[] { this.mColName, this.mColType, this.mColDescription });
         this.mListMedia.FullRowSelect = true;
         this.mListMedia.HideSelection = false;
         this.mListMedia.Location = new Point(12, 42);
         this.mListMedia.MultiSelect = false;
         this.mListMedia.Name = "mListMedia";
         this.mListMedia.Size = new Size(460, 230);
         this.mListMedia.View = View.Details;
         this.mListMedia.SelectedIndexChanged += new EventHandler(this.mListMedia_SelectedIndexChanged);
         this.mListMedia.DoubleClick += new EventHandler(this.mListMedia_DoubleClick);
         this.mColName.Text = Resource.GetString("vpxClient.ImageLibrary.MediaList.Name");
         this.mColName.Width = 180;
         this.mColType.Text = Resource.GetString("vpxClient.ImageLibrary.MediaList.Type");
         this.mColType.Width = 80;
         this.mColDescription.Text = Resource.GetString("vpxClient.ImageLibrary.MediaList.Description");
         this.mColDescription.Width = 180;
         // 
         // mLabelMessage
         // 
         this.mLabelMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         this.mLabelMessage.Location = new Point(12, 280);
         this.mLabelMessage.Name = "mLabelMessage";
         this.mLabelMessage.Size = new Size(460, 20);
         // 
         // mButtonOK
         // 
         this.mButtonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonOK.DialogResult = DialogResult.OK;
         this.mButtonOK.Enabled = false;
         this.mButtonOK.Location = new Point(316, 308);
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Size = new Size(75, 23);
         this.mButtonOK.Text = Resource.GetString("Common.OK");
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         this.mButtonCancel.DialogResult = DialogResult.Cancel;
         this.mButtonCancel.Location = new Point(397, 308);
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.Size = new Size(75, 23);
         this.mButtonCancel.Text = Resource.GetString("Common.Cancel");
         // 
         // FormBrowseLibrary
         // 
         this.AcceptButton = this.mButtonOK;
         this.CancelButton = this.mButtonCancel;
         this.ClientSize = new Size(484, 343);
         this.Controls.Add(this.mLabelLibrary);
         this.Controls.Add(this.mComboLibrary);
         this.Controls.Add(this.mListMedia);
         this.Controls.Add(this.mLabelMessage);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonCancel);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.MinimumSize = new Size(400, 300);
         this.Name = "FormBrowseLibrary";
         this.ShowIcon = false;
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         this.Text = Resource.GetString("vpxClient.ImageLibrary.BrowseLibrary.Title");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
