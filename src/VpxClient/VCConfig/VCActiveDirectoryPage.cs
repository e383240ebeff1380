/*
 * A wizard page for directory-service settings: a connection timeout, an optional query size limit
 * and an optional validation period. The constructor builds the controls, loads the page title
 * strings and hooks the numeric boxes' Validated events. AttachSettings must supply the settings
 * object before OnLoad binds each control to one of its values through ControlBinder. Two
 * checkboxes each turn a group box on or off, both on load and whenever they are toggled.
 * ValidateData rejects a blank timeout, and rejects a blank validation period only while its group
 * is enabled.
 */
namespace VpxClient.VCConfig
{
   using System;
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;

   using VpxClient.Common.Localization;
   using VpxClientCommon.Util;
   using VpxClientCommon.WizardFramework;

   /// <summary>
   /// Derives from VCBasePage, which owns the mTitle, mSubtitle, mTocEntry, mSummaryOption and
   /// mPageContextID fields that this class fills in.
   /// </summary>
   internal class VCActiveDirectoryPage : VCBasePage
   {
      #region Fields

      private System.Windows.Forms.Label staticLabelTimeout;
      /// <summary>
      /// Bound to ConnectionTimeout. The designer limits it to 5 through 180 in steps of 5, with 5
      /// as the starting value.
      /// </summary>
      private System.Windows.Forms.NumericUpDown mNumericUpDownTimeout;
      private System.Windows.Forms.Label staticLabelSeconds;
      private System.Windows.Forms.Label label1;
      /// <summary>
      /// Free-text entry bound to QuerySizeLimit. It sits inside staticGroupBoxQueryLimit, so it is
      /// disabled whenever that group is.
      /// </summary>
      private System.Windows.Forms.TextBox mTextBoxMaxUsersDisp;
      private System.Windows.Forms.Label staticLabelUsersGroups;
      private System.Windows.Forms.GroupBox staticGroupBoxValidation;
      private System.Windows.Forms.Label staticLabelValidationTip;
      private System.Windows.Forms.Label staticLabelValidationPeriod;
      private System.Windows.Forms.Label staticLabelHours;
      private System.Windows.Forms.CheckBox mCheckBoxEnableQueryLimit;
      private System.Windows.Forms.CheckBox mCheckBoxEnableValidation;
      /// <summary>
      /// Bound to ValidationPeriod. The designer limits it to 1 through 72, with 1 as the starting
      /// value.
      /// </summary>
      private System.Windows.Forms.NumericUpDown mNumericUpDownValidationPeriod;
      private System.Windows.Forms.GroupBox staticGroupBoxQueryLimit;

      // Required designer variable.
      private System.ComponentModel.Container components = null;

      #endregion

      // -------------------------------------------------------------------------
      #region Fields

      private IActiveDirectorySettings mSettings;

      #endregion

      // -------------------------------------------------------------------------
      #region Constructor and initializer

      public VCActiveDirectoryPage()
      {
         InitializeComponent();
         // Only sets base-page text from localized resources and does not touch any control.
         LoadStrings();

         // Attached after InitializeComponent, since the controls do not exist before it runs.
         this.mNumericUpDownTimeout.Validated      += new EventHandler(DirtyValidatedHandler);
         this.mNumericUpDownValidationPeriod.Validated += new EventHandler(DirtyValidatedHandler); 

         mPageContextID = "IDH_PREF_VC_AD";
      }

      
      /// <summary>
      /// Must be called before the page loads, because OnLoad reads mSettings without a null check.
      /// </summary>
      public void AttachSettings(IActiveDirectorySettings settings)
      {
         // Only stores the reference. Nothing is read from it until OnLoad.
         mSettings = settings;
      }
      
      
      #endregion

      // -------------------------------------------------------------------------
      #region Methods

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         //// bind controls
         ControlBinder.Bind(mSettings.ConnectionTimeout, mNumericUpDownTimeout);
         ControlBinder.Bind(mSettings.EnableQueryLimit, mCheckBoxEnableQueryLimit);
         ControlBinder.Bind(mSettings.EnableValidation, mCheckBoxEnableValidation);
         // The size limit goes to a plain text box rather than a NumericUpDown, so the control
         // enforces no range on it.
         ControlBinder.Bind(mSettings.QuerySizeLimit, mTextBoxMaxUsersDisp);
         ControlBinder.Bind(mSettings.ValidationPeriod, mNumericUpDownValidationPeriod);

         // These run after binding so that the groups' enabled state matches the values just
         // loaded rather than the designer defaults.
         UpdateQueryLimitEnebaled();
         UpdateValidationEnebled();
      }


