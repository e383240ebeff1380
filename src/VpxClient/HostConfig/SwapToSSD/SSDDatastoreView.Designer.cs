using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.HostConfig.SwapToSSD
{
   public class SSDDatastoreView : ViewData
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private SSDDatastoreList mDatastoreList;
      private ColumnHeaderEx mColumnIdentification;
      private ColumnHeaderEx mColumnCapacity;
      private ColumnHeaderEx mColumnCacheSpace;
      private ColumnHeaderEx mColumnFreeSpace;

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      public SSDDatastoreList DatastoreList
      {
         get
         {
            return mDatastoreList;
         }
      }

      public SSDDatastoreView()
      {
         InitializeComponent();
         mDatastoreList.EnableSorting(2);
         InitializeImages();
      }

      public Vmomi.Datastore GetSelectedDatastore()
      {
         return mDatastoreList.GetSelectedDatastore();
      }

      public long GetCacheSpaceForSelectedDatastore()
      {
         return mDatastoreList.GetCacheSpaceForSelectedDatastore();
      }

      public long GetFreeSpaceForSelectedDatastore()
      {
         return mDatastoreList.GetFreeSpaceForSelectedDatastore();
      }

      private void InitializeImages()
      {
         mColumnIdentification.AddColumnImage(Resource.GetImage("icons/datastore"));
         mColumnIdentification.ColumnImageCount = 1;
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null)
            {
               components.Dispose();
            }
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
          this.components = new System.ComponentModel.Container();
         this.mDatastoreList = new SSDDatastoreList();
         this.mColumnIdentification = new ColumnHeaderEx();
         this.mColumnCapacity = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mColumnCacheSpace = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mColumnFreeSpace = new EvteTo.CustomControls.ColumnHeaderEx();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SSDDatastoreView));
          this.SuspendLayout();
         //
         // mDatastoreList
         //
          this.mDatastoreList.AllowColumnReorder = true;
          this.mDatastoreList.AlwaysFireBeforeAfterSelectEvent = false;
          resources.ApplyResources(this.mDatastoreList, "mDatastoreList");
         this.mDatastoreList.AntiAliasedText = false;
         this.mDatastoreList.ApplyMultiSelectionChanges = false;
         this.mDatastoreList.AutoResizeVertical = false;
         this.mDatastoreList.AutoSizeColumn = false;
         this.mDatastoreList.AutoSizeLastCol = false;
         this.mDatastoreList.CacheFilteredItems = false;
         this.mDatastoreList.CanSelectColumn = true;
         this.mDatastoreList.CanSelectSubItem = true;
         this.mDatastoreList.CanShowHeaderContextMenu = true;
         this.mDatastoreList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mDatastoreList.CenterDraw = true;
         this.mDatastoreList.ChangeSelectionOnRightClick = true;
         this.mDatastoreList.CollapseExpandColumn = null;
         this.mDatastoreList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnIdentification,
            this.mColumnCapacity,
            this.mColumnCacheSpace,
            this.mColumnFreeSpace});
         this.mDatastoreList.ColumnsEx.Add(this.mColumnIdentification);
         this.mDatastoreList.ColumnsEx.Add(this.mColumnCapacity);
          this.mDatastoreList.ColumnsEx.Add(this.mColumnCacheSpace);
          this.mDatastoreList.ColumnsEx.Add(this.mColumnFreeSpace);
          this.mDatastoreList.ComboBoxAutoSuggest = false;
         this.mDatastoreList.Content = this.mDatastoreList;
         this.mDatastoreList.DefaultFilterColumns = null;
         this.mDatastoreList.DefaultImageColumn = 0;
         this.mDatastoreList.DefaultImageColumnIndex = -1;
         this.mDatastoreList.DefaultInlineEditColumnIndex = -1;
         this.mDatastoreList.DefaultShowFiltering = false;
         this.mDatastoreList.DesignProp = false;
         this.mDatastoreList.DisplayMessage = "";
         this.mDatastoreList.DoubleBuffer = true;
         this.mDatastoreList.DrawGrid = false;
         this.mDatastoreList.EnableClipboardCopying = true;
         this.mDatastoreList.EnableContextMenu = true;
         this.mDatastoreList.EnableDelete = false;
         this.mDatastoreList.EnableDrag = true;
         this.mDatastoreList.EnableRename = true;
         this.mDatastoreList.EnableSetRedraw = true;
         this.mDatastoreList.EnableShowInView = false;
         this.mDatastoreList.EnableShowInViewColor = false;
         this.mDatastoreList.EnableSubitemSelection = false;
         this.mDatastoreList.EndDrag = false;
         this.mDatastoreList.EndTrack = false;
         this.mDatastoreList.EscapeEdit = false;
         this.mDatastoreList.Filtered = false;
         this.mDatastoreList.FullRowSelect = true;
         this.mDatastoreList.HasEmbeddedControls = false;
         this.mDatastoreList.HasFilterControl = false;
         this.mDatastoreList.HeaderColumnsWidthProp = "";
         this.mDatastoreList.HeaderControlHeight = 17;
         this.mDatastoreList.HeaderControlIntegral = 1;
         this.mDatastoreList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mDatastoreList.InitialExpandState = true;
         this.mDatastoreList.InsertItems = false;
         this.mDatastoreList.IntegralHeight = false;
         this.mDatastoreList.ItemHeight = 17;
         this.mDatastoreList.Loading = false;
         this.mDatastoreList.MatrixView = false;
         this.mDatastoreList.MaxLengthInlineEditing = 80;
         this.mDatastoreList.MultiServerEnabled = false;
         this.mDatastoreList.Name = "mDatastoreList";
         this.mDatastoreList.Owner = null;
         this.mDatastoreList.Path = "";
         this.mDatastoreList.PropagateCheckboxStates = true;
         this.mDatastoreList.RawUpdatesListeners = null;
         this.mDatastoreList.RemoveSelectionOnClick = true;
         this.mDatastoreList.RemovingItems = false;
         this.mDatastoreList.SavePropWhenDestroyed = false;
         this.mDatastoreList.SavePropWhenModified = true;
         this.mDatastoreList.ShowLines = false;
         this.mDatastoreList.SortedColumnProp = "";
         this.mDatastoreList.SubitemSelectionIndex = -1;
         this.mDatastoreList.TopLevelContextMenu = true;
         this.mDatastoreList.UseCompatibleStateImageBehavior = false;
         this.mDatastoreList.UseDefaultLinkColor = true;
         this.mDatastoreList.UseHeaderFont = true;
         this.mDatastoreList.UseInitialExpandState = true;
         this.mDatastoreList.View = System.Windows.Forms.View.Details;
         this.mDatastoreList.VimContext = null;
         //
         // mColumnIdentification
         //
         this.mColumnIdentification.AllowDuplicateText = true;
         this.mColumnIdentification.AntiAliasedText = false;
         this.mColumnIdentification.CanCollapseExpand = false;
         this.mColumnIdentification.CanDisposeFont = true;
         this.mColumnIdentification.CanDrag = true;
         this.mColumnIdentification.CanEdit = false;
         this.mColumnIdentification.CanEditMultiSelect = false;
         this.mColumnIdentification.CanResize = true;
         this.mColumnIdentification.CanShowHide = true;
         this.mColumnIdentification.CanSort = true;
         this.mColumnIdentification.CheckBoxImage = null;
         this.mColumnIdentification.CheckBoxImageCount = 5;
         this.mColumnIdentification.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheckedEnabled;
         this.mColumnIdentification.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnIdentification.CollapseExpandImage = null;
         this.mColumnIdentification.CollapseExpandImageCount = 2;
         this.mColumnIdentification.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnIdentification.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mColumnIdentification.ColumnImage = null;
         this.mColumnIdentification.ColumnImageCount = 1;
         this.mColumnIdentification.ColumnImageCountEx = 1;
         this.mColumnIdentification.ColumnImageEx = null;
         this.mColumnIdentification.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HdrAndColumnImage;
         this.mColumnIdentification.Custom = false;
         this.mColumnIdentification.Disabled = false;
         this.mColumnIdentification.HasCheckBox = false;
         this.mColumnIdentification.HasMultiLineText = false;
         this.mColumnIdentification.HasRadioButton = false;
         this.mColumnIdentification.HdrColumnImageCount = 1;
         this.mColumnIdentification.HdrImageIndex = 0;
         this.mColumnIdentification.HeaderImage = null;
         this.mColumnIdentification.Hidden = false;
         this.mColumnIdentification.ImageOffset = 4;
         this.mColumnIdentification.IntegralHeight = false;
         this.mColumnIdentification.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnIdentification.LinkColor = System.Drawing.Color.Blue;
         this.mColumnIdentification.LinkLabel = false;
         this.mColumnIdentification.RadioButtonImage = null;
         this.mColumnIdentification.RadioButtonImageCount = 6;
         this.mColumnIdentification.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnIdentification.Selected = false;
         this.mColumnIdentification.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnIdentification.TagEx = null;
         resources.ApplyResources(this.mColumnIdentification, "mColumnIdentification");
         this.mColumnIdentification.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnIdentification.TextEx = "";
         this.mColumnIdentification.TextWrap = false;
         this.mColumnIdentification.ToolTip = null;
         this.mColumnIdentification.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnIdentification.ValidateValue = false;
         this.mColumnIdentification.WidthEx = 250;
         //
         // mColumnCapacity
         //
         this.mColumnCapacity.AllowDuplicateText = true;
         this.mColumnCapacity.AntiAliasedText = false;
         this.mColumnCapacity.CanCollapseExpand = false;
         this.mColumnCapacity.CanDisposeFont = true;
         this.mColumnCapacity.CanDrag = true;
         this.mColumnCapacity.CanEdit = false;
         this.mColumnCapacity.CanEditMultiSelect = false;
         this.mColumnCapacity.CanResize = true;
         this.mColumnCapacity.CanShowHide = true;
         this.mColumnCapacity.CanSort = true;
         this.mColumnCapacity.CheckBoxImage = null;
         this.mColumnCapacity.CheckBoxImageCount = 5;
         this.mColumnCapacity.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheckedEnabled;
         this.mColumnCapacity.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCapacity.CollapseExpandImage = null;
         this.mColumnCapacity.CollapseExpandImageCount = 2;
         this.mColumnCapacity.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCapacity.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mColumnCapacity.ColumnImage = null;
         this.mColumnCapacity.ColumnImageCount = 1;
         this.mColumnCapacity.ColumnImageCountEx = 1;
         this.mColumnCapacity.ColumnImageEx = null;
         this.mColumnCapacity.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HdrOrColumnImage;
         this.mColumnCapacity.Custom = false;
         this.mColumnCapacity.Disabled = false;
         this.mColumnCapacity.HasCheckBox = false;
         this.mColumnCapacity.HasMultiLineText = false;
         this.mColumnCapacity.HasRadioButton = false;
         this.mColumnCapacity.HdrColumnImageCount = 1;
         this.mColumnCapacity.HdrImageIndex = 0;
         this.mColumnCapacity.HeaderImage = null;
         this.mColumnCapacity.Hidden = false;
         this.mColumnCapacity.ImageOffset = 4;
         this.mColumnCapacity.IntegralHeight = false;
         this.mColumnCapacity.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnCapacity.LinkColor = System.Drawing.Color.Blue;
         this.mColumnCapacity.LinkLabel = false;
         this.mColumnCapacity.RadioButtonImage = null;
         this.mColumnCapacity.RadioButtonImageCount = 6;
         this.mColumnCapacity.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCapacity.Selected = false;
         this.mColumnCapacity.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnCapacity.TagEx = null;
         resources.ApplyResources(this.mColumnCapacity, "mColumnCapacity");
         this.mColumnCapacity.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnCapacity.TextEx = "";
         this.mColumnCapacity.TextWrap = false;
         this.mColumnCapacity.ToolTip = null;
         this.mColumnCapacity.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnCapacity.ValidateValue = false;
         this.mColumnCapacity.WidthEx = 120;
         //
         // mColumnCacheSpace
         //
         this.mColumnCacheSpace.AllowDuplicateText = true;
         this.mColumnCacheSpace.AntiAliasedText = false;
         this.mColumnCacheSpace.CanCollapseExpand = false;
         this.mColumnCacheSpace.CanDisposeFont = true;
         this.mColumnCacheSpace.CanDrag = true;
         this.mColumnCacheSpace.CanEdit = false;
         this.mColumnCacheSpace.CanEditMultiSelect = false;
         this.mColumnCacheSpace.CanResize = true;
         this.mColumnCacheSpace.CanShowHide = true;
         this.mColumnCacheSpace.CanSort = true;
         this.mColumnCacheSpace.CheckBoxImage = null;
         this.mColumnCacheSpace.CheckBoxImageCount = 5;
         this.mColumnCacheSpace.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheckedEnabled;
         this.mColumnCacheSpace.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCacheSpace.CollapseExpandImage = null;
         this.mColumnCacheSpace.CollapseExpandImageCount = 2;
         this.mColumnCacheSpace.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCacheSpace.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mColumnCacheSpace.ColumnImage = null;
         this.mColumnCacheSpace.ColumnImageCount = 1;
         this.mColumnCacheSpace.ColumnImageCountEx = 1;
         this.mColumnCacheSpace.ColumnImageEx = null;
         this.mColumnCacheSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HdrOrColumnImage;
         this.mColumnCacheSpace.Custom = false;
         this.mColumnCacheSpace.Disabled = false;
         this.mColumnCacheSpace.HasCheckBox = false;
         this.mColumnCacheSpace.HasMultiLineText = false;
         this.mColumnCacheSpace.HasRadioButton = false;
         this.mColumnCacheSpace.HdrColumnImageCount = 1;
         this.mColumnCacheSpace.HdrImageIndex = 0;
         this.mColumnCacheSpace.HeaderImage = null;
         this.mColumnCacheSpace.Hidden = false;
         this.mColumnCacheSpace.ImageOffset = 4;
         this.mColumnCacheSpace.IntegralHeight = false;
         this.mColumnCacheSpace.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnCacheSpace.LinkColor = System.Drawing.Color.Blue;
         this.mColumnCacheSpace.LinkLabel = false;
         this.mColumnCacheSpace.RadioButtonImage = null;
         this.mColumnCacheSpace.RadioButtonImageCount = 6;
         this.mColumnCacheSpace.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCacheSpace.Selected = false;
         this.mColumnCacheSpace.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnCacheSpace.TagEx = null;
         resources.ApplyResources(this.mColumnCacheSpace, "mColumnCacheSpace");
         this.mColumnCacheSpace.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnCacheSpace.TextEx = "";
         this.mColumnCacheSpace.TextWrap = false;
         this.mColumnCacheSpace.ToolTip = null;
         this.mColumnCacheSpace.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnCacheSpace.ValidateValue = false;
         this.mColumnCacheSpace.WidthEx = 120;
         //
         // mColumnFreeSpace
         //
         this.mColumnFreeSpace.AllowDuplicateText = true;
         this.mColumnFreeSpace.AntiAliasedText = false;
         this.mColumnFreeSpace.CanCollapseExpand = false;
         this.mColumnFreeSpace.CanDisposeFont = true;
         this.mColumnFreeSpace.CanDrag = true;
         this.mColumnFreeSpace.CanEdit = false;
         this.mColumnFreeSpace.CanEditMultiSelect = false;
         this.mColumnFreeSpace.CanResize = true;
         this.mColumnFreeSpace.CanShowHide = true;
         this.mColumnFreeSpace.CanSort = true;
         this.mColumnFreeSpace.CheckBoxImage = null;
         this.mColumnFreeSpace.CheckBoxImageCount = 5;
         this.mColumnFreeSpace.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnCheckedEnabled;
         this.mColumnFreeSpace.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnFreeSpace.CollapseExpandImage = null;
         this.mColumnFreeSpace.CollapseExpandImageCount = 2;
         this.mColumnFreeSpace.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnFreeSpace.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.mColumnFreeSpace.ColumnImage = null;
         this.mColumnFreeSpace.ColumnImageCount = 1;
         this.mColumnFreeSpace.ColumnImageCountEx = 1;
         this.mColumnFreeSpace.ColumnImageEx = null;
         this.mColumnFreeSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.HdrOrColumnImage;
         this.mColumnFreeSpace.Custom = false;
         this.mColumnFreeSpace.Disabled = false;
         this.mColumnFreeSpace.HasCheckBox = false;
         this.mColumnFreeSpace.HasMultiLineText = false;
         this.mColumnFreeSpace.HasRadioButton = false;
         this.mColumnFreeSpace.HdrColumnImageCount = 1;
         this.mColumnFreeSpace.HdrImageIndex = 0;
         this.mColumnFreeSpace.HeaderImage = null;
         this.mColumnFreeSpace.Hidden = false;
         this.mColumnFreeSpace.ImageOffset = 4;
         this.mColumnFreeSpace.IntegralHeight = false;
         this.mColumnFreeSpace.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnFreeSpace.LinkColor = System.Drawing.Color.Blue;
         this.mColumnFreeSpace.LinkLabel = false;
         this.mColumnFreeSpace.RadioButtonImage = null;
         this.mColumnFreeSpace.RadioButtonImageCount = 6;
         this.mColumnFreeSpace.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnFreeSpace.Selected = false;
         this.mColumnFreeSpace.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnFreeSpace.TagEx = null;
         resources.ApplyResources(this.mColumnFreeSpace, "mColumnFreeSpace");
         this.mColumnFreeSpace.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnFreeSpace.TextEx = "";
         this.mColumnFreeSpace.TextWrap = false;
         this.mColumnFreeSpace.ToolTip = null;
         this.mColumnFreeSpace.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnFreeSpace.ValidateValue = false;
         this.mColumnFreeSpace.WidthEx = 120;
         //
         // SSDDatastoreView
         //
          resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = Color.White;
         this.Controls.Add(mDatastoreList);
         this.Name = "SSDDatastoreView";
          this.ResumeLayout(false);
      }
      #endregion
   }
}
