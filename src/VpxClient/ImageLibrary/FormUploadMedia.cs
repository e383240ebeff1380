using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;

namespace VpxClient.ImageLibrary
{
   public partial class FormUploadMedia : Form, ManagedVimComponent, IDisposable
   {
      #region Public Properties

      // Sets or gets whether or not the file selection controls are enabled. The 
      // selection controls are disabled in cases where the user initiates the upload 
      // from the media detail pane.
      public bool FileSelectionEnabled
      {
         get { return mFileSelectionEnabled; }
         set
         {
            mFileSelectionEnabled = value;
            mButtonBrowse.Enabled = mFileSelectionEnabled;
            mTextFile.ReadOnly = !mFileSelectionEnabled;
         }
      }

      // Sets or gets the file to be uploaded
      public string FileName
      {
         get { return mFileName; }
         set
         {
            mFileName = value;
            // This raises TextChanged. In edit mode that handler leaves mFileName alone, so it
            // keeps this untrimmed value.
            mTextFile.Text = mFileName;
         }
      }

      // Gets the selected library
      public ViLibrary Library
      {
         get
         {
            if (mComboLibrary.SelectedItem != null)
            {
               return (mComboLibrary.SelectedItem as LibraryListItem).Library;
            }
            return null;
         }
      }

      // Gets all the info about the media
      public Media Media
      {
         get
         {
            Media media = new Media();
            media.Name = mTextName.Text.Trim();
            media.Description = mTextDescription.Text.Trim();
            // A type must be selected before this is read.
            media.Type = (mComboType.SelectedItem as MediaType).Urn;
            media.Version = mTextVersion.Text.Trim();
            // These are the labels confirmed in the labels dialog. They are null when none were
            // chosen or after the library changed.
            media.Labels = mCheckedLabels;
            media.GuestOS = mCustomizationSpecOS;
            return media;
         }
      }
      #endregion

      #region Private Stuff

      // VimContext required for accessing libraries
      protected VimContext mVimContext;
      private VimComponent mOwner;

      // Private stuff
      private Poller mPoller = null;
      private string[] mLabels = null; // Contains the list of labels
      private string[] mCheckedLabels = null; // Contains the labels checked by the user
      private string mCustomizationSpecOS = null; // Contains the OS specified in the customization spec
      private bool mMediaNameManuallyChanged = false; // flag to check the name manually changed or not
      private string mMediaName = "";
      private bool mFileSelectionEnabled;
      private string mFileName;
      private LibraryListItem mPreviousLibraryItem = null; // Library selected before the current one
      #endregion

      #region Constructors

      // Use this constructor for uploading a new media
      public FormUploadMedia()
      {
         InitializeComponent();
         FileSelectionEnabled = true;
         // Called directly to set the initial button text; TextChanged does not fire for the box's
         // starting empty text.
         mTextLabels_TextChanged(null, null);
         mCheckedLabels = null;
      }

      // Use this constructor for editing an existing media
      public FormUploadMedia(Media media)
      {
         VpxDebug.Assert(media != null && media.Type != null);
         InitializeComponent();
         // Edit mode: the type combo is not rebuilt on library change, and the OK check tests
         // whether the library supports this type.
         FileSelectionEnabled = false;
         mTextLabels_TextChanged(null, null);
         mTextName.Text = media.Name;
         mTextDescription.Text = media.Description;

         MediaType mediaType = new MediaType();
         mediaType.Urn = media.Type;
         // The stored type is the only entry and is locked.
         mComboType.Items.Add(mediaType);
         mComboType.SelectedIndex = 0;
         mComboType.Enabled = false;

         mTextVersion.Text = media.Version;
         mCheckedLabels = media.Labels;
         mCustomizationSpecOS = media.GuestOS;
         if (media.Type == "ovf")
         {
            RemoveSelectFileSection();
         }
      }

      private void RemoveSelectFileSection()
      {
         int selectFileHeight = this.mGroupFile.Height;
         mGroupFile.Visible = false;
         // MinimumSize is lowered before Size, since Size cannot go below the minimum. The height
         // is read before the group is hidden.
         this.MinimumSize = new System.Drawing.Size(480, this.MinimumSize.Height - selectFileHeight);
         this.Size = new System.Drawing.Size(480, this.Height - selectFileHeight);
      }
      #endregion

      #region Private Methods

