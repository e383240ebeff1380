/*
 * Builds a dialog with a list of other hosts and its label, a device list, a search button, and
 * the mLUNIDStart text box with its staticLUNID label, placing and wording each from the form's
 * resources.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   /// <summary>
   /// Every layout and text value is read from the form's resource file, so placement and wording
   /// are changed there, not here.
   /// </summary>
   public class FormAddSpannedVolumes : FormPropertiesBase
   {
      private ListView mOtherHostsList;
      private Label mOtherHostsLabel;
      /// <summary>
      /// Unlike the plain host list, this is a ListViewData, with filtering and delete turned off
      /// in InitializeComponent.
      /// </summary>
      private ListViewData mDeviceList;
      private Button mSearchButton;
      private TextBox mLUNIDStart;
      private Label staticLUNID;
      private IContainer components;

      public FormAddSpannedVolumes()
      {
         InitializeComponent();
      }

      public void Init()
      {
         RefreshForm();
      }

      protected override void RefreshForm()
      {
      }

      protected override void ApplyChanges()
      {
      }

      protected override void Dispose(bool disposing)
      {
         // Child components are released only on an explicit Dispose, never from the finalizer
         // path.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Layout stays suspended until every control is set up and added; ResumeLayout(false) then
      /// skips an immediate layout pass.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormAddSpannedVolumes));
         this.mOtherHostsList = new System.Windows.Forms.ListView();
         this.mOtherHostsLabel = new System.Windows.Forms.Label();
         this.mDeviceList = new VpxClientCommon.ListViewData();
         this.mSearchButton = new System.Windows.Forms.Button();
         this.mLUNIDStart = new System.Windows.Forms.TextBox();
         this.staticLUNID = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mOtherHostsList
         // 
         this.mOtherHostsList.AccessibleDescription = resources.GetString("mOtherHostsList.AccessibleDescription");
         this.mOtherHostsList.AccessibleName = resources.GetString("mOtherHostsList.AccessibleName");
         this.mOtherHostsList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mOtherHostsList.Alignment")));
         this.mOtherHostsList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mOtherHostsList.Anchor")));
         this.mOtherHostsList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mOtherHostsList.BackgroundImage")));
         this.mOtherHostsList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mOtherHostsList.Dock")));
         this.mOtherHostsList.Enabled = ((bool)(resources.GetObject("mOtherHostsList.Enabled")));
         this.mOtherHostsList.Font = ((System.Drawing.Font)(resources.GetObject("mOtherHostsList.Font")));
         this.mOtherHostsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mOtherHostsList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mOtherHostsList.ImeMode")));
         this.mOtherHostsList.LabelWrap = ((bool)(resources.GetObject("mOtherHostsList.LabelWrap")));
         this.mOtherHostsList.Location = ((System.Drawing.Point)(resources.GetObject("mOtherHostsList.Location")));
         this.mOtherHostsList.Name = "mOtherHostsList";
         this.mOtherHostsList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mOtherHostsList.RightToLeft")));
         this.mOtherHostsList.Size = ((System.Drawing.Size)(resources.GetObject("mOtherHostsList.Size")));
         this.mOtherHostsList.TabIndex = ((int)(resources.GetObject("mOtherHostsList.TabIndex")));
         this.mOtherHostsList.Text = resources.GetString("mOtherHostsList.Text");
         this.mOtherHostsList.View = System.Windows.Forms.View.Details;
         this.mOtherHostsList.Visible = ((bool)(resources.GetObject("mOtherHostsList.Visible")));
         // 
         // mOtherHostsLabel
         // 
         this.mOtherHostsLabel.AccessibleDescription = resources.GetString("mOtherHostsLabel.AccessibleDescription");
         this.mOtherHostsLabel.AccessibleName = resources.GetString("mOtherHostsLabel.AccessibleName");
         this.mOtherHostsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mOtherHostsLabel.Anchor")));
         this.mOtherHostsLabel.AutoSize = ((bool)(resources.GetObject("mOtherHostsLabel.AutoSize")));
         this.mOtherHostsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mOtherHostsLabel.Dock")));
         this.mOtherHostsLabel.Enabled = ((bool)(resources.GetObject("mOtherHostsLabel.Enabled")));
         this.mOtherHostsLabel.Font = ((System.Drawing.Font)(resources.GetObject("mOtherHostsLabel.Font")));
         this.mOtherHostsLabel.Image = ((System.Drawing.Image)(resources.GetObject("mOtherHostsLabel.Image")));
         this.mOtherHostsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mOtherHostsLabel.ImageAlign")));
         this.mOtherHostsLabel.ImageIndex = ((int)(resources.GetObject("mOtherHostsLabel.ImageIndex")));
         this.mOtherHostsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mOtherHostsLabel.ImeMode")));
         this.mOtherHostsLabel.Location = ((System.Drawing.Point)(resources.GetObject("mOtherHostsLabel.Location")));
         this.mOtherHostsLabel.Name = "mOtherHostsLabel";
         this.mOtherHostsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mOtherHostsLabel.RightToLeft")));
         this.mOtherHostsLabel.Size = ((System.Drawing.Size)(resources.GetObject("mOtherHostsLabel.Size")));
         this.mOtherHostsLabel.TabIndex = ((int)(resources.GetObject("mOtherHostsLabel.TabIndex")));
         this.mOtherHostsLabel.Text = resources.GetString("mOtherHostsLabel.Text");
         this.mOtherHostsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mOtherHostsLabel.TextAlign")));
         this.mOtherHostsLabel.Visible = ((bool)(resources.GetObject("mOtherHostsLabel.Visible")));
         // 
         // mDeviceList
         // 
         this.mDeviceList.AccessibleDescription = resources.GetString("mDeviceList.AccessibleDescription");
         this.mDeviceList.AccessibleName = resources.GetString("mDeviceList.AccessibleName");
         this.mDeviceList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mDeviceList.Alignment")));
         this.mDeviceList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mDeviceList.Anchor")));
         this.mDeviceList.AntiAliasedText = false;
         this.mDeviceList.AutoSize = false;
         this.mDeviceList.BackColor = System.Drawing.Color.White;
         this.mDeviceList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mDeviceList.BackgroundImage")));
         this.mDeviceList.CacheFilteredItems = false;
         this.mDeviceList.DefaultFilterColumns = null;
         this.mDeviceList.DefaultShowFiltering = false;
         this.mDeviceList.DesignProp = true;
         this.mDeviceList.DisplayMessage = "";
         this.mDeviceList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mDeviceList.Dock")));
         this.mDeviceList.EnableContextMenu = true;
         this.mDeviceList.Enabled = ((bool)(resources.GetObject("mDeviceList.Enabled")));
         this.mDeviceList.EnableDelete = false;
         this.mDeviceList.EnableDrag = true;
         this.mDeviceList.EnableRename = true;
         this.mDeviceList.EnableSetRedraw = true;
         this.mDeviceList.EndDrag = false;
         this.mDeviceList.EndTrack = false;
         this.mDeviceList.EscapeEdit = false;
         this.mDeviceList.Filtered = false;
         this.mDeviceList.Font = ((System.Drawing.Font)(resources.GetObject("mDeviceList.Font")));
         this.mDeviceList.FullRowSelect = true;
         this.mDeviceList.HeaderColumnsWidthProp = "";
         this.mDeviceList.HeaderControlHeight = 17;
         this.mDeviceList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mDeviceList.ImeMode")));
         this.mDeviceList.InsertItems = false;
         this.mDeviceList.IntegralHeight = false;
         this.mDeviceList.LabelWrap = ((bool)(resources.GetObject("mDeviceList.LabelWrap")));
         this.mDeviceList.Loading = false;
         this.mDeviceList.Location = ((System.Drawing.Point)(resources.GetObject("mDeviceList.Location")));
         this.mDeviceList.Name = "mDeviceList";
         this.mDeviceList.Path = "";
         this.mDeviceList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mDeviceList.RightToLeft")));
         this.mDeviceList.SavePropWhenDestroyed = false;
         this.mDeviceList.SavePropWhenModified = true;
         this.mDeviceList.Size = ((System.Drawing.Size)(resources.GetObject("mDeviceList.Size")));
         this.mDeviceList.SortedColumnProp = "";
         this.mDeviceList.TabIndex = ((int)(resources.GetObject("mDeviceList.TabIndex")));
         this.mDeviceList.Text = resources.GetString("mDeviceList.Text");
         this.mDeviceList.UseHeaderFont = true;
         this.mDeviceList.View = System.Windows.Forms.View.Details;
         this.mDeviceList.Visible = ((bool)(resources.GetObject("mDeviceList.Visible")));
         // 
         // mSearchButton
         // 
         this.mSearchButton.AccessibleDescription = resources.GetString("mSearchButton.AccessibleDescription");
         this.mSearchButton.AccessibleName = resources.GetString("mSearchButton.AccessibleName");
         this.mSearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSearchButton.Anchor")));
         this.mSearchButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSearchButton.BackgroundImage")));
         this.mSearchButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSearchButton.Dock")));
         this.mSearchButton.Enabled = ((bool)(resources.GetObject("mSearchButton.Enabled")));
         this.mSearchButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mSearchButton.FlatStyle")));
         this.mSearchButton.Font = ((System.Drawing.Font)(resources.GetObject("mSearchButton.Font")));
         this.mSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("mSearchButton.Image")));
         this.mSearchButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSearchButton.ImageAlign")));
         this.mSearchButton.ImageIndex = ((int)(resources.GetObject("mSearchButton.ImageIndex")));
         this.mSearchButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSearchButton.ImeMode")));
         this.mSearchButton.Location = ((System.Drawing.Point)(resources.GetObject("mSearchButton.Location")));
         this.mSearchButton.Name = "mSearchButton";
         this.mSearchButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSearchButton.RightToLeft")));
         this.mSearchButton.Size = ((System.Drawing.Size)(resources.GetObject("mSearchButton.Size")));
         this.mSearchButton.TabIndex = ((int)(resources.GetObject("mSearchButton.TabIndex")));
         this.mSearchButton.Text = resources.GetString("mSearchButton.Text");
         this.mSearchButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mSearchButton.TextAlign")));
         this.mSearchButton.Visible = ((bool)(resources.GetObject("mSearchButton.Visible")));
         // 
         // mLUNIDStart
         // 
         this.mLUNIDStart.AccessibleDescription = resources.GetString("mLUNIDStart.AccessibleDescription");
         this.mLUNIDStart.AccessibleName = resources.GetString("mLUNIDStart.AccessibleName");
         this.mLUNIDStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLUNIDStart.Anchor")));
         this.mLUNIDStart.AutoSize = ((bool)(resources.GetObject("mLUNIDStart.AutoSize")));
         this.mLUNIDStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mLUNIDStart.BackgroundImage")));
         this.mLUNIDStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLUNIDStart.Dock")));
         this.mLUNIDStart.Enabled = ((bool)(resources.GetObject("mLUNIDStart.Enabled")));
         this.mLUNIDStart.Font = ((System.Drawing.Font)(resources.GetObject("mLUNIDStart.Font")));
         this.mLUNIDStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLUNIDStart.ImeMode")));
         this.mLUNIDStart.Location = ((System.Drawing.Point)(resources.GetObject("mLUNIDStart.Location")));
         this.mLUNIDStart.MaxLength = ((int)(resources.GetObject("mLUNIDStart.MaxLength")));
         this.mLUNIDStart.Multiline = ((bool)(resources.GetObject("mLUNIDStart.Multiline")));
         this.mLUNIDStart.Name = "mLUNIDStart";
         this.mLUNIDStart.PasswordChar = ((char)(resources.GetObject("mLUNIDStart.PasswordChar")));
         this.mLUNIDStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLUNIDStart.RightToLeft")));
         this.mLUNIDStart.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mLUNIDStart.ScrollBars")));
         this.mLUNIDStart.Size = ((System.Drawing.Size)(resources.GetObject("mLUNIDStart.Size")));
         this.mLUNIDStart.TabIndex = ((int)(resources.GetObject("mLUNIDStart.TabIndex")));
         this.mLUNIDStart.Text = resources.GetString("mLUNIDStart.Text");
         this.mLUNIDStart.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mLUNIDStart.TextAlign")));
         this.mLUNIDStart.Visible = ((bool)(resources.GetObject("mLUNIDStart.Visible")));
         this.mLUNIDStart.WordWrap = ((bool)(resources.GetObject("mLUNIDStart.WordWrap")));
         // 
         // staticLUNID
         // 
         this.staticLUNID.AccessibleDescription = resources.GetString("staticLUNID.AccessibleDescription");
         this.staticLUNID.AccessibleName = resources.GetString("staticLUNID.AccessibleName");
         this.staticLUNID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLUNID.Anchor")));
         this.staticLUNID.AutoSize = ((bool)(resources.GetObject("staticLUNID.AutoSize")));
         this.staticLUNID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLUNID.Dock")));
         this.staticLUNID.Enabled = ((bool)(resources.GetObject("staticLUNID.Enabled")));
         this.staticLUNID.Font = ((System.Drawing.Font)(resources.GetObject("staticLUNID.Font")));
         this.staticLUNID.Image = ((System.Drawing.Image)(resources.GetObject("staticLUNID.Image")));
         this.staticLUNID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLUNID.ImageAlign")));
         this.staticLUNID.ImageIndex = ((int)(resources.GetObject("staticLUNID.ImageIndex")));
         this.staticLUNID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLUNID.ImeMode")));
         this.staticLUNID.Location = ((System.Drawing.Point)(resources.GetObject("staticLUNID.Location")));
         this.staticLUNID.Name = "staticLUNID";
         this.staticLUNID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLUNID.RightToLeft")));
         this.staticLUNID.Size = ((System.Drawing.Size)(resources.GetObject("staticLUNID.Size")));
         this.staticLUNID.TabIndex = ((int)(resources.GetObject("staticLUNID.TabIndex")));
         this.staticLUNID.Text = resources.GetString("staticLUNID.Text");
         this.staticLUNID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLUNID.TextAlign")));
         this.staticLUNID.Visible = ((bool)(resources.GetObject("staticLUNID.Visible")));
         // 
         // FormAddSpannedVolumes
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.mOtherHostsList);
         this.Controls.Add(this.mOtherHostsLabel);
         this.Controls.Add(this.mDeviceList);
         this.Controls.Add(this.mSearchButton);
         this.Controls.Add(this.mLUNIDStart);
         this.Controls.Add(this.staticLUNID);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximizeBox = false;
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimizeBox = false;
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FormAddSpannedVolumes";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.Controls.SetChildIndex(this.staticLUNID, 0);
         this.Controls.SetChildIndex(this.mLUNIDStart, 0);
         this.Controls.SetChildIndex(this.mSearchButton, 0);
         this.Controls.SetChildIndex(this.mDeviceList, 0);
         this.Controls.SetChildIndex(this.mOtherHostsLabel, 0);
         this.Controls.SetChildIndex(this.mOtherHostsList, 0);
         this.ResumeLayout(false);
      }
      #endregion
   }
}
