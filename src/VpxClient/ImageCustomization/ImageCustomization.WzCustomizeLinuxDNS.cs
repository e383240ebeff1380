/*
 * Wizard page that edits the DNS server addresses and the ordered DNS search-domain list held in
 * the customization wizard's GlobalIPSettings. OnActivate copies up to three servers and every
 * suffix from the spec into three address inputs and a list, first swapping in any settings object
 * passed through the GlobalIPSettings setter. The add box, buttons and selection handler let the
 * user add, remove and reorder domains in that list. ValidateData checks the page and only then
 * rebuilds both spec lists from the controls, while AddSummaryItems reads the controls directly.
 * The controls therefore hold the working state between activation and validation, and edits reach
 * the spec only when validation succeeds.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.ImageCustomization;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.ImageCustomization {

   public class WzCustomizeLinuxDNS : TocWzPage {
      /// <summary>
      /// Holds the search domains in their final order; the spec's suffix list is rebuilt from
      /// these rows, so row order is the stored order.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mList;
      private System.Windows.Forms.GroupBox mDNSGroupBox;
      private System.Windows.Forms.Label mLabelPrimaryDNS;
      private System.Windows.Forms.Label mLabelSecondaryDNS;
      private System.Windows.Forms.Label mLabelTertiaryDNS;
      private System.Windows.Forms.Button mButtonAdd;
      private System.Windows.Forms.Button mButtonRemove;
      private System.Windows.Forms.Button mButtonUp;
      private System.Windows.Forms.Button mButtonDown;
      private System.Windows.Forms.TextBox mTxtAdd;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnDomain;
      /// <summary>
      /// Optional replacement settings; null means the wizard's existing GlobalIPSettings are used
      /// as they are.
      /// </summary>
      private Vmomi.Vm.Customization.GlobalIPSettings mGlobalIPSettings;

      /// <summary>
      /// The three address inputs map by position to the first three entries of the spec's DNS
      /// server list when loading.
      /// </summary>
      private EvteTo.CustomControls.NetworkAddressInput mTxtDNS3;
      private EvteTo.CustomControls.NetworkAddressInput mTxtDNS2;
      private EvteTo.CustomControls.NetworkAddressInput mTxtDNS1;
      private System.ComponentModel.IContainer components = null;

      public WzCustomizeLinuxDNS(TocWizard wizard) : base(wizard) {
         InitializeComponent();

         // Sorting is disabled because the order of the search domains is meaningful.
         mColumnDomain.CanSort = false;
         // Add stays off until the add box has non-blank text; Remove, Up and Down stay off until
         // mList_SelectedIndexChanged sees exactly one selected row.
         mButtonAdd.Enabled = false;
         mButtonRemove.Enabled = false;
         mButtonUp.Enabled = false;
         mButtonDown.Enabled = false;

         // The title also serves as the caption of this page's error dialogs and as its
         // table-of-contents entry.
         mTitle = Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.Title");
         mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.SubTitle");
         mTocEntry = mTitle;
         mPageContextID = "IDH_GUEST_DNS_DOMAIN";
      }

      /// <summary>
      /// Write-only; the value is applied to the wizard's spec on every later activation, not when
      /// it is set.
      /// </summary>
      public Vmomi.Vm.Customization.GlobalIPSettings GlobalIPSettings {
         set {
            mGlobalIPSettings = value;
         }
      }

      #region TocWzPage overrides
      public override void OnActivate() {

         // Focus moves to the primary DNS input each time the page is shown.
         mTxtDNS1.Focus();

         WzCustomize wizard = (WzCustomize)mWizard;
         // A settings object handed in through GlobalIPSettings replaces the one in the wizard's
         // spec data before the fields are filled from it.
         if (mGlobalIPSettings != null) {
            wizard.SpecData.GlobalIPSettings = mGlobalIPSettings;
         }
         Vmomi.Vm.Customization.GlobalIPSettings globalIP = wizard.SpecData.GlobalIPSettings;

         try {
            // Any exception in this block, including from a null settings object or a null list,
            // is consumed and shown as a spec read error. Fields already filled before the failure
            // keep their new values.
            if (globalIP.DnsServerList.Count >= 1) {
               mTxtDNS1.NetworkAddress = globalIP.DnsServerList[0];
            } else {
               mTxtDNS1.NetworkAddress = "";
            }

            if (globalIP.DnsServerList.Count >= 2) {
               mTxtDNS2.NetworkAddress = globalIP.DnsServerList[1];
            } else {
               mTxtDNS2.NetworkAddress = "";
            }

            if (globalIP.DnsServerList.Count >= 3) {
               mTxtDNS3.NetworkAddress = globalIP.DnsServerList[2];
            } else {
               mTxtDNS3.NetworkAddress = "";
            }

            // Clearing first keeps domains from being listed twice when the page is activated
            // again.
            mList.Items.Clear();
            // Only the first three server entries are shown, and fields for missing entries are
            // cleared.
            foreach (String domain in globalIP.DnsSuffixList) {
               mList.Items.Add(domain);
            }

         } catch (Exception e) {
            Helper.ConsumeException(e);
            Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
         }
      }

      /// <summary>
      /// Returns true when the input's own validation accepts the address. Otherwise it shows an
      /// error with the field's label text formatted into the message and returns false. Callers
      /// skip empty fields before calling.
      /// </summary>
      private bool ValidateIPAddress(EvteTo.CustomControls.NetworkAddressInput ipAddress, string label) {
         if (ipAddress.ValidateNetworkAddress()) {
            return true;
         }

         Dialogs.ShowError(string.Format(Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.BadIPError"), label), Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.Title"));
         return false;
      }

      public override PageValidationResult ValidateData() {
         // At least one search domain is required, while all three DNS servers may be left empty.
         if (mList.Items.Count == 0) {
            Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.NoDomainError"), mTitle);
            return PageValidationResult.Failure;
         }

         // Empty DNS fields are allowed and skipped; only non-empty ones are checked. The || chain
         // stops at the first bad address, so at most one error dialog appears.
         if ((mTxtDNS1.NetworkAddress.Length > 0 && !ValidateIPAddress(mTxtDNS1, mLabelPrimaryDNS.Text)) ||
             (mTxtDNS2.NetworkAddress.Length > 0 && !ValidateIPAddress(mTxtDNS2, mLabelSecondaryDNS.Text)) ||
             (mTxtDNS3.NetworkAddress.Length > 0 && !ValidateIPAddress(mTxtDNS3, mLabelTertiaryDNS.Text)))
         {
            return PageValidationResult.Failure;
         }

         // Reached only after every check has passed, so a failed validation leaves the spec
         // untouched.
         WzCustomize wizard = (WzCustomize)mWizard;
         Vmomi.Vm.Customization.GlobalIPSettings globalIP = wizard.SpecData.GlobalIPSettings;

         // The server list is rebuilt from scratch so that fields cleared on this page drop out.
         // Blank fields are skipped, so a filled tertiary with an empty secondary becomes the
         // second entry.
         globalIP.DnsServerList = new QuabeVia.StringArray();

         if (!string.IsNullOrEmpty(mTxtDNS1.NetworkAddress)) {
            globalIP.DnsServerList.Append(mTxtDNS1.NetworkAddress);
         }

         if (!string.IsNullOrEmpty(mTxtDNS2.NetworkAddress)) {
            globalIP.DnsServerList.Append(mTxtDNS2.NetworkAddress);
         }

         if (!string.IsNullOrEmpty(mTxtDNS3.NetworkAddress)) {
            globalIP.DnsServerList.Append(mTxtDNS3.NetworkAddress);
         }

         // Suffixes are stored in the list's display order, which the Up and Down buttons control.
         globalIP.DnsSuffixList = new QuabeVia.StringArray();
         // Every row is copied, including duplicates and any whitespace-only entry added with the
         // Enter key.
         for (int i = 0; i < mList.Items.Count; i++) {
            globalIP.DnsSuffixList.Append(mList.Items[i].Text);
         }
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Rows come from the controls, not the spec, and each keeps its own label. An empty primary
      /// with a filled secondary shows one row labelled by the secondary's resource, even though
      /// the stored server list moves that address to the first entry.
      /// </summary>
      public override void AddSummaryItems(ListView list) {
         ListViewItem item;

         if (!string.IsNullOrEmpty(mTxtDNS1.NetworkAddress)) {
            item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.Summary1"));
            item.SubItems.Add(mTxtDNS1.NetworkAddress);
            list.Items.Add(item);
         }

         if (!string.IsNullOrEmpty(mTxtDNS2.NetworkAddress)) {
            item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.Summary2"));
            item.SubItems.Add(mTxtDNS2.NetworkAddress);
            list.Items.Add(item);
         }

         if (!string.IsNullOrEmpty(mTxtDNS3.NetworkAddress)) {
            item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.Summary3"));
            item.SubItems.Add(mTxtDNS3.NetworkAddress);
            list.Items.Add(item);
         }

         // Domains are joined with "; " on one summary row, e.g. "a.com; b.com".
         if (mList.Items.Count > 0) {
            System.Text.StringBuilder domainString = new System.Text.StringBuilder();
            for (int i = 0; i < mList.Items.Count; i++) {
               if (i > 0) {
                  domainString.Append("; ");
               }
               domainString.Append(mList.Items[i].Text);
            }

            item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeLinuxDns.Summary4"));
            item.SubItems.Add(domainString.ToString());
            list.Items.Add(item);
         }
      }
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Releases the designer container's components only on an explicit dispose; the base
         // class handles the rest.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeLinuxDNS));
         this.mList = new EvteTo.CustomControls.ListViewEx();
         this.mColumnDomain = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDNSGroupBox = new System.Windows.Forms.GroupBox();
         this.mButtonDown = new System.Windows.Forms.Button();
         this.mButtonUp = new System.Windows.Forms.Button();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mTxtAdd = new System.Windows.Forms.TextBox();
         this.mLabelPrimaryDNS = new System.Windows.Forms.Label();
         this.mLabelSecondaryDNS = new System.Windows.Forms.Label();
         this.mLabelTertiaryDNS = new System.Windows.Forms.Label();
         this.mTxtDNS3 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mTxtDNS2 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mTxtDNS1 = new EvteTo.CustomControls.NetworkAddressInput();
         this.mDNSGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mList
         // 
         this.mList.AllowColumnReorder = true;
         this.mList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mList, "mList");
         this.mList.AntiAliasedText = false;
         this.mList.ApplyMultiSelectionChanges = false;
         this.mList.AutoResizeVertical = false;
         this.mList.AutoSizeColumn = false;
         this.mList.AutoSizeLastCol = false;
         this.mList.BackColor = System.Drawing.Color.White;
         this.mList.CacheFilteredItems = false;
         this.mList.CanSelectColumn = true;
         this.mList.CanSelectSubItem = true;
         this.mList.CanShowHeaderContextMenu = true;
         this.mList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mList.CenterDraw = true;
         this.mList.ChangeSelectionOnRightClick = true;
         this.mList.CollapseExpandColumn = null;
         this.mList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                 this.mColumnDomain});
         this.mList.ColumnsEx.Add(this.mColumnDomain);
         this.mList.ComboBoxAutoSuggest = false;
         this.mList.DefaultFilterColumns = null;
         this.mList.DefaultImageColumn = 0;
         this.mList.DefaultImageColumnIndex = -1;
         this.mList.DefaultInlineEditColumnIndex = -1;
         this.mList.DefaultShowFiltering = false;
         this.mList.DesignProp = true;
         this.mList.DisplayMessage = "";
         this.mList.DoubleBuffer = true;
         this.mList.DrawGrid = false;
         this.mList.EnableClipboardCopying = true;
         this.mList.EnableContextMenu = true;
         this.mList.EnableDelete = false;
         this.mList.EnableDrag = true;
         this.mList.EnableRename = true;
         this.mList.EnableSetRedraw = true;
         this.mList.EnableShowInView = false;
         this.mList.EnableShowInViewColor = false;
         this.mList.EnableSubitemSelection = false;
         this.mList.EndDrag = false;
         this.mList.EndTrack = false;
         this.mList.EscapeEdit = false;
         this.mList.FullRowSelect = true;
         this.mList.HasEmbeddedControls = false;
         this.mList.HasFilterControl = false;
         this.mList.HeaderColumnsWidthProp = "";
         this.mList.HeaderControlHeight = 17;
         this.mList.HeaderControlIntegral = 1;
         this.mList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientStyle;
         this.mList.InitialExpandState = true;
         this.mList.InsertItems = false;
         this.mList.IntegralHeight = false;
         this.mList.ItemHeight = 17;
         this.mList.Loading = false;
         this.mList.MatrixView = false;
         this.mList.MaxLengthInlineEditing = 80;
         this.mList.Name = "mList";
         this.mList.PropagateCheckboxStates = true;
         this.mList.RemoveSelectionOnClick = true;
         this.mList.RemovingItems = false;
         this.mList.SavePropWhenDestroyed = false;
         this.mList.SavePropWhenModified = true;
         this.mList.ShowLines = false;
         this.mList.SortedColumnProp = "";
         this.mList.SubitemSelectionIndex = -1;
         this.mList.TopLevelContextMenu = true;
         this.mList.UseCompatibleStateImageBehavior = false;
         this.mList.UseHeaderFont = true;
         this.mList.UseInitialExpandState = true;
         this.mList.View = System.Windows.Forms.View.Details;
         this.mList.SelectedIndexChanged += new System.EventHandler(this.mList_SelectedIndexChanged);
         // 
         // mColumnDomain
         // 
         this.mColumnDomain.AllowDuplicateText = true;
         this.mColumnDomain.AntiAliasedText = false;
         this.mColumnDomain.CanCollapseExpand = false;
         this.mColumnDomain.CanDrag = true;
         this.mColumnDomain.CanEdit = false;
         this.mColumnDomain.CanEditMultiSelect = false;
         this.mColumnDomain.CanResize = true;
         this.mColumnDomain.CanShowHide = true;
         this.mColumnDomain.CanSort = true;
         this.mColumnDomain.CheckBoxImage = null;
         this.mColumnDomain.CheckBoxImageCount = 5;
         this.mColumnDomain.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoImage;
         this.mColumnDomain.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDomain.CollapseExpandImage = null;
         this.mColumnDomain.CollapseExpandImageCount = 2;
         this.mColumnDomain.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDomain.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.GradientStyle;
         this.mColumnDomain.ColumnImage = null;
         this.mColumnDomain.ColumnImageCount = 1;
         this.mColumnDomain.ColumnImageCountEx = 1;
         this.mColumnDomain.ColumnImageEx = null;
         this.mColumnDomain.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
         this.mColumnDomain.Custom = false;
         this.mColumnDomain.Disabled = false;
         this.mColumnDomain.HasCheckBox = false;
         this.mColumnDomain.HasMultiLineText = false;
         this.mColumnDomain.HasRadioButton = false;
         this.mColumnDomain.HdrColumnImageCount = 1;
         this.mColumnDomain.HdrImageIndex = 0;
         this.mColumnDomain.HeaderImage = null;
         this.mColumnDomain.Hidden = false;
         this.mColumnDomain.ImageOffset = 4;
         this.mColumnDomain.IntegralHeight = false;
         this.mColumnDomain.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnDomain.LinkColor = System.Drawing.Color.Blue;
         this.mColumnDomain.LinkLabel = false;
         this.mColumnDomain.RadioButtonImage = null;
         this.mColumnDomain.RadioButtonImageCount = 6;
         this.mColumnDomain.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDomain.Selected = false;
         this.mColumnDomain.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnDomain.TagEx = null;
         resources.ApplyResources(this.mColumnDomain, "mColumnDomain");
         this.mColumnDomain.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mColumnDomain.TextEx = "";
         this.mColumnDomain.TextWrap = false;
         this.mColumnDomain.ToolTip = null;
         this.mColumnDomain.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnDomain.ValidateValue = false;
         this.mColumnDomain.WidthEx = 260;
         // 
         // mDNSGroupBox
         // 
         resources.ApplyResources(this.mDNSGroupBox, "mDNSGroupBox");
         this.mDNSGroupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.mButtonDown,
                                                                                    this.mButtonUp,
                                                                                    this.mButtonRemove,
                                                                                    this.mButtonAdd,
                                                                                    this.mTxtAdd,
                                                                                    this.mList});
         this.mDNSGroupBox.Name = "mDNSGroupBox";
         this.mDNSGroupBox.TabStop = false;
         // 
         // mButtonDown
         // 
         resources.ApplyResources(this.mButtonDown, "mButtonDown");
         this.mButtonDown.Name = "mButtonDown";
         this.mButtonDown.Click += new System.EventHandler(this.mButtonDown_Click);
         // 
         // mButtonUp
         // 
         resources.ApplyResources(this.mButtonUp, "mButtonUp");
         this.mButtonUp.Name = "mButtonUp";
         this.mButtonUp.Click += new System.EventHandler(this.mButtonUp_Click);
         // 
         // mButtonRemove
         // 
         resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
         // 
         // mButtonAdd
         // 
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
         // 
         // mTxtAdd
         // 
         resources.ApplyResources(this.mTxtAdd, "mTxtAdd");
         this.mTxtAdd.Name = "mTxtAdd";
         this.mTxtAdd.TextChanged += new System.EventHandler(this.mTxtAdd_TextChanged);
         // 
         // mLabelPrimaryDNS
         // 
         resources.ApplyResources(this.mLabelPrimaryDNS, "mLabelPrimaryDNS");
         this.mLabelPrimaryDNS.Name = "mLabelPrimaryDNS";
         // 
         // mLabelSecondaryDNS
         // 
         resources.ApplyResources(this.mLabelSecondaryDNS, "mLabelSecondaryDNS");
         this.mLabelSecondaryDNS.Name = "mLabelSecondaryDNS";
         // 
         // mLabelTertiaryDNS
         // 
         resources.ApplyResources(this.mLabelTertiaryDNS, "mLabelTertiaryDNS");
         this.mLabelTertiaryDNS.Name = "mLabelTertiaryDNS";
         // 
         // mTxtDNS3
         // 
         resources.ApplyResources(this.mTxtDNS3, "mTxtDNS3");
         this.mTxtDNS3.Name = "mTxtDNS3";
         this.mTxtDNS3.NetworkAddress = "";
         this.mTxtDNS3.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPAddress;
         // 
         // mTxtDNS2
         // 
         resources.ApplyResources(this.mTxtDNS2, "mTxtDNS2");
         this.mTxtDNS2.Name = "mTxtDNS2";
         this.mTxtDNS2.NetworkAddress = "";
         this.mTxtDNS2.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPAddress;
         // 
         // mTxtDNS1
         // 
         resources.ApplyResources(this.mTxtDNS1, "mTxtDNS1");
         this.mTxtDNS1.Name = "mTxtDNS1";
         this.mTxtDNS1.NetworkAddress = "";
         this.mTxtDNS1.Type = EvteTo.CustomControls.Util.NetworkAddressType.IPAddress;
         // 
         // WzCustomizeLinuxDNS
         // 
         this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                      this.mTxtDNS1,
                                                                      this.mTxtDNS2,
                                                                      this.mTxtDNS3,
                                                                      this.mLabelTertiaryDNS,
                                                                      this.mLabelSecondaryDNS,
                                                                      this.mLabelPrimaryDNS,
                                                                      this.mDNSGroupBox});
         resources.ApplyResources(this, "$this");
         this.Name = "WzCustomizeLinuxDNS";
         this.mDNSGroupBox.ResumeLayout(false);
         this.mDNSGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Whitespace-only text keeps Add disabled because the check uses the trimmed length. For
      /// example, "  " has a trimmed length of 0.
      /// </summary>
      private void mTxtAdd_TextChanged(object sender, System.EventArgs e) {
         mButtonAdd.Enabled = (mTxtAdd.Text.Trim().Length > 0);
      }

      private void mButtonAdd_Click(object sender, System.EventArgs e) {
         // The text is trimmed before adding. Duplicate domains are not rejected.
         mTxtAdd.Text = Helper.TrimSpaces(mTxtAdd.Text);
         // The domain is appended at the end, so a new domain has the lowest priority until it is
         // moved.
         mList.Items.Add(mTxtAdd.Text);
         // Clearing the box raises TextChanged, which disables Add again.
         mTxtAdd.Text = string.Empty;
      }

      private void mList_SelectedIndexChanged(object sender, System.EventArgs e) {
         // Remove, Up and Down act on SelectedItems[0], so they are enabled only when exactly one
         // item is selected. Up is disabled on the first row and Down on the last.
         mButtonRemove.Enabled = (mList.SelectedItems.Count == 1);
         mButtonUp.Enabled = (mList.SelectedItems.Count == 1 && mList.SelectedItems[0].Index != 0);
         mButtonDown.Enabled = (mList.SelectedItems.Count == 1 && mList.SelectedItems[0].Index != (mList.Items.Count - 1));
      }

      /// <summary>
      /// Depends on the button being enabled only when exactly one row is selected;
      /// SelectedItems[0] needs at least one selected item.
      /// </summary>
      private void mButtonRemove_Click(object sender, System.EventArgs e) {
         mList.Items.Remove(mList.SelectedItems[0]);
      }

      private void mButtonUp_Click(object sender, System.EventArgs e) {
         ListViewItem selItem = mList.SelectedItems[0];
         // Moving up inserts a copy one slot above, then removes the original; the copy is
         // reselected so Up/Down state refreshes. With items A,B,C and C selected, inserting at 1
         // gives A,C,B,C and removal leaves A,C,B.
         ListViewItem newItem = mList.Items.Insert(selItem.Index - 1, selItem.Text);
         // The original row is removed only after the copy exists, so the copy's index shifts down
         // by one. Inserted at 1 in A,B,C,C it becomes index 1 of A,C,B.
         mList.RemoveItem(selItem, false);
         // Forces a repaint so the moved row shows at its new position at once.
         mList.Invalidate();
         // Selecting the copy raises SelectedIndexChanged, which recomputes Up and Down for the
         // new position. For example, a copy now at index 0 disables Up.
         newItem.Selected = true;
      }

      private void mButtonDown_Click(object sender, System.EventArgs e) {
         ListViewItem selItem = mList.SelectedItems[0];
         ListViewItem newItem;
         // Chooses between inserting two slots ahead and appending. The append path is reached
         // only for the last row, where Index + 2 would exceed the item count.
         if (selItem.Index != (mList.Items.Count - 1)) {
            // Inserting at Index + 2 puts the copy after the next item, since the original still
            // occupies its slot. With A,B,C and A selected, inserting at 2 gives A,B,A,C and
            // removal leaves B,A,C.
            newItem = mList.Items.Insert(selItem.Index + 2, selItem.Text);
         }
         else {
            // The last item has no slot two ahead, so the copy is appended instead; the Down
            // button is disabled for the last item in any case.
            newItem = mList.Items.Add(selItem.Text);
         }

         // Removing the original after inserting moves the copy back by one, so it ends exactly
         // one slot lower than it started.
         mList.RemoveItem(selItem, false);
         mList.Invalidate();
         // Reselecting the moved row updates Up and Down. For example, a row that ends last gets
         // Down disabled.
         newItem.Selected = true;
      }

      /// <summary>
      /// The test looks at the add box's text, not at which control has focus, so Enter adds the
      /// pending domain whenever that box is non-empty.
      /// </summary>
      protected override bool ProcessDialogKey(Keys keyData) {
         // Enter adds the typed text directly, without the trimming the Add button does, and the
         // key is consumed so it never reaches the wizard's default button.
         if ((keyData == Keys.Enter) && (mTxtAdd.Text != "")) {
            mList.Items.Add(mTxtAdd.Text);
            // Emptying the box also disables Add through its TextChanged handler.
            mTxtAdd.Text = "";
            return true;
         }

         // Other keys, and Enter with an empty add box, go to the base handling as usual.
         return base.ProcessDialogKey(keyData);
      }
   }
}
