/*
 * A wizard page where the user gives the image file path for a virtual floppy device and chooses
 * whether it connects at power-on. The path is typed into the text box or picked through the
 * datastore browser, and each change is copied by the TextChanged handler into the shared
 * VirtualFloppyBuilder that GetDeviceBuilder returns. The Next button is enabled only while that
 * path is non-empty. OnLoad binds the check box and starts with Next disabled, and OnActivate
 * reloads the path from the builder each time the page is entered. Validation always succeeds, and
 * the page adds nothing to the summary.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.DatastoreBrowserClient;

namespace VpxClient.VMConfig.HWzInternals.FloppyDisk
{
   /// <summary>
   /// All controls below are created in InitializeComponent; after that, only the text box, the
   /// check box and the Browse button are touched.
   /// </summary>
   internal class FloppyDiskImagePage : HWzBasePage
   {
      private System.Windows.Forms.GroupBox mStaticGroupBoxStatus;
      private System.Windows.Forms.CheckBox mCheckBoxConnectAtPowerOn;
      private System.Windows.Forms.Button mButtonBrowse;
      private System.Windows.Forms.Label staticLabelPageTitle;
      private System.Windows.Forms.GroupBox staticGroupBoxFloppyImage;
      private System.Windows.Forms.TextBox mTextBoxBackingFile;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Parameterless form for the designer only; it sets no wizard, strings or help context.
      /// </summary>
      public FloppyDiskImagePage()
      {
         // This call is required by the Windows.Forms Designer.
         this.InitializeComponent();
      }

      /// <summary>
      /// Controls are built first, then the strings and help context are set. Binding and the Next
      /// state wait until OnLoad, when the builder is first consulted.
      /// </summary>
      public FloppyDiskImagePage( TocWizard myBoss )
         : base( myBoss )
      {
         // This call is required by the Windows.Forms Designer.
         this.InitializeComponent();

         this.LoadStrings();
         // Help context identifier stored on the base page.
         base.mPageContextID = "IDH_ADDHW_FLOPPY";
      }

      // Load all the strings shown to the user.
      private void LoadStrings()
      {
         // Title, subtitle and table-of-contents text all come from Resource keys under this
         // page's name.
         mTitle = Resource.GetString( "HWz.FloppyDiskImagePage.Title" );
         mSubtitle = Resource.GetString( "HWz.FloppyDiskImagePage.SubTitle" );
         mTocEntry = Resource.GetString( "HWz.FloppyDiskImagePage.TocEntry" );
         // This page adds nothing to the summary, matching the empty AddSummaryItems.
         mSummaryOption = String.Empty;
      }

      protected override void OnLoad(System.EventArgs e)
      {
         // Raises the Load event before this page does its own setup.
         base.OnLoad(e);

         // Keeps the check box and the builder's power-on switch in step for the life of the page.
         GuiMediator.Bind(Floppy.ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);

         // disable page transition
         EnableNextPageButton(false);

         // Browse is offered only when a datastore browser exists and grants the browse privilege;
         // typing a path stays possible either way.
         mButtonBrowse.Enabled = GetBrowseDatastorePrivilege();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
            components.Dispose();

         base.Dispose(disposing);
      }

   #region [Windows Form Designer generated code] 

      // Required method for Designer support - do not modify
      // the contents of this method with the code editor.
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FloppyDiskImagePage));
         this.staticLabelPageTitle = new System.Windows.Forms.Label();
         this.mStaticGroupBoxStatus = new System.Windows.Forms.GroupBox();
         this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
         this.staticGroupBoxFloppyImage = new System.Windows.Forms.GroupBox();
         this.mButtonBrowse = new System.Windows.Forms.Button();
         this.mTextBoxBackingFile = new System.Windows.Forms.TextBox();
         this.mStaticGroupBoxStatus.SuspendLayout();
         this.staticGroupBoxFloppyImage.SuspendLayout();
         this.SuspendLayout();
         //
         // staticLabelPageTitle
         //
         this.staticLabelPageTitle.AccessibleDescription = ((string)(resources.GetObject("staticLabelPageTitle.AccessibleDescription")));
         this.staticLabelPageTitle.AccessibleName = ((string)(resources.GetObject("staticLabelPageTitle.AccessibleName")));
         this.staticLabelPageTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelPageTitle.Anchor")));
         this.staticLabelPageTitle.AutoSize = ((bool)(resources.GetObject("staticLabelPageTitle.AutoSize")));
         this.staticLabelPageTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelPageTitle.Dock")));
         this.staticLabelPageTitle.Enabled = ((bool)(resources.GetObject("staticLabelPageTitle.Enabled")));
         this.staticLabelPageTitle.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelPageTitle.Font")));
         this.staticLabelPageTitle.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelPageTitle.Image")));
         this.staticLabelPageTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelPageTitle.ImageAlign")));
         this.staticLabelPageTitle.ImageIndex = ((int)(resources.GetObject("staticLabelPageTitle.ImageIndex")));
         this.staticLabelPageTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelPageTitle.ImeMode")));
         this.staticLabelPageTitle.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelPageTitle.Location")));
         this.staticLabelPageTitle.Name = "staticLabelPageTitle";
         this.staticLabelPageTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelPageTitle.RightToLeft")));
         this.staticLabelPageTitle.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelPageTitle.Size")));
         this.staticLabelPageTitle.TabIndex = ((int)(resources.GetObject("staticLabelPageTitle.TabIndex")));
         this.staticLabelPageTitle.Text = resources.GetString("staticLabelPageTitle.Text");
         this.staticLabelPageTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelPageTitle.TextAlign")));
         this.staticLabelPageTitle.Visible = ((bool)(resources.GetObject("staticLabelPageTitle.Visible")));
         //
         // mStaticGroupBoxStatus
         //
         this.mStaticGroupBoxStatus.AccessibleDescription = ((string)(resources.GetObject("mStaticGroupBoxStatus.AccessibleDescription")));
         this.mStaticGroupBoxStatus.AccessibleName = ((string)(resources.GetObject("mStaticGroupBoxStatus.AccessibleName")));
         this.mStaticGroupBoxStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mStaticGroupBoxStatus.Anchor")));
         this.mStaticGroupBoxStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mStaticGroupBoxStatus.BackgroundImage")));
         this.mStaticGroupBoxStatus.Controls.Add(this.mCheckBoxConnectAtPowerOn);
         this.mStaticGroupBoxStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mStaticGroupBoxStatus.Dock")));
         this.mStaticGroupBoxStatus.Enabled = ((bool)(resources.GetObject("mStaticGroupBoxStatus.Enabled")));
         this.mStaticGroupBoxStatus.Font = ((System.Drawing.Font)(resources.GetObject("mStaticGroupBoxStatus.Font")));
         this.mStaticGroupBoxStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mStaticGroupBoxStatus.ImeMode")));
         this.mStaticGroupBoxStatus.Location = ((System.Drawing.Point)(resources.GetObject("mStaticGroupBoxStatus.Location")));
         this.mStaticGroupBoxStatus.Name = "mStaticGroupBoxStatus";
         this.mStaticGroupBoxStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mStaticGroupBoxStatus.RightToLeft")));
         this.mStaticGroupBoxStatus.Size = ((System.Drawing.Size)(resources.GetObject("mStaticGroupBoxStatus.Size")));
         this.mStaticGroupBoxStatus.TabIndex = ((int)(resources.GetObject("mStaticGroupBoxStatus.TabIndex")));
         this.mStaticGroupBoxStatus.TabStop = false;
         this.mStaticGroupBoxStatus.Text = resources.GetString("mStaticGroupBoxStatus.Text");
         this.mStaticGroupBoxStatus.Visible = ((bool)(resources.GetObject("mStaticGroupBoxStatus.Visible")));
         //
         // mCheckBoxConnectAtPowerOn
         //
         this.mCheckBoxConnectAtPowerOn.AccessibleDescription = ((string)(resources.GetObject("mCheckBoxConnectAtPowerOn.AccessibleDescription")));
         this.mCheckBoxConnectAtPowerOn.AccessibleName = ((string)(resources.GetObject("mCheckBoxConnectAtPowerOn.AccessibleName")));
         this.mCheckBoxConnectAtPowerOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxConnectAtPowerOn.Anchor")));
         this.mCheckBoxConnectAtPowerOn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxConnectAtPowerOn.Appearance")));
         this.mCheckBoxConnectAtPowerOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxConnectAtPowerOn.BackgroundImage")));
         this.mCheckBoxConnectAtPowerOn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.CheckAlign")));
         this.mCheckBoxConnectAtPowerOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxConnectAtPowerOn.Dock")));
         this.mCheckBoxConnectAtPowerOn.Enabled = ((bool)(resources.GetObject("mCheckBoxConnectAtPowerOn.Enabled")));
         this.mCheckBoxConnectAtPowerOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxConnectAtPowerOn.FlatStyle")));
         this.mCheckBoxConnectAtPowerOn.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxConnectAtPowerOn.Font")));
         this.mCheckBoxConnectAtPowerOn.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxConnectAtPowerOn.Image")));
         this.mCheckBoxConnectAtPowerOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImageAlign")));
         this.mCheckBoxConnectAtPowerOn.ImageIndex = ((int)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImageIndex")));
         this.mCheckBoxConnectAtPowerOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImeMode")));
         this.mCheckBoxConnectAtPowerOn.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxConnectAtPowerOn.Location")));
         this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
         this.mCheckBoxConnectAtPowerOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxConnectAtPowerOn.RightToLeft")));
         this.mCheckBoxConnectAtPowerOn.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxConnectAtPowerOn.Size")));
         this.mCheckBoxConnectAtPowerOn.TabIndex = ((int)(resources.GetObject("mCheckBoxConnectAtPowerOn.TabIndex")));
         this.mCheckBoxConnectAtPowerOn.Text = resources.GetString("mCheckBoxConnectAtPowerOn.Text");
         this.mCheckBoxConnectAtPowerOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.TextAlign")));
         this.mCheckBoxConnectAtPowerOn.Visible = ((bool)(resources.GetObject("mCheckBoxConnectAtPowerOn.Visible")));
         //
         // staticGroupBoxFloppyImage
         //
         this.staticGroupBoxFloppyImage.AccessibleDescription = ((string)(resources.GetObject("staticGroupBoxFloppyImage.AccessibleDescription")));
         this.staticGroupBoxFloppyImage.AccessibleName = ((string)(resources.GetObject("staticGroupBoxFloppyImage.AccessibleName")));
         this.staticGroupBoxFloppyImage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxFloppyImage.Anchor")));
         this.staticGroupBoxFloppyImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxFloppyImage.BackgroundImage")));
         this.staticGroupBoxFloppyImage.Controls.Add(this.mButtonBrowse);
         this.staticGroupBoxFloppyImage.Controls.Add(this.mTextBoxBackingFile);
         this.staticGroupBoxFloppyImage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxFloppyImage.Dock")));
         this.staticGroupBoxFloppyImage.Enabled = ((bool)(resources.GetObject("staticGroupBoxFloppyImage.Enabled")));
         this.staticGroupBoxFloppyImage.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxFloppyImage.Font")));
         this.staticGroupBoxFloppyImage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxFloppyImage.ImeMode")));
         this.staticGroupBoxFloppyImage.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxFloppyImage.Location")));
         this.staticGroupBoxFloppyImage.Name = "staticGroupBoxFloppyImage";
         this.staticGroupBoxFloppyImage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxFloppyImage.RightToLeft")));
         this.staticGroupBoxFloppyImage.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxFloppyImage.Size")));
         this.staticGroupBoxFloppyImage.TabIndex = ((int)(resources.GetObject("staticGroupBoxFloppyImage.TabIndex")));
         this.staticGroupBoxFloppyImage.TabStop = false;
         this.staticGroupBoxFloppyImage.Text = resources.GetString("staticGroupBoxFloppyImage.Text");
         this.staticGroupBoxFloppyImage.Visible = ((bool)(resources.GetObject("staticGroupBoxFloppyImage.Visible")));
         //
         // mButtonBrowse
         //
         this.mButtonBrowse.AccessibleDescription = ((string)(resources.GetObject("mButtonBrowse.AccessibleDescription")));
         this.mButtonBrowse.AccessibleName = ((string)(resources.GetObject("mButtonBrowse.AccessibleName")));
         this.mButtonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonBrowse.Anchor")));
         this.mButtonBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonBrowse.BackgroundImage")));
         this.mButtonBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonBrowse.Dock")));
         this.mButtonBrowse.Enabled = ((bool)(resources.GetObject("mButtonBrowse.Enabled")));
         this.mButtonBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonBrowse.FlatStyle")));
         this.mButtonBrowse.Font = ((System.Drawing.Font)(resources.GetObject("mButtonBrowse.Font")));
         this.mButtonBrowse.Image = ((System.Drawing.Image)(resources.GetObject("mButtonBrowse.Image")));
         this.mButtonBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonBrowse.ImageAlign")));
         this.mButtonBrowse.ImageIndex = ((int)(resources.GetObject("mButtonBrowse.ImageIndex")));
         this.mButtonBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonBrowse.ImeMode")));
         this.mButtonBrowse.Location = ((System.Drawing.Point)(resources.GetObject("mButtonBrowse.Location")));
         this.mButtonBrowse.Name = "mButtonBrowse";
         this.mButtonBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonBrowse.RightToLeft")));
         this.mButtonBrowse.Size = ((System.Drawing.Size)(resources.GetObject("mButtonBrowse.Size")));
         this.mButtonBrowse.TabIndex = ((int)(resources.GetObject("mButtonBrowse.TabIndex")));
         this.mButtonBrowse.Text = resources.GetString("mButtonBrowse.Text");
         this.mButtonBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonBrowse.TextAlign")));
         this.mButtonBrowse.Visible = ((bool)(resources.GetObject("mButtonBrowse.Visible")));
         this.mButtonBrowse.Click += new System.EventHandler(this.mButtonBrowse_Click);
         //
         // mTextBoxBackingFile
         //
         this.mTextBoxBackingFile.AccessibleDescription = ((string)(resources.GetObject("mTextBoxBackingFile.AccessibleDescription")));
         this.mTextBoxBackingFile.AccessibleName = ((string)(resources.GetObject("mTextBoxBackingFile.AccessibleName")));
         this.mTextBoxBackingFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTextBoxBackingFile.Anchor")));
         this.mTextBoxBackingFile.AutoSize = ((bool)(resources.GetObject("mTextBoxBackingFile.AutoSize")));
         this.mTextBoxBackingFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTextBoxBackingFile.BackgroundImage")));
         this.mTextBoxBackingFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTextBoxBackingFile.Dock")));
         this.mTextBoxBackingFile.Enabled = ((bool)(resources.GetObject("mTextBoxBackingFile.Enabled")));
         this.mTextBoxBackingFile.Font = ((System.Drawing.Font)(resources.GetObject("mTextBoxBackingFile.Font")));
         this.mTextBoxBackingFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTextBoxBackingFile.ImeMode")));
         this.mTextBoxBackingFile.Location = ((System.Drawing.Point)(resources.GetObject("mTextBoxBackingFile.Location")));
         this.mTextBoxBackingFile.MaxLength = ((int)(resources.GetObject("mTextBoxBackingFile.MaxLength")));
         this.mTextBoxBackingFile.Multiline = ((bool)(resources.GetObject("mTextBoxBackingFile.Multiline")));
         this.mTextBoxBackingFile.Name = "mTextBoxBackingFile";
         this.mTextBoxBackingFile.PasswordChar = ((char)(resources.GetObject("mTextBoxBackingFile.PasswordChar")));
         this.mTextBoxBackingFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTextBoxBackingFile.RightToLeft")));
         this.mTextBoxBackingFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mTextBoxBackingFile.ScrollBars")));
         this.mTextBoxBackingFile.Size = ((System.Drawing.Size)(resources.GetObject("mTextBoxBackingFile.Size")));
         this.mTextBoxBackingFile.TabIndex = ((int)(resources.GetObject("mTextBoxBackingFile.TabIndex")));
         this.mTextBoxBackingFile.Text = resources.GetString("mTextBoxBackingFile.Text");
         this.mTextBoxBackingFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mTextBoxBackingFile.TextAlign")));
         this.mTextBoxBackingFile.Visible = ((bool)(resources.GetObject("mTextBoxBackingFile.Visible")));
         this.mTextBoxBackingFile.WordWrap = ((bool)(resources.GetObject("mTextBoxBackingFile.WordWrap")));
         this.mTextBoxBackingFile.TextChanged += new System.EventHandler(this.mTextBoxBackingFile_TextChanged);
         //
         // FloppyDiskImagePage
         //
         this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.staticLabelPageTitle);
         this.Controls.Add(this.mStaticGroupBoxStatus);
         this.Controls.Add(this.staticGroupBoxFloppyImage);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "FloppyDiskImagePage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.mStaticGroupBoxStatus.ResumeLayout(false);
         this.staticGroupBoxFloppyImage.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #region [ Floppy ]

      /// <summary>
      /// Each access calls GetDeviceBuilder again and casts it, throwing if the builder is some
      /// other type.
      /// </summary>
      private VirtualFloppyBuilder Floppy
      {
         get
         {
            // An explicit cast of null yields null, so the null checks on Floppy elsewhere catch a
            // missing builder.
            return ( VirtualFloppyBuilder )GetDeviceBuilder();
         }
      }
      #endregion

      #region [ wizard virtual functions ]
      /// <summary>
      /// Validates data entered by userand returns one of the possible values in
      /// PageValidationResult
      /// </summary>
      /// <returns></returns>
      public override PageValidationResult ValidateData()
      {
         // The path is not checked here; an empty path is held back only by the Next button state
         // set in OnActivate and TextChanged.
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Method called on going back to the Page
      /// </summary>
      public override void OnBack()
      {
         base.OnBack();
      }

      /// <summary>
      /// Method called on the current page before exit
      /// </summary>
      public override void OnDevalidate()
      {
         base.OnDevalidate();
      }

      /// <summary>
      /// Method called on entry to this page
      /// </summary>
      public override void OnActivate()
      {
         // The base activation runs before the builder is read.
         base.OnActivate();

         // Floppy casts whatever GetDeviceBuilder returns, so a missing builder leaves the text
         // box and Next button untouched.
         if (null != Floppy)
         {
            // data is shared with Devices.cs file, so get the data.
            mTextBoxBackingFile.Text = Floppy.BackingFile;
            // Re-entering the page reloads the path from the builder and recomputes the Next
            // state, since OnLoad leaves it disabled and only runs once.
            EnableNextPageButton(String.Empty != Floppy.BackingFile);
         }
      }

      /// <summary>
      /// Deliberately empty, so no rows are added to the wizard summary list.
      /// </summary>
      public override void AddSummaryItems(System.Windows.Forms.ListView list)
      {
      }

      #endregion

      #region [ UI control event handlers ]

      private void mButtonBrowse_Click(object sender, System.EventArgs e)
      {
         // The builder is fetched by GetDeviceBuilder up to twice here and again through Floppy
         // below, each call a fresh lookup.
         if (GetDeviceBuilder() != null && GetDeviceBuilder().DatastoreBrowserUI != null)
         {    
            // Stays empty unless the dialog sets it through the out parameter.
            string selectedImage = String.Empty;
            bool selectionFinished = false;
            IDatastoreBrowserUI datastoreBrowserUI = Floppy.DatastoreBrowserUI;
            // A blank-image backing needs a new file name, so it uses the create dialog; any other
            // option browses existing images.
            if (VirtualFloppyBuilder.BackingOptions.BlankImage == Floppy.BackingOption)
            {
               // Both dialogs start from the current text and report through their return value
               // whether a choice was made.
               selectionFinished = datastoreBrowserUI.BrowseNewFloppyImage(mTextBoxBackingFile.Text, out selectedImage);
            }
            else
            {
               selectionFinished = datastoreBrowserUI.BrowseForFloppyImage(mTextBoxBackingFile.Text, out selectedImage);
            }
            
            // A cancelled dialog leaves the typed path as it was; assigning the text also fires
            // TextChanged, which updates the builder.
            if (selectionFinished)
            {
               mTextBoxBackingFile.Text = selectedImage;
            }
         }
      }

      /// <summary>
      /// Writes every edit straight into the shared builder, so the path set here is what later
      /// steps see; the Next button tracks whether that path is empty, including after a browse
      /// result is assigned.
      /// </summary>
      private void mTextBoxBackingFile_TextChanged(object sender, System.EventArgs e)
      {
         if (Floppy != null)
         {    // data is shared with Devices.cs file, so update data in Devices.
            // Each use of Floppy calls GetDeviceBuilder again; the next line tests the value just
            // stored, not the text box.
            Floppy.BackingFile = mTextBoxBackingFile.Text;
            // For example, clearing the box to an empty string disables Next, and typing a single
            // character enables it again.
            EnableNextPageButton(String.Empty != Floppy.BackingFile);
         }
      }

      #endregion

      #region [ privileges ]

      /// <summary>
      /// All three conditions must hold. Because &amp;&amp; short-circuits, a null builder or null
      /// browser UI returns false without being dereferenced.
      /// </summary>
      private bool GetBrowseDatastorePrivilege()
      {
         return null != Floppy && 
                null != Floppy.DatastoreBrowserUI && 
                Floppy.DatastoreBrowserUI.BrowsePrivilege;
      }
      #endregion
   }
}
