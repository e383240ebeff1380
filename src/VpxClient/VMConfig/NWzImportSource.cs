/*
 * Lets the user pick an OVF or OVA package by local path or URL and, when the page is validated,
 * opens that package, parses its descriptor and checks it against the chosen target. The combo box
 * is filled from, and saved back to, a list of up to 20 recent entries under the current user's
 * Preferences registry key. The wizard can set OvfSource and clear ModifyOvfSourceEnabled to lock
 * the page onto one fixed source. ValidateData wraps ValidateDataCore and unlocks the page after a
 * failure. The page's results go onto the shared NWz object as OvfImporter and OvfParseInfo, which
 * are cleared at the start of each validation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using System.IO;
using VpxClientCommon.WizardFramework;
using VpxClient.Ovf.Import;
using VpxClient.Ovf;
using VpxClient.Common;
using VpxClient.Common.Util;
using QuabeVia;
using VmomiSupport;
using Microsoft.Win32;
using System.Collections.Generic;

namespace VpxClient.VMConfig
{
   public class NWzImportSource : TocWzPage
   {
      /// <summary>
      /// The owning wizard cast to NWz; validation stores the importer and parse result on it, so
      /// other pages can read them.
      /// </summary>
      private NWz mNWz;
      /// <summary>
      /// A source supplied from outside the page; it is only pushed into the combo box when editing
      /// is locked.
      /// </summary>
      private String mOvfSource;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Button mBrowseButton;
      private System.Windows.Forms.Label staticDirectoryLabel;
      private System.Windows.Forms.ComboBox mFile;
      private System.Windows.Forms.Label staticDeployLabel;

      /// <summary>
      /// Starts true so the user can edit; the setter keeps the combo box and Browse button enabled
      /// state in step with it.
      /// </summary>
      bool mModifyOvfSourceEnabled = true;

      public NWzImportSource(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();
         // Define model info
         mNWz = (NWz)myBoss;
         // Titles
         mTitle = Resource.GetString("NWz.FileImportPage.Title");
         mSubtitle = Resource.GetString("NWz.FileImportPage.Subtitle");
         mTocEntry = Resource.GetString("NWz.FileImportPage.TOCentry");
         // Design context
         mPageContextID = "IDH_IMPORTVM_SOURCE";

         // Populate controls from registry
         LoadComboboxDefaults(mFile, "RecentImportFiles");

         // When a source is already set, it is put on top of the history just loaded so it becomes
         // the selected text.
         if (OvfSource != null)
            ForceComboboxOvfSource(mFile);


      }

      public String OvfSource
      {
         get
         {
            return mOvfSource;
         }
         set
         {
            // The value is stored in all cases, but it is shown in the combo box only while
            // editing is locked.
            mOvfSource = value;
            if (!this.ModifyOvfSourceEnabled)
               this.ForceComboboxOvfSource(this.mFile);
         }
      }

      public Boolean ModifyOvfSourceEnabled
      {
         get
         {
            return mModifyOvfSourceEnabled;
         }
         set
         {
            // Locking disables both input controls and forces OvfSource into the combo box, so the
            // page always validates that source.
            mModifyOvfSourceEnabled = value;
            this.mFile.Enabled = value;
            this.mBrowseButton.Enabled = value;
            if (!value)
               this.ForceComboboxOvfSource(this.mFile);
         }
      }

      #region Helper Methods

      /// <summary>
      /// Reads the values value_0 through value_19 from the registry subkey registryKey under
      /// Preferences and skips missing or blank ones. If either key is missing, the combo box is
      /// left empty. For example, if value_0 and value_2 hold text and value_1 is blank, the combo
      /// box gets two items and the first is selected.
      /// </summary>
      private void LoadComboboxDefaults(ComboBox cb, string registryKey)
      {
         cb.Items.Clear();

         using (RegistryKey key = Registry.CurrentUser.OpenSubKey(Helper.VpxClientKey.Preferences))
         {
            if (key != null)
            {
               using (RegistryKey innerKey = key.OpenSubKey(registryKey))
               {
                  if (innerKey != null)
                  {
                     for (int i = 0; i < 20; i++)
                     {
                        string registryName = "value_" + i.ToString();

                        string url = (string)innerKey.GetValue(registryName);

                        if (url != null && url.Trim() != string.Empty)
                        {
                           cb.Items.Add(url);
                        }
                     }
                  }
               }
            }
         }


         if (cb.Items.Count > 0)
         {
            cb.SelectedIndex = 0;
         }
      }

      /// <summary>
      /// Adds OvfSource as a new first item without removing any existing item, then selects it so
      /// the combo box text equals OvfSource.
      /// </summary>
      private void ForceComboboxOvfSource(ComboBox cb)
      {
         cb.Items.Insert(0, this.OvfSource);
         cb.SelectedIndex = 0;
      }

      /// <summary>
      /// Moves the current text to the front of the history. For example, with text "c.ova" and
      /// items [a.ovf, c.ova, b.ova], the result is [c.ova, a.ovf, b.ova]. It then refills the
      /// combo box, selects the first item and writes the list to value_0, value_1 and so on.
      /// </summary>
      private void SaveComboboxDefaults(ComboBox cb, string registryName)
      {
         List<string> items = new List<string>();

         if (cb.Text != string.Empty)
            items.Add(cb.Text);

         // The count stops at 20 so the saved list never holds more than LoadComboboxDefaults
         // reads back.
         for (int i = 0; (items.Count < 20) && (i < cb.Items.Count); i++)
         {
            if (cb.Text != cb.Items[i].ToString())
               items.Add(cb.Items[i].ToString());
         }

         cb.Items.Clear();
         foreach (string item in items)
            cb.Items.Add(item);

         if (cb.Items.Count > 0)
         {
            cb.SelectedIndex = 0;
         }

         // CreateSubKey opens the key or creates it, so the first save also creates the registry
         // path.
         using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Helper.VpxClientKey.Preferences))
         {
            if (key != null)
            {
               using (RegistryKey innerKey = key.CreateSubKey(registryName))
               {
                  if (innerKey != null)
                  {
                     for (int i = 0; i < items.Count; i++)
                     {
                        string valueId = "value_" + i.ToString();
                        innerKey.SetValue(valueId, items[i]);
                     }
                  }
               }
            }
         }
      }

      #endregion


      /// <summary>
      /// Adds one summary row whose value is the raw combo box text, not the trimmed location used
      /// by validation.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         ListViewItem lvi = null;

         lvi = new ListViewItem(Resource.GetString("NWz.FileImportPage.FileSummary"));
         lvi.SubItems.Add(mFile.Text);
         list.Items.Add(lvi);
      }

      public override void OnActivate()
      {
         Focus();
         mFile.Focus();
         // Selecting all of the text lets the user type over the remembered entry at once.
         mFile.SelectAll();
         CheckNextButton();
      }

      /// <summary>
      /// A failure while the page is locked turns editing back on so the user can enter another
      /// source; success leaves the lock in place.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         PageValidationResult retValue = this.ValidateDataCore();
         if (retValue == PageValidationResult.Failure && !this.ModifyOvfSourceEnabled)
            this.ModifyOvfSourceEnabled = true;
         return retValue;
      }

      private PageValidationResult ValidateDataCore()
      {
         // The history is saved before any checks, so the entry is remembered even when it is
         // later rejected.
         SaveComboboxDefaults(mFile, "RecentImportFiles");

         Cursor oldCursor = Cursor.Current;
         Cursor.Current = Cursors.WaitCursor;

         // Cleared first so that a failed attempt leaves no parse result from an earlier one.
         mNWz.OvfParseInfo = null;

         Stream inOvf = null;
         try
         {
            OvfReader ovfReader;
            string location = mFile.Text.Trim();
            if (location.ToLower().EndsWith(".vmx"))
            {
               return ReturnError("NWz.FileImportPage.VmxFileNotSupported", null);
            }
            Uri url;
            try
            {
               // A relative path such as "a.ova" makes this constructor throw; the catch below
               // turns that into a read error. An absolute path such as C:\vm\a.ova gives a file
               // URI.
               url = new Uri(location);
               if (url.IsFile)
               {
                  // Existence is checked on the text as typed, not on the parsed URI.
                  if (!File.Exists(location))
                  {
                     mFile.Focus();
                     return ReturnError("NWz.FileImportPage.ImportFileDoesNotExist", null);
                  }
                  // The extension chooses the reader; any other name is left to GuessReader, and a
                  // null result means the type is unknown.
                  if (location.ToLower().EndsWith(".ova"))
                  {
                     ovfReader = new OvaReader(location);
                  }
                  else if (location.ToLower().EndsWith(".ovf"))
                  {
                     ovfReader = new OvfFileReader(location);
                  }
                  else
                  {
                     ovfReader = OvfReader.GuessReader(location);
                     if (ovfReader == null)
                     {
                        return ReturnError("NWz.FileImportPage.UnknownFileType", null);
                     }
                  }
                  using (new HourglassCursor())
                  {
                     inOvf = ovfReader.OpenOvfStream();
                  }
               }
               else
               {
                  // Non-file URIs such as http use the URL-based readers, with the same extension
                  // rules as local files.
                  if (location.ToLower().EndsWith(".ova"))
                  {
                     ovfReader = new OvaReader(url);
                  }
                  else if (location.ToLower().EndsWith(".ovf"))
                  {
                     ovfReader = new OvfUrlReader(url);
                  }
                  else
                  {
                     ovfReader = OvfReader.GuessReader(url);
                     if (ovfReader == null)
                     {
                        return ReturnError("NWz.FileImportPage.UnknownFileType", null);
                     }
                  }
                  using (new HourglassCursor())
                     inOvf = ovfReader.OpenOvfStream();
               }
            }
            catch (Exception e)
            {
               // Any exception while building the reader or opening the stream is shown with its
               // message formatted into the ReadError text.
               mFile.Focus();
               return ReturnError("NWz.FileImportPage.ReadError", e);
            }
            // A new importer is built over the reader and the wizard's mInDatacenter each time
            // validation runs.
            mNWz.OvfImporter = new OvfImporter(ovfReader, mNWz.mInDatacenter);
            // The wizard's server parses the descriptor (no datacenter is chosen before the name
            // page, which hands the importer the manager of the one chosen).
            mNWz.OvfImporter.OvfManager = mNWz.VimContext.Service.ServiceInstanceContent.OvfManager;
            // The current thread's culture tag, for example "en-US", is passed to the parser as
            // the locale.
            string locale = System.Threading.Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
            List<MethodFault> errors;
            // When parsing fails, every returned error is shown together and the page stays put.
            if (mNWz.OvfImporter.ParseDescriptor(inOvf, locale,
                                                 out errors))
            {
               mNWz.OvfParseInfo = mNWz.OvfImporter.ParseInfo;
            }
            else
            {
               ShowMultipleMessages.ShowOvfImportParseErrors(errors,
                                                             mNWz.OvfImporter.OvfDescriptor,
                                                             mNWz.VimContext.Service);
               return PageValidationResult.Failure;
            }

            // When full import validation is possible, its result alone decides, and the DRS check
            // below is skipped.
            if (OvfUtils.IsImportValidationPossible(mNWz, null))
            {
               if (OvfUtils.ValidateImport(mNWz.OvfImporter, mNWz.OutCluster, null))
               {
                  return PageValidationResult.Success;
               }
               else
               {
                  return PageValidationResult.Failure;
               }
            }

            // Otherwise, a package that is a virtual app is refused when the target cluster has
            // DRS disabled; the message names the cluster.
            if (mNWz.OutCluster is Vmomi.ClusterComputeResource)
            {
               VmomiSupport.ClusterNode clusterNode = (VmomiSupport.ClusterNode)Service.Inventory.GetNode(mNWz.OutCluster);

               if (!clusterNode.DrsConfig.Enabled.Value && mNWz.OvfParseInfo.IsVirtualApp)
               {
                  string message = string.Format(Resource.GetString("NWz.FileImportPage.RejectingNonDrsCluster"), clusterNode.Name);
                  return this.ReturnError(message);
               }
            }

           return PageValidationResult.Success;
         }
         finally
         {
            // This runs on every return, including the early error returns, so the stream is
            // closed and the cursor restored in all cases.
            if (inOvf != null)
               inOvf.Close();
            Cursor.Current = oldCursor;
         }
      }

      /// <summary>
      /// Shows the message in an error box titled with the page's TOC entry and returns Failure, so
      /// callers can return its result directly.
      /// </summary>
      private PageValidationResult ReturnError(string message)
      {
         MessageBox.Show(message, Resource.GetString("NWz.FileImportPage.TOCentry"),
                         MessageBoxButtons.OK, MessageBoxIcon.Error);
         return PageValidationResult.Failure;
      }

      /// <summary>
      /// With an exception, its Message fills the resource string's format placeholder; without
      /// one, the resource text is shown as it is.
      /// </summary>
      private PageValidationResult ReturnError(string resourceString, Exception ex)
      {
         string message;
         if (ex != null)
         {
            message = string.Format(Resource.GetString(resourceString), ex.Message);
         }
         else
         {
            message = Resource.GetString(resourceString);
         }
         return ReturnError(message);
      }

      private void mBrowseButton_Click(object sender, EventArgs e)
      {
         using (OpenFileDialog dlg = new OpenFileDialog())
         {
            // If we already have something in there, try to use that as the path; will save us one trip through the dlg
            string initialDirectory = null;
            // The dialog starts in the folder of the current text when that folder exists; path
            // errors are swallowed, so the dialog then opens in its default folder.
            if (mFile.Text != string.Empty)
            {
               try
               {
                  string dirname = Path.GetDirectoryName(mFile.Text);
                  if (Directory.Exists(dirname))
                     initialDirectory = dirname;
               }
               catch { }
            }
            if (initialDirectory != null)
               dlg.InitialDirectory = initialDirectory;

            dlg.Filter = Resource.GetString("VMConfig.NWzImportSource.FileType");
            dlg.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes.
            dlg.RestoreDirectory = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
               string path = dlg.FileName;
               mFile.Text = path;
            }
         }
      }

      private void CheckNextButton()
      {
         // Text made only of spaces still enables Next; validation trims it and then fails to
         // parse it.
         bool allow = (mFile.Text != string.Empty);
         mWizard.NextEnabled = allow;
      }

      private void mFile_TextChanged(object sender, System.EventArgs e)
      {
         CheckNextButton();
      }

      /// <summary>
      /// Disposes the designer container only on an explicit dispose, then lets the base class
      /// release the controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzImportSource));
         this.mBrowseButton = new System.Windows.Forms.Button();
         this.staticDirectoryLabel = new System.Windows.Forms.Label();
         this.mFile = new System.Windows.Forms.ComboBox();
         this.staticDeployLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         //
         // mBrowseButton
         //
         resources.ApplyResources(this.mBrowseButton, "mBrowseButton");
         this.mBrowseButton.Name = "mBrowseButton";
         this.mBrowseButton.UseVisualStyleBackColor = true;
         this.mBrowseButton.Click += new System.EventHandler(this.mBrowseButton_Click);
         //
         // staticDirectoryLabel
         //
         resources.ApplyResources(this.staticDirectoryLabel, "staticDirectoryLabel");
         this.staticDirectoryLabel.Name = "staticDirectoryLabel";
         //
         // mFile
         //
         resources.ApplyResources(this.mFile, "mFile");
         this.mFile.FormattingEnabled = true;
         this.mFile.Name = "mFile";
         this.mFile.TextChanged += new System.EventHandler(this.mFile_TextChanged);
         //
         // staticDeployLabel
         //
         resources.ApplyResources(this.staticDeployLabel, "staticDeployLabel");
         this.staticDeployLabel.Name = "staticDeployLabel";
         //
         // NWzImportSource
         //
         this.Controls.Add(this.staticDeployLabel);
         this.Controls.Add(this.mFile);
         this.Controls.Add(this.staticDirectoryLabel);
         this.Controls.Add(this.mBrowseButton);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzImportSource";
         this.ResumeLayout(false);
      }
   }
}
