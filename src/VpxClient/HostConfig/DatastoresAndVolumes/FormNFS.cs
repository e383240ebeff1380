/*
 * Builds a properties dialog on FormPropertiesBase that holds a group box with three labeled text
 * boxes, where every layout, text and accessibility setting comes from the class's embedded
 * resources through ResourceManager. The constructor must run InitializeComponent before the
 * shared dialog display settings are applied. Outside callers use Init to run the RefreshForm
 * override.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi.Fault;
using EvteTo.Vim;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// Summary description for FormNFS.
    /// </summary>
    public class FormNFS : VpxClient.HostConfig.FormPropertiesBase
    {
        /// <summary>
        /// The form's only direct child control; all six fields below are added to it, and
        /// SetChildIndex puts it at index 0, the front of the z-order.
        /// </summary>
        private System.Windows.Forms.GroupBox PropertiesGroupBox;
        private System.Windows.Forms.Label staticServer;
        /// <summary>
        /// Like the other two text boxes, its starting Text, MaxLength and PasswordChar are read
        /// from resources, so changing them means editing the resource entries named after the
        /// field.
        /// </summary>
        private System.Windows.Forms.TextBox mServerTextBox;
        private System.Windows.Forms.Label staticFolder;
        private System.Windows.Forms.TextBox mFolderTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mDatastoreLabelTextBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormNFS()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Called after InitializeComponent, so any settings it applies win over the values
            // just loaded from resources.
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
        }

        public void Init()
        {
            // RefreshForm is protected, so callers outside the class reach it through Init.
            RefreshForm();
        }

        #region Private / Protected Methods

        /// <summary>
        /// Protected override that outside callers reach only through Init.
        /// </summary>
        protected override void RefreshForm()
        {
        }

        protected override void ApplyChanges()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null here.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is set, so the base form still releases its own
            // resources.
            base.Dispose(disposing);
        }

 #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormNFS));
            this.PropertiesGroupBox = new System.Windows.Forms.GroupBox();
            this.mDatastoreLabelTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mFolderTextBox = new System.Windows.Forms.TextBox();
            this.staticFolder = new System.Windows.Forms.Label();
            this.mServerTextBox = new System.Windows.Forms.TextBox();
            this.staticServer = new System.Windows.Forms.Label();
            this.PropertiesGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PropertiesGroupBox
            // 
            this.PropertiesGroupBox.AccessibleDescription = resources.GetString("PropertiesGroupBox.AccessibleDescription");
            this.PropertiesGroupBox.AccessibleName = resources.GetString("PropertiesGroupBox.AccessibleName");
            this.PropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PropertiesGroupBox.Anchor")));
            this.PropertiesGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PropertiesGroupBox.BackgroundImage")));
            this.PropertiesGroupBox.Controls.Add(this.mDatastoreLabelTextBox);
            this.PropertiesGroupBox.Controls.Add(this.label1);
            this.PropertiesGroupBox.Controls.Add(this.mFolderTextBox);
            this.PropertiesGroupBox.Controls.Add(this.staticFolder);
            this.PropertiesGroupBox.Controls.Add(this.mServerTextBox);
            this.PropertiesGroupBox.Controls.Add(this.staticServer);
            this.PropertiesGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PropertiesGroupBox.Dock")));
            this.PropertiesGroupBox.Enabled = ((bool)(resources.GetObject("PropertiesGroupBox.Enabled")));
            this.PropertiesGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("PropertiesGroupBox.Font")));
            this.PropertiesGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PropertiesGroupBox.ImeMode")));
            this.PropertiesGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("PropertiesGroupBox.Location")));
            this.PropertiesGroupBox.Name = "PropertiesGroupBox";
            this.PropertiesGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PropertiesGroupBox.RightToLeft")));
            this.PropertiesGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("PropertiesGroupBox.Size")));
            this.PropertiesGroupBox.TabIndex = ((int)(resources.GetObject("PropertiesGroupBox.TabIndex")));
            this.PropertiesGroupBox.TabStop = false;
            this.PropertiesGroupBox.Text = resources.GetString("PropertiesGroupBox.Text");
            this.PropertiesGroupBox.Visible = ((bool)(resources.GetObject("PropertiesGroupBox.Visible")));
            // 
            // mDatastoreLabelTextBox
            // 
            this.mDatastoreLabelTextBox.AccessibleDescription = resources.GetString("mDatastoreLabelTextBox.AccessibleDescription");
            this.mDatastoreLabelTextBox.AccessibleName = resources.GetString("mDatastoreLabelTextBox.AccessibleName");
            this.mDatastoreLabelTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDatastoreLabelTextBox.Anchor")));
            this.mDatastoreLabelTextBox.AutoSize = ((bool)(resources.GetObject("mDatastoreLabelTextBox.AutoSize")));
            this.mDatastoreLabelTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mDatastoreLabelTextBox.BackgroundImage")));
            this.mDatastoreLabelTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDatastoreLabelTextBox.Dock")));
            this.mDatastoreLabelTextBox.Enabled = ((bool)(resources.GetObject("mDatastoreLabelTextBox.Enabled")));
            this.mDatastoreLabelTextBox.Font = ((System.Drawing.Font)(resources.GetObject("mDatastoreLabelTextBox.Font")));
            this.mDatastoreLabelTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDatastoreLabelTextBox.ImeMode")));
            this.mDatastoreLabelTextBox.Location = ((System.Drawing.Point)(resources.GetObject("mDatastoreLabelTextBox.Location")));
            this.mDatastoreLabelTextBox.MaxLength = ((int)(resources.GetObject("mDatastoreLabelTextBox.MaxLength")));
            this.mDatastoreLabelTextBox.Multiline = ((bool)(resources.GetObject("mDatastoreLabelTextBox.Multiline")));
            this.mDatastoreLabelTextBox.Name = "mDatastoreLabelTextBox";
            this.mDatastoreLabelTextBox.PasswordChar = ((char)(resources.GetObject("mDatastoreLabelTextBox.PasswordChar")));
            this.mDatastoreLabelTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDatastoreLabelTextBox.RightToLeft")));
            this.mDatastoreLabelTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mDatastoreLabelTextBox.ScrollBars")));
            this.mDatastoreLabelTextBox.Size = ((System.Drawing.Size)(resources.GetObject("mDatastoreLabelTextBox.Size")));
            this.mDatastoreLabelTextBox.TabIndex = ((int)(resources.GetObject("mDatastoreLabelTextBox.TabIndex")));
            this.mDatastoreLabelTextBox.Text = resources.GetString("mDatastoreLabelTextBox.Text");
            this.mDatastoreLabelTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mDatastoreLabelTextBox.TextAlign")));
            this.mDatastoreLabelTextBox.Visible = ((bool)(resources.GetObject("mDatastoreLabelTextBox.Visible")));
            this.mDatastoreLabelTextBox.WordWrap = ((bool)(resources.GetObject("mDatastoreLabelTextBox.WordWrap")));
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
            // mFolderTextBox
            // 
            this.mFolderTextBox.AccessibleDescription = resources.GetString("mFolderTextBox.AccessibleDescription");
            this.mFolderTextBox.AccessibleName = resources.GetString("mFolderTextBox.AccessibleName");
            this.mFolderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mFolderTextBox.Anchor")));
            this.mFolderTextBox.AutoSize = ((bool)(resources.GetObject("mFolderTextBox.AutoSize")));
            this.mFolderTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mFolderTextBox.BackgroundImage")));
            this.mFolderTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mFolderTextBox.Dock")));
            this.mFolderTextBox.Enabled = ((bool)(resources.GetObject("mFolderTextBox.Enabled")));
            this.mFolderTextBox.Font = ((System.Drawing.Font)(resources.GetObject("mFolderTextBox.Font")));
            this.mFolderTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mFolderTextBox.ImeMode")));
            this.mFolderTextBox.Location = ((System.Drawing.Point)(resources.GetObject("mFolderTextBox.Location")));
            this.mFolderTextBox.MaxLength = ((int)(resources.GetObject("mFolderTextBox.MaxLength")));
            this.mFolderTextBox.Multiline = ((bool)(resources.GetObject("mFolderTextBox.Multiline")));
            this.mFolderTextBox.Name = "mFolderTextBox";
            this.mFolderTextBox.PasswordChar = ((char)(resources.GetObject("mFolderTextBox.PasswordChar")));
            this.mFolderTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mFolderTextBox.RightToLeft")));
            this.mFolderTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mFolderTextBox.ScrollBars")));
            this.mFolderTextBox.Size = ((System.Drawing.Size)(resources.GetObject("mFolderTextBox.Size")));
            this.mFolderTextBox.TabIndex = ((int)(resources.GetObject("mFolderTextBox.TabIndex")));
            this.mFolderTextBox.Text = resources.GetString("mFolderTextBox.Text");
            this.mFolderTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mFolderTextBox.TextAlign")));
            this.mFolderTextBox.Visible = ((bool)(resources.GetObject("mFolderTextBox.Visible")));
            this.mFolderTextBox.WordWrap = ((bool)(resources.GetObject("mFolderTextBox.WordWrap")));
            // 
            // staticFolder
            // 
            this.staticFolder.AccessibleDescription = resources.GetString("staticFolder.AccessibleDescription");
            this.staticFolder.AccessibleName = resources.GetString("staticFolder.AccessibleName");
            this.staticFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticFolder.Anchor")));
            this.staticFolder.AutoSize = ((bool)(resources.GetObject("staticFolder.AutoSize")));
            this.staticFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticFolder.Dock")));
            this.staticFolder.Enabled = ((bool)(resources.GetObject("staticFolder.Enabled")));
            this.staticFolder.Font = ((System.Drawing.Font)(resources.GetObject("staticFolder.Font")));
            this.staticFolder.Image = ((System.Drawing.Image)(resources.GetObject("staticFolder.Image")));
            this.staticFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticFolder.ImageAlign")));
            this.staticFolder.ImageIndex = ((int)(resources.GetObject("staticFolder.ImageIndex")));
            this.staticFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticFolder.ImeMode")));
            this.staticFolder.Location = ((System.Drawing.Point)(resources.GetObject("staticFolder.Location")));
            this.staticFolder.Name = "staticFolder";
            this.staticFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticFolder.RightToLeft")));
            this.staticFolder.Size = ((System.Drawing.Size)(resources.GetObject("staticFolder.Size")));
            this.staticFolder.TabIndex = ((int)(resources.GetObject("staticFolder.TabIndex")));
            this.staticFolder.Text = resources.GetString("staticFolder.Text");
            this.staticFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticFolder.TextAlign")));
            this.staticFolder.Visible = ((bool)(resources.GetObject("staticFolder.Visible")));
            // 
            // mServerTextBox
            // 
            this.mServerTextBox.AccessibleDescription = resources.GetString("mServerTextBox.AccessibleDescription");
            this.mServerTextBox.AccessibleName = resources.GetString("mServerTextBox.AccessibleName");
            this.mServerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mServerTextBox.Anchor")));
            this.mServerTextBox.AutoSize = ((bool)(resources.GetObject("mServerTextBox.AutoSize")));
            this.mServerTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mServerTextBox.BackgroundImage")));
            this.mServerTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mServerTextBox.Dock")));
            this.mServerTextBox.Enabled = ((bool)(resources.GetObject("mServerTextBox.Enabled")));
            this.mServerTextBox.Font = ((System.Drawing.Font)(resources.GetObject("mServerTextBox.Font")));
            this.mServerTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mServerTextBox.ImeMode")));
            this.mServerTextBox.Location = ((System.Drawing.Point)(resources.GetObject("mServerTextBox.Location")));
            this.mServerTextBox.MaxLength = ((int)(resources.GetObject("mServerTextBox.MaxLength")));
            this.mServerTextBox.Multiline = ((bool)(resources.GetObject("mServerTextBox.Multiline")));
            this.mServerTextBox.Name = "mServerTextBox";
            this.mServerTextBox.PasswordChar = ((char)(resources.GetObject("mServerTextBox.PasswordChar")));
            this.mServerTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mServerTextBox.RightToLeft")));
            this.mServerTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mServerTextBox.ScrollBars")));
            this.mServerTextBox.Size = ((System.Drawing.Size)(resources.GetObject("mServerTextBox.Size")));
            this.mServerTextBox.TabIndex = ((int)(resources.GetObject("mServerTextBox.TabIndex")));
            this.mServerTextBox.Text = resources.GetString("mServerTextBox.Text");
            this.mServerTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mServerTextBox.TextAlign")));
            this.mServerTextBox.Visible = ((bool)(resources.GetObject("mServerTextBox.Visible")));
            this.mServerTextBox.WordWrap = ((bool)(resources.GetObject("mServerTextBox.WordWrap")));
            // 
            // staticServer
            // 
            this.staticServer.AccessibleDescription = resources.GetString("staticServer.AccessibleDescription");
            this.staticServer.AccessibleName = resources.GetString("staticServer.AccessibleName");
            this.staticServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticServer.Anchor")));
            this.staticServer.AutoSize = ((bool)(resources.GetObject("staticServer.AutoSize")));
            this.staticServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticServer.Dock")));
            this.staticServer.Enabled = ((bool)(resources.GetObject("staticServer.Enabled")));
            this.staticServer.Font = ((System.Drawing.Font)(resources.GetObject("staticServer.Font")));
            this.staticServer.Image = ((System.Drawing.Image)(resources.GetObject("staticServer.Image")));
            this.staticServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticServer.ImageAlign")));
            this.staticServer.ImageIndex = ((int)(resources.GetObject("staticServer.ImageIndex")));
            this.staticServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticServer.ImeMode")));
            this.staticServer.Location = ((System.Drawing.Point)(resources.GetObject("staticServer.Location")));
            this.staticServer.Name = "staticServer";
            this.staticServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticServer.RightToLeft")));
            this.staticServer.Size = ((System.Drawing.Size)(resources.GetObject("staticServer.Size")));
            this.staticServer.TabIndex = ((int)(resources.GetObject("staticServer.TabIndex")));
            this.staticServer.Text = resources.GetString("staticServer.Text");
            this.staticServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticServer.TextAlign")));
            this.staticServer.Visible = ((bool)(resources.GetObject("staticServer.Visible")));
            // 
            // FormNFS
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));

            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.PropertiesGroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FormNFS";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Controls.SetChildIndex(this.PropertiesGroupBox, 0);
            this.PropertiesGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }
}
