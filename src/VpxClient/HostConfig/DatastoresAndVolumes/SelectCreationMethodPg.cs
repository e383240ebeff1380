/*
 * Wizard page where the user picks a typical or custom creation method with two radio buttons,
 * reporting the choice to the AddDatastoreWizard parent through ChangeCreationMethod, with true
 * meaning typical. Only the typical button's CheckedChanged is subscribed. Because the two buttons
 * share a group box, it fires whenever the selection flips either way. OnActivate also pushes the
 * current choice each time the page is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClientCommon.WizardFramework;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    public class SelectCreationMethodPg : TocWzPage
    {
        private System.Windows.Forms.GroupBox groupBoxCreationMethod;
        private System.Windows.Forms.RadioButton mTypicalRadioButton;
        private System.Windows.Forms.RadioButton mCustomRadioButton;
        private System.Windows.Forms.Label staticTypicalText;
        private System.Windows.Forms.Label staticCustomText;
        private System.ComponentModel.IContainer components;

        AddDatastoreWizard mParent;

        public SelectCreationMethodPg()
        {
            InitializeComponent();
        }

        public SelectCreationMethodPg(TocWizard parent) : base(parent)
        {
            InitializeComponent();
            mParent = (AddDatastoreWizard) parent;

            mGroupDepth = 1;
            mTitle = Resource.GetString("AddDatastoreWizard.SelectCreationMethod.Title");
            mSubtitle = Resource.GetString("AddDatastoreWizard.SelectCreationMethod.SubTitle");
            mTocEntry = Resource.GetString("AddDatastoreWizard.SelectCreationMethod.TOCentry");

            mTypicalRadioButton.Checked = true;
            // Subscribing after setting Checked means construction itself never calls
            // ChangeCreationMethod; the parent first hears the choice in OnActivate.
            mTypicalRadioButton.CheckedChanged += new EventHandler(OnRadioChanged);
        }

        public override void AddSummaryItems(ListView list)
        {
            // Blanks the single summary option and value before the base call, so the base
            // receives empty strings for this page.
            mSummaryOption = "";
            mSummaryValue = "";
            base.AddSummaryItems(list);
        }

        public override void OnActivate()
        {
            RadioButton senderRadioBtn = null;
            if (mTypicalRadioButton.Checked)
                senderRadioBtn = mTypicalRadioButton;
            else if (mCustomRadioButton.Checked)
                senderRadioBtn = mCustomRadioButton;

            // The chosen sender is passed only for form, because OnRadioChanged ignores it and
            // reads mTypicalRadioButton.Checked, so a null sender is harmless. The parent is told
            // before base.OnActivate runs.
            OnRadioChanged(senderRadioBtn, null);
            base.OnActivate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnRadioChanged(object sender, EventArgs e)
        {
            mParent.ChangeCreationMethod(mTypicalRadioButton.Checked);
        }

        #region Windows generated code
        /// <summary>
        /// Every property, including position, size and text, is read from the localized
        /// ResourceManager for this type.
        /// </summary>
        private void InitializeComponent()
        {
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectCreationMethodPg));
                this.groupBoxCreationMethod = new System.Windows.Forms.GroupBox();
                this.staticCustomText = new System.Windows.Forms.Label();
                this.staticTypicalText = new System.Windows.Forms.Label();
                this.mCustomRadioButton = new System.Windows.Forms.RadioButton();
                this.mTypicalRadioButton = new System.Windows.Forms.RadioButton();
                this.groupBoxCreationMethod.SuspendLayout();
                this.SuspendLayout();
                // 
                // groupBoxCreationMethod
                // 
                this.groupBoxCreationMethod.AccessibleDescription = resources.GetString("groupBoxCreationMethod.AccessibleDescription");
                this.groupBoxCreationMethod.AccessibleName = resources.GetString("groupBoxCreationMethod.AccessibleName");
                this.groupBoxCreationMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxCreationMethod.Anchor")));
                this.groupBoxCreationMethod.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxCreationMethod.BackgroundImage")));
                this.groupBoxCreationMethod.Controls.Add(this.staticCustomText);
                this.groupBoxCreationMethod.Controls.Add(this.staticTypicalText);
                this.groupBoxCreationMethod.Controls.Add(this.mCustomRadioButton);
                this.groupBoxCreationMethod.Controls.Add(this.mTypicalRadioButton);
                this.groupBoxCreationMethod.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxCreationMethod.Dock")));
                this.groupBoxCreationMethod.Enabled = ((bool)(resources.GetObject("groupBoxCreationMethod.Enabled")));
                this.groupBoxCreationMethod.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxCreationMethod.Font")));
                this.groupBoxCreationMethod.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxCreationMethod.ImeMode")));
                this.groupBoxCreationMethod.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxCreationMethod.Location")));
                this.groupBoxCreationMethod.Name = "groupBoxCreationMethod";
                this.groupBoxCreationMethod.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxCreationMethod.RightToLeft")));
                this.groupBoxCreationMethod.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxCreationMethod.Size")));
                this.groupBoxCreationMethod.TabIndex = ((int)(resources.GetObject("groupBoxCreationMethod.TabIndex")));
                this.groupBoxCreationMethod.TabStop = false;
                this.groupBoxCreationMethod.Text = resources.GetString("groupBoxCreationMethod.Text");
                this.groupBoxCreationMethod.Visible = ((bool)(resources.GetObject("groupBoxCreationMethod.Visible")));
                // 
                // staticCustomText
                // 
                this.staticCustomText.AccessibleDescription = resources.GetString("staticCustomText.AccessibleDescription");
                this.staticCustomText.AccessibleName = resources.GetString("staticCustomText.AccessibleName");
                this.staticCustomText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticCustomText.Anchor")));
                this.staticCustomText.AutoSize = ((bool)(resources.GetObject("staticCustomText.AutoSize")));
                this.staticCustomText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticCustomText.Dock")));
                this.staticCustomText.Enabled = ((bool)(resources.GetObject("staticCustomText.Enabled")));
                this.staticCustomText.Font = ((System.Drawing.Font)(resources.GetObject("staticCustomText.Font")));
                this.staticCustomText.Image = ((System.Drawing.Image)(resources.GetObject("staticCustomText.Image")));
                this.staticCustomText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticCustomText.ImageAlign")));
                this.staticCustomText.ImageIndex = ((int)(resources.GetObject("staticCustomText.ImageIndex")));
                this.staticCustomText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticCustomText.ImeMode")));
                this.staticCustomText.Location = ((System.Drawing.Point)(resources.GetObject("staticCustomText.Location")));
                this.staticCustomText.Name = "staticCustomText";
                this.staticCustomText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticCustomText.RightToLeft")));
                this.staticCustomText.Size = ((System.Drawing.Size)(resources.GetObject("staticCustomText.Size")));
                this.staticCustomText.TabIndex = ((int)(resources.GetObject("staticCustomText.TabIndex")));
                this.staticCustomText.Text = resources.GetString("staticCustomText.Text");
                this.staticCustomText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticCustomText.TextAlign")));
                this.staticCustomText.Visible = ((bool)(resources.GetObject("staticCustomText.Visible")));
                // 
                // staticTypicalText
                // 
                this.staticTypicalText.AccessibleDescription = resources.GetString("staticTypicalText.AccessibleDescription");
                this.staticTypicalText.AccessibleName = resources.GetString("staticTypicalText.AccessibleName");
                this.staticTypicalText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticTypicalText.Anchor")));
                this.staticTypicalText.AutoSize = ((bool)(resources.GetObject("staticTypicalText.AutoSize")));
                this.staticTypicalText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticTypicalText.Dock")));
                this.staticTypicalText.Enabled = ((bool)(resources.GetObject("staticTypicalText.Enabled")));
                this.staticTypicalText.Font = ((System.Drawing.Font)(resources.GetObject("staticTypicalText.Font")));
                this.staticTypicalText.Image = ((System.Drawing.Image)(resources.GetObject("staticTypicalText.Image")));
                this.staticTypicalText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticTypicalText.ImageAlign")));
                this.staticTypicalText.ImageIndex = ((int)(resources.GetObject("staticTypicalText.ImageIndex")));
                this.staticTypicalText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticTypicalText.ImeMode")));
                this.staticTypicalText.Location = ((System.Drawing.Point)(resources.GetObject("staticTypicalText.Location")));
                this.staticTypicalText.Name = "staticTypicalText";
                this.staticTypicalText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticTypicalText.RightToLeft")));
                this.staticTypicalText.Size = ((System.Drawing.Size)(resources.GetObject("staticTypicalText.Size")));
                this.staticTypicalText.TabIndex = ((int)(resources.GetObject("staticTypicalText.TabIndex")));
                this.staticTypicalText.Text = resources.GetString("staticTypicalText.Text");
                this.staticTypicalText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticTypicalText.TextAlign")));
                this.staticTypicalText.Visible = ((bool)(resources.GetObject("staticTypicalText.Visible")));
                // 
                // mCustomRadioButton
                // 
                this.mCustomRadioButton.AccessibleDescription = resources.GetString("mCustomRadioButton.AccessibleDescription");
                this.mCustomRadioButton.AccessibleName = resources.GetString("mCustomRadioButton.AccessibleName");
                this.mCustomRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCustomRadioButton.Anchor")));
                this.mCustomRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCustomRadioButton.Appearance")));
                this.mCustomRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCustomRadioButton.BackgroundImage")));
                this.mCustomRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCustomRadioButton.CheckAlign")));
                this.mCustomRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCustomRadioButton.Dock")));
                this.mCustomRadioButton.Enabled = ((bool)(resources.GetObject("mCustomRadioButton.Enabled")));
                this.mCustomRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCustomRadioButton.FlatStyle")));
                this.mCustomRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("mCustomRadioButton.Font")));
                this.mCustomRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("mCustomRadioButton.Image")));
                this.mCustomRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCustomRadioButton.ImageAlign")));
                this.mCustomRadioButton.ImageIndex = ((int)(resources.GetObject("mCustomRadioButton.ImageIndex")));
                this.mCustomRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCustomRadioButton.ImeMode")));
                this.mCustomRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("mCustomRadioButton.Location")));
                this.mCustomRadioButton.Name = "mCustomRadioButton";
                this.mCustomRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCustomRadioButton.RightToLeft")));
                this.mCustomRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("mCustomRadioButton.Size")));
                this.mCustomRadioButton.TabIndex = ((int)(resources.GetObject("mCustomRadioButton.TabIndex")));
                this.mCustomRadioButton.Text = resources.GetString("mCustomRadioButton.Text");
                this.mCustomRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCustomRadioButton.TextAlign")));
                this.mCustomRadioButton.Visible = ((bool)(resources.GetObject("mCustomRadioButton.Visible")));
                // 
                // mTypicalRadioButton
                // 
                this.mTypicalRadioButton.AccessibleDescription = resources.GetString("mTypicalRadioButton.AccessibleDescription");
                this.mTypicalRadioButton.AccessibleName = resources.GetString("mTypicalRadioButton.AccessibleName");
                this.mTypicalRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTypicalRadioButton.Anchor")));
                this.mTypicalRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mTypicalRadioButton.Appearance")));
                this.mTypicalRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTypicalRadioButton.BackgroundImage")));
                this.mTypicalRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mTypicalRadioButton.CheckAlign")));
                this.mTypicalRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTypicalRadioButton.Dock")));
                this.mTypicalRadioButton.Enabled = ((bool)(resources.GetObject("mTypicalRadioButton.Enabled")));
                this.mTypicalRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mTypicalRadioButton.FlatStyle")));
                this.mTypicalRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("mTypicalRadioButton.Font")));
                this.mTypicalRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("mTypicalRadioButton.Image")));
                this.mTypicalRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mTypicalRadioButton.ImageAlign")));
                this.mTypicalRadioButton.ImageIndex = ((int)(resources.GetObject("mTypicalRadioButton.ImageIndex")));
                this.mTypicalRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTypicalRadioButton.ImeMode")));
                this.mTypicalRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("mTypicalRadioButton.Location")));
                this.mTypicalRadioButton.Name = "mTypicalRadioButton";
                this.mTypicalRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTypicalRadioButton.RightToLeft")));
                this.mTypicalRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("mTypicalRadioButton.Size")));
                this.mTypicalRadioButton.TabIndex = ((int)(resources.GetObject("mTypicalRadioButton.TabIndex")));
                this.mTypicalRadioButton.Text = resources.GetString("mTypicalRadioButton.Text");
                this.mTypicalRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mTypicalRadioButton.TextAlign")));
                this.mTypicalRadioButton.Visible = ((bool)(resources.GetObject("mTypicalRadioButton.Visible")));
                // 
                // SelectCreationMethodPg
                // 
                this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
                this.AccessibleName = resources.GetString("$this.AccessibleName");
                this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
                this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
                this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
                this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
                this.Controls.Add(this.groupBoxCreationMethod);
                this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
                this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
                this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
                this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
                this.Name = "SelectCreationMethodPg";
                this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
                this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
                this.groupBoxCreationMethod.ResumeLayout(false);
                this.ResumeLayout(false);

        }
        #endregion
    }
}
