namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard
{
   partial class SelectDVPortsPage
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && ( components != null ))
         {
            components.Dispose();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SelectDVPortsPage ) );
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mLabelSelectHelpText = new System.Windows.Forms.Label();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.panel1 = new System.Windows.Forms.Panel();
         this.mListVNics = new EvteTo.CustomControls.ListViewEx();
         this.mColumnCheckBox = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnVirtualNetworkAdapter = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnSwitch = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnPGOrDVPort = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTopPanel.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTopPanel
         // 
         this.mTopPanel.Controls.Add( this.mLabelSelectHelpText );
         resources.ApplyResources( this.mTopPanel, "mTopPanel" );
         this.mTopPanel.Name = "mTopPanel";
         // 
         // mLabelSelectHelpText
         // 
         resources.ApplyResources( this.mLabelSelectHelpText, "mLabelSelectHelpText" );
         this.mLabelSelectHelpText.Name = "mLabelSelectHelpText";
         // 
         // splitter1
         // 
         resources.ApplyResources( this.splitter1, "splitter1" );
         this.splitter1.Name = "splitter1";
         this.splitter1.TabStop = false;
         // 
         // panel1
         // 
         this.panel1.Controls.Add( this.mListVNics );
         resources.ApplyResources( this.panel1, "panel1" );
         this.panel1.Name = "panel1";
         //
         // mListVNics
         // 
         this.mListVNics.AllowColumnReorder = true;
         this.mListVNics.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListVNics.AntiAliasedText = false;
         this.mListVNics.ApplyMultiSelectionChanges = false;
         this.mListVNics.AutoResizeVertical = false;
         this.mListVNics.AutoSizeColumn = false;
         this.mListVNics.AutoSizeLastCol = false;
         this.mListVNics.CacheFilteredItems = false;
         this.mListVNics.CanSelectColumn = true;
         this.mListVNics.CanSelectSubItem = true;
         this.mListVNics.CanShowHeaderContextMenu = true;
         this.mListVNics.CategoryFont = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
         this.mListVNics.CenterDraw = true;
         this.mListVNics.ChangeSelectionOnRightClick = true;
         this.mListVNics.CollapseExpandColumn = null;
         this.mListVNics.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.mColumnCheckBox,
            this.mColumnVirtualNetworkAdapter,
            this.mColumnSwitch,
            this.mColumnPGOrDVPort} );
         this.mListVNics.ColumnsEx.Add( this.mColumnCheckBox );
         this.mListVNics.ColumnsEx.Add( this.mColumnVirtualNetworkAdapter );
         this.mListVNics.ColumnsEx.Add( this.mColumnSwitch );
         this.mListVNics.ColumnsEx.Add( this.mColumnPGOrDVPort );
         this.mListVNics.ComboBoxAutoSuggest = false;
         this.mListVNics.DefaultFilterColumns = null;
         this.mListVNics.DefaultImageColumn = 0;
         this.mListVNics.DefaultImageColumnIndex = -1;
         this.mListVNics.DefaultInlineEditColumnIndex = -1;
         this.mListVNics.DefaultShowFiltering = false;
         this.mListVNics.DesignProp = true;
         this.mListVNics.DisplayMessage = "";
         resources.ApplyResources( this.mListVNics, "mListVNics" );
         this.mListVNics.DoubleBuffer = true;
         this.mListVNics.DrawGrid = false;
         this.mListVNics.EnableClipboardCopying = true;
         this.mListVNics.EnableContextMenu = true;
         this.mListVNics.EnableDelete = false;
         this.mListVNics.EnableDrag = true;
         this.mListVNics.EnableRename = true;
         this.mListVNics.EnableSetRedraw = true;
         this.mListVNics.EnableShowInView = false;
         this.mListVNics.EnableShowInViewColor = false;
         this.mListVNics.EnableSubitemSelection = false;
         this.mListVNics.EndDrag = false;
         this.mListVNics.EndTrack = false;
         this.mListVNics.EscapeEdit = false;
         this.mListVNics.FullRowSelect = true;
         this.mListVNics.HasEmbeddedControls = false;
         this.mListVNics.HasFilterControl = false;
         this.mListVNics.HeaderColumnsWidthProp = "";
         this.mListVNics.HeaderControlHeight = 17;
         this.mListVNics.HeaderControlIntegral = 1;
         this.mListVNics.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListVNics.InitialExpandState = true;
         this.mListVNics.InsertItems = false;
         this.mListVNics.IntegralHeight = false;
         this.mListVNics.ItemHeight = 17;
         this.mListVNics.Loading = false;
         this.mListVNics.MatrixView = false;
         this.mListVNics.MaxLengthInlineEditing = 80;
         this.mListVNics.Name = "mListVNics";
         this.mListVNics.PropagateCheckboxStates = true;
         this.mListVNics.RemoveSelectionOnClick = true;
         this.mListVNics.RemovingItems = false;
         this.mListVNics.SavePropWhenDestroyed = false;
         this.mListVNics.SavePropWhenModified = true;
         this.mListVNics.ShowLines = false;
         this.mListVNics.SortedColumnProp = "";
         this.mListVNics.SubitemSelectionIndex = -1;
         this.mListVNics.TopLevelContextMenu = true;
         this.mListVNics.UseCompatibleStateImageBehavior = false;
         this.mListVNics.UseDefaultLinkColor = true;
         this.mListVNics.UseHeaderFont = true;
         this.mListVNics.UseInitialExpandState = true;
         this.mListVNics.View = System.Windows.Forms.View.Details;
         this.mListVNics.CBSelectedChangedCommited += new EvteTo.CustomControls.CBSelectedChangedCommitedEventHandler( this.mListVNics_CBSelectedChangedCommited );
         //
         // mColumnCheckBox
         // 
         this.mColumnCheckBox.AllowDuplicateText = true;
         this.mColumnCheckBox.AntiAliasedText = false;
         this.mColumnCheckBox.CanCollapseExpand = false;
         this.mColumnCheckBox.CanDisposeFont = true;
         this.mColumnCheckBox.CanDrag = true;
         this.mColumnCheckBox.CanEdit = false;
         this.mColumnCheckBox.CanEditMultiSelect = false;
         this.mColumnCheckBox.CanResize = false;
         this.mColumnCheckBox.CanShowHide = true;
         this.mColumnCheckBox.CanSort = true;
         this.mColumnCheckBox.CheckBoxImage = null;
         this.mColumnCheckBox.CheckBoxImageCount = 5;
         this.mColumnCheckBox.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Checked;
         this.mColumnCheckBox.CheckBoxTransparentColor = System.Drawing.Color.White;
         this.mColumnCheckBox.CollapseExpandImage = null;
         this.mColumnCheckBox.CollapseExpandImageCount = 2;
         this.mColumnCheckBox.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCheckBox.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnCheckBox.ColumnImage = ( ( System.Drawing.Bitmap ) ( resources.GetObject( "mColumnCheckBox.ColumnImage" ) ) );
         this.mColumnCheckBox.ColumnImageCount = 5;
         this.mColumnCheckBox.ColumnImageCountEx = 1;
         this.mColumnCheckBox.ColumnImageEx = null;
         this.mColumnCheckBox.ColumnStyle = EvteTo.CustomControls.ColumnStyle.CheckBoxText;
         this.mColumnCheckBox.Custom = false;
         this.mColumnCheckBox.Disabled = false;
         this.mColumnCheckBox.HasCheckBox = false;
         this.mColumnCheckBox.HasMultiLineText = false;
         this.mColumnCheckBox.HasRadioButton = false;
         this.mColumnCheckBox.HdrColumnImageCount = 3;
         this.mColumnCheckBox.HdrImageIndex = 1;
         this.mColumnCheckBox.HeaderImage = ( ( System.Drawing.Bitmap ) ( resources.GetObject( "mColumnCheckBox.HeaderImage" ) ) );
         this.mColumnCheckBox.Hidden = false;
         this.mColumnCheckBox.ImageOffset = 4;
         this.mColumnCheckBox.IntegralHeight = false;
         this.mColumnCheckBox.LinkBehavior = EvteTo.CustomControls.LinkBehavior.Default;
         this.mColumnCheckBox.LinkColor = System.Drawing.Color.Blue;
         this.mColumnCheckBox.LinkLabel = false;
         this.mColumnCheckBox.RadioButtonImage = null;
         this.mColumnCheckBox.RadioButtonImageCount = 4;
         this.mColumnCheckBox.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCheckBox.Selected = false;
         this.mColumnCheckBox.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnCheckBox.TagEx = null;
         resources.ApplyResources( this.mColumnCheckBox, "mColumnCheckBox" );
         this.mColumnCheckBox.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnCheckBox.TextEx = "";
         this.mColumnCheckBox.TextWrap = false;
         this.mColumnCheckBox.ToolTip = null;
         this.mColumnCheckBox.TransparentColor = System.Drawing.Color.White;
         this.mColumnCheckBox.ValidateValue = false;
         this.mColumnCheckBox.WidthEx = 22;
         //
         // mColumnVirtualNetworkAdapter
         // 
         this.mColumnVirtualNetworkAdapter.AllowDuplicateText = true;
         this.mColumnVirtualNetworkAdapter.AntiAliasedText = false;
         this.mColumnVirtualNetworkAdapter.CanCollapseExpand = false;
         this.mColumnVirtualNetworkAdapter.CanDisposeFont = true;
         this.mColumnVirtualNetworkAdapter.CanDrag = true;
         this.mColumnVirtualNetworkAdapter.CanEdit = false;
         this.mColumnVirtualNetworkAdapter.CanEditMultiSelect = false;
         this.mColumnVirtualNetworkAdapter.CanResize = true;
         this.mColumnVirtualNetworkAdapter.CanShowHide = true;
         this.mColumnVirtualNetworkAdapter.CanSort = true;
         this.mColumnVirtualNetworkAdapter.CheckBoxImage = null;
         this.mColumnVirtualNetworkAdapter.CheckBoxImageCount = 5;
         this.mColumnVirtualNetworkAdapter.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnVirtualNetworkAdapter.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnVirtualNetworkAdapter.CollapseExpandImage = null;
         this.mColumnVirtualNetworkAdapter.CollapseExpandImageCount = 2;
         this.mColumnVirtualNetworkAdapter.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnVirtualNetworkAdapter.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnVirtualNetworkAdapter.ColumnImage = null;
         this.mColumnVirtualNetworkAdapter.ColumnImageCount = 1;
         this.mColumnVirtualNetworkAdapter.ColumnImageCountEx = 1;
         this.mColumnVirtualNetworkAdapter.ColumnImageEx = null;
         this.mColumnVirtualNetworkAdapter.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnVirtualNetworkAdapter.Custom = false;
         this.mColumnVirtualNetworkAdapter.Disabled = false;
         this.mColumnVirtualNetworkAdapter.HasCheckBox = false;
         this.mColumnVirtualNetworkAdapter.HasMultiLineText = false;
         this.mColumnVirtualNetworkAdapter.HasRadioButton = false;
         this.mColumnVirtualNetworkAdapter.HdrColumnImageCount = 1;
         this.mColumnVirtualNetworkAdapter.HdrImageIndex = 0;
         this.mColumnVirtualNetworkAdapter.HeaderImage = null;
         this.mColumnVirtualNetworkAdapter.Hidden = false;
         this.mColumnVirtualNetworkAdapter.ImageOffset = 4;
         this.mColumnVirtualNetworkAdapter.IntegralHeight = false;
         this.mColumnVirtualNetworkAdapter.LinkBehavior = EvteTo.CustomControls.LinkBehavior.Default;
         this.mColumnVirtualNetworkAdapter.LinkColor = System.Drawing.Color.Blue;
         this.mColumnVirtualNetworkAdapter.LinkLabel = false;
         this.mColumnVirtualNetworkAdapter.RadioButtonImage = null;
         this.mColumnVirtualNetworkAdapter.RadioButtonImageCount = 4;
         this.mColumnVirtualNetworkAdapter.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnVirtualNetworkAdapter.Selected = false;
         this.mColumnVirtualNetworkAdapter.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnVirtualNetworkAdapter.TagEx = null;
         resources.ApplyResources( this.mColumnVirtualNetworkAdapter, "mColumnVirtualNetworkAdapter" );
         this.mColumnVirtualNetworkAdapter.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnVirtualNetworkAdapter.TextEx = "";
         this.mColumnVirtualNetworkAdapter.TextWrap = false;
         this.mColumnVirtualNetworkAdapter.ToolTip = null;
         this.mColumnVirtualNetworkAdapter.TransparentColor = System.Drawing.Color.White;
         this.mColumnVirtualNetworkAdapter.ValidateValue = false;
         this.mColumnVirtualNetworkAdapter.WidthEx = 180;
         //
         // mColumnSwitch
         // 
         this.mColumnSwitch.AllowDuplicateText = true;
         this.mColumnSwitch.AntiAliasedText = false;
         this.mColumnSwitch.CanCollapseExpand = false;
         this.mColumnSwitch.CanDisposeFont = true;
         this.mColumnSwitch.CanDrag = true;
         this.mColumnSwitch.CanEdit = false;
         this.mColumnSwitch.CanEditMultiSelect = false;
         this.mColumnSwitch.CanResize = true;
         this.mColumnSwitch.CanShowHide = true;
         this.mColumnSwitch.CanSort = true;
         this.mColumnSwitch.CheckBoxImage = null;
         this.mColumnSwitch.CheckBoxImageCount = 5;
         this.mColumnSwitch.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnSwitch.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.CollapseExpandImage = null;
         this.mColumnSwitch.CollapseExpandImageCount = 2;
         this.mColumnSwitch.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnSwitch.ColumnImage = null;
         this.mColumnSwitch.ColumnImageCount = 1;
         this.mColumnSwitch.ColumnImageCountEx = 1;
         this.mColumnSwitch.ColumnImageEx = null;
         this.mColumnSwitch.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnSwitch.Custom = false;
         this.mColumnSwitch.Disabled = false;
         this.mColumnSwitch.HasCheckBox = false;
         this.mColumnSwitch.HasMultiLineText = false;
         this.mColumnSwitch.HasRadioButton = false;
         this.mColumnSwitch.HdrColumnImageCount = 1;
         this.mColumnSwitch.HdrImageIndex = 0;
         this.mColumnSwitch.HeaderImage = null;
         this.mColumnSwitch.Hidden = false;
         this.mColumnSwitch.ImageOffset = 4;
         this.mColumnSwitch.IntegralHeight = false;
         this.mColumnSwitch.LinkBehavior = EvteTo.CustomControls.LinkBehavior.Default;
         this.mColumnSwitch.LinkColor = System.Drawing.Color.Blue;
         this.mColumnSwitch.LinkLabel = false;
         this.mColumnSwitch.RadioButtonImage = null;
         this.mColumnSwitch.RadioButtonImageCount = 4;
         this.mColumnSwitch.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.Selected = false;
         this.mColumnSwitch.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnSwitch.TagEx = null;
         resources.ApplyResources( this.mColumnSwitch, "mColumnSwitch" );
         this.mColumnSwitch.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnSwitch.TextEx = "";
         this.mColumnSwitch.TextWrap = false;
         this.mColumnSwitch.ToolTip = null;
         this.mColumnSwitch.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.ValidateValue = false;
         this.mColumnSwitch.WidthEx = 100;
         //
         // mColumnPGOrDVPort
         // 
         this.mColumnPGOrDVPort.AllowDuplicateText = true;
         this.mColumnPGOrDVPort.AntiAliasedText = false;
         this.mColumnPGOrDVPort.CanCollapseExpand = false;
         this.mColumnPGOrDVPort.CanDisposeFont = true;
         this.mColumnPGOrDVPort.CanDrag = true;
         this.mColumnPGOrDVPort.CanEdit = true;
         this.mColumnPGOrDVPort.CanEditMultiSelect = false;
         this.mColumnPGOrDVPort.CanResize = true;
         this.mColumnPGOrDVPort.CanShowHide = true;
         this.mColumnPGOrDVPort.CanSort = true;
         this.mColumnPGOrDVPort.CheckBoxImage = null;
         this.mColumnPGOrDVPort.CheckBoxImageCount = 5;
         this.mColumnPGOrDVPort.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnPGOrDVPort.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPGOrDVPort.CollapseExpandImage = null;
         this.mColumnPGOrDVPort.CollapseExpandImageCount = 2;
         this.mColumnPGOrDVPort.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPGOrDVPort.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnPGOrDVPort.ColumnImage = null;
         this.mColumnPGOrDVPort.ColumnImageCount = 1;
         this.mColumnPGOrDVPort.ColumnImageCountEx = 1;
         this.mColumnPGOrDVPort.ColumnImageEx = null;
         this.mColumnPGOrDVPort.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnPGOrDVPort.Custom = false;
         this.mColumnPGOrDVPort.Disabled = false;
         this.mColumnPGOrDVPort.HasCheckBox = false;
         this.mColumnPGOrDVPort.HasMultiLineText = false;
         this.mColumnPGOrDVPort.HasRadioButton = false;
         this.mColumnPGOrDVPort.HdrColumnImageCount = 1;
         this.mColumnPGOrDVPort.HdrImageIndex = 0;
         this.mColumnPGOrDVPort.HeaderImage = null;
         this.mColumnPGOrDVPort.Hidden = false;
         this.mColumnPGOrDVPort.ImageOffset = 4;
         this.mColumnPGOrDVPort.IntegralHeight = false;
         this.mColumnPGOrDVPort.LinkBehavior = EvteTo.CustomControls.LinkBehavior.Default;
         this.mColumnPGOrDVPort.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPGOrDVPort.LinkLabel = false;
         this.mColumnPGOrDVPort.RadioButtonImage = null;
         this.mColumnPGOrDVPort.RadioButtonImageCount = 4;
         this.mColumnPGOrDVPort.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPGOrDVPort.Selected = false;
         this.mColumnPGOrDVPort.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnPGOrDVPort.TagEx = null;
         resources.ApplyResources( this.mColumnPGOrDVPort, "mColumnPGOrDVPort" );
         this.mColumnPGOrDVPort.TextBoxType = EvteTo.CustomControls.TextBoxType.Combo;
         this.mColumnPGOrDVPort.TextEx = "";
         this.mColumnPGOrDVPort.TextWrap = false;
         this.mColumnPGOrDVPort.ToolTip = null;
         this.mColumnPGOrDVPort.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnPGOrDVPort.ValidateValue = false;
         this.mColumnPGOrDVPort.WidthEx = 285;

         //
         // SelectDVPortsPage
         //
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.panel1 );
         this.Controls.Add( this.splitter1 );
         this.Controls.Add( this.mTopPanel );
         this.Name = "SelectDVPortsPage";
         this.mTopPanel.ResumeLayout( false );
         this.panel1.ResumeLayout( false );
         this.ResumeLayout( false );
      }

      #endregion

      private System.Windows.Forms.Panel mTopPanel;
   
      private System.Windows.Forms.Splitter splitter1;
      private EvteTo.CustomControls.ListViewEx mListVNics;
      private System.Windows.Forms.Panel panel1;
      
      private EvteTo.CustomControls.ColumnHeaderEx mColumnVirtualNetworkAdapter;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnSwitch;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPGOrDVPort;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnCheckBox;
      private System.Windows.Forms.Label mLabelSelectHelpText;
   }
}