      // Adds the specified library to the library combo box and selects it
      // if nothing is selected yet
      private void AddLibraryToCombo(ViLibrary library)
      {
         LibraryListItem item = new LibraryListItem(library);
         mComboLibrary.Items.Add(item);
         // Set as the default selection
         if (mComboLibrary.SelectedItem == null)
         {
            // Selecting the first library added raises SelectedIndexChanged, which loads its media
            // types.
            mComboLibrary.SelectedItem = item;
         }
      }

      // Removes the specified library from the library combo
      private void RemoveLibraryFromCombo(ViLibrary library)
      {
         LibraryListItem item = null;
         foreach (LibraryListItem listItem in mComboLibrary.Items)
         {
            // Matched by Key rather than by reference.
            if (listItem.Library.Key == library.Key)
            {
               item = listItem;
               break;
            }
         }

         mComboLibrary.Items.Remove(item);
      }

      /// <summary>
      /// Only the first VimContext assignment loads data. Later assignments just store the context.
      /// </summary>
      private bool mFirsVimContext = true;
      #endregion
      

      #region ManagedVimComponent Members
      
      public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
      {
      }
      
      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get { return null; }
      }
      
      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }
      
      public bool RemoveComponent(ManagedVimComponent child)
      {
         return false;
      }
      
      public VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            InitializeData();
         }
      }
      
      public void BeforeAdded(ManagedVimComponent parent)
      {
      }
      
      public object Content
      {
         get
         {
            return this;
         }
         set
         {
            VpxDebug.Assert(false, "Can't set the content on a control that is itself a ManagedVimComponent");
         }
      }
      
      public bool AdmitsSubComponents
      {
         get { return false; }
      }
      
      public string Id
      {
         get { return this.GetType().ToString(); }
      }
      
      public List<VimComponent> SubComponents
      {
         get { return null; }
      }
      
      public DynamicPropertySpec VimContextSpec
      {
         // Returns a specification for the properties we want
         // about the client
         get
         {
            return new DynamicPropertySpecImpl();
         }
      }
      #endregion

      private void InitializeData()
      {
         if (mFirsVimContext)
         {
            mFirsVimContext = false;

            // Check if a library is already specified
            ViLibrary lib = null;
            if (mVimContext != null && mVimContext.Data != null)
            {
               // If several libraries are present, the last one wins.
               foreach (object data in (object[])mVimContext.Data.Values)
               {
                  if (data is ViLibrary)
                  {
                     lib = data as ViLibrary;
                  }
               }
            }

            // If no library is specified, populate the combo with all libraries
            // of the vpx server. If there is a specified library in the vimcontext,
            // just use that library and don't add others in the combo.
            if (lib != null)
            {
               AddLibraryToCombo(lib);
               mComboLibrary.SelectedIndex = 0;
               // A library given in the context is fixed, and the user cannot pick another.
               mComboLibrary.Enabled = false;
            }
            else
            {
               VmomiSupport.VcService vpxService = mVimContext.Service as VmomiSupport.VcService;

               // Set up a poller and get it to refresh
               mPoller = Poller.GetInstance(vpxService);
               // New and removed libraries arrive through this listener, starting with the Refresh
               // below.
               mPoller.AttachListener(mPoller_LibraryListChanged);
               mPoller.Refresh();
            }
         }
      }
      // This handles the changes to the library list
      private void mPoller_LibraryListChanged(object sender, List<ViLibrary> newLibraries, List<ViLibrary> removedLibraries)
      {
         foreach (ViLibrary library in newLibraries)
         {
            AddLibraryToCombo(library);
         }
         foreach (ViLibrary library in removedLibraries)
         {
            RemoveLibraryFromCombo(library);
         }
      }

      // Returns true if the user selection has passed validation, false otherwise
      private bool ValidateInput()
      {
         // Order of checks: file checks (upload only), then name, then library. The type check
         // runs only when editing, because in upload mode the type combo lists only the library's
         // own types.
         if (mFileSelectionEnabled)
         {
            // If no file was specified
            if (mTextFile.Text.Trim() == string.Empty)
            {
               Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.UploadMedia.BlankFileNameErr"));
               mTextFile.Focus();
               return false;
            }

            // If the file doesn't exist
            bool fileExists = File.Exists(mTextFile.Text.Trim());
            if (!fileExists)
            {
               Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.UploadMedia.InvalidFileNameErr"));
               mTextFile.Focus();
               return false;
            }

            // If a customization spec OS can't be determined
            if ((mComboType.SelectedItem as MediaType).Urn == "cstpf")
            {
               // For customization specs the guest OS is read from the file, and an empty string
               // means it cannot be determined. A found OS becomes Media.GuestOS.
               string OS = Util.GetCustomizationSpecificationOS(mVimContext.Service, mTextFile.Text.Trim());
               if (OS == string.Empty)
               {
                  Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.UploadMedia.InvalidCustSpecErr"));
                  mTextFile.Focus();
                  return false;
               }
               else
               {
                  mCustomizationSpecOS = OS;
               }
            }
         }

         // If the name is blank
         if (mTextName.Text.Trim() == string.Empty)
         {
            Dialogs.ShowError(Resource.GetString("vpxClient.ImageLibrary.EditMedia.BlankMediaNameErr"));
            mTextName.Focus();
            return false;
         }

         // If no library was selected
         if (mComboLibrary.SelectedItem == null)
         {
            string errMsg = string.Format(Resource.GetString("vpxClient.ImageLibrary.UploadMedia.BlankLibNameErr"), mComboType.SelectedItem);
            Dialogs.ShowError(errMsg);
            mComboLibrary.Focus();
            return false;
         }

         if (!mFileSelectionEnabled)
         {
            // Check that the selected library can accept the media type
            VpxDebug.Assert(mComboType.SelectedItem != null);
            bool libSupported = false;
            foreach (MediaType type in (mComboLibrary.SelectedItem as LibraryListItem).SupportedMediaTypes)
            {
               // Urns are compared without regard to case here and in the type combo.
               if (String.Compare(type.Urn, (mComboType.SelectedItem as MediaType).Urn, true) == 0)
               {
                  libSupported = true;
                  break;
               }
            }
            if (!libSupported)
            {
               string errorMessage = string.Format(Resource.GetString("vpxClient.ImageLibrary.UploadMedia.InvalidLibraryErr"),
                                                   MediaType.GetDescription((mComboType.SelectedItem as MediaType).Urn));
               Dialogs.ShowError(errorMessage);
               mComboLibrary.Focus();
               return false;
            }
         }
         return true;
      }
      #region Event Handlers

      // Pops dialog to let the user browse for a file
      private void mButtonBrowse_Click(object sender, EventArgs e)
      {
         OpenFileDialog openFileDialog = new OpenFileDialog();
         openFileDialog.Title = Resource.GetString("vpxClient.ImageLibrary.MediaList.Upload");
         openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

         VpxDebug.Assert(mComboLibrary.SelectedItem != null);
         VpxDebug.Assert(mComboType.SelectedItem != null);

         // Get the library and its supported types
         LibraryListItem item = mComboLibrary.SelectedItem as LibraryListItem;
         // Get the filters
         string[] filters = new string[item.SupportedMediaTypes.Length + 1];
         int filtersindex = 0;
         MediaType mediaTypeSelected = mComboType.SelectedItem as MediaType;
         int filterIndex = 0;
         // FilterIndex is 1-based, so filtersindex after its increment is the position of the
         // entry just written. For supported types [iso, flp] with flp selected, it is 2. Types
         // outside the switch add no entry.
         for (int i = 0; i < item.SupportedMediaTypes.Length; i++)
         {
            switch (item.SupportedMediaTypes[i].Urn)
            {
               case "iso":
                  filters[filtersindex++] = MediaType.GetDescription(item.SupportedMediaTypes[i].Urn) + " (*.iso)|*.iso";
                  break;
               case "flp":
                  filters[filtersindex++] = MediaType.GetDescription(item.SupportedMediaTypes[i].Urn) + " (*.flp)|*.flp";
                  break;
               case "ovf":
                  filters[filtersindex++] = MediaType.GetDescription(item.SupportedMediaTypes[i].Urn) + " (*.ovf)|*.ovf";
                  break;
               case "vmdk":
                  filters[filtersindex++] = MediaType.GetDescription(item.SupportedMediaTypes[i].Urn) + " (*.vmdk)|*.vmdk";
                  break;
               case "cstpf":
                  filters[filtersindex++] = MediaType.GetDescription(item.SupportedMediaTypes[i].Urn) + " (*.xml)|*.xml";
                  break;
            }
            if (mediaTypeSelected.Urn == item.SupportedMediaTypes[i].Urn)
            {
               if (mediaTypeSelected.Urn == "other")
               {
                  // "other" has no filter of its own, so it points at the last slot. That slot is
                  // the all-files entry when every other supported type has a filter.
                  filterIndex = item.SupportedMediaTypes.Length;
               }
               else
               {
                  filterIndex = filtersindex;
               }
            }
         }
         // The all-files entry always follows the typed entries. Each entry is a "text|pattern"
         // pair, and the pairs are joined with '|'.
         filters[filtersindex] = Resource.GetString("vpxClient.ImageLibrary.UploadMedia.FilterAllFiles") + " (*.*)|*.*";
         openFileDialog.Filter = string.Join("|", filters, 0, filtersindex + 1);
         openFileDialog.FilterIndex = filterIndex;

         openFileDialog.RestoreDirectory = false;
         if (openFileDialog.ShowDialog() == DialogResult.OK)
         {
            mTextFile.Text = openFileDialog.FileName;
            // Attempt to autodetect the type and fill it in the combo
            mTextFile_Validated(null, null);
         }
      }

      private void mButtonLabels_Click(object sender, EventArgs e)
      {
         // Labels are fetched once per library, since mLabels is reset on library change. On error
         // the dialog is not shown.
         if (mLabels == null)
         {
            ImageLibraryClient client = new ImageLibraryClient(this.Library);
            try
            {
               mLabels = client.GetLabels();
            }
            catch (ILException ex)
            {
               Dialogs.ShowError(ex.Message);
               return;
            }
         }

         // Show the labels popup and let the user select
         using (FormLabels dlg = new FormLabels(mLabels))
         {
            DialogResult result;
            dlg.Checked = mCheckedLabels;

            result = dlg.ShowDialog(this);

            if (result == DialogResult.OK)
            {
               mCheckedLabels = dlg.Checked;
               // This includes labels the user added in the dialog.
               mLabels = dlg.Labels; // initial list of labels + any user added

               // Modify the text box to reflect the names that have been checked
               if (mCheckedLabels != null)
               {
                  mTextLabels.Text = string.Join(", ", mCheckedLabels);
               }
               else
               {
                  mTextLabels.Text = string.Empty;
               }
            }
         }
      }

      // Changes the text of the labels button
      private void mTextLabels_TextChanged(object sender, EventArgs e)
      {
         // Change the Select/Modify text so that it reflects whether there
         // are any items currently selected in the labels text box
         mButtonLabels.Text = (mTextLabels.Text == string.Empty) ? Resource.GetString("vpxClient.ImageLibrary.MediaList.Select") : Resource.GetString("vpxClient.ImageLibrary.MediaList.Modify");
      }
      private void mTextFile_TextChanged(object sender, EventArgs e)
      {
         // In edit mode the box is read-only and mFileName keeps the value set through FileName.
         if (mFileSelectionEnabled)
         {
            mFileName = mTextFile.Text.Trim();
         }
      }
      private void mComboLibrary_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (mComboLibrary.SelectedItem != null)
         {
            LibraryListItem libListItem = mComboLibrary.SelectedItem as LibraryListItem;

            // If we don't have the supported media types cached, get them from the server                       
            if (libListItem.SupportedMediaTypes == null && libListItem.LibraryNodeInfo.ConnectionState != LibraryConnectionState.Disconnected)
            {
               ImageLibraryClient client =new ImageLibraryClient(libListItem.Library);
               // Check if the library is offline or online
               bool libOnline = client.PingLibrary();
               if (libOnline)
               {
                  try
                  {
                     // Get the supported media types
                     MediaType[] mediaTypes = client.GetMediaTypes().Types;
                     // Reset the flag
                     libListItem.LibraryNodeInfo.ConnectionState = LibraryConnectionState.Connected;
                     libListItem.SupportedMediaTypes = mediaTypes;

                     // Check if the user can upload to this library
                     libListItem.HasWritePrivilege = Permissions.PermissionManager.CheckPrivilege(libListItem.Library, "priv-WRITE");
                  }
                  catch (ILException)
                  {
                     // Ignore server errors
                     libListItem.LibraryNodeInfo.ConnectionState = LibraryConnectionState.Disconnected;
                  }
               }
               else
               {
                  // Disable the lib
                  libListItem.LibraryNodeInfo.ConnectionState = LibraryConnectionState.Disconnected;
               }
            }
            // OK, Browse and Labels are enabled only for a connected library where the user has
            // write privilege.
            mButtonOK.Enabled = mButtonBrowse.Enabled = mButtonLabels.Enabled = (libListItem.LibraryNodeInfo.ConnectionState == LibraryConnectionState.Connected && libListItem.HasWritePrivilege);
            if (mFileSelectionEnabled)
            {
               // The current type is remembered before the combo is cleared, so it can be
               // reselected if the new library supports it. Otherwise the first type is selected.
               MediaType mediaTypeSelected = null;
               if (mComboType.SelectedItem != null)
               {
                  mediaTypeSelected = mComboType.SelectedItem as MediaType;
               }
               // Update the media types combo
               mComboType.Items.Clear();
               if (libListItem.SupportedMediaTypes != null)
               {
                  mComboType.Items.AddRange(libListItem.SupportedMediaTypes);
                  // Clearing the items resets the selection, so this holds whenever the library
                  // has any types.
                  if (mComboType.SelectedItem == null && mComboType.Items.Count > 0)
                  {
                     if (mediaTypeSelected != null)
                     {
                        foreach (MediaType type in mComboType.Items)
                        {
                           if (String.Compare(type.Urn, mediaTypeSelected.Urn, true) == 0)
                           {
                              mComboType.SelectedItem = type;
                              break;
                           }
                        }
                        if (mComboType.SelectedItem == null)
                        {
                           mComboType.SelectedIndex = 0;
                        }
                     }
                     else
                     {
                        mComboType.SelectedIndex = 0;
                     }
                  }
               }
            }
         }
         // Labels belong to a library, so switching away from a selected library drops them, even
         // when nothing is selected now.
         // Clearing the text also sets the button back to Select.
         if (mPreviousLibraryItem != null)
         {
            mTextLabels.Text = string.Empty;
            mLabels = null;
            mCheckedLabels = null;
         }
         mPreviousLibraryItem = mComboLibrary.SelectedItem as LibraryListItem;
      }

      // Validates the user's input before closing the dialog
      private void mButtonOK_Click(object sender, EventArgs e)
      {
         // If validation fails, don't let the dialog close
         if (!ValidateInput())
         {
            return;
         }

         // Add the labels to the recent labels list
         if (mCheckedLabels != null)
         {
            foreach (string label in mCheckedLabels)
            {
               // Labels are added to the recent list only after validation passes.
               RecentLabels.AddToRecentLabelsList(label);
            }
         }
         this.DialogResult = DialogResult.OK;
         this.Close();
      }

      private void mTextFile_Validated(object sender, EventArgs e)
      {
         // The name follows the file only until the user types a name of their own. An empty file
         // name returns early and skips type detection too.
         if (!mMediaNameManuallyChanged)
         {
            if (String.IsNullOrEmpty(mFileName))
            {
               return;
            }

            // Get the name from the file
            mTextName.Text = Path.GetFileNameWithoutExtension(mFileName);
         }

         // Autodetect the media type and set up combo
         if (mFileSelectionEnabled)
         {
            string type;
            // Matching ignores case, e.g. "Disk.ISO" gives ".iso", which maps to "iso". An unknown
            // extension maps to "other". If the library lacks that type, the selection is left
            // unchanged.
            switch (Path.GetExtension(mFileName ?? string.Empty).ToLower())
            {
               case ".iso":
                  type = "iso";
                  break;
               case ".flp":
                  type = "flp";
                  break;
               case ".vmdk":
                  type = "vmdk";
                  break;
               case ".xml":
                  type = "cstpf";
                  break;
               case ".ovf":
                  type = "ovf";
                  break;
               default:
                  type = "other";
                  break;
            }
            foreach (MediaType t in mComboType.Items)
            {
               // Search for the selected type in the drop down
               if (string.Compare(t.Urn, type, true) == 0)
               {
                  mComboType.SelectedItem = t;
                  break;
               }
            }
         }
      }

      private void mTextName_Leave(object sender, EventArgs e)
      {
         // Emptying the name lets it follow the file name again.
         if (mTextName.Text.Trim().Length == 0)
         {
            mMediaName = mTextName.Text.Trim();
            mMediaNameManuallyChanged = false;
            return;
         }

         // The name counts as changed only if it differs from the value captured on Enter, so
         // tabbing through without editing sets no flag.
         if (mMediaName != mTextName.Text.Trim())
         {
            mMediaName = mTextName.Text.Trim();
            mMediaNameManuallyChanged = true;
         }
      }
      private void mTextName_Enter(object sender, EventArgs e)
      {
         mMediaName = mTextName.Text;
      }
      #endregion

      #region IDisposable Members

      /// <summary>
      /// This explicit re-implementation runs only when the form is disposed through an IDisposable
      /// reference, such as a using block; calling Dispose on the form itself does not reach it. It
      /// detaches the listener so the poller stops calling into this form.
      /// </summary>
      void IDisposable.Dispose()
      {
         if (mPoller != null)
         {
            mPoller.DetachListener(mPoller_LibraryListChanged);
         }
         this.Dispose();
      }

      #endregion

   }
}
