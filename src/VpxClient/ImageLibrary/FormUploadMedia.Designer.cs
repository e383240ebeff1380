#pragma warning disable 1591

namespace VpxClient.ImageLibrary
{
   partial class FormUploadMedia
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUploadMedia));
         this.mLabelLabels = new System.Windows.Forms.Label();
         this.mLabelVersion = new System.Windows.Forms.Label();
         this.mLabelDescription = new System.Windows.Forms.Label();
         this.mLabelName = new System.Windows.Forms.Label();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mGroupMedia = new System.Windows.Forms.GroupBox();
         this.mComboType = new System.Windows.Forms.ComboBox();
         this.mLabelType = new System.Windows.Forms.Label();
         this.mButtonLabels = new System.Windows.Forms.Button();
         this.mTextLabels = new System.Windows.Forms.TextBox();
         this.mTextVersion = new System.Windows.Forms.TextBox();
         this.mTextDescription = new System.Windows.Forms.TextBox();
         this.mTextName = new System.Windows.Forms.TextBox();
         this.mGroupLibrary = new System.Windows.Forms.GroupBox();
         this.mComboLibrary = new VpxClient.ImageLibrary.LibraryDropDownList();
         this.mLabelLibrary = new System.Windows.Forms.Label();
         this.mGroupFile = new System.Windows.Forms.GroupBox();
         this.mButtonBrowse = new System.Windows.Forms.Button();
         this.mTextFile = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mGroupMedia.SuspendLayout();
         this.mGroupLibrary.SuspendLayout();
         this.mGroupFile.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLabelLabels
         // 
         resources.ApplyResources(this.mLabelLabels, "mLabelLabels");
         this.mLabelLabels.Name = "mLabelLabels";
         // 
         // mLabelVersion
         // 
         resources.ApplyResources(this.mLabelVersion, "mLabelVersion");
         this.mLabelVersion.Name = "mLabelVersion";
         // 
         // mLabelDescription
         // 
         resources.ApplyResources(this.mLabelDescription, "mLabelDescription");
         this.mLabelDescription.Name = "mLabelDescription";
         // 
         // mLabelName
         // 
         resources.ApplyResources(this.mLabelName, "mLabelName");
         this.mLabelName.Name = "mLabelName";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.UseVisualStyleBackColor = true;
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mGroupMedia
         // 
         this.mGroupMedia.Controls.Add(this.mComboType);
         this.mGroupMedia.Controls.Add(this.mLabelType);
         this.mGroupMedia.Controls.Add(this.mLabelLabels);
         this.mGroupMedia.Controls.Add(this.mLabelVersion);
         this.mGroupMedia.Controls.Add(this.mLabelDescription);
         this.mGroupMedia.Controls.Add(this.mLabelName);
         this.mGroupMedia.Controls.Add(this.mButtonLabels);
         this.mGroupMedia.Controls.Add(this.mTextLabels);
         this.mGroupMedia.Controls.Add(this.mTextVersion);
         this.mGroupMedia.Controls.Add(this.mTextDescription);
         this.mGroupMedia.Controls.Add(this.mTextName);
         resources.ApplyResources(this.mGroupMedia, "mGroupMedia");
         this.mGroupMedia.Name = "mGroupMedia";
         this.mGroupMedia.TabStop = false;
         // 
         // mComboType
         // 
         resources.ApplyResources(this.mComboType, "mComboType");
         this.mComboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboType.FormattingEnabled = true;
         this.mComboType.Name = "mComboType";
         // 
         // mLabelType
         // 
         resources.ApplyResources(this.mLabelType, "mLabelType");
         this.mLabelType.Name = "mLabelType";
         // 
         // mButtonLabels
         // 
         resources.ApplyResources(this.mButtonLabels, "mButtonLabels");
         this.mButtonLabels.Name = "mButtonLabels";
         this.mButtonLabels.UseVisualStyleBackColor = true;
         this.mButtonLabels.Click += new System.EventHandler(this.mButtonLabels_Click);
         // 
         // mTextLabels
         // 
         resources.ApplyResources(this.mTextLabels, "mTextLabels");
         this.mTextLabels.Name = "mTextLabels";
         this.mTextLabels.ReadOnly = true;
         this.mTextLabels.TextChanged += new System.EventHandler(this.mTextLabels_TextChanged);
         // 
         // mTextVersion
         // 
         resources.ApplyResources(this.mTextVersion, "mTextVersion");
         this.mTextVersion.Name = "mTextVersion";
         // 
         // mTextDescription
         // 
         resources.ApplyResources(this.mTextDescription, "mTextDescription");
         this.mTextDescription.Name = "mTextDescription";
         // 
         // mTextName
         // 
         resources.ApplyResources(this.mTextName, "mTextName");
         this.mTextName.Name = "mTextName";
         this.mTextName.Leave += new System.EventHandler(this.mTextName_Leave);
         this.mTextName.Enter += new System.EventHandler(this.mTextName_Enter);
         // 
         // mGroupLibrary
         // 
         this.mGroupLibrary.Controls.Add(this.mComboLibrary);
         this.mGroupLibrary.Controls.Add(this.mLabelLibrary);
         resources.ApplyResources(this.mGroupLibrary, "mGroupLibrary");
         this.mGroupLibrary.Name = "mGroupLibrary";
         this.mGroupLibrary.TabStop = false;
         // 
         // mComboLibrary
         // 
         resources.ApplyResources(this.mComboLibrary, "mComboLibrary");
         this.mComboLibrary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboLibrary.FormattingEnabled = true;
         this.mComboLibrary.Name = "mComboLibrary";
         this.mComboLibrary.SelectedIndexChanged += new System.EventHandler(this.mComboLibrary_SelectedIndexChanged);
         // 
         // mLabelLibrary
         // 
         resources.ApplyResources(this.mLabelLibrary, "mLabelLibrary");
         this.mLabelLibrary.Name = "mLabelLibrary";
         // 
         // mGroupFile
         // 
         this.mGroupFile.Controls.Add(this.mButtonBrowse);
         this.mGroupFile.Controls.Add(this.mTextFile);
         this.mGroupFile.Controls.Add(this.label1);
         resources.ApplyResources(this.mGroupFile, "mGroupFile");
         this.mGroupFile.Name = "mGroupFile";
         this.mGroupFile.TabStop = false;
         // 
         // mButtonBrowse
         // 
         resources.ApplyResources(this.mButtonBrowse, "mButtonBrowse");
         this.mButtonBrowse.Name = "mButtonBrowse";
         this.mButtonBrowse.UseVisualStyleBackColor = true;
         this.mButtonBrowse.Click += new System.EventHandler(this.mButtonBrowse_Click);
         // 
         // mTextFile
         // 
         resources.ApplyResources(this.mTextFile, "mTextFile");
         this.mTextFile.Name = "mTextFile";
         this.mTextFile.TextChanged += new System.EventHandler(this.mTextFile_TextChanged);
         this.mTextFile.Validated += new System.EventHandler(this.mTextFile_Validated);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // FormUploadMedia
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mButtonCancel);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mGroupMedia);
         this.Controls.Add(this.mGroupLibrary);
         this.Controls.Add(this.mGroupFile);
         this.Name = "FormUploadMedia";
         this.mGroupMedia.ResumeLayout(false);
         this.mGroupMedia.PerformLayout();
         this.mGroupLibrary.ResumeLayout(false);
         this.mGroupLibrary.PerformLayout();
         this.mGroupFile.ResumeLayout(false);
         this.mGroupFile.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private System.Windows.Forms.Label mLabelLabels;
      private System.Windows.Forms.Label mLabelVersion;
      private System.Windows.Forms.Label mLabelDescription;
      private System.Windows.Forms.Label mLabelName;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.GroupBox mGroupMedia;
      private System.Windows.Forms.Button mButtonLabels;
      private System.Windows.Forms.TextBox mTextLabels;
      private System.Windows.Forms.TextBox mTextVersion;
      private System.Windows.Forms.TextBox mTextDescription;
      private System.Windows.Forms.TextBox mTextName;
      private System.Windows.Forms.GroupBox mGroupLibrary;
      private System.Windows.Forms.Label mLabelLibrary;
      private System.Windows.Forms.ComboBox mComboType;
      private System.Windows.Forms.Label mLabelType;
      private VpxClient.ImageLibrary.LibraryDropDownList mComboLibrary;
      private System.Windows.Forms.GroupBox mGroupFile;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Button mButtonBrowse;
      private System.Windows.Forms.TextBox mTextFile;
   }
}
#pragma warning restore 1591
