/*
 * Designer half of the child-links page. InitializeComponent builds a single-column details list,
 * applies resource values, adds the list to the control and hooks the Load handler that fills it.
 * Dispose releases the component container.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using VpxClientCommon;
using EvteTo.CustomControls;
using VpxClient.Voe.EditVApp;
using QuabeVia;

namespace VpxClient.Voe.EditVApp
{
   partial class OPChildLinks
   {
      #region Control Fields

      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.ListViewEx mChildLinksList;
      private EvteTo.CustomControls.ColumnHeaderEx mNameColumn;

      #endregion


      #region Dispose

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Managed parts are released only on the disposing path, and only if InitializeComponent
         // created the container.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion


      #region Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         ComponentResourceManager resources =
            new ComponentResourceManager(typeof(OPChildLinks));
         this.mChildLinksList = new EvteTo.CustomControls.ListViewEx();
         this.mNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mChildLinksList
         // 
         this.mChildLinksList.AllowColumnReorder = true;
         this.mChildLinksList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mChildLinksList.AntiAliasedText = false;
         this.mChildLinksList.ApplyMultiSelectionChanges = false;
         this.mChildLinksList.AutoResizeVertical = false;
         this.mChildLinksList.AutoSizeColumn = false;
         this.mChildLinksList.AutoSizeLastCol = false;
         this.mChildLinksList.CacheFilteredItems = false;
         this.mChildLinksList.CanSelectColumn = true;
         this.mChildLinksList.CanSelectSubItem = true;
         this.mChildLinksList.CanShowHeaderContextMenu = true;
         this.mChildLinksList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F,
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
         this.mChildLinksList.CenterDraw = true;
         this.mChildLinksList.ChangeSelectionOnRightClick = true;
         this.mChildLinksList.CollapseExpandColumn = null;
         this.mChildLinksList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mNameColumn});
         this.mChildLinksList.ColumnsEx.Add(this.mNameColumn);
         this.mChildLinksList.ComboBoxAutoSuggest = false;
         this.mChildLinksList.DefaultFilterColumns = null;
         this.mChildLinksList.DefaultImageColumn = 0;
         this.mChildLinksList.DefaultImageColumnIndex = -1;
         this.mChildLinksList.DefaultInlineEditColumnIndex = -1;
         this.mChildLinksList.DefaultShowFiltering = false;
         this.mChildLinksList.DesignProp = true;
         this.mChildLinksList.DisplayMessage = "";
         resources.ApplyResources(this.mChildLinksList, "mChildLinksList");
         this.mChildLinksList.DoubleBuffer = true;
         this.mChildLinksList.DrawGrid = false;
         this.mChildLinksList.EnableClipboardCopying = true;
         this.mChildLinksList.EnableContextMenu = true;
         this.mChildLinksList.EnableDelete = false;
         this.mChildLinksList.EnableDrag = true;
         this.mChildLinksList.EnableRename = true;
         this.mChildLinksList.EnableSetRedraw = true;
         this.mChildLinksList.EnableShowInView = false;
         this.mChildLinksList.EnableShowInViewColor = false;
         this.mChildLinksList.EnableSubitemSelection = false;
         this.mChildLinksList.EndDrag = false;
         this.mChildLinksList.EndTrack = true;
         this.mChildLinksList.EscapeEdit = false;
         this.mChildLinksList.FullRowSelect = true;
         this.mChildLinksList.HasEmbeddedControls = false;
         this.mChildLinksList.HasFilterControl = false;
         this.mChildLinksList.HeaderColumnsWidthProp = "";
         this.mChildLinksList.HeaderControlHeight = 17;
         this.mChildLinksList.HeaderControlIntegral = 1;
         this.mChildLinksList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
         this.mChildLinksList.InitialExpandState = true;
         this.mChildLinksList.InsertItems = false;
         this.mChildLinksList.IntegralHeight = false;
         this.mChildLinksList.ItemHeight = 17;
         this.mChildLinksList.Loading = false;
         this.mChildLinksList.MatrixView = false;
         this.mChildLinksList.MaxLengthInlineEditing = 80;
         this.mChildLinksList.Name = "mChildLinksList";
         this.mChildLinksList.PropagateCheckboxStates = true;
         this.mChildLinksList.RemoveSelectionOnClick = true;
         this.mChildLinksList.RemovingItems = false;
         this.mChildLinksList.SavePropWhenDestroyed = false;
         this.mChildLinksList.SavePropWhenModified = true;
         this.mChildLinksList.ShowLines = false;
         this.mChildLinksList.SortedColumnProp = "";
         this.mChildLinksList.SubitemSelectionIndex = -1;
         this.mChildLinksList.TopLevelContextMenu = true;
         this.mChildLinksList.UseCompatibleStateImageBehavior = false;
         this.mChildLinksList.UseDefaultLinkColor = true;
         this.mChildLinksList.UseHeaderFont = true;
         this.mChildLinksList.UseInitialExpandState = true;
         this.mChildLinksList.View = System.Windows.Forms.View.Details;
         // 
         // mNameColumn
         // 
         this.mNameColumn.AllowDuplicateText = true;
         this.mNameColumn.AntiAliasedText = false;
         this.mNameColumn.CanCollapseExpand = false;
         this.mNameColumn.CanDisposeFont = true;
         this.mNameColumn.CanDrag = true;
         this.mNameColumn.CanEdit = false;
         this.mNameColumn.CanEditMultiSelect = false;
         this.mNameColumn.CanResize = true;
         this.mNameColumn.CanShowHide = true;
         this.mNameColumn.CanSort = true;
         this.mNameColumn.CheckBoxImage = null;
         this.mNameColumn.CheckBoxImageCount = 5;
         this.mNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.CollapseExpandImage = null;
         this.mNameColumn.CollapseExpandImageCount = 2;
         this.mNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
         this.mNameColumn.ColumnImage = null;
         this.mNameColumn.ColumnImageCount = 1;
         this.mNameColumn.ColumnImageCountEx = 1;
         this.mNameColumn.ColumnImageEx = null;
         this.mNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Fixed;
         this.mNameColumn.Custom = false;
         this.mNameColumn.Disabled = false;
         this.mNameColumn.HasCheckBox = false;
         this.mNameColumn.HasMultiLineText = false;
         this.mNameColumn.HasRadioButton = false;
         this.mNameColumn.HdrColumnImageCount = 1;
         this.mNameColumn.HdrImageIndex = 0;
         this.mNameColumn.HeaderImage = null;
         this.mNameColumn.Hidden = false;
         this.mNameColumn.ImageOffset = ((byte)(4));
         this.mNameColumn.IntegralHeight = false;
         this.mNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mNameColumn.LinkLabel = false;
         this.mNameColumn.RadioButtonImage = null;
         this.mNameColumn.RadioButtonImageCount = 6;
         this.mNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.Selected = false;
         this.mNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mNameColumn.TagEx = null;
         resources.ApplyResources(this.mNameColumn, "mNameColumn");
         this.mNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Alphanumeric;
         this.mNameColumn.TextEx = "";
         this.mNameColumn.TextWrap = false;
         this.mNameColumn.ToolTip = ((string)(null));
         this.mNameColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mNameColumn.ValidateValue = false;
         this.mNameColumn.WidthEx = 404;
         // 
         // OPChildLinks
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mChildLinksList);
         this.Name = "OPChildLinks";
         this.Load += new System.EventHandler(this.OPChildLinks_Load);
         this.ResumeLayout(false);

      }

      #endregion
   }
}
