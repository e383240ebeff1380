/*
 * A wizard page lists each configured disk and asks whether to add another. Each activation
 * defaults the choice to No and, when the flag is set, appends a numbered row showing the current
 * disk builder's creation option and storage name. Choosing Yes raises
 * MoreDisksLoopTriggeredEvent, writes the current disk's summary into a list view that is never
 * displayed, and sets the flag again so the next activation adds the next disk's row.
 * AddSummaryItems later copies that stored summary into a list the caller supplies.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;

using VpxClient.Common;
using VpxClient.Common.Localization;
using static VpxClient.Common.UiCommands;


namespace VpxClient.VMConfig.HWzInternals.HardDisk
{
   internal class VirtualDiskLoopPage : VirtualDiskBasePage
   {
      /// <summary>
      /// Raised only from ValidateData, and only when Yes is checked, with EventArgs.Empty; with no
      /// subscribers the null check skips it.
      /// </summary>
      public event EventHandler MoreDisksLoopTriggeredEvent;

      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.RadioButton mRadioButtonYes;
      private System.Windows.Forms.RadioButton mRadioButtonNo;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.ColumnHeader mColumnHeaderDisk;
      private System.Windows.Forms.ColumnHeader mColumnHeaderDiskType;
      private System.Windows.Forms.ColumnHeader mColumnHeaderInfo;
      private System.Windows.Forms.ListView mListViewDisks;
      /// <summary>
      /// Starts true so the first activation adds the first disk's row. It is cleared once a row is
      /// added and set again only on Yes, so each disk gets one row.
      /// </summary>
      private bool bAddItemOnNextActivate = true;
      /// <summary>
      /// Never placed on the page. It holds summaries only for disks confirmed with Yes, because
      /// the No path stores nothing.
      /// </summary>
      private System.Windows.Forms.ListView mHiddenListView = new ListView();
      /// <summary>
      /// Disposed in Dispose only when disposing is true and the field is non-null.
      /// </summary>
      private System.ComponentModel.IContainer components;

      #region Constructors and Destructors

      //HWz: need zero parameters constructor for outside caller 
      public VirtualDiskLoopPage()
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         LoadStrings();
      }

      #endregion

      #region Overrides

      /// <summary>
      /// Fills the base page's title, subtitle and table-of-contents entry from the localized
      /// resources.
      /// </summary>
      private void LoadStrings()
      {
         mTitle   = Resource.GetString("NWz.DiskConfigurationPage.Title");
         mSubtitle = Resource.GetString("NWz.DiskConfigurationPage.SubTitle");
         mTocEntry = Resource.GetString("NWz.DiskConfigurationPage.TocEntry");

         //page don't display in summary view
         mSummaryOption = string.Empty;
      }

      public override PageValidationResult ValidateData()
      {
         // Yes raises the loop event, stores this disk's summary and asks for more pages, in that
         // order. No returns Selection and leaves the hidden list unchanged.
         if(mRadioButtonYes.Checked)
         {
            //Perform SecondPageRule
            if(MoreDisksLoopTriggeredEvent != null)
            {
               // Subscribers run before StoreCurrentDiskSummary, so the summary is built from
               // whatever GetDeviceBuilder returns after they have run.
               MoreDisksLoopTriggeredEvent(this, EventArgs.Empty);
            }

            // Store the summary information about the current disk
            // in the hidden list and continue on with the next page.
            StoreCurrentDiskSummary();

            // Let the OnActivate() method add the list item for the
            // next disk when this page is shown again.
            bAddItemOnNextActivate = true;

            return PageValidationResult.Success;
         }

         // Both choices report Success, so the wizard moves on either way; only the Yes branch
         // changes any state.
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Setting No on every activation means the user must pick Yes again each time to loop for
      /// another disk.
      /// </summary>
      public override void OnActivate()
      {
         // Default to the "No" radio button selected.
         mRadioButtonNo.Checked = true;

         // Revisiting the page without choosing Yes leaves the flag false, so no duplicate row is
         // added.
         if(bAddItemOnNextActivate == true)
         {
            AppendDiskListItem();
         }

         // The base activation runs last, after any new row is already in the list.
         base.OnActivate();
      }


      public override void AddSummaryItems(System.Windows.Forms.ListView list)
      {
         // Add summary information about our hidden (internal) storage
         // of configured disks into the actual listview (external)
         // that should show it.

         if(mHiddenListView != null)
         {
            // For example, after two Yes confirmations the hidden list holds two separator rows,
            // each followed by that disk's summary rows, and they are copied in that order.
            foreach(ListViewItem item in mHiddenListView.Items)
            {
               // A ListViewItem can belong to only one ListView, so a clone is added. Each call
               // appends the whole set again.
               ListViewItem clonedItem = item.Clone() as ListViewItem;

               if(clonedItem != null)
               {
                  list.Items.Add(clonedItem);
               }
            }
         }
      }
      #endregion

      #region Private Helpers

      private void StoreCurrentDiskSummary()
      {
         // The assert flags a missing list in debug builds, and the if below still guards the code
         // path when asserts are off.
         VpxDebug.Assert(null != mHiddenListView);

         if(mHiddenListView != null)
         {
            // First store the summary line.
            mHiddenListView.Items.Add("---------------------");

            // Now build and store the disk summaries into our hidden listview.
            // The summary builders will do this on our behalf.
            ListViewSummaryWriter writer   = new ListViewSummaryWriter(mHiddenListView);
            // The builder needs both the device builder and the writer attached before
            // BuildDeviceSummary, which writes its rows through the writer into the hidden list
            // after the separator.
            VirtualDiskSummaryBuilder builder = new VirtualDiskSummaryBuilder();

            builder.AttachDeviceBuilder(GetDeviceBuilder());
            builder.AttachSummaryWriter(writer);
            builder.BuildDeviceSummary();
         }
      }

      private void AppendDiskListItem()
      {
         // With no DiskBuilder, no row is added and the flag stays set, so the next activation
         // tries again.
         if(DiskBuilder != null)
         {
            // Rows are numbered from 1 by position, so the third row shows "3".
            int count = mListViewDisks.Items.Count + 1;
            // Items.Add(string) returns the new item, whose text becomes the first column; the
            // sub-items added below fill the other two columns in header order.
            ListViewItem listItem = mListViewDisks.Items.Add(count.ToString());

            // Add column 2: Creation Type
            listItem.SubItems.Add(DiskBuilder.CreateDiskOption.ToString());

            // Add column 3: Storage Name
            listItem.SubItems.Add(DiskBuilder.StorageName);

            // Cleared only after a row has been added, so a missing DiskBuilder never consumes the
            // pending row.
            bAddItemOnNextActivate = false;
         }
      }

      #endregion
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Managed components are released only on an explicit dispose; the base class is always
         // called.
         if( disposing )
         {
            if( components != null )
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VirtualDiskLoopPage));
         this.label1 = new System.Windows.Forms.Label();
         this.mListViewDisks = new System.Windows.Forms.ListView();
         this.mColumnHeaderDisk = new System.Windows.Forms.ColumnHeader();
         this.mColumnHeaderDiskType = new System.Windows.Forms.ColumnHeader();
         this.mColumnHeaderInfo = new System.Windows.Forms.ColumnHeader();
         this.mRadioButtonYes = new System.Windows.Forms.RadioButton();
         this.mRadioButtonNo = new System.Windows.Forms.RadioButton();
         this.label2 = new System.Windows.Forms.Label();
         this.SuspendLayout();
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
         // mListViewDisks
         // 
         this.mListViewDisks.AccessibleDescription = resources.GetString("mListViewDisks.AccessibleDescription");
         this.mListViewDisks.AccessibleName = resources.GetString("mListViewDisks.AccessibleName");
      this.mListViewDisks.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mListViewDisks.Alignment")));
      this.mListViewDisks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListViewDisks.Anchor")));
      this.mListViewDisks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListViewDisks.BackgroundImage")));
      this.mListViewDisks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                      this.mColumnHeaderDisk,
                                                                                      this.mColumnHeaderDiskType,
                                                                                      this.mColumnHeaderInfo});
      this.mListViewDisks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListViewDisks.Dock")));
         this.mListViewDisks.Enabled = ((bool)(resources.GetObject("mListViewDisks.Enabled")));
      this.mListViewDisks.Font = ((System.Drawing.Font)(resources.GetObject("mListViewDisks.Font")));
      this.mListViewDisks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.mListViewDisks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListViewDisks.ImeMode")));
         this.mListViewDisks.LabelWrap = ((bool)(resources.GetObject("mListViewDisks.LabelWrap")));
      this.mListViewDisks.Location = ((System.Drawing.Point)(resources.GetObject("mListViewDisks.Location")));
         this.mListViewDisks.Name = "mListViewDisks";
      this.mListViewDisks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListViewDisks.RightToLeft")));
      this.mListViewDisks.Size = ((System.Drawing.Size)(resources.GetObject("mListViewDisks.Size")));
         this.mListViewDisks.TabIndex = ((int)(resources.GetObject("mListViewDisks.TabIndex")));
         this.mListViewDisks.Text = resources.GetString("mListViewDisks.Text");
         this.mListViewDisks.View = System.Windows.Forms.View.Details;
         this.mListViewDisks.Visible = ((bool)(resources.GetObject("mListViewDisks.Visible")));
         // 
         // mColumnHeaderDisk
         // 
         this.mColumnHeaderDisk.Text = resources.GetString("mColumnHeaderDisk.Text");
      this.mColumnHeaderDisk.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mColumnHeaderDisk.TextAlign")));
         this.mColumnHeaderDisk.Width = ((int)(resources.GetObject("mColumnHeaderDisk.Width")));
         // 
         // mColumnHeaderDiskType
         // 
         this.mColumnHeaderDiskType.Text = resources.GetString("mColumnHeaderDiskType.Text");
      this.mColumnHeaderDiskType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mColumnHeaderDiskType.TextAlign")));
         this.mColumnHeaderDiskType.Width = ((int)(resources.GetObject("mColumnHeaderDiskType.Width")));
         // 
         // mColumnHeaderInfo
         // 
         this.mColumnHeaderInfo.Text = resources.GetString("mColumnHeaderInfo.Text");
      this.mColumnHeaderInfo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mColumnHeaderInfo.TextAlign")));
         this.mColumnHeaderInfo.Width = ((int)(resources.GetObject("mColumnHeaderInfo.Width")));
         // 
         // mRadioButtonYes
         // 
         this.mRadioButtonYes.AccessibleDescription = resources.GetString("mRadioButtonYes.AccessibleDescription");
         this.mRadioButtonYes.AccessibleName = resources.GetString("mRadioButtonYes.AccessibleName");
      this.mRadioButtonYes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonYes.Anchor")));
      this.mRadioButtonYes.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonYes.Appearance")));
      this.mRadioButtonYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonYes.BackgroundImage")));
      this.mRadioButtonYes.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonYes.CheckAlign")));
      this.mRadioButtonYes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonYes.Dock")));
         this.mRadioButtonYes.Enabled = ((bool)(resources.GetObject("mRadioButtonYes.Enabled")));
      this.mRadioButtonYes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonYes.FlatStyle")));
      this.mRadioButtonYes.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonYes.Font")));
      this.mRadioButtonYes.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonYes.Image")));
      this.mRadioButtonYes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonYes.ImageAlign")));
         this.mRadioButtonYes.ImageIndex = ((int)(resources.GetObject("mRadioButtonYes.ImageIndex")));
      this.mRadioButtonYes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonYes.ImeMode")));
      this.mRadioButtonYes.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonYes.Location")));
         this.mRadioButtonYes.Name = "mRadioButtonYes";
      this.mRadioButtonYes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonYes.RightToLeft")));
      this.mRadioButtonYes.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonYes.Size")));
         this.mRadioButtonYes.TabIndex = ((int)(resources.GetObject("mRadioButtonYes.TabIndex")));
         this.mRadioButtonYes.Text = resources.GetString("mRadioButtonYes.Text");
      this.mRadioButtonYes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonYes.TextAlign")));
         this.mRadioButtonYes.Visible = ((bool)(resources.GetObject("mRadioButtonYes.Visible")));
         // 
         // mRadioButtonNo
         // 
         this.mRadioButtonNo.AccessibleDescription = resources.GetString("mRadioButtonNo.AccessibleDescription");
         this.mRadioButtonNo.AccessibleName = resources.GetString("mRadioButtonNo.AccessibleName");
      this.mRadioButtonNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonNo.Anchor")));
      this.mRadioButtonNo.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonNo.Appearance")));
      this.mRadioButtonNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonNo.BackgroundImage")));
      this.mRadioButtonNo.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonNo.CheckAlign")));
      this.mRadioButtonNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonNo.Dock")));
         this.mRadioButtonNo.Enabled = ((bool)(resources.GetObject("mRadioButtonNo.Enabled")));
      this.mRadioButtonNo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonNo.FlatStyle")));
      this.mRadioButtonNo.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonNo.Font")));
      this.mRadioButtonNo.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonNo.Image")));
      this.mRadioButtonNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonNo.ImageAlign")));
         this.mRadioButtonNo.ImageIndex = ((int)(resources.GetObject("mRadioButtonNo.ImageIndex")));
      this.mRadioButtonNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonNo.ImeMode")));
      this.mRadioButtonNo.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonNo.Location")));
         this.mRadioButtonNo.Name = "mRadioButtonNo";
      this.mRadioButtonNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonNo.RightToLeft")));
      this.mRadioButtonNo.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonNo.Size")));
         this.mRadioButtonNo.TabIndex = ((int)(resources.GetObject("mRadioButtonNo.TabIndex")));
         this.mRadioButtonNo.Text = resources.GetString("mRadioButtonNo.Text");
      this.mRadioButtonNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonNo.TextAlign")));
         this.mRadioButtonNo.Visible = ((bool)(resources.GetObject("mRadioButtonNo.Visible")));
         // 
         // label2
         // 
         this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
         this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
         this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
      this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
         this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
      this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
      this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
      this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
         this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
      this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
      this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
         this.label2.Name = "label2";
      this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
      this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
         this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
         this.label2.Text = resources.GetString("label2.Text");
      this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
         this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
         // 
         // VirtualDiskLoopPage
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.label2);
         this.Controls.Add(this.mRadioButtonNo);
         this.Controls.Add(this.mRadioButtonYes);
         this.Controls.Add(this.mListViewDisks);
         this.Controls.Add(this.label1);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "VirtualDiskLoopPage";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);

      }
      #endregion
   }
}
