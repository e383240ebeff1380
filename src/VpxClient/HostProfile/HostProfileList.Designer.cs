namespace VpxClient.HostProfile
{
   partial class HostProfileList
   {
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

      #region Component Designer generated code

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostProfileList));
           this.mProfileList = new EvteTo.CustomControls.ListViewEx();
           this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
           this.columnHeaderEx2 = new EvteTo.CustomControls.ColumnHeaderEx();
           this.SuspendLayout();
           // 
           // mProfileList
           // 
           this.mProfileList.AllowColumnReorder = true;
           this.mProfileList.AntiAliasedText = false;
           this.mProfileList.ApplyMultiSelectionChanges = false;
           this.mProfileList.AutoResizeVertical = false;
           this.mProfileList.AutoSizeColumn = false;
           this.mProfileList.AutoSizeLastCol = false;
           this.mProfileList.CacheFilteredItems = false;
           this.mProfileList.CanShowHeaderContextMenu = true;
           this.mProfileList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.mProfileList.CenterDraw = true;
           this.mProfileList.ChangeSelectionOnRightClick = true;
           this.mProfileList.CollapseExpandColumn = null;
           this.mProfileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderEx1,
            this.columnHeaderEx2});
           this.mProfileList.ColumnsEx.Add(this.columnHeaderEx1);
           this.mProfileList.ColumnsEx.Add(this.columnHeaderEx2);
           this.mProfileList.ComboBoxAutoSuggest = false;
           this.mProfileList.DefaultFilterColumns = null;
           this.mProfileList.DefaultImageColumn = 0;
           this.mProfileList.DefaultImageColumnIndex = -1;
           this.mProfileList.DefaultInlineEditColumnIndex = -1;
           this.mProfileList.DefaultShowFiltering = false;
           this.mProfileList.DesignProp = true;
           this.mProfileList.DisplayMessage = "";
           this.mProfileList.DoubleBuffer = true;
           this.mProfileList.DrawGrid = false;
           this.mProfileList.EnableContextMenu = true;
           this.mProfileList.EnableDelete = false;
           this.mProfileList.EnableDrag = true;
           this.mProfileList.EnableRename = true;
           this.mProfileList.EnableSetRedraw = true;
           this.mProfileList.EnableShowInView = false;
           this.mProfileList.EnableShowInViewColor = false;
           this.mProfileList.EnableSubitemSelection = false;
           this.mProfileList.EndDrag = false;
           this.mProfileList.EndTrack = false;
           this.mProfileList.EscapeEdit = false;
           resources.ApplyResources(this.mProfileList, "mProfileList");
           this.mProfileList.FullRowSelect = true;
           this.mProfileList.HasEmbeddedControls = false;
           this.mProfileList.HasFilterControl = false;
           this.mProfileList.HeaderColumnsWidthProp = "";
           this.mProfileList.HeaderControlHeight = 17;
           this.mProfileList.HeaderControlIntegral = 1;
           this.mProfileList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.regular;
           this.mProfileList.InitialExpandState = true;
           this.mProfileList.InsertItems = false;
           this.mProfileList.IntegralHeight = false;
           this.mProfileList.ItemHeight = 17;
           this.mProfileList.Loading = false;
           this.mProfileList.MatrixView = false;
           this.mProfileList.MaxLengthInlineEditing = 80;
           this.mProfileList.Name = "mProfileList";
           this.mProfileList.PropagateCheckboxStates = true;
           this.mProfileList.RemoveSelectionOnClick = true;
           this.mProfileList.RemovingItems = false;
           this.mProfileList.SavePropWhenDestroyed = false;
           this.mProfileList.SavePropWhenModified = true;
           this.mProfileList.ShowLines = false;
           this.mProfileList.SortedColumnProp = "";
           this.mProfileList.SubitemSelectionIndex = -1;
           this.mProfileList.TopLevelContextMenu = true;
           this.mProfileList.UseCompatibleStateImageBehavior = false;
           this.mProfileList.UseHeaderFont = true;
           this.mProfileList.UseInitialExpandState = true;
           this.mProfileList.View = System.Windows.Forms.View.Details;
           this.mProfileList.SelectedIndexChanged += new System.EventHandler(this.mProfileList_SelectedIndexChanged);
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
           this.columnHeaderEx1.CheckBoxImageCount = ((short)(5));
           this.columnHeaderEx1.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxInactiveUnchecked;
           this.columnHeaderEx1.CheckBoxTransparentColor = System.Drawing.Color.Empty;
           this.columnHeaderEx1.CollapseExpandImage = null;
           this.columnHeaderEx1.CollapseExpandImageCount = ((short)(2));
           this.columnHeaderEx1.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
           this.columnHeaderEx1.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.regular;
           this.columnHeaderEx1.ColumnImage = null;
           this.columnHeaderEx1.ColumnImageCount = ((short)(1));
           this.columnHeaderEx1.ColumnImageCountEx = 1;
           this.columnHeaderEx1.ColumnImageEx = null;
           this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.headerText;
           this.columnHeaderEx1.Custom = false;
           this.columnHeaderEx1.Disabled = false;
           this.columnHeaderEx1.HasCheckBox = false;
           this.columnHeaderEx1.HasMultiLineText = false;
           this.columnHeaderEx1.HasRadioButton = false;
           this.columnHeaderEx1.HdrColumnImageCount = ((short)(1));
           this.columnHeaderEx1.HdrImageIndex = ((short)(0));
           this.columnHeaderEx1.HeaderImage = null;
           this.columnHeaderEx1.Hidden = false;
           this.columnHeaderEx1.ImageOffset = 4;
           this.columnHeaderEx1.IntegralHeight = false;
           this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.IEHover;
           this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
           this.columnHeaderEx1.LinkLabel = false;
           this.columnHeaderEx1.RadioButtonImage = null;
           this.columnHeaderEx1.RadioButtonImageCount = ((short)(4));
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
           this.columnHeaderEx1.WidthEx = 60;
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
           this.columnHeaderEx2.CheckBoxImageCount = ((short)(5));
           this.columnHeaderEx2.CheckBoxState = EvteTo.CustomControls.CheckBoxState.CheckBoxInactiveUnchecked;
           this.columnHeaderEx2.CheckBoxTransparentColor = System.Drawing.Color.Empty;
           this.columnHeaderEx2.CollapseExpandImage = null;
           this.columnHeaderEx2.CollapseExpandImageCount = ((short)(2));
           this.columnHeaderEx2.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
           this.columnHeaderEx2.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.regular;
           this.columnHeaderEx2.ColumnImage = null;
           this.columnHeaderEx2.ColumnImageCount = ((short)(1));
           this.columnHeaderEx2.ColumnImageCountEx = 1;
           this.columnHeaderEx2.ColumnImageEx = null;
           this.columnHeaderEx2.ColumnStyle = EvteTo.CustomControls.ColumnStyle.headerText;
           this.columnHeaderEx2.Custom = false;
           this.columnHeaderEx2.Disabled = false;
           this.columnHeaderEx2.HasCheckBox = false;
           this.columnHeaderEx2.HasMultiLineText = false;
           this.columnHeaderEx2.HasRadioButton = false;
           this.columnHeaderEx2.HdrColumnImageCount = ((short)(1));
           this.columnHeaderEx2.HdrImageIndex = ((short)(0));
           this.columnHeaderEx2.HeaderImage = null;
           this.columnHeaderEx2.Hidden = false;
           this.columnHeaderEx2.ImageOffset = 4;
           this.columnHeaderEx2.IntegralHeight = false;
           this.columnHeaderEx2.LinkBehavior = EvteTo.CustomControls.LinkBehavior.IEHover;
           this.columnHeaderEx2.LinkColor = System.Drawing.Color.Blue;
           this.columnHeaderEx2.LinkLabel = false;
           this.columnHeaderEx2.RadioButtonImage = null;
           this.columnHeaderEx2.RadioButtonImageCount = ((short)(4));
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
           this.columnHeaderEx2.WidthEx = 144;
           // 
           // HostProfileList
           // 
           this.Controls.Add(this.mProfileList);
           resources.ApplyResources(this, "$this");
           this.Name = "HostProfileList";
           this.ResumeLayout(false);

      }
      #endregion
      private EvteTo.CustomControls.ListViewEx mProfileList;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx2;



   }
}
