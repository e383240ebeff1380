namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
    partial class AddHostsPg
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddHostsPg));
            this.staticDetails = new System.Windows.Forms.Label();
            this.staticAdd = new System.Windows.Forms.Label();
            this.mHostList = new System.Windows.Forms.ListView();
            this.mHostsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mDiscrepenciesColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mDetailsButton = new System.Windows.Forms.Button();
            this.mAddButton = new System.Windows.Forms.Button();
            this.mRemoveButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // staticDetails
            // 
            this.staticDetails.AccessibleDescription = resources.GetString("staticDetails.AccessibleDescription");
            this.staticDetails.AccessibleName = resources.GetString("staticDetails.AccessibleName");
            this.staticDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticDetails.Anchor")));
            this.staticDetails.AutoSize = ((bool)(resources.GetObject("staticDetails.AutoSize")));
            this.staticDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticDetails.Dock")));
            this.staticDetails.Enabled = ((bool)(resources.GetObject("staticDetails.Enabled")));
            this.staticDetails.Font = ((System.Drawing.Font)(resources.GetObject("staticDetails.Font")));
            this.staticDetails.Image = ((System.Drawing.Image)(resources.GetObject("staticDetails.Image")));
            this.staticDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticDetails.ImageAlign")));
            this.staticDetails.ImageIndex = ((int)(resources.GetObject("staticDetails.ImageIndex")));
            this.staticDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticDetails.ImeMode")));
            this.staticDetails.Location = ((System.Drawing.Point)(resources.GetObject("staticDetails.Location")));
            this.staticDetails.Name = "staticDetails";
            this.staticDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticDetails.RightToLeft")));
            this.staticDetails.Size = ((System.Drawing.Size)(resources.GetObject("staticDetails.Size")));
            this.staticDetails.TabIndex = ((int)(resources.GetObject("staticDetails.TabIndex")));
            this.staticDetails.Text = resources.GetString("staticDetails.Text");
            this.staticDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticDetails.TextAlign")));
            this.staticDetails.Visible = ((bool)(resources.GetObject("staticDetails.Visible")));
            // 
            // staticAdd
            // 
            this.staticAdd.AccessibleDescription = resources.GetString("staticAdd.AccessibleDescription");
            this.staticAdd.AccessibleName = resources.GetString("staticAdd.AccessibleName");
            this.staticAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticAdd.Anchor")));
            this.staticAdd.AutoSize = ((bool)(resources.GetObject("staticAdd.AutoSize")));
            this.staticAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticAdd.Dock")));
            this.staticAdd.Enabled = ((bool)(resources.GetObject("staticAdd.Enabled")));
            this.staticAdd.Font = ((System.Drawing.Font)(resources.GetObject("staticAdd.Font")));
            this.staticAdd.Image = ((System.Drawing.Image)(resources.GetObject("staticAdd.Image")));
            this.staticAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticAdd.ImageAlign")));
            this.staticAdd.ImageIndex = ((int)(resources.GetObject("staticAdd.ImageIndex")));
            this.staticAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticAdd.ImeMode")));
            this.staticAdd.Location = ((System.Drawing.Point)(resources.GetObject("staticAdd.Location")));
            this.staticAdd.Name = "staticAdd";
            this.staticAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticAdd.RightToLeft")));
            this.staticAdd.Size = ((System.Drawing.Size)(resources.GetObject("staticAdd.Size")));
            this.staticAdd.TabIndex = ((int)(resources.GetObject("staticAdd.TabIndex")));
            this.staticAdd.Text = resources.GetString("staticAdd.Text");
            this.staticAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticAdd.TextAlign")));
            this.staticAdd.Visible = ((bool)(resources.GetObject("staticAdd.Visible")));
            // 
            // mHostList
            // 
            this.mHostList.AccessibleDescription = resources.GetString("mHostList.AccessibleDescription");
            this.mHostList.AccessibleName = resources.GetString("mHostList.AccessibleName");
            this.mHostList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mHostList.Alignment")));
            this.mHostList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mHostList.Anchor")));
            this.mHostList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mHostList.BackgroundImage")));
            this.mHostList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mHostsColumnHeader,
            this.mDiscrepenciesColumnHeader});
            this.mHostList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mHostList.Dock")));
            this.mHostList.Enabled = ((bool)(resources.GetObject("mHostList.Enabled")));
            this.mHostList.Font = ((System.Drawing.Font)(resources.GetObject("mHostList.Font")));
            this.mHostList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mHostList.ImeMode")));
            this.mHostList.LabelWrap = ((bool)(resources.GetObject("mHostList.LabelWrap")));
            this.mHostList.Location = ((System.Drawing.Point)(resources.GetObject("mHostList.Location")));
            this.mHostList.Name = "mHostList";
            this.mHostList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mHostList.RightToLeft")));
            this.mHostList.Size = ((System.Drawing.Size)(resources.GetObject("mHostList.Size")));
            this.mHostList.TabIndex = ((int)(resources.GetObject("mHostList.TabIndex")));
            this.mHostList.Text = resources.GetString("mHostList.Text");
            this.mHostList.View = System.Windows.Forms.View.Details;
            this.mHostList.Visible = ((bool)(resources.GetObject("mHostList.Visible")));
            // 
            // mHostsColumnHeader
            // 
            this.mHostsColumnHeader.Text = resources.GetString("mHostsColumnHeader.Text");
            this.mHostsColumnHeader.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mHostsColumnHeader.TextAlign")));
            this.mHostsColumnHeader.Width = ((int)(resources.GetObject("mHostsColumnHeader.Width")));
            // 
            // mDiscrepenciesColumnHeader
            // 
            this.mDiscrepenciesColumnHeader.Text = resources.GetString("mDiscrepenciesColumnHeader.Text");
            this.mDiscrepenciesColumnHeader.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mDiscrepenciesColumnHeader.TextAlign")));
            this.mDiscrepenciesColumnHeader.Width = ((int)(resources.GetObject("mDiscrepenciesColumnHeader.Width")));
            // 
            // mDetailsButton
            // 
            this.mDetailsButton.AccessibleDescription = resources.GetString("mDetailsButton.AccessibleDescription");
            this.mDetailsButton.AccessibleName = resources.GetString("mDetailsButton.AccessibleName");
            this.mDetailsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDetailsButton.Anchor")));
            this.mDetailsButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mDetailsButton.BackgroundImage")));
            this.mDetailsButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDetailsButton.Dock")));
            this.mDetailsButton.Enabled = ((bool)(resources.GetObject("mDetailsButton.Enabled")));
            this.mDetailsButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mDetailsButton.FlatStyle")));
            this.mDetailsButton.Font = ((System.Drawing.Font)(resources.GetObject("mDetailsButton.Font")));
            this.mDetailsButton.Image = ((System.Drawing.Image)(resources.GetObject("mDetailsButton.Image")));
            this.mDetailsButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDetailsButton.ImageAlign")));
            this.mDetailsButton.ImageIndex = ((int)(resources.GetObject("mDetailsButton.ImageIndex")));
            this.mDetailsButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDetailsButton.ImeMode")));
            this.mDetailsButton.Location = ((System.Drawing.Point)(resources.GetObject("mDetailsButton.Location")));
            this.mDetailsButton.Name = "mDetailsButton";
            this.mDetailsButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDetailsButton.RightToLeft")));
            this.mDetailsButton.Size = ((System.Drawing.Size)(resources.GetObject("mDetailsButton.Size")));
            this.mDetailsButton.TabIndex = ((int)(resources.GetObject("mDetailsButton.TabIndex")));
            this.mDetailsButton.Text = resources.GetString("mDetailsButton.Text");
            this.mDetailsButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mDetailsButton.TextAlign")));
            this.mDetailsButton.Visible = ((bool)(resources.GetObject("mDetailsButton.Visible")));
            // 
            // mAddButton
            // 
            this.mAddButton.AccessibleDescription = resources.GetString("mAddButton.AccessibleDescription");
            this.mAddButton.AccessibleName = resources.GetString("mAddButton.AccessibleName");
            this.mAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mAddButton.Anchor")));
            this.mAddButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mAddButton.BackgroundImage")));
            this.mAddButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mAddButton.Dock")));
            this.mAddButton.Enabled = ((bool)(resources.GetObject("mAddButton.Enabled")));
            this.mAddButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mAddButton.FlatStyle")));
            this.mAddButton.Font = ((System.Drawing.Font)(resources.GetObject("mAddButton.Font")));
            this.mAddButton.Image = ((System.Drawing.Image)(resources.GetObject("mAddButton.Image")));
            this.mAddButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mAddButton.ImageAlign")));
            this.mAddButton.ImageIndex = ((int)(resources.GetObject("mAddButton.ImageIndex")));
            this.mAddButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mAddButton.ImeMode")));
            this.mAddButton.Location = ((System.Drawing.Point)(resources.GetObject("mAddButton.Location")));
            this.mAddButton.Name = "mAddButton";
            this.mAddButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mAddButton.RightToLeft")));
            this.mAddButton.Size = ((System.Drawing.Size)(resources.GetObject("mAddButton.Size")));
            this.mAddButton.TabIndex = ((int)(resources.GetObject("mAddButton.TabIndex")));
            this.mAddButton.Text = resources.GetString("mAddButton.Text");
            this.mAddButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mAddButton.TextAlign")));
            this.mAddButton.Visible = ((bool)(resources.GetObject("mAddButton.Visible")));
            this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
            // 
            // mRemoveButton
            // 
            this.mRemoveButton.AccessibleDescription = resources.GetString("mRemoveButton.AccessibleDescription");
            this.mRemoveButton.AccessibleName = resources.GetString("mRemoveButton.AccessibleName");
            this.mRemoveButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRemoveButton.Anchor")));
            this.mRemoveButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRemoveButton.BackgroundImage")));
            this.mRemoveButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRemoveButton.Dock")));
            this.mRemoveButton.Enabled = ((bool)(resources.GetObject("mRemoveButton.Enabled")));
            this.mRemoveButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRemoveButton.FlatStyle")));
            this.mRemoveButton.Font = ((System.Drawing.Font)(resources.GetObject("mRemoveButton.Font")));
            this.mRemoveButton.Image = ((System.Drawing.Image)(resources.GetObject("mRemoveButton.Image")));
            this.mRemoveButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRemoveButton.ImageAlign")));
            this.mRemoveButton.ImageIndex = ((int)(resources.GetObject("mRemoveButton.ImageIndex")));
            this.mRemoveButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRemoveButton.ImeMode")));
            this.mRemoveButton.Location = ((System.Drawing.Point)(resources.GetObject("mRemoveButton.Location")));
            this.mRemoveButton.Name = "mRemoveButton";
            this.mRemoveButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRemoveButton.RightToLeft")));
            this.mRemoveButton.Size = ((System.Drawing.Size)(resources.GetObject("mRemoveButton.Size")));
            this.mRemoveButton.TabIndex = ((int)(resources.GetObject("mRemoveButton.TabIndex")));
            this.mRemoveButton.Text = resources.GetString("mRemoveButton.Text");
            this.mRemoveButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRemoveButton.TextAlign")));
            this.mRemoveButton.Visible = ((bool)(resources.GetObject("mRemoveButton.Visible")));
            // 
            // AddHostsPg
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.mRemoveButton);
            this.Controls.Add(this.mAddButton);
            this.Controls.Add(this.mDetailsButton);
            this.Controls.Add(this.mHostList);
            this.Controls.Add(this.staticAdd);
            this.Controls.Add(this.staticDetails);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "AddHostsPg";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label staticDetails;
        private System.Windows.Forms.Label staticAdd;
        private System.Windows.Forms.ListView mHostList;
        private System.Windows.Forms.ColumnHeader mHostsColumnHeader;
        private System.Windows.Forms.ColumnHeader mDiscrepenciesColumnHeader;
        private System.Windows.Forms.Button mDetailsButton;
        private System.Windows.Forms.Button mAddButton;
        private System.Windows.Forms.Button mRemoveButton;
    }
}