      private void LoadStrings()
      {
         mTitle          = Resource.GetString("VCWz.ActiveDirectoryPage.Title");
         mSubtitle       = Resource.GetString("VCWz.ActiveDirectoryPage.SubTitle");
         mTocEntry       = Resource.GetString("VCWz.ActiveDirectoryPage.TocEntry");
         // Set to empty, so this page contributes no summary option text.
         mSummaryOption  = string.Empty;
      }

      #endregion

      // -------------------------------------------------------------------------
      #region Designer generated

      protected override  void Dispose( bool disposing )
      {
         // The designer container is released only on an explicit dispose. On the finalizer path,
         // control passes straight to the base.
         if (disposing)
         {
            if( components != null )
               components.Dispose();
         }
         base.Dispose( disposing );
      }

 
      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VCActiveDirectoryPage));
         this.staticLabelTimeout = new System.Windows.Forms.Label();
         this.mNumericUpDownTimeout = new System.Windows.Forms.NumericUpDown();
         this.staticLabelSeconds = new System.Windows.Forms.Label();
         this.staticGroupBoxQueryLimit = new System.Windows.Forms.GroupBox();
         this.staticLabelUsersGroups = new System.Windows.Forms.Label();
         this.mTextBoxMaxUsersDisp = new System.Windows.Forms.TextBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mCheckBoxEnableQueryLimit = new System.Windows.Forms.CheckBox();
         this.staticGroupBoxValidation = new System.Windows.Forms.GroupBox();
         this.staticLabelHours = new System.Windows.Forms.Label();
         this.mNumericUpDownValidationPeriod = new System.Windows.Forms.NumericUpDown();
         this.staticLabelValidationPeriod = new System.Windows.Forms.Label();
         this.staticLabelValidationTip = new System.Windows.Forms.Label();
         this.mCheckBoxEnableValidation = new System.Windows.Forms.CheckBox();
         ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownTimeout)).BeginInit();
         this.staticGroupBoxQueryLimit.SuspendLayout();
         this.staticGroupBoxValidation.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownValidationPeriod)).BeginInit();
         this.SuspendLayout();
         // 
         // staticLabelTimeout
         // 
         this.staticLabelTimeout.AccessibleDescription = resources.GetString("staticLabelTimeout.AccessibleDescription");
         this.staticLabelTimeout.AccessibleName = resources.GetString("staticLabelTimeout.AccessibleName");
         this.staticLabelTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelTimeout.Anchor")));
         this.staticLabelTimeout.AutoSize = ((bool)(resources.GetObject("staticLabelTimeout.AutoSize")));
         this.staticLabelTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelTimeout.Dock")));
         this.staticLabelTimeout.Enabled = ((bool)(resources.GetObject("staticLabelTimeout.Enabled")));
         this.staticLabelTimeout.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelTimeout.Font")));
         this.staticLabelTimeout.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelTimeout.Image")));
         this.staticLabelTimeout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTimeout.ImageAlign")));
         this.staticLabelTimeout.ImageIndex = ((int)(resources.GetObject("staticLabelTimeout.ImageIndex")));
         this.staticLabelTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelTimeout.ImeMode")));
         this.staticLabelTimeout.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelTimeout.Location")));
         this.staticLabelTimeout.Name = "staticLabelTimeout";
         this.staticLabelTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelTimeout.RightToLeft")));
         this.staticLabelTimeout.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelTimeout.Size")));
         this.staticLabelTimeout.TabIndex = ((int)(resources.GetObject("staticLabelTimeout.TabIndex")));
         this.staticLabelTimeout.Text = resources.GetString("staticLabelTimeout.Text");
         this.staticLabelTimeout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTimeout.TextAlign")));
         this.staticLabelTimeout.Visible = ((bool)(resources.GetObject("staticLabelTimeout.Visible")));
         // 
         // mNumericUpDownTimeout
         // 
         this.mNumericUpDownTimeout.AccessibleDescription = resources.GetString("mNumericUpDownTimeout.AccessibleDescription");
         this.mNumericUpDownTimeout.AccessibleName = resources.GetString("mNumericUpDownTimeout.AccessibleName");
         this.mNumericUpDownTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mNumericUpDownTimeout.Anchor")));
         this.mNumericUpDownTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mNumericUpDownTimeout.Dock")));
         this.mNumericUpDownTimeout.Enabled = ((bool)(resources.GetObject("mNumericUpDownTimeout.Enabled")));
         this.mNumericUpDownTimeout.Font = ((System.Drawing.Font)(resources.GetObject("mNumericUpDownTimeout.Font")));
         this.mNumericUpDownTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mNumericUpDownTimeout.ImeMode")));
         this.mNumericUpDownTimeout.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.mNumericUpDownTimeout.Location = ((System.Drawing.Point)(resources.GetObject("mNumericUpDownTimeout.Location")));
         this.mNumericUpDownTimeout.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
         this.mNumericUpDownTimeout.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.mNumericUpDownTimeout.Name = "mNumericUpDownTimeout";
         this.mNumericUpDownTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mNumericUpDownTimeout.RightToLeft")));
         this.mNumericUpDownTimeout.Size = ((System.Drawing.Size)(resources.GetObject("mNumericUpDownTimeout.Size")));
         this.mNumericUpDownTimeout.TabIndex = ((int)(resources.GetObject("mNumericUpDownTimeout.TabIndex")));
         this.mNumericUpDownTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mNumericUpDownTimeout.TextAlign")));
         this.mNumericUpDownTimeout.ThousandsSeparator = ((bool)(resources.GetObject("mNumericUpDownTimeout.ThousandsSeparator")));
         this.mNumericUpDownTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("mNumericUpDownTimeout.UpDownAlign")));
         this.mNumericUpDownTimeout.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.mNumericUpDownTimeout.Visible = ((bool)(resources.GetObject("mNumericUpDownTimeout.Visible")));
         // 
         // staticLabelSeconds
         // 
         this.staticLabelSeconds.AccessibleDescription = resources.GetString("staticLabelSeconds.AccessibleDescription");
         this.staticLabelSeconds.AccessibleName = resources.GetString("staticLabelSeconds.AccessibleName");
         this.staticLabelSeconds.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelSeconds.Anchor")));
         this.staticLabelSeconds.AutoSize = ((bool)(resources.GetObject("staticLabelSeconds.AutoSize")));
         this.staticLabelSeconds.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelSeconds.Dock")));
         this.staticLabelSeconds.Enabled = ((bool)(resources.GetObject("staticLabelSeconds.Enabled")));
         this.staticLabelSeconds.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelSeconds.Font")));
         this.staticLabelSeconds.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelSeconds.Image")));
         this.staticLabelSeconds.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelSeconds.ImageAlign")));
         this.staticLabelSeconds.ImageIndex = ((int)(resources.GetObject("staticLabelSeconds.ImageIndex")));
         this.staticLabelSeconds.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelSeconds.ImeMode")));
         this.staticLabelSeconds.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelSeconds.Location")));
         this.staticLabelSeconds.Name = "staticLabelSeconds";
         this.staticLabelSeconds.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelSeconds.RightToLeft")));
         this.staticLabelSeconds.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelSeconds.Size")));
         this.staticLabelSeconds.TabIndex = ((int)(resources.GetObject("staticLabelSeconds.TabIndex")));
         this.staticLabelSeconds.Text = resources.GetString("staticLabelSeconds.Text");
         this.staticLabelSeconds.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelSeconds.TextAlign")));
         this.staticLabelSeconds.Visible = ((bool)(resources.GetObject("staticLabelSeconds.Visible")));
         // 
         // staticGroupBoxQueryLimit
         // 
         this.staticGroupBoxQueryLimit.AccessibleDescription = resources.GetString("staticGroupBoxQueryLimit.AccessibleDescription");
         this.staticGroupBoxQueryLimit.AccessibleName = resources.GetString("staticGroupBoxQueryLimit.AccessibleName");
         this.staticGroupBoxQueryLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxQueryLimit.Anchor")));
         this.staticGroupBoxQueryLimit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxQueryLimit.BackgroundImage")));
         this.staticGroupBoxQueryLimit.Controls.Add(this.staticLabelUsersGroups);
         this.staticGroupBoxQueryLimit.Controls.Add(this.mTextBoxMaxUsersDisp);
         this.staticGroupBoxQueryLimit.Controls.Add(this.label1);
         this.staticGroupBoxQueryLimit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxQueryLimit.Dock")));
         this.staticGroupBoxQueryLimit.Enabled = ((bool)(resources.GetObject("staticGroupBoxQueryLimit.Enabled")));
         this.staticGroupBoxQueryLimit.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxQueryLimit.Font")));
         this.staticGroupBoxQueryLimit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxQueryLimit.ImeMode")));
         this.staticGroupBoxQueryLimit.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxQueryLimit.Location")));
         this.staticGroupBoxQueryLimit.Name = "staticGroupBoxQueryLimit";
         this.staticGroupBoxQueryLimit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxQueryLimit.RightToLeft")));
         this.staticGroupBoxQueryLimit.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxQueryLimit.Size")));
         this.staticGroupBoxQueryLimit.TabIndex = ((int)(resources.GetObject("staticGroupBoxQueryLimit.TabIndex")));
         this.staticGroupBoxQueryLimit.TabStop = false;
         this.staticGroupBoxQueryLimit.Text = resources.GetString("staticGroupBoxQueryLimit.Text");
         this.staticGroupBoxQueryLimit.Visible = ((bool)(resources.GetObject("staticGroupBoxQueryLimit.Visible")));
         // 
         // staticLabelUsersGroups
         // 
         this.staticLabelUsersGroups.AccessibleDescription = resources.GetString("staticLabelUsersGroups.AccessibleDescription");
         this.staticLabelUsersGroups.AccessibleName = resources.GetString("staticLabelUsersGroups.AccessibleName");
         this.staticLabelUsersGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelUsersGroups.Anchor")));
         this.staticLabelUsersGroups.AutoSize = ((bool)(resources.GetObject("staticLabelUsersGroups.AutoSize")));
         this.staticLabelUsersGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelUsersGroups.Dock")));
         this.staticLabelUsersGroups.Enabled = ((bool)(resources.GetObject("staticLabelUsersGroups.Enabled")));
         this.staticLabelUsersGroups.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelUsersGroups.Font")));
         this.staticLabelUsersGroups.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelUsersGroups.Image")));
         this.staticLabelUsersGroups.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelUsersGroups.ImageAlign")));
         this.staticLabelUsersGroups.ImageIndex = ((int)(resources.GetObject("staticLabelUsersGroups.ImageIndex")));
         this.staticLabelUsersGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelUsersGroups.ImeMode")));
         this.staticLabelUsersGroups.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelUsersGroups.Location")));
         this.staticLabelUsersGroups.Name = "staticLabelUsersGroups";
         this.staticLabelUsersGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelUsersGroups.RightToLeft")));
         this.staticLabelUsersGroups.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelUsersGroups.Size")));
         this.staticLabelUsersGroups.TabIndex = ((int)(resources.GetObject("staticLabelUsersGroups.TabIndex")));
         this.staticLabelUsersGroups.Text = resources.GetString("staticLabelUsersGroups.Text");
         this.staticLabelUsersGroups.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelUsersGroups.TextAlign")));
         this.staticLabelUsersGroups.Visible = ((bool)(resources.GetObject("staticLabelUsersGroups.Visible")));
         // 
         // mTextBoxMaxUsersDisp
         // 
         this.mTextBoxMaxUsersDisp.AccessibleDescription = resources.GetString("mTextBoxMaxUsersDisp.AccessibleDescription");
         this.mTextBoxMaxUsersDisp.AccessibleName = resources.GetString("mTextBoxMaxUsersDisp.AccessibleName");
         this.mTextBoxMaxUsersDisp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTextBoxMaxUsersDisp.Anchor")));
         this.mTextBoxMaxUsersDisp.AutoSize = ((bool)(resources.GetObject("mTextBoxMaxUsersDisp.AutoSize")));
         this.mTextBoxMaxUsersDisp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTextBoxMaxUsersDisp.BackgroundImage")));
         this.mTextBoxMaxUsersDisp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTextBoxMaxUsersDisp.Dock")));
         this.mTextBoxMaxUsersDisp.Enabled = ((bool)(resources.GetObject("mTextBoxMaxUsersDisp.Enabled")));
         this.mTextBoxMaxUsersDisp.Font = ((System.Drawing.Font)(resources.GetObject("mTextBoxMaxUsersDisp.Font")));
         this.mTextBoxMaxUsersDisp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTextBoxMaxUsersDisp.ImeMode")));
         this.mTextBoxMaxUsersDisp.Location = ((System.Drawing.Point)(resources.GetObject("mTextBoxMaxUsersDisp.Location")));
         this.mTextBoxMaxUsersDisp.MaxLength = ((int)(resources.GetObject("mTextBoxMaxUsersDisp.MaxLength")));
         this.mTextBoxMaxUsersDisp.Multiline = ((bool)(resources.GetObject("mTextBoxMaxUsersDisp.Multiline")));
         this.mTextBoxMaxUsersDisp.Name = "mTextBoxMaxUsersDisp";
         this.mTextBoxMaxUsersDisp.PasswordChar = ((char)(resources.GetObject("mTextBoxMaxUsersDisp.PasswordChar")));
         this.mTextBoxMaxUsersDisp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTextBoxMaxUsersDisp.RightToLeft")));
         this.mTextBoxMaxUsersDisp.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mTextBoxMaxUsersDisp.ScrollBars")));
         this.mTextBoxMaxUsersDisp.Size = ((System.Drawing.Size)(resources.GetObject("mTextBoxMaxUsersDisp.Size")));
         this.mTextBoxMaxUsersDisp.TabIndex = ((int)(resources.GetObject("mTextBoxMaxUsersDisp.TabIndex")));
         this.mTextBoxMaxUsersDisp.Text = resources.GetString("mTextBoxMaxUsersDisp.Text");
         this.mTextBoxMaxUsersDisp.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mTextBoxMaxUsersDisp.TextAlign")));
         this.mTextBoxMaxUsersDisp.Visible = ((bool)(resources.GetObject("mTextBoxMaxUsersDisp.Visible")));
         this.mTextBoxMaxUsersDisp.WordWrap = ((bool)(resources.GetObject("mTextBoxMaxUsersDisp.WordWrap")));
         // 
         // label1
         // 
         this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
         this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
         this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
         this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
         this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
         this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
         this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
         this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
         this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
         this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
         this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
         this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
         this.label1.Name = "label1";
         this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
         this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
         this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
         this.label1.Text = resources.GetString("label1.Text");
         this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
         this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
         // 
         // mCheckBoxEnableQueryLimit
         // 
         this.mCheckBoxEnableQueryLimit.AccessibleDescription = resources.GetString("mCheckBoxEnableQueryLimit.AccessibleDescription");
         this.mCheckBoxEnableQueryLimit.AccessibleName = resources.GetString("mCheckBoxEnableQueryLimit.AccessibleName");
         this.mCheckBoxEnableQueryLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxEnableQueryLimit.Anchor")));
         this.mCheckBoxEnableQueryLimit.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxEnableQueryLimit.Appearance")));
         this.mCheckBoxEnableQueryLimit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxEnableQueryLimit.BackgroundImage")));
         this.mCheckBoxEnableQueryLimit.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxEnableQueryLimit.CheckAlign")));
         this.mCheckBoxEnableQueryLimit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxEnableQueryLimit.Dock")));
         this.mCheckBoxEnableQueryLimit.Enabled = ((bool)(resources.GetObject("mCheckBoxEnableQueryLimit.Enabled")));
         this.mCheckBoxEnableQueryLimit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxEnableQueryLimit.FlatStyle")));
         this.mCheckBoxEnableQueryLimit.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxEnableQueryLimit.Font")));
         this.mCheckBoxEnableQueryLimit.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxEnableQueryLimit.Image")));
         this.mCheckBoxEnableQueryLimit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxEnableQueryLimit.ImageAlign")));
         this.mCheckBoxEnableQueryLimit.ImageIndex = ((int)(resources.GetObject("mCheckBoxEnableQueryLimit.ImageIndex")));
         this.mCheckBoxEnableQueryLimit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxEnableQueryLimit.ImeMode")));
         this.mCheckBoxEnableQueryLimit.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxEnableQueryLimit.Location")));
         this.mCheckBoxEnableQueryLimit.Name = "mCheckBoxEnableQueryLimit";
         this.mCheckBoxEnableQueryLimit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxEnableQueryLimit.RightToLeft")));
         this.mCheckBoxEnableQueryLimit.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxEnableQueryLimit.Size")));
         this.mCheckBoxEnableQueryLimit.TabIndex = ((int)(resources.GetObject("mCheckBoxEnableQueryLimit.TabIndex")));
         this.mCheckBoxEnableQueryLimit.Text = resources.GetString("mCheckBoxEnableQueryLimit.Text");
         this.mCheckBoxEnableQueryLimit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxEnableQueryLimit.TextAlign")));
         this.mCheckBoxEnableQueryLimit.Visible = ((bool)(resources.GetObject("mCheckBoxEnableQueryLimit.Visible")));
         this.mCheckBoxEnableQueryLimit.CheckedChanged += new System.EventHandler(this.mCheckBoxEnableQueryLimit_CheckedChanged);
         // 
         // staticGroupBoxValidation
         // 
         this.staticGroupBoxValidation.AccessibleDescription = resources.GetString("staticGroupBoxValidation.AccessibleDescription");
         this.staticGroupBoxValidation.AccessibleName = resources.GetString("staticGroupBoxValidation.AccessibleName");
         this.staticGroupBoxValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxValidation.Anchor")));
         this.staticGroupBoxValidation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxValidation.BackgroundImage")));
         this.staticGroupBoxValidation.Controls.Add(this.staticLabelHours);
         this.staticGroupBoxValidation.Controls.Add(this.mNumericUpDownValidationPeriod);
         this.staticGroupBoxValidation.Controls.Add(this.staticLabelValidationPeriod);
         this.staticGroupBoxValidation.Controls.Add(this.staticLabelValidationTip);
         this.staticGroupBoxValidation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxValidation.Dock")));
         this.staticGroupBoxValidation.Enabled = ((bool)(resources.GetObject("staticGroupBoxValidation.Enabled")));
         this.staticGroupBoxValidation.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxValidation.Font")));
         this.staticGroupBoxValidation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxValidation.ImeMode")));
         this.staticGroupBoxValidation.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxValidation.Location")));
         this.staticGroupBoxValidation.Name = "staticGroupBoxValidation";
         this.staticGroupBoxValidation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxValidation.RightToLeft")));
         this.staticGroupBoxValidation.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxValidation.Size")));
         this.staticGroupBoxValidation.TabIndex = ((int)(resources.GetObject("staticGroupBoxValidation.TabIndex")));
         this.staticGroupBoxValidation.TabStop = false;
         this.staticGroupBoxValidation.Text = resources.GetString("staticGroupBoxValidation.Text");
         this.staticGroupBoxValidation.Visible = ((bool)(resources.GetObject("staticGroupBoxValidation.Visible")));
         // 
         // staticLabelHours
         // 
         this.staticLabelHours.AccessibleDescription = resources.GetString("staticLabelHours.AccessibleDescription");
         this.staticLabelHours.AccessibleName = resources.GetString("staticLabelHours.AccessibleName");
         this.staticLabelHours.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelHours.Anchor")));
         this.staticLabelHours.AutoSize = ((bool)(resources.GetObject("staticLabelHours.AutoSize")));
         this.staticLabelHours.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelHours.Dock")));
         this.staticLabelHours.Enabled = ((bool)(resources.GetObject("staticLabelHours.Enabled")));
         this.staticLabelHours.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelHours.Font")));
         this.staticLabelHours.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelHours.Image")));
         this.staticLabelHours.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelHours.ImageAlign")));
         this.staticLabelHours.ImageIndex = ((int)(resources.GetObject("staticLabelHours.ImageIndex")));
         this.staticLabelHours.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelHours.ImeMode")));
         this.staticLabelHours.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelHours.Location")));
         this.staticLabelHours.Name = "staticLabelHours";
         this.staticLabelHours.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelHours.RightToLeft")));
         this.staticLabelHours.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelHours.Size")));
         this.staticLabelHours.TabIndex = ((int)(resources.GetObject("staticLabelHours.TabIndex")));
         this.staticLabelHours.Text = resources.GetString("staticLabelHours.Text");
         this.staticLabelHours.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelHours.TextAlign")));
         this.staticLabelHours.Visible = ((bool)(resources.GetObject("staticLabelHours.Visible")));
         // 
         // mNumericUpDownValidationPeriod
         // 
         this.mNumericUpDownValidationPeriod.AccessibleDescription = resources.GetString("mNumericUpDownValidationPeriod.AccessibleDescription");
         this.mNumericUpDownValidationPeriod.AccessibleName = resources.GetString("mNumericUpDownValidationPeriod.AccessibleName");
         this.mNumericUpDownValidationPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mNumericUpDownValidationPeriod.Anchor")));
         this.mNumericUpDownValidationPeriod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mNumericUpDownValidationPeriod.Dock")));
         this.mNumericUpDownValidationPeriod.Enabled = ((bool)(resources.GetObject("mNumericUpDownValidationPeriod.Enabled")));
         this.mNumericUpDownValidationPeriod.Font = ((System.Drawing.Font)(resources.GetObject("mNumericUpDownValidationPeriod.Font")));
         this.mNumericUpDownValidationPeriod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mNumericUpDownValidationPeriod.ImeMode")));
         this.mNumericUpDownValidationPeriod.Location = ((System.Drawing.Point)(resources.GetObject("mNumericUpDownValidationPeriod.Location")));
         this.mNumericUpDownValidationPeriod.Maximum = new decimal(new int[] {
            72,
            0,
            0,
            0});
         this.mNumericUpDownValidationPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mNumericUpDownValidationPeriod.Name = "mNumericUpDownValidationPeriod";
         this.mNumericUpDownValidationPeriod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mNumericUpDownValidationPeriod.RightToLeft")));
         this.mNumericUpDownValidationPeriod.Size = ((System.Drawing.Size)(resources.GetObject("mNumericUpDownValidationPeriod.Size")));
         this.mNumericUpDownValidationPeriod.TabIndex = ((int)(resources.GetObject("mNumericUpDownValidationPeriod.TabIndex")));
         this.mNumericUpDownValidationPeriod.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mNumericUpDownValidationPeriod.TextAlign")));
         this.mNumericUpDownValidationPeriod.ThousandsSeparator = ((bool)(resources.GetObject("mNumericUpDownValidationPeriod.ThousandsSeparator")));
         this.mNumericUpDownValidationPeriod.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("mNumericUpDownValidationPeriod.UpDownAlign")));
         this.mNumericUpDownValidationPeriod.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.mNumericUpDownValidationPeriod.Visible = ((bool)(resources.GetObject("mNumericUpDownValidationPeriod.Visible")));
         // 
         // staticLabelValidationPeriod
         // 
         this.staticLabelValidationPeriod.AccessibleDescription = resources.GetString("staticLabelValidationPeriod.AccessibleDescription");
         this.staticLabelValidationPeriod.AccessibleName = resources.GetString("staticLabelValidationPeriod.AccessibleName");
         this.staticLabelValidationPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelValidationPeriod.Anchor")));
         this.staticLabelValidationPeriod.AutoSize = ((bool)(resources.GetObject("staticLabelValidationPeriod.AutoSize")));
         this.staticLabelValidationPeriod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelValidationPeriod.Dock")));
         this.staticLabelValidationPeriod.Enabled = ((bool)(resources.GetObject("staticLabelValidationPeriod.Enabled")));
         this.staticLabelValidationPeriod.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelValidationPeriod.Font")));
         this.staticLabelValidationPeriod.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelValidationPeriod.Image")));
         this.staticLabelValidationPeriod.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelValidationPeriod.ImageAlign")));
         this.staticLabelValidationPeriod.ImageIndex = ((int)(resources.GetObject("staticLabelValidationPeriod.ImageIndex")));
         this.staticLabelValidationPeriod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelValidationPeriod.ImeMode")));
         this.staticLabelValidationPeriod.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelValidationPeriod.Location")));
         this.staticLabelValidationPeriod.Name = "staticLabelValidationPeriod";
         this.staticLabelValidationPeriod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelValidationPeriod.RightToLeft")));
         this.staticLabelValidationPeriod.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelValidationPeriod.Size")));
         this.staticLabelValidationPeriod.TabIndex = ((int)(resources.GetObject("staticLabelValidationPeriod.TabIndex")));
         this.staticLabelValidationPeriod.Text = resources.GetString("staticLabelValidationPeriod.Text");
         this.staticLabelValidationPeriod.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelValidationPeriod.TextAlign")));
         this.staticLabelValidationPeriod.Visible = ((bool)(resources.GetObject("staticLabelValidationPeriod.Visible")));
         // 
         // staticLabelValidationTip
         // 
         this.staticLabelValidationTip.AccessibleDescription = resources.GetString("staticLabelValidationTip.AccessibleDescription");
         this.staticLabelValidationTip.AccessibleName = resources.GetString("staticLabelValidationTip.AccessibleName");
         this.staticLabelValidationTip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelValidationTip.Anchor")));
         this.staticLabelValidationTip.AutoSize = ((bool)(resources.GetObject("staticLabelValidationTip.AutoSize")));
         this.staticLabelValidationTip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelValidationTip.Dock")));
         this.staticLabelValidationTip.Enabled = ((bool)(resources.GetObject("staticLabelValidationTip.Enabled")));
         this.staticLabelValidationTip.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelValidationTip.Font")));
         this.staticLabelValidationTip.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelValidationTip.Image")));
         this.staticLabelValidationTip.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelValidationTip.ImageAlign")));
         this.staticLabelValidationTip.ImageIndex = ((int)(resources.GetObject("staticLabelValidationTip.ImageIndex")));
         this.staticLabelValidationTip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelValidationTip.ImeMode")));
         this.staticLabelValidationTip.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelValidationTip.Location")));
         this.staticLabelValidationTip.Name = "staticLabelValidationTip";
         this.staticLabelValidationTip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelValidationTip.RightToLeft")));
         this.staticLabelValidationTip.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelValidationTip.Size")));
         this.staticLabelValidationTip.TabIndex = ((int)(resources.GetObject("staticLabelValidationTip.TabIndex")));
         this.staticLabelValidationTip.Text = resources.GetString("staticLabelValidationTip.Text");
         this.staticLabelValidationTip.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelValidationTip.TextAlign")));
         this.staticLabelValidationTip.Visible = ((bool)(resources.GetObject("staticLabelValidationTip.Visible")));
         // 
         // mCheckBoxEnableValidation
         // 
         this.mCheckBoxEnableValidation.AccessibleDescription = resources.GetString("mCheckBoxEnableValidation.AccessibleDescription");
         this.mCheckBoxEnableValidation.AccessibleName = resources.GetString("mCheckBoxEnableValidation.AccessibleName");
         this.mCheckBoxEnableValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxEnableValidation.Anchor")));
         this.mCheckBoxEnableValidation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxEnableValidation.Appearance")));
         this.mCheckBoxEnableValidation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxEnableValidation.BackgroundImage")));
         this.mCheckBoxEnableValidation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxEnableValidation.CheckAlign")));
         this.mCheckBoxEnableValidation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxEnableValidation.Dock")));
         this.mCheckBoxEnableValidation.Enabled = ((bool)(resources.GetObject("mCheckBoxEnableValidation.Enabled")));
         this.mCheckBoxEnableValidation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxEnableValidation.FlatStyle")));
         this.mCheckBoxEnableValidation.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxEnableValidation.Font")));
         this.mCheckBoxEnableValidation.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxEnableValidation.Image")));
         this.mCheckBoxEnableValidation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxEnableValidation.ImageAlign")));
         this.mCheckBoxEnableValidation.ImageIndex = ((int)(resources.GetObject("mCheckBoxEnableValidation.ImageIndex")));
         this.mCheckBoxEnableValidation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxEnableValidation.ImeMode")));
         this.mCheckBoxEnableValidation.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxEnableValidation.Location")));
         this.mCheckBoxEnableValidation.Name = "mCheckBoxEnableValidation";
         this.mCheckBoxEnableValidation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxEnableValidation.RightToLeft")));
         this.mCheckBoxEnableValidation.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxEnableValidation.Size")));
         this.mCheckBoxEnableValidation.TabIndex = ((int)(resources.GetObject("mCheckBoxEnableValidation.TabIndex")));
         this.mCheckBoxEnableValidation.Text = resources.GetString("mCheckBoxEnableValidation.Text");
         this.mCheckBoxEnableValidation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxEnableValidation.TextAlign")));
         this.mCheckBoxEnableValidation.Visible = ((bool)(resources.GetObject("mCheckBoxEnableValidation.Visible")));
         this.mCheckBoxEnableValidation.CheckedChanged += new System.EventHandler(this.mCheckBoxEnableValidation_CheckedChanged);
         // 
         // VCActiveDirectoryPage
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mCheckBoxEnableValidation);
         this.Controls.Add(this.staticGroupBoxValidation);
         this.Controls.Add(this.mCheckBoxEnableQueryLimit);
         this.Controls.Add(this.staticGroupBoxQueryLimit);
         this.Controls.Add(this.staticLabelSeconds);
         this.Controls.Add(this.mNumericUpDownTimeout);
         this.Controls.Add(this.staticLabelTimeout);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "VCActiveDirectoryPage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownTimeout)).EndInit();
         this.staticGroupBoxQueryLimit.ResumeLayout(false);
         this.staticGroupBoxValidation.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mNumericUpDownValidationPeriod)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion
 
      /// <summary>
      /// Keeps the group's enabled state in step with the checkbox each time the user toggles it.
      /// </summary>
      private void mCheckBoxEnableQueryLimit_CheckedChanged(object sender, System.EventArgs e)
      {
         UpdateQueryLimitEnebaled();
      }

      private void mCheckBoxEnableValidation_CheckedChanged(object sender, System.EventArgs e)
      {
         UpdateValidationEnebled();
      }

      /// <summary>
      /// Shared by OnLoad and the checkbox handler, so both paths apply the same rule.
      /// </summary>
      private void UpdateQueryLimitEnebaled()
      {
         // Disabling the group box also disables the limit text box and labels inside it.
         staticGroupBoxQueryLimit.Enabled = mCheckBoxEnableQueryLimit.Checked;
      }
      /// <summary>
      /// Applies the same rule to the validation group, whose period box and labels follow the
      /// checkbox.
      /// </summary>
      private void UpdateValidationEnebled()
      {
         this.staticGroupBoxValidation.Enabled = this.mCheckBoxEnableValidation.Checked;
      }

      
      /// <summary>
      /// Checks run in order, and the first failure returns at once, so at most one error dialog
      /// appears per call.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         // A NumericUpDown keeps its last Value while its text is blank, so the text is checked
         // instead. The message gets the range, which for this control is 5 to 180.
         if(mNumericUpDownTimeout.Text.Trim().Length == 0)
         {
            // Minimum and Maximum fill format arguments 0 and 1, which are 5 and 180 for this
            // control.
            string msgStr = string.Format(Resource.GetString("VCWz.ActiveDirectoryPage.ADTimeout"), mNumericUpDownTimeout.Minimum, mNumericUpDownTimeout.Maximum);
            Dialogs.ShowError(msgStr, mTitle);
            mNumericUpDownTimeout.Focus();

            // Focus goes to the empty field and the wizard stays on this page.
            return PageValidationResult.Failure;
         }

         // The period is required only while its group is enabled, which follows the validation
         // checkbox. When the group is disabled, a blank field passes. Here the range shown is 1
         // to 72.
         if(this.staticGroupBoxValidation.Enabled && mNumericUpDownValidationPeriod.Text.Trim().Length == 0)
         {
            string msgStr = string.Format(Resource.GetString("VCWz.ActiveDirectoryPage.ValidationPeriod"), mNumericUpDownValidationPeriod.Minimum, mNumericUpDownValidationPeriod.Maximum);
            Dialogs.ShowError(msgStr, mTitle);
            mNumericUpDownValidationPeriod.Focus();

            return PageValidationResult.Failure;
         }

         // Reached only when the timeout has text and the period either has text or sits in a
         // disabled group.
         return PageValidationResult.Success;
      }


      /// <summary>
      /// Reading Value makes the NumericUpDown parse any text the user typed and commit it. The
      /// result is discarded, because only that side effect is wanted. Other sender types are
      /// ignored.
      /// </summary>
      public static void DirtyValidatedHandler(object sender, System.EventArgs e)
      {
         if(sender is NumericUpDown)
         {
            (sender as NumericUpDown).Value.ToString();
         }
      }

      #endregion
   }
}
