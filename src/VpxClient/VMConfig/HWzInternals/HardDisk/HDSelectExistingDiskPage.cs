/*
 * A wizard page that lets the user pick an existing virtual disk file, either by typing a path or
 * through a datastore browse dialog, and hands the chosen disk info and trimmed path to
 * DiskBuilder. A path picked in the dialog is marked as already resolved, and any edit to the text
 * box clears that mark. A typed path is therefore checked again with a datastore query when
 * ValidateData runs. The controller type of the last accepted disk is kept on the page, so
 * OnActivate can put it back when the builder's copy is null.
 */
using System;
using System.Security.Cryptography;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.Win32;
using System.Runtime.Remoting;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.HardDisk
{
   internal class HDSelectExistingDiskPage : VirtualDiskBasePage
   {
      // Private vars.
      private Vmomi.Host.DatastoreBrowser.VmDiskInfo mVmDiskInfo = null;
      /// <summary>
      /// Controller type taken from the last accepted disk, reapplied to DiskBuilder.VmDiskInfo in
      /// OnActivate.
      /// </summary>
      private System.Type mControllerType = null;

      /// <summary>
      /// True only while the text box holds the path returned by the browse dialog;
      /// mTextBoxDiskFilePath_TextChanged resets it on any edit.
      /// </summary>
      private bool mFileFromDatastoreBrowser = false;

      private System.Windows.Forms.GroupBox mGroupBoxDiskFilePath;
      private System.Windows.Forms.TextBox mTextBoxDiskFilePath;
      private System.Windows.Forms.Button mButtonBroseDiskFilePath;
      private System.ComponentModel.IContainer components = null;

      public HDSelectExistingDiskPage()
      {
         InitializeComponent();
         LoadStrings();
         mPageContextID = "IDH_NEW_VM_DISKPATH";
      }

      private void LoadStrings()
      {
         mTitle = Resource.GetString("HWz.VirtualDiskSelectExistingPage.Title");
         mSubtitle = Resource.GetString("HWz.VirtualDiskSelectExistingPage.SubTitle");
         mTocEntry = Resource.GetString("HWz.VirtualDiskSelectExistingPage.TocEntry");
         mSummaryOption = string.Empty;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HDSelectExistingDiskPage));
         this.mGroupBoxDiskFilePath = new System.Windows.Forms.GroupBox();
         this.mButtonBroseDiskFilePath = new System.Windows.Forms.Button();
         this.mTextBoxDiskFilePath = new System.Windows.Forms.TextBox();
         this.mGroupBoxDiskFilePath.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupBoxDiskFilePath
         // 
         this.mGroupBoxDiskFilePath.AccessibleDescription = resources.GetString("mGroupBoxDiskFilePath.AccessibleDescription");
         this.mGroupBoxDiskFilePath.AccessibleName = resources.GetString("mGroupBoxDiskFilePath.AccessibleName");
         this.mGroupBoxDiskFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGroupBoxDiskFilePath.Anchor")));
         this.mGroupBoxDiskFilePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGroupBoxDiskFilePath.BackgroundImage")));
         this.mGroupBoxDiskFilePath.Controls.Add(this.mButtonBroseDiskFilePath);
         this.mGroupBoxDiskFilePath.Controls.Add(this.mTextBoxDiskFilePath);
         this.mGroupBoxDiskFilePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGroupBoxDiskFilePath.Dock")));
         this.mGroupBoxDiskFilePath.Enabled = ((bool)(resources.GetObject("mGroupBoxDiskFilePath.Enabled")));
         this.mGroupBoxDiskFilePath.Font = ((System.Drawing.Font)(resources.GetObject("mGroupBoxDiskFilePath.Font")));
         this.mGroupBoxDiskFilePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGroupBoxDiskFilePath.ImeMode")));
         this.mGroupBoxDiskFilePath.Location = ((System.Drawing.Point)(resources.GetObject("mGroupBoxDiskFilePath.Location")));
         this.mGroupBoxDiskFilePath.Name = "mGroupBoxDiskFilePath";
         this.mGroupBoxDiskFilePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGroupBoxDiskFilePath.RightToLeft")));
         this.mGroupBoxDiskFilePath.Size = ((System.Drawing.Size)(resources.GetObject("mGroupBoxDiskFilePath.Size")));
         this.mGroupBoxDiskFilePath.TabIndex = ((int)(resources.GetObject("mGroupBoxDiskFilePath.TabIndex")));
         this.mGroupBoxDiskFilePath.TabStop = false;
         this.mGroupBoxDiskFilePath.Text = resources.GetString("mGroupBoxDiskFilePath.Text");
         this.mGroupBoxDiskFilePath.Visible = ((bool)(resources.GetObject("mGroupBoxDiskFilePath.Visible")));
         // 
         // mButtonBroseDiskFilePath
         // 
         this.mButtonBroseDiskFilePath.AccessibleDescription = resources.GetString("mButtonBroseDiskFilePath.AccessibleDescription");
         this.mButtonBroseDiskFilePath.AccessibleName = resources.GetString("mButtonBroseDiskFilePath.AccessibleName");
         this.mButtonBroseDiskFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonBroseDiskFilePath.Anchor")));
         this.mButtonBroseDiskFilePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonBroseDiskFilePath.BackgroundImage")));
         this.mButtonBroseDiskFilePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonBroseDiskFilePath.Dock")));
         this.mButtonBroseDiskFilePath.Enabled = ((bool)(resources.GetObject("mButtonBroseDiskFilePath.Enabled")));
         this.mButtonBroseDiskFilePath.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonBroseDiskFilePath.FlatStyle")));
         this.mButtonBroseDiskFilePath.Font = ((System.Drawing.Font)(resources.GetObject("mButtonBroseDiskFilePath.Font")));
         this.mButtonBroseDiskFilePath.Image = ((System.Drawing.Image)(resources.GetObject("mButtonBroseDiskFilePath.Image")));
         this.mButtonBroseDiskFilePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonBroseDiskFilePath.ImageAlign")));
         this.mButtonBroseDiskFilePath.ImageIndex = ((int)(resources.GetObject("mButtonBroseDiskFilePath.ImageIndex")));
         this.mButtonBroseDiskFilePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonBroseDiskFilePath.ImeMode")));
         this.mButtonBroseDiskFilePath.Location = ((System.Drawing.Point)(resources.GetObject("mButtonBroseDiskFilePath.Location")));
         this.mButtonBroseDiskFilePath.Name = "mButtonBroseDiskFilePath";
         this.mButtonBroseDiskFilePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonBroseDiskFilePath.RightToLeft")));
         this.mButtonBroseDiskFilePath.Size = ((System.Drawing.Size)(resources.GetObject("mButtonBroseDiskFilePath.Size")));
         this.mButtonBroseDiskFilePath.TabIndex = ((int)(resources.GetObject("mButtonBroseDiskFilePath.TabIndex")));
         this.mButtonBroseDiskFilePath.Text = resources.GetString("mButtonBroseDiskFilePath.Text");
         this.mButtonBroseDiskFilePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonBroseDiskFilePath.TextAlign")));
         this.mButtonBroseDiskFilePath.Visible = ((bool)(resources.GetObject("mButtonBroseDiskFilePath.Visible")));
         this.mButtonBroseDiskFilePath.Click += new System.EventHandler(this.mButtonBroseDiskFilePath_Click);
         // 
         // mTextBoxDiskFilePath
         // 
         this.mTextBoxDiskFilePath.AccessibleDescription = resources.GetString("mTextBoxDiskFilePath.AccessibleDescription");
         this.mTextBoxDiskFilePath.AccessibleName = resources.GetString("mTextBoxDiskFilePath.AccessibleName");
         this.mTextBoxDiskFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTextBoxDiskFilePath.Anchor")));
         this.mTextBoxDiskFilePath.AutoSize = ((bool)(resources.GetObject("mTextBoxDiskFilePath.AutoSize")));
         this.mTextBoxDiskFilePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTextBoxDiskFilePath.BackgroundImage")));
         this.mTextBoxDiskFilePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTextBoxDiskFilePath.Dock")));
         this.mTextBoxDiskFilePath.Enabled = ((bool)(resources.GetObject("mTextBoxDiskFilePath.Enabled")));
         this.mTextBoxDiskFilePath.Font = ((System.Drawing.Font)(resources.GetObject("mTextBoxDiskFilePath.Font")));
         this.mTextBoxDiskFilePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTextBoxDiskFilePath.ImeMode")));
         this.mTextBoxDiskFilePath.Location = ((System.Drawing.Point)(resources.GetObject("mTextBoxDiskFilePath.Location")));
         this.mTextBoxDiskFilePath.MaxLength = ((int)(resources.GetObject("mTextBoxDiskFilePath.MaxLength")));
         this.mTextBoxDiskFilePath.Multiline = ((bool)(resources.GetObject("mTextBoxDiskFilePath.Multiline")));
         this.mTextBoxDiskFilePath.Name = "mTextBoxDiskFilePath";
         this.mTextBoxDiskFilePath.PasswordChar = ((char)(resources.GetObject("mTextBoxDiskFilePath.PasswordChar")));
         this.mTextBoxDiskFilePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTextBoxDiskFilePath.RightToLeft")));
         this.mTextBoxDiskFilePath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mTextBoxDiskFilePath.ScrollBars")));
         this.mTextBoxDiskFilePath.Size = ((System.Drawing.Size)(resources.GetObject("mTextBoxDiskFilePath.Size")));
         this.mTextBoxDiskFilePath.TabIndex = ((int)(resources.GetObject("mTextBoxDiskFilePath.TabIndex")));
         this.mTextBoxDiskFilePath.Text = resources.GetString("mTextBoxDiskFilePath.Text");
         this.mTextBoxDiskFilePath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mTextBoxDiskFilePath.TextAlign")));
         this.mTextBoxDiskFilePath.Visible = ((bool)(resources.GetObject("mTextBoxDiskFilePath.Visible")));
         this.mTextBoxDiskFilePath.WordWrap = ((bool)(resources.GetObject("mTextBoxDiskFilePath.WordWrap")));
         this.mTextBoxDiskFilePath.TextChanged += new System.EventHandler(this.mTextBoxDiskFilePath_TextChanged);
         // 
         // HDSelectExistingDiskPage
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mGroupBoxDiskFilePath);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "HDSelectExistingDiskPage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.mGroupBoxDiskFilePath.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
      {
         // Next is switched off first, so every failing return leaves it off; it is switched back
         // on only after both checks pass.
         EnableNextPageButton(false);

         // A blank or whitespace-only path fails silently; only ValidateVirtualDiskSelection shows
         // the error dialog.
         if (string.Empty == this.mTextBoxDiskFilePath.Text.Trim() || !ValidateVirtualDiskSelection())
         {
            return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
         }
         
         EnableNextPageButton(true);
         return VpxClientCommon.WizardFramework.PageValidationResult.Success;
      }

      private void DisplayValidationFailed()
      {
         VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("HardDisk.HDSelectExistingDiskPage.PathValidationFailed"),
            Resource.GetString("HardDisk.HDSelectExistingDiskPage.VirtualDiskPathValidation"));
      }

      private bool ValidateVirtualDiskSelection()
      {
         bool fileExist = false;
         // A path set by the browse dialog already came with its disk info, so the datastore query
         // is run only for typed or edited paths.
         if (!mFileFromDatastoreBrowser)
         {
            fileExist = IsFilePathCorrect();
         }
         else
         {
            fileExist = true;
         }

         if (fileExist)
         {
            // Publishing to the builder happens only on success, so a failed check leaves the
            // builder's earlier selection in place.
            DiskBuilder.VmDiskInfo = mVmDiskInfo;
            DiskBuilder.VmDiskInfoPath = mTextBoxDiskFilePath.Text.Trim();
            if( mVmDiskInfo != null)
            {
               mControllerType = mVmDiskInfo.ControllerType;
            }
         }
         else
         {
            DisplayValidationFailed();
         }
         
         return fileExist;
      }

      private bool IsFilePathCorrect()
      {
         if (DiskBuilder != null)
         {
            // Without the browse privilege a typed path cannot be checked at all, so it is
            // rejected.
            if( ! GetBrowseDatastoreAvailable() )
            {
               return false;
            }
            string filePath = mTextBoxDiskFilePath.Text.Trim();
            Vmomi.Host.DatastoreBrowser.FileInfo fileInfo;
            Vmomi.Host.DatastoreBrowser.QueryArray queries = BuildVmDiskQuery();
            bool fileExists = DiskBuilder.DatastoreBrowserUI.CheckFileExists( filePath, out fileInfo, queries);
            // A match that is not a VmDiskInfo counts as not found and leaves mVmDiskInfo
            // untouched. A VmDiskInfo result with fileExists false clears mVmDiskInfo.
            if( fileInfo is Vmomi.Host.DatastoreBrowser.VmDiskInfo )
            {
               if( fileExists )
               {
                  mVmDiskInfo = (fileInfo as Vmomi.Host.DatastoreBrowser.VmDiskInfo);
               }
               else
               {
                  mVmDiskInfo = null;
               }
            }
            else
            {
               fileExists = false;
            }
            return fileExists;
         }

         return false;
      }

      private Vmomi.Host.DatastoreBrowser.QueryArray BuildVmDiskQuery()
      {
         Vmomi.Host.DatastoreBrowser.QueryArray queries = new Vmomi.Host.DatastoreBrowser.QueryArray();

         // Controller type is requested here so the returned disk info carries the value that
         // OnActivate later restores.
         Vmomi.Host.DatastoreBrowser.VmDiskQuery vmDiskQuery = Vmomi.Host.DatastoreBrowser.VmDiskQuery.NewInstance();
         vmDiskQuery.Details_ = Vmomi.Host.DatastoreBrowser.VmDiskQuery.Details.NewInstance();
         vmDiskQuery.Details_.HardwareVersion = true;
         vmDiskQuery.Details_.DiskType = true;
         vmDiskQuery.Details_.CapacityKb = true;
         vmDiskQuery.Details_.ControllerType = true;

         queries.Append( vmDiskQuery);

         return queries;
      }

      public override void OnActivate()
      {
         base.OnActivate();

         // Small hack
         // When entering this pages from Next the ControllerType is setted to null
         if ( DiskBuilder.VmDiskInfo != null &&
              DiskBuilder.VmDiskInfo.ControllerType == null &&
              mControllerType != null)
         {
            DiskBuilder.VmDiskInfo.ControllerType = mControllerType;
         }

         // Enable next button only when a path is entered.
         EnableNextPageButton(string.Empty != mTextBoxDiskFilePath.Text.Trim());
      }

      protected override void OnLoad(System.EventArgs e)
      {
         base.OnLoad(e);

         VpxDebug.Assert(null != DiskBuilder);
         if (DiskBuilder != null)
         {
            DiskBuilder.CheckNodeAvailability();

            if( DiskBuilder.VmDiskInfo != null )
            {
               // Assigning the text raises TextChanged, which clears mFileFromDatastoreBrowser, so
               // a restored path is queried again on validation.
               mTextBoxDiskFilePath.Text = DiskBuilder.VmDiskInfoPath;
            }
         }

         // Uses the same privilege check that IsFilePathCorrect requires for typed paths.
         mButtonBroseDiskFilePath.Enabled = GetBrowseDatastoreAvailable();
      }

      private bool GetBrowseDatastoreAvailable()
      {
         VirtualDiskBuilder virtualBuilder = GetDeviceBuilder() as VirtualDiskBuilder;
         return ( virtualBuilder != null &&
            virtualBuilder.DatastoreBrowserUI != null &&
            virtualBuilder.DatastoreBrowserUI.BrowsePrivilege);
      }

      private void mButtonBroseDiskFilePath_Click(object sender, System.EventArgs e)
      {
         VpxDebug.Assert(null != DiskBuilder);
         if( DiskBuilder != null && DiskBuilder.DatastoreBrowserUI != null )
         {
            string newPath = string.Empty;
            Vmomi.Host.DatastoreBrowser.VmDiskInfo vmDiskInfo = null;
            Vmomi.Vm.DatastoreInfo outDatastore; 
            // The dialog opens at the current text and filters by the builder's disk types.
            bool succeeded = GetDeviceBuilder().DatastoreBrowserUI.BrowseForVmDisk(mTextBoxDiskFilePath.Text, out newPath, DiskBuilder.DiskTypes, out vmDiskInfo, out outDatastore);

            if( succeeded )
            {
               // The dialog succeeded but returned no disk info, so the error is shown and the
               // text box and flag stay as they were.
               if( vmDiskInfo == null)
               {
                  DisplayValidationFailed();
                  return;
               }

               if (outDatastore != null)
               {
                  // Records the datastore the disk was picked from as the builder's storage
                  // summary.
                  DiskBuilder.StorageInfo = new StorageSummaryInfo(outDatastore.Datastore);
               }

               this.mTextBoxDiskFilePath.Text = newPath;
               // Must follow the Text assignment above, because that assignment raises
               // TextChanged, which would otherwise reset this flag to false.
               mFileFromDatastoreBrowser = true;
               this.mVmDiskInfo = vmDiskInfo;
            }
         }
      }

      private void mTextBoxDiskFilePath_TextChanged(object sender, System.EventArgs e)
      {
         // Check that mTextBoxDiskFilePath is not empty
         EnableNextPageButton(string.Empty != this.mTextBoxDiskFilePath.Text.Trim());
         // Any edit, typed or programmatic, means the path must be checked again against the
         // datastore.
         mFileFromDatastoreBrowser = false;
      }
   }
}
