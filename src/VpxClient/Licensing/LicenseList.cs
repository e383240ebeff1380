/*
 * Shows license records as rows of an extended list view. Assigning Licenses rebuilds every row
 * through UpdateList, which wraps each record in LicenseItemInfo to work out derived figures and
 * then formats them into seven columns. A total of zero is shown as localized unlimited text
 * instead of numbers. SelectedLicenses maps selected row positions back into the Licenses array,
 * so it relies on rows staying in array order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Licensing.InMemoryModel;

namespace VpxClient.Licensing
{
   public class LicenseList : ListViewEx
   {

      private class LicenseItemInfo : ItemInfo
      {
         private readonly LicenseData mLicenseData;
         public LicenseItemInfo(LicenseData licenseData)
         {
            mLicenseData = licenseData;
         }
         public string Product { get { return mLicenseData.Name; } }
         public string SerialNumber { get { return mLicenseData.LicenseKey; } }
         public int Owned { get { return mLicenseData.Total; } }
         public double InUse { get { return mLicenseData.Used; } }
         /// <summary>
         /// Owned minus InUse as a double, e.g. Owned 10 and InUse 3 give 7.
         /// </summary>
         public double Available { get { return this.Owned - this.InUse; } }
         /// <summary>
         /// The ratio of in-use to owned, e.g. 3 / 10 = 0.3, which the "0.%" format shows as "30%";
         /// zero Owned returns 0 instead of an infinite or NaN double ratio.
         /// </summary>
         public double Utilization {
            get {
               if (this.Owned != 0)
                  return this.InUse / this.Owned;
               else
                  return 0;
            }
         }
         public DateTime? ExpirationDate { get { return mLicenseData.ExpirationDate; } }
      }

      /// <summary>
      /// Null until Licenses is set; UpdateList then shows no rows.
      /// </summary>
      private LicenseData[] mLicenses = null;

      /// <summary>
      /// These positions match the order in which InitializeComponent adds the seven column
      /// headers.
      /// </summary>
      private enum ColumnIdx
      {
         Product = 0,
         SerialNumber = 1,
         Owned = 2,
         InUse = 3,
         Available = 4,
         ExpirationDate = 5,
         Utilization = 6
      }
      public LicenseList() 
      {
         InitializeComponent();
      }
      private System.ComponentModel.IContainer components;
      private ColumnHeaderEx columnHeaderEx1;
      private ColumnHeaderEx columnHeaderEx2;
      private ColumnHeaderEx columnHeaderEx3;
      private ColumnHeaderEx columnHeaderEx4;
      private ColumnHeaderEx columnHeaderEx5;
      private ColumnHeaderEx columnHeaderEx6;
      private ColumnHeaderEx columnHeaderEx7;
      public LicenseData[] Licenses {
         get { return mLicenses; }
         set
         {
            mLicenses = value;
            UpdateList();
         }
      }
      /// <summary>
      /// Reads Licenses at each selected row index, which is correct only while row positions equal
      /// array positions, as UpdateList builds them.
      /// </summary>
      public LicenseData[] SelectedLicenses {
         get {
            List<LicenseData> licenses = new List<LicenseData>();
            foreach (int licenseIndex in this.SelectedIndices)
            {
               licenses.Add(this.Licenses[licenseIndex]);
            }
            return licenses.ToArray();
         }
      }
      private void UpdateList()
      {
         // Repainting is held off while all rows are cleared and re-added, so the list is redrawn
         // once.
         BeginUpdate();
         Items.Clear();
         if (mLicenses != null)
         {
            foreach (LicenseData licenseData in mLicenses)
            {
               AddLicenseViewItem(licenseData);
            }
         }
         EndUpdate();
      }
      private void AddLicenseViewItem(LicenseData licenseData)
      {
         LicenseItemInfo item = new LicenseItemInfo(licenseData);
         // "d" gives the current culture's short date; a record with no date leaves the cell
         // empty.
         string expirationDateStr = item.ExpirationDate.HasValue ? item.ExpirationDate.Value.ToString("d") : string.Empty;
         
         ListViewItem viewItem = this.AddItem(item.Product, -1);
         this.AddSimpleTextSubItem(viewItem, "serial number", (int)ColumnIdx.SerialNumber, item.SerialNumber);

         string ownedStr = item.Owned.ToString();
         string availableStr = item.Available.ToString();
         string utilizationStr = item.Utilization.ToString("0.%");
         // A zero total counts as unlimited capacity: owned, available and utilization all show
         // the same localized text, while in use keeps its number.
         if (item.Owned == 0)
         {
            ownedStr = Resource.GetString("Licensing.UnlimitedLicenseCapacity");
            availableStr = Resource.GetString("Licensing.UnlimitedLicenseCapacity");
            utilizationStr = Resource.GetString("Licensing.UnlimitedLicenseCapacity");
         }

         this.AddSimpleTextSubItem(viewItem, "owned", (int)ColumnIdx.Owned, ownedStr);
         this.AddSimpleTextSubItem(viewItem, "in use", (int)ColumnIdx.InUse, item.InUse.ToString());
         this.AddSimpleTextSubItem(viewItem, "available", (int)ColumnIdx.Available, availableStr);
         this.AddSimpleTextSubItem(viewItem, "expiration date", (int)ColumnIdx.ExpirationDate, expirationDateStr);
         this.AddSimpleTextSubItem(viewItem, "utilization", (int)ColumnIdx.Utilization, utilizationStr);

         // The row keeps its source record in Tag.
         viewItem.Tag = licenseData;
         Items.Add(viewItem);

      }
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      /// <summary>
      /// The widths and the header texts loaded from resources define the seven columns that
      /// ColumnIdx indexes, in the same order.
      /// </summary>
      private void InitializeComponent()
      {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseList));
            this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderEx3 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderEx4 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderEx5 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderEx6 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.columnHeaderEx7 = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // columnHeaderEx1
            // 
            this.columnHeaderEx1.AllowDuplicateText = true;
            this.columnHeaderEx1.AntiAliasedText = false;
            this.columnHeaderEx1.CanCollapseExpand = false;
            this.columnHeaderEx1.CanDrag = true;
            this.columnHeaderEx1.CanEdit = false;
            this.columnHeaderEx1.CanEditMultiSelect = false;
            this.columnHeaderEx1.CanResize = true;
            this.columnHeaderEx1.CanShowHide = true;
            this.columnHeaderEx1.CanSort = true;
            this.columnHeaderEx1.CheckBoxImage = null;
            this.columnHeaderEx1.CheckBoxImageCount = 5;
            this.columnHeaderEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.columnHeaderEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.CollapseExpandImage = null;
            this.columnHeaderEx1.CollapseExpandImageCount = 2;
            this.columnHeaderEx1.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OwnerDrawAlways;
            this.columnHeaderEx1.ColumnImage = null;
            this.columnHeaderEx1.ColumnImageCount = 1;
            this.columnHeaderEx1.ColumnImageCountEx = 1;
            this.columnHeaderEx1.ColumnImageEx = null;
            this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx1.Custom = false;
            this.columnHeaderEx1.Disabled = false;
            this.columnHeaderEx1.HasCheckBox = false;
            this.columnHeaderEx1.HasMultiLineText = false;
            this.columnHeaderEx1.HasRadioButton = false;
            this.columnHeaderEx1.HdrColumnImageCount = 1;
            this.columnHeaderEx1.HdrImageIndex = 0;
            this.columnHeaderEx1.HeaderImage = null;
            this.columnHeaderEx1.Hidden = false;
            this.columnHeaderEx1.ImageOffset = 4;
            this.columnHeaderEx1.IntegralHeight = false;
            this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx1.LinkLabel = false;
            this.columnHeaderEx1.RadioButtonImage = null;
            this.columnHeaderEx1.RadioButtonImageCount = 4;
            this.columnHeaderEx1.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx1.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx1, "columnHeaderEx1");
            this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx1.TextEx = "";
            this.columnHeaderEx1.TextWrap = false;
            this.columnHeaderEx1.ToolTip = null;
            this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx1.ValidateValue = false;
            this.columnHeaderEx1.WidthEx = 140;
            // 
            // columnHeaderEx2
            // 
            this.columnHeaderEx2.AllowDuplicateText = true;
            this.columnHeaderEx2.AntiAliasedText = false;
            this.columnHeaderEx2.CanCollapseExpand = false;
            this.columnHeaderEx2.CanDrag = true;
            this.columnHeaderEx2.CanEdit = false;
            this.columnHeaderEx2.CanEditMultiSelect = false;
            this.columnHeaderEx2.CanResize = true;
            this.columnHeaderEx2.CanShowHide = true;
            this.columnHeaderEx2.CanSort = true;
            this.columnHeaderEx2.CheckBoxImage = null;
            this.columnHeaderEx2.CheckBoxImageCount = 5;
            this.columnHeaderEx2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.columnHeaderEx2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.CollapseExpandImage = null;
            this.columnHeaderEx2.CollapseExpandImageCount = 2;
            this.columnHeaderEx2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OwnerDrawAlways;
            this.columnHeaderEx2.ColumnImage = null;
            this.columnHeaderEx2.ColumnImageCount = 1;
            this.columnHeaderEx2.ColumnImageCountEx = 1;
            this.columnHeaderEx2.ColumnImageEx = null;
            this.columnHeaderEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx2.Custom = false;
            this.columnHeaderEx2.Disabled = false;
            this.columnHeaderEx2.HasCheckBox = false;
            this.columnHeaderEx2.HasMultiLineText = false;
            this.columnHeaderEx2.HasRadioButton = false;
            this.columnHeaderEx2.HdrColumnImageCount = 1;
            this.columnHeaderEx2.HdrImageIndex = 0;
            this.columnHeaderEx2.HeaderImage = null;
            this.columnHeaderEx2.Hidden = false;
            this.columnHeaderEx2.ImageOffset = 4;
            this.columnHeaderEx2.IntegralHeight = false;
            this.columnHeaderEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx2.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx2.LinkLabel = false;
            this.columnHeaderEx2.RadioButtonImage = null;
            this.columnHeaderEx2.RadioButtonImageCount = 4;
            this.columnHeaderEx2.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx2.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx2, "columnHeaderEx2");
            this.columnHeaderEx2.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx2.TextEx = "";
            this.columnHeaderEx2.TextWrap = false;
            this.columnHeaderEx2.ToolTip = null;
            this.columnHeaderEx2.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx2.ValidateValue = false;
            this.columnHeaderEx2.WidthEx = 190;
            // 
            // columnHeaderEx3
            // 
            this.columnHeaderEx3.AllowDuplicateText = true;
            this.columnHeaderEx3.AntiAliasedText = false;
            this.columnHeaderEx3.CanCollapseExpand = false;
            this.columnHeaderEx3.CanDrag = true;
            this.columnHeaderEx3.CanEdit = false;
            this.columnHeaderEx3.CanEditMultiSelect = false;
            this.columnHeaderEx3.CanResize = true;
            this.columnHeaderEx3.CanShowHide = true;
            this.columnHeaderEx3.CanSort = true;
            this.columnHeaderEx3.CheckBoxImage = null;
            this.columnHeaderEx3.CheckBoxImageCount = 5;
            this.columnHeaderEx3.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.columnHeaderEx3.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx3.CollapseExpandImage = null;
            this.columnHeaderEx3.CollapseExpandImageCount = 2;
            this.columnHeaderEx3.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx3.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OwnerDrawAlways;
            this.columnHeaderEx3.ColumnImage = null;
            this.columnHeaderEx3.ColumnImageCount = 1;
            this.columnHeaderEx3.ColumnImageCountEx = 1;
            this.columnHeaderEx3.ColumnImageEx = null;
            this.columnHeaderEx3.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx3.Custom = false;
            this.columnHeaderEx3.Disabled = false;
            this.columnHeaderEx3.HasCheckBox = false;
            this.columnHeaderEx3.HasMultiLineText = false;
            this.columnHeaderEx3.HasRadioButton = false;
            this.columnHeaderEx3.HdrColumnImageCount = 1;
            this.columnHeaderEx3.HdrImageIndex = 0;
            this.columnHeaderEx3.HeaderImage = null;
            this.columnHeaderEx3.Hidden = false;
            this.columnHeaderEx3.ImageOffset = 4;
            this.columnHeaderEx3.IntegralHeight = false;
            this.columnHeaderEx3.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx3.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx3.LinkLabel = false;
            this.columnHeaderEx3.RadioButtonImage = null;
            this.columnHeaderEx3.RadioButtonImageCount = 4;
            this.columnHeaderEx3.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx3.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx3.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx3, "columnHeaderEx3");
            this.columnHeaderEx3.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx3.TextEx = "";
            this.columnHeaderEx3.TextWrap = false;
            this.columnHeaderEx3.ToolTip = null;
            this.columnHeaderEx3.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx3.ValidateValue = false;
            this.columnHeaderEx3.WidthEx = 60;
            // 
            // columnHeaderEx4
            // 
            this.columnHeaderEx4.AllowDuplicateText = true;
            this.columnHeaderEx4.AntiAliasedText = false;
            this.columnHeaderEx4.CanCollapseExpand = false;
            this.columnHeaderEx4.CanDrag = true;
            this.columnHeaderEx4.CanEdit = false;
            this.columnHeaderEx4.CanEditMultiSelect = false;
            this.columnHeaderEx4.CanResize = true;
            this.columnHeaderEx4.CanShowHide = true;
            this.columnHeaderEx4.CanSort = true;
            this.columnHeaderEx4.CheckBoxImage = null;
            this.columnHeaderEx4.CheckBoxImageCount = 5;
            this.columnHeaderEx4.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.columnHeaderEx4.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx4.CollapseExpandImage = null;
            this.columnHeaderEx4.CollapseExpandImageCount = 2;
            this.columnHeaderEx4.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx4.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OwnerDrawAlways;
            this.columnHeaderEx4.ColumnImage = null;
            this.columnHeaderEx4.ColumnImageCount = 1;
            this.columnHeaderEx4.ColumnImageCountEx = 1;
            this.columnHeaderEx4.ColumnImageEx = null;
            this.columnHeaderEx4.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx4.Custom = false;
            this.columnHeaderEx4.Disabled = false;
            this.columnHeaderEx4.HasCheckBox = false;
            this.columnHeaderEx4.HasMultiLineText = false;
            this.columnHeaderEx4.HasRadioButton = false;
            this.columnHeaderEx4.HdrColumnImageCount = 1;
            this.columnHeaderEx4.HdrImageIndex = 0;
            this.columnHeaderEx4.HeaderImage = null;
            this.columnHeaderEx4.Hidden = false;
            this.columnHeaderEx4.ImageOffset = 4;
            this.columnHeaderEx4.IntegralHeight = false;
            this.columnHeaderEx4.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx4.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx4.LinkLabel = false;
            this.columnHeaderEx4.RadioButtonImage = null;
            this.columnHeaderEx4.RadioButtonImageCount = 4;
            this.columnHeaderEx4.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx4.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx4.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx4, "columnHeaderEx4");
            this.columnHeaderEx4.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx4.TextEx = "";
            this.columnHeaderEx4.TextWrap = false;
            this.columnHeaderEx4.ToolTip = null;
            this.columnHeaderEx4.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx4.ValidateValue = false;
            this.columnHeaderEx4.WidthEx = 60;
            // 
            // columnHeaderEx5
            // 
            this.columnHeaderEx5.AllowDuplicateText = true;
            this.columnHeaderEx5.AntiAliasedText = false;
            this.columnHeaderEx5.CanCollapseExpand = false;
            this.columnHeaderEx5.CanDrag = true;
            this.columnHeaderEx5.CanEdit = false;
            this.columnHeaderEx5.CanEditMultiSelect = false;
            this.columnHeaderEx5.CanResize = true;
            this.columnHeaderEx5.CanShowHide = true;
            this.columnHeaderEx5.CanSort = true;
            this.columnHeaderEx5.CheckBoxImage = null;
            this.columnHeaderEx5.CheckBoxImageCount = 5;
            this.columnHeaderEx5.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.columnHeaderEx5.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx5.CollapseExpandImage = null;
            this.columnHeaderEx5.CollapseExpandImageCount = 2;
            this.columnHeaderEx5.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx5.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OwnerDrawAlways;
            this.columnHeaderEx5.ColumnImage = null;
            this.columnHeaderEx5.ColumnImageCount = 1;
            this.columnHeaderEx5.ColumnImageCountEx = 1;
            this.columnHeaderEx5.ColumnImageEx = null;
            this.columnHeaderEx5.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx5.Custom = false;
            this.columnHeaderEx5.Disabled = false;
            this.columnHeaderEx5.HasCheckBox = false;
            this.columnHeaderEx5.HasMultiLineText = false;
            this.columnHeaderEx5.HasRadioButton = false;
            this.columnHeaderEx5.HdrColumnImageCount = 1;
            this.columnHeaderEx5.HdrImageIndex = 0;
            this.columnHeaderEx5.HeaderImage = null;
            this.columnHeaderEx5.Hidden = false;
            this.columnHeaderEx5.ImageOffset = 4;
            this.columnHeaderEx5.IntegralHeight = false;
            this.columnHeaderEx5.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx5.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx5.LinkLabel = false;
            this.columnHeaderEx5.RadioButtonImage = null;
            this.columnHeaderEx5.RadioButtonImageCount = 4;
            this.columnHeaderEx5.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx5.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx5.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx5, "columnHeaderEx5");
            this.columnHeaderEx5.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx5.TextEx = "";
            this.columnHeaderEx5.TextWrap = false;
            this.columnHeaderEx5.ToolTip = null;
            this.columnHeaderEx5.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx5.ValidateValue = false;
            this.columnHeaderEx5.WidthEx = 60;
            // 
            // columnHeaderEx6
            // 
            this.columnHeaderEx6.AllowDuplicateText = true;
            this.columnHeaderEx6.AntiAliasedText = false;
            this.columnHeaderEx6.CanCollapseExpand = false;
            this.columnHeaderEx6.CanDrag = true;
            this.columnHeaderEx6.CanEdit = false;
            this.columnHeaderEx6.CanEditMultiSelect = false;
            this.columnHeaderEx6.CanResize = true;
            this.columnHeaderEx6.CanShowHide = true;
            this.columnHeaderEx6.CanSort = true;
            this.columnHeaderEx6.CheckBoxImage = null;
            this.columnHeaderEx6.CheckBoxImageCount = 5;
            this.columnHeaderEx6.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.columnHeaderEx6.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx6.CollapseExpandImage = null;
            this.columnHeaderEx6.CollapseExpandImageCount = 2;
            this.columnHeaderEx6.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx6.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OwnerDrawAlways;
            this.columnHeaderEx6.ColumnImage = null;
            this.columnHeaderEx6.ColumnImageCount = 1;
            this.columnHeaderEx6.ColumnImageCountEx = 1;
            this.columnHeaderEx6.ColumnImageEx = null;
            this.columnHeaderEx6.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx6.Custom = false;
            this.columnHeaderEx6.Disabled = false;
            this.columnHeaderEx6.HasCheckBox = false;
            this.columnHeaderEx6.HasMultiLineText = false;
            this.columnHeaderEx6.HasRadioButton = false;
            this.columnHeaderEx6.HdrColumnImageCount = 1;
            this.columnHeaderEx6.HdrImageIndex = 0;
            this.columnHeaderEx6.HeaderImage = null;
            this.columnHeaderEx6.Hidden = false;
            this.columnHeaderEx6.ImageOffset = 4;
            this.columnHeaderEx6.IntegralHeight = false;
            this.columnHeaderEx6.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx6.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx6.LinkLabel = false;
            this.columnHeaderEx6.RadioButtonImage = null;
            this.columnHeaderEx6.RadioButtonImageCount = 4;
            this.columnHeaderEx6.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx6.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx6.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx6, "columnHeaderEx6");
            this.columnHeaderEx6.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx6.TextEx = "";
            this.columnHeaderEx6.TextWrap = false;
            this.columnHeaderEx6.ToolTip = null;
            this.columnHeaderEx6.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx6.ValidateValue = false;
            this.columnHeaderEx6.WidthEx = 100;
            // 
            // columnHeaderEx7
            // 
            this.columnHeaderEx7.AllowDuplicateText = true;
            this.columnHeaderEx7.AntiAliasedText = false;
            this.columnHeaderEx7.CanCollapseExpand = false;
            this.columnHeaderEx7.CanDrag = true;
            this.columnHeaderEx7.CanEdit = false;
            this.columnHeaderEx7.CanEditMultiSelect = false;
            this.columnHeaderEx7.CanResize = true;
            this.columnHeaderEx7.CanShowHide = true;
            this.columnHeaderEx7.CanSort = true;
            this.columnHeaderEx7.CheckBoxImage = null;
            this.columnHeaderEx7.CheckBoxImageCount = 5;
            this.columnHeaderEx7.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
            this.columnHeaderEx7.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx7.CollapseExpandImage = null;
            this.columnHeaderEx7.CollapseExpandImageCount = 2;
            this.columnHeaderEx7.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx7.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OwnerDrawAlways;
            this.columnHeaderEx7.ColumnImage = null;
            this.columnHeaderEx7.ColumnImageCount = 1;
            this.columnHeaderEx7.ColumnImageCountEx = 1;
            this.columnHeaderEx7.ColumnImageEx = null;
            this.columnHeaderEx7.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
            this.columnHeaderEx7.Custom = false;
            this.columnHeaderEx7.Disabled = false;
            this.columnHeaderEx7.HasCheckBox = false;
            this.columnHeaderEx7.HasMultiLineText = false;
            this.columnHeaderEx7.HasRadioButton = false;
            this.columnHeaderEx7.HdrColumnImageCount = 1;
            this.columnHeaderEx7.HdrImageIndex = 0;
            this.columnHeaderEx7.HeaderImage = null;
            this.columnHeaderEx7.Hidden = false;
            this.columnHeaderEx7.ImageOffset = 4;
            this.columnHeaderEx7.IntegralHeight = false;
            this.columnHeaderEx7.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.columnHeaderEx7.LinkColor = System.Drawing.Color.Blue;
            this.columnHeaderEx7.LinkLabel = false;
            this.columnHeaderEx7.RadioButtonImage = null;
            this.columnHeaderEx7.RadioButtonImageCount = 4;
            this.columnHeaderEx7.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx7.SortOrder = System.Windows.Forms.SortOrder.None;
            this.columnHeaderEx7.TagEx = null;
            resources.ApplyResources(this.columnHeaderEx7, "columnHeaderEx7");
            this.columnHeaderEx7.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.columnHeaderEx7.TextEx = "";
            this.columnHeaderEx7.TextWrap = false;
            this.columnHeaderEx7.ToolTip = null;
            this.columnHeaderEx7.TransparentColor = System.Drawing.Color.Empty;
            this.columnHeaderEx7.ValidateValue = false;
            this.columnHeaderEx7.WidthEx = 60;
            // 
            // LicenseList
            // 
            this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx1,
            this.columnHeaderEx2,
            this.columnHeaderEx3,
            this.columnHeaderEx4,
            this.columnHeaderEx5,
            this.columnHeaderEx6,
            this.columnHeaderEx7});
            this.ColumnsEx.Add(this.columnHeaderEx1);
            this.ColumnsEx.Add(this.columnHeaderEx2);
            this.ColumnsEx.Add(this.columnHeaderEx3);
            this.ColumnsEx.Add(this.columnHeaderEx4);
            this.ColumnsEx.Add(this.columnHeaderEx5);
            this.ColumnsEx.Add(this.columnHeaderEx6);
            this.ColumnsEx.Add(this.columnHeaderEx7);
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

      }
   }
}
