/*
 * Collects the name, description, target folder and package format for an export, and before
 * closing checks whether the target already holds files from an earlier export. The format combo
 * box holds the two shared FormatComboBoxItem instances, and the Format property reads the
 * selected one back. Directory uses that format to decide, through OvfExportUtils, whether the
 * template gets its own subfolder. The last folder and format are kept under a per-user registry
 * key: the constructor loads them to prefill the dialog, and the OK handler saves them only after
 * the user accepts any overwrite.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using Microsoft.Win32;
using VpxClient;

namespace VpxClient.Ovf.Export
{
   /// <summary>
   /// Modal dialog that gathers the export name, description, folder and package format. The OK
   /// button's click handler closes it with DialogResult.OK once the export is confirmed.
   /// </summary>
   public class ExportToOvfTemplateForm : Form
   {
      #region class FormateComboBoxItem

      /// <summary>
      /// Pairs localized display text with an ExportFormat. The constructor is private, so only the
      /// two static instances exist, and the combo box, the load code and the OK handler can
      /// compare items by reference.
      /// </summary>
      public class FormatComboBoxItem
      {
         static FormatComboBoxItem()
         {
            string text = Resource.GetString("vpxClient.ExportAppliance.OvfFormatDescription");
            Ovf = new FormatComboBoxItem(text, ExportFormat.Ovf);

            text = Resource.GetString("vpxClient.ExportAppliance.OvaFormatDescription");
            Ova = new FormatComboBoxItem(text, ExportFormat.Ova);
         }


         private FormatComboBoxItem(string text, ExportFormat format)
         {
            Text = text;
            Format = format;
         }

         public static FormatComboBoxItem Ovf;
         public static FormatComboBoxItem Ova;


         /// <summary>
         /// Only text equal to ExportFormat.Ova.ToString() gives Ova. Null, empty or any other text
         /// falls back to Ovf, so a first run or an unreadable saved value selects OVF.
         /// </summary>
         public static FormatComboBoxItem FromString(string value)
         {
            if (value == ExportFormat.Ova.ToString())
            {
               return Ova;
            }
            else
            {
               return Ovf;
            }
         }

         public override string ToString()
         {
            return Text;
         }

         public string Text;
         public ExportFormat Format;
      }

      #endregion
      public string TemplateName
      {
         get { return mNameTextBox.Text.Trim(); }
      }

      public string Description
      {
         get { return mDescriptionTextBox.Text.Trim(); }
      }

      /// <summary>
      /// The designer starts the box checked, so this is true even when the constructor hid the box
      /// because there are no image files.
      /// </summary>
      public bool IncludeImageFiles
      {
         get { return mIncludeImageFileCheckbox.Checked; }
      }

      /// <summary>
      /// For OVF this is the trimmed folder text plus a subfolder named after the sanitized
      /// template name; for OVA it is the folder text alone. Example: folder "C:\out" and name
      /// "web?1" give "C:\out\web_1" for OVF and "C:\out" for OVA.
      /// </summary>
      public string Directory
      {
         get
         {
            bool createDirectoryForTemplate = Format == ExportFormat.Ovf;
            return OvfExportUtils.GetExportDirectory(mDirectoryTextBox.Text.Trim(),
                                                     TemplateName,
                                                     createDirectoryForTemplate);
         }
      }

      public ExportToOvfTemplateForm(
         string defaultName,
         string defaultDescription,
         bool hasImageFiles)
      {
         InitializeComponent();
         VpxClient.Common.Util.Helper.SetMaxLength(mNameTextBox);

         mNameTextBox.Text = VpxClientCommon.Util.Helper.ReformatWebCode(defaultName);
         mDescriptionTextBox.Text = defaultDescription;

         // A saved folder that no longer exists is dropped, which leaves the box empty and OK
         // disabled until a folder is chosen.
         string lastExportDirectory = GetLastDirectory();
         if (lastExportDirectory != null && System.IO.Directory.Exists(lastExportDirectory))
         {
            mDirectoryTextBox.Text = lastExportDirectory;
         }

         mFormatComboBox.Items.Add(FormatComboBoxItem.Ovf);
         mFormatComboBox.Items.Add(FormatComboBoxItem.Ova);

         // GetLastFormat returns one of the instances just added, so setting SelectedItem finds it
         // in the list.
         FormatComboBoxItem last = GetLastFormat();
         mFormatComboBox.SelectedItem = last;

         mIncludeImageFileCheckbox.Visible = hasImageFiles;
      }

      public ExportFormat Format
      {
         get
         {
            FormatComboBoxItem item = (FormatComboBoxItem)(mFormatComboBox.SelectedItem);
            return item.Format;
         }
      }

      private void TextBox_TextChanged(object sender, EventArgs e)
      {
         CheckEnableOk();
      }

      /// <summary>
      /// The name and the folder must each hold something besides whitespace; the description may
      /// be empty.
      /// </summary>
      private void CheckEnableOk()
      {
         mOkButton.Enabled = (mNameTextBox.Text.Trim().Length > 0)
                             && (mDirectoryTextBox.Text.Trim().Length > 0);
      }

      /// <summary>
      /// The picker starts at the computed target only if that folder exists, and for OVF the
      /// target includes the template subfolder. The folder the user picks goes into the box as the
      /// root.
      /// </summary>
      private void mBrowseButton_Click(object sender, EventArgs e)
      {
         if (System.IO.Directory.Exists(Directory))
         {
            folderBrowserDialog.SelectedPath = Directory;
         }

         if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
         {
            mDirectoryTextBox.Text = folderBrowserDialog.SelectedPath;
            CheckEnableOk();
         }
      }

      private string GetLastDirectory()
      {
         return LoadValue(c_directoryValueName, null);
      }
      private void SetLastDirectory(string directory)
      {
         SaveValue(c_directoryValueName, directory);
      }

      private FormatComboBoxItem GetLastFormat()
      {
         string value = LoadValue(c_formatValueName, null);
         return FormatComboBoxItem.FromString(value);
      }

      private void SetLastFormat(FormatComboBoxItem item)
      {
         SaveValue(c_formatValueName, item.Format.ToString());
      }

      /// <summary>
      /// Walks s_path under HKEY_CURRENT_USER one level at a time, opening each subkey read-only
      /// and closing its parent. A missing subkey gives null, so the next step throws. A missing
      /// value makes GetValue return default_value, and ToString on null throws. Every exception is
      /// caught and default_value is returned, so a first run yields null.
      /// </summary>
      private static string LoadValue(string name, string default_value)
      {
         try
         {
            RegistryKey key = Registry.CurrentUser;
            foreach (string p in s_path)
            {
               RegistryKey next = key.OpenSubKey(p);
               key.Close();
               key = next;
            }
            using (key)
            {
               return key.GetValue(name, default_value).ToString();
            }
         }
         catch
         {
            return default_value;
         }
      }
      
      /// <summary>
      /// Uses the same walk as LoadValue, but CreateSubKey makes any missing level, so the first
      /// save builds the whole path. Any failure, such as no write access, is caught and ignored,
      /// so a failed save never keeps the dialog open.
      /// </summary>
      private static void SaveValue(string name, string value)
      {
         try
         {
            RegistryKey key = Registry.CurrentUser;
            foreach (string p in s_path)
            {
               RegistryKey next = key.CreateSubKey(p);
               key.Close();
               key = next;
            }
            key.SetValue(name, value);
            key.Close();
         }
         catch
         {
         }
      }

      private void mOkButton_Click(object sender, EventArgs e)
      {
         FormatComboBoxItem item = (FormatComboBoxItem)(mFormatComboBox.SelectedItem);

         // needsDirectory is true for OVA, which checks only the single .ova path. For OVF the
         // list holds the pattern-matched disk and file names plus the manifest and descriptor
         // paths, all inside the template subfolder returned by Directory.
         bool needsDirectory = item == FormatComboBoxItem.Ova;

         bool fileExists = false;
         List<string> filesToCheck = needsDirectory ? OvfExportUtils.GetOvaFiles(Directory, TemplateName) : OvfExportUtils.GetOvfFiles(Directory, TemplateName);
         foreach (string filePath in filesToCheck)
         {
            if (System.IO.File.Exists(filePath))
            {
               fileExists = true;
               break;
            }
         }
         if (fileExists)
         {
            string title = Resource.GetString("vpxClient.ExportAppliance.ConfirmTitle");
            string message = Resource.GetString("vpxClient.ExportAppliance.ConfirmMessage");
            DialogResult result = Dialogs.ShowYesNoQs(message, title);
            if (result == DialogResult.No)
            {
               // The dialog stays open so the user can change the name.
               mNameTextBox.SelectAll();
               mNameTextBox.Focus();
               return;
            }
         }

         // save form data
         SetLastDirectory(mDirectoryTextBox.Text.Trim());
         // Stores the root folder text rather than Directory, so the template subfolder is not
         // saved and the next export starts from the same parent.
         SetLastFormat(item);
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Sets the OK state once the form loads, so it matches the prefilled text whether or not any
      /// TextChanged event fired during construction. When the image checkbox is hidden, the
      /// description box grows by the checkbox height to fill the gap.
      /// </summary>
      private void ExportTemplate_Load(object sender, EventArgs e)
      {
         CheckEnableOk();
         if (!mIncludeImageFileCheckbox.Visible)
         {
            mDescriptionTextBox.Size =
               new System.Drawing.Size(mDescriptionTextBox.Size.Width, mDescriptionTextBox.Size.Height + mIncludeImageFileCheckbox.Size.Height);
         }
      }

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_EXPORTVM");
      }

      #region " Win Form Designer generated code "

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      // Required by the Win Form Designer
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.Label staticNameLabel;
      private System.Windows.Forms.TextBox mNameTextBox;
      private System.Windows.Forms.Label staticDirectoryLabel;
      private System.Windows.Forms.TextBox mDirectoryTextBox;
      private System.Windows.Forms.Label staticDiscriptionLabel;
      private System.Windows.Forms.TextBox mDescriptionTextBox;
      private System.Windows.Forms.Button mOkButton;
      private System.Windows.Forms.Button mCancelButton;
      private System.Windows.Forms.Button mBrowseButton;
      private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
      private System.Windows.Forms.Button mHelpButton;
      private System.Windows.Forms.Label staticFormatLabel;
      private System.Windows.Forms.ComboBox mFormatComboBox;
      private System.Windows.Forms.CheckBox mIncludeImageFileCheckbox;

      // NOTE: The following procedure is required by the Win Form Designer
      // It can be modified using the Win Form Designer.  
      // Do not modify it using the code editor.
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportToOvfTemplateForm));
         this.staticNameLabel = new System.Windows.Forms.Label();
         this.mNameTextBox = new System.Windows.Forms.TextBox();
         this.staticDirectoryLabel = new System.Windows.Forms.Label();
         this.mDirectoryTextBox = new System.Windows.Forms.TextBox();
         this.staticDiscriptionLabel = new System.Windows.Forms.Label();
         this.mDescriptionTextBox = new System.Windows.Forms.TextBox();
         this.mOkButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.mBrowseButton = new System.Windows.Forms.Button();
         this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.staticFormatLabel = new System.Windows.Forms.Label();
         this.mFormatComboBox = new System.Windows.Forms.ComboBox();
         this.mIncludeImageFileCheckbox = new System.Windows.Forms.CheckBox();
         this.SuspendLayout();
         // 
         // staticNameLabel
         // 
         resources.ApplyResources(this.staticNameLabel, "staticNameLabel");
         this.staticNameLabel.Name = "staticNameLabel";
         // 
         // mNameTextBox
         // 
         resources.ApplyResources(this.mNameTextBox, "mNameTextBox");
         this.mNameTextBox.Name = "mNameTextBox";
         this.mNameTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
         // 
         // staticDirectoryLabel
         // 
         resources.ApplyResources(this.staticDirectoryLabel, "staticDirectoryLabel");
         this.staticDirectoryLabel.Name = "staticDirectoryLabel";
         // 
         // mDirectoryTextBox
         // 
         resources.ApplyResources(this.mDirectoryTextBox, "mDirectoryTextBox");
         this.mDirectoryTextBox.Name = "mDirectoryTextBox";
         this.mDirectoryTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
         // 
         // staticDiscriptionLabel
         // 
         resources.ApplyResources(this.staticDiscriptionLabel, "staticDiscriptionLabel");
         this.staticDiscriptionLabel.Name = "staticDiscriptionLabel";
         // 
         // mDescriptionTextBox
         // 
         this.mDescriptionTextBox.AcceptsReturn = true;
         resources.ApplyResources(this.mDescriptionTextBox, "mDescriptionTextBox");
         this.mDescriptionTextBox.Name = "mDescriptionTextBox";
         // 
         // mOkButton
         // 
         resources.ApplyResources(this.mOkButton, "mOkButton");
         this.mOkButton.Name = "mOkButton";
         this.mOkButton.UseVisualStyleBackColor = true;
         this.mOkButton.Click += new System.EventHandler(this.mOkButton_Click);
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         this.mCancelButton.UseVisualStyleBackColor = true;
         // 
         // mBrowseButton
         // 
         resources.ApplyResources(this.mBrowseButton, "mBrowseButton");
         this.mBrowseButton.Name = "mBrowseButton";
         this.mBrowseButton.UseVisualStyleBackColor = true;
         this.mBrowseButton.Click += new System.EventHandler(this.mBrowseButton_Click);
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.UseVisualStyleBackColor = true;
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // staticFormatLabel
         // 
         resources.ApplyResources(this.staticFormatLabel, "staticFormatLabel");
         this.staticFormatLabel.Name = "staticFormatLabel";
         // 
         // mFormatComboBox
         // 
         this.mFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mFormatComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mFormatComboBox, "mFormatComboBox");
         this.mFormatComboBox.Name = "mFormatComboBox";
         // 
         // mIncludeImageFileCheckbox
         // 
         resources.ApplyResources(this.mIncludeImageFileCheckbox, "mIncludeImageFileCheckbox");
         this.mIncludeImageFileCheckbox.Checked = true;
         this.mIncludeImageFileCheckbox.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mIncludeImageFileCheckbox.Name = "mIncludeImageFileCheckbox";
         this.mIncludeImageFileCheckbox.UseVisualStyleBackColor = true;
         // 
         // ExportToOvfTemplateForm
         // 
         this.AcceptButton = this.mOkButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mIncludeImageFileCheckbox);
         this.Controls.Add(this.mFormatComboBox);
         this.Controls.Add(this.staticFormatLabel);
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.mBrowseButton);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.mOkButton);
         this.Controls.Add(this.mDescriptionTextBox);
         this.Controls.Add(this.staticDiscriptionLabel);
         this.Controls.Add(this.mDirectoryTextBox);
         this.Controls.Add(this.staticDirectoryLabel);
         this.Controls.Add(this.mNameTextBox);
         this.Controls.Add(this.staticNameLabel);
         this.Name = "ExportToOvfTemplateForm";
         this.Load += new System.EventHandler(this.ExportTemplate_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      // registry value names to store state.
      private const string c_directoryValueName = "LastExportDirectory";
      /// <summary>
      /// Both values are strings: the folder path and the ExportFormat text that FromString reads
      /// back. They sit under the HKEY_CURRENT_USER key formed by joining the s_path entries in
      /// order.
      /// </summary>
      private const string c_formatValueName = "LastExportFormat";

      // registry path to store state.
      private static String[] s_path = { "Software", "EvteTo", "Virtual Infrastructure Client", "Preferences" };
   }
}
