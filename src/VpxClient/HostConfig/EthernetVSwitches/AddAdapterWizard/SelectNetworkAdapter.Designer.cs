namespace VpxClient.HostConfig.EthernetVSwitches.AddAdapterWizard
{
	partial class SelectNetworkAdapter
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectNetworkAdapter));
            this.mBackgroundPanel = new EvteTo.CustomControls.PanelEx();
            this.mAdapterList = new EvteTo.CustomControls.ListViewEx();
            this.mCheckColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mAdapterColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mSpeedColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mNetworksColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mAdapterDetailsGroupBox = new System.Windows.Forms.GroupBox();
            this.mAdapterDriver = new System.Windows.Forms.Label();
            this.staticDriver = new System.Windows.Forms.Label();
            this.mAdapterMACAddress = new System.Windows.Forms.Label();
            this.staticMACAddress = new System.Windows.Forms.Label();
            this.mAdapterLocation = new System.Windows.Forms.Label();
            this.staticLocation = new System.Windows.Forms.Label();
            this.mAdapterDetails = new System.Windows.Forms.Label();
            this.staticDetails = new System.Windows.Forms.Label();
            this.mBackgroundPanel.SuspendLayout();
            this.mAdapterDetailsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mBackgroundPanel
            // 
            resources.ApplyResources(this.mBackgroundPanel, "mBackgroundPanel");
            this.mBackgroundPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
            this.mBackgroundPanel.Controls.Add(this.mAdapterList);
            this.mBackgroundPanel.Controls.Add(this.mAdapterDetailsGroupBox);
            this.mBackgroundPanel.Controls.Add(this.staticDetails);
            this.mBackgroundPanel.Name = "mBackgroundPanel";
            this.mBackgroundPanel.Side = System.Windows.Forms.Border3DSide.All;
            // 
            // mAdapterList
            // 
            this.mAdapterList.AllowColumnReorder = true;
            this.mAdapterList.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources(this.mAdapterList, "mAdapterList");
            this.mAdapterList.AntiAliasedText = false;
            this.mAdapterList.ApplyMultiSelectionChanges = false;
            this.mAdapterList.AutoResizeVertical = false;
            this.mAdapterList.AutoSizeColumn = false;
            this.mAdapterList.AutoSizeLastCol = false;
            this.mAdapterList.BackColor = System.Drawing.Color.White;
            this.mAdapterList.CacheFilteredItems = false;
            this.mAdapterList.CanSelectColumn = true;
            this.mAdapterList.CanSelectSubItem = true;
            this.mAdapterList.CanShowHeaderContextMenu = false;
            this.mAdapterList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mAdapterList.CenterDraw = true;
            this.mAdapterList.ChangeSelectionOnRightClick = true;
            this.mAdapterList.CheckBoxes = true;
            this.mAdapterList.CollapseExpandColumn = null;
            this.mAdapterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mCheckColumnHeader,
            this.mAdapterColumnHeader,
            this.mSpeedColumnHeader,
            this.mNetworksColumnHeader});
            this.mAdapterList.ColumnsEx.Add(this.mCheckColumnHeader);
            this.mAdapterList.ColumnsEx.Add(this.mAdapterColumnHeader);
            this.mAdapterList.ColumnsEx.Add(this.mSpeedColumnHeader);
            this.mAdapterList.ColumnsEx.Add(this.mNetworksColumnHeader);
            this.mAdapterList.ComboBoxAutoSuggest = false;
            this.mAdapterList.DefaultFilterColumns = null;
            this.mAdapterList.DefaultImageColumn = 0;
            this.mAdapterList.DefaultImageColumnIndex = 0;
            this.mAdapterList.DefaultInlineEditColumnIndex = -1;
            this.mAdapterList.DefaultShowFiltering = false;
            this.mAdapterList.DesignProp = true;
            this.mAdapterList.DisplayMessage = "";
            this.mAdapterList.DoubleBuffer = true;
            this.mAdapterList.DrawGrid = false;
            this.mAdapterList.EnableClipboardCopying = true;
            this.mAdapterList.EnableContextMenu = true;
            this.mAdapterList.EnableDelete = false;
            this.mAdapterList.EnableDrag = true;
            this.mAdapterList.EnableRename = true;
            this.mAdapterList.EnableSetRedraw = true;
            this.mAdapterList.EnableShowInView = false;
            this.mAdapterList.EnableShowInViewColor = false;
            this.mAdapterList.EnableSubitemSelection = false;
            this.mAdapterList.EndDrag = false;
            this.mAdapterList.EndTrack = false;
            this.mAdapterList.EscapeEdit = false;
            this.mAdapterList.FullRowSelect = true;
            this.mAdapterList.HasEmbeddedControls = false;
            this.mAdapterList.HasFilterControl = false;
            this.mAdapterList.HeaderColumnsWidthProp = "";
            this.mAdapterList.HeaderControlHeight = 17;
            this.mAdapterList.HeaderControlIntegral = 1;
            this.mAdapterList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
            this.mAdapterList.InitialExpandState = true;
            this.mAdapterList.InsertItems = false;
            this.mAdapterList.IntegralHeight = false;
            this.mAdapterList.ItemHeight = 17;
            this.mAdapterList.Loading = false;
            this.mAdapterList.MatrixView = false;
            this.mAdapterList.MaxLengthInlineEditing = 80;
            this.mAdapterList.Name = "mAdapterList";
            this.mAdapterList.PropagateCheckboxStates = true;
            this.mAdapterList.RemoveSelectionOnClick = true;
            this.mAdapterList.RemovingItems = false;
            this.mAdapterList.SavePropWhenDestroyed = false;
            this.mAdapterList.SavePropWhenModified = true;
            this.mAdapterList.ShowLines = false;
            this.mAdapterList.SortedColumnProp = "";
            this.mAdapterList.SubitemSelectionIndex = -1;
            this.mAdapterList.TopLevelContextMenu = true;
            this.mAdapterList.UseCompatibleStateImageBehavior = false;
            this.mAdapterList.UseDefaultLinkColor = true;
            this.mAdapterList.UseHeaderFont = true;
            this.mAdapterList.UseInitialExpandState = true;
            this.mAdapterList.View = System.Windows.Forms.View.Details;
            // 
            // mCheckColumnHeader
            // 
            this.mCheckColumnHeader.AllowDuplicateText = true;
            this.mCheckColumnHeader.AntiAliasedText = false;
            this.mCheckColumnHeader.CanCollapseExpand = false;
            this.mCheckColumnHeader.CanDisposeFont = true;
            this.mCheckColumnHeader.CanDrag = true;
            this.mCheckColumnHeader.CanEdit = false;
            this.mCheckColumnHeader.CanEditMultiSelect = false;
            this.mCheckColumnHeader.CanResize = false;
            this.mCheckColumnHeader.CanShowHide = true;
            this.mCheckColumnHeader.CanSort = true;
            this.mCheckColumnHeader.CheckBoxImage = null;
            this.mCheckColumnHeader.CheckBoxImageCount = 5;
            this.mCheckColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mCheckColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mCheckColumnHeader.CollapseExpandImage = null;
            this.mCheckColumnHeader.CollapseExpandImageCount = 2;
            this.mCheckColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mCheckColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
            this.mCheckColumnHeader.ColumnImage = null;
            this.mCheckColumnHeader.ColumnImageCount = 1;
            this.mCheckColumnHeader.ColumnImageCountEx = 1;
            this.mCheckColumnHeader.ColumnImageEx = null;
            this.mCheckColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
            this.mCheckColumnHeader.Custom = false;
            this.mCheckColumnHeader.Disabled = false;
            this.mCheckColumnHeader.HasCheckBox = false;
            this.mCheckColumnHeader.HasMultiLineText = false;
            this.mCheckColumnHeader.HasRadioButton = false;
            this.mCheckColumnHeader.HdrColumnImageCount = 1;
            this.mCheckColumnHeader.HdrImageIndex = 0;
            this.mCheckColumnHeader.HeaderImage = null;
            this.mCheckColumnHeader.Hidden = false;
            this.mCheckColumnHeader.ImageOffset = 17;
            this.mCheckColumnHeader.IntegralHeight = false;
            this.mCheckColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mCheckColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mCheckColumnHeader.LinkLabel = false;
            this.mCheckColumnHeader.RadioButtonImage = null;
            this.mCheckColumnHeader.RadioButtonImageCount = 4;
            this.mCheckColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mCheckColumnHeader.Selected = false;
            this.mCheckColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mCheckColumnHeader.TagEx = null;
            resources.ApplyResources(this.mCheckColumnHeader, "mCheckColumnHeader");
            this.mCheckColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mCheckColumnHeader.TextEx = "";
            this.mCheckColumnHeader.TextWrap = false;
            this.mCheckColumnHeader.ToolTip = null;
            this.mCheckColumnHeader.TransparentColor = System.Drawing.Color.White;
            this.mCheckColumnHeader.ValidateValue = false;
            this.mCheckColumnHeader.WidthEx = 35;
            // 
            // mAdapterColumnHeader
            // 
            this.mAdapterColumnHeader.AllowDuplicateText = true;
            this.mAdapterColumnHeader.AntiAliasedText = false;
            this.mAdapterColumnHeader.CanCollapseExpand = false;
            this.mAdapterColumnHeader.CanDisposeFont = true;
            this.mAdapterColumnHeader.CanDrag = true;
            this.mAdapterColumnHeader.CanEdit = false;
            this.mAdapterColumnHeader.CanEditMultiSelect = false;
            this.mAdapterColumnHeader.CanResize = true;
            this.mAdapterColumnHeader.CanShowHide = true;
            this.mAdapterColumnHeader.CanSort = true;
            this.mAdapterColumnHeader.CheckBoxImage = null;
            this.mAdapterColumnHeader.CheckBoxImageCount = 5;
            this.mAdapterColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mAdapterColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mAdapterColumnHeader.CollapseExpandImage = null;
            this.mAdapterColumnHeader.CollapseExpandImageCount = 2;
            this.mAdapterColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mAdapterColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
            this.mAdapterColumnHeader.ColumnImage = null;
            this.mAdapterColumnHeader.ColumnImageCount = 1;
            this.mAdapterColumnHeader.ColumnImageCountEx = 1;
            this.mAdapterColumnHeader.ColumnImageEx = null;
            this.mAdapterColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
            this.mAdapterColumnHeader.Custom = false;
            this.mAdapterColumnHeader.Disabled = false;
            this.mAdapterColumnHeader.HasCheckBox = false;
            this.mAdapterColumnHeader.HasMultiLineText = false;
            this.mAdapterColumnHeader.HasRadioButton = false;
            this.mAdapterColumnHeader.HdrColumnImageCount = 1;
            this.mAdapterColumnHeader.HdrImageIndex = 0;
            this.mAdapterColumnHeader.HeaderImage = null;
            this.mAdapterColumnHeader.Hidden = false;
            this.mAdapterColumnHeader.ImageOffset = 4;
            this.mAdapterColumnHeader.IntegralHeight = false;
            this.mAdapterColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mAdapterColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mAdapterColumnHeader.LinkLabel = false;
            this.mAdapterColumnHeader.RadioButtonImage = null;
            this.mAdapterColumnHeader.RadioButtonImageCount = 4;
            this.mAdapterColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mAdapterColumnHeader.Selected = false;
            this.mAdapterColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mAdapterColumnHeader.TagEx = null;
            resources.ApplyResources(this.mAdapterColumnHeader, "mAdapterColumnHeader");
            this.mAdapterColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mAdapterColumnHeader.TextEx = "";
            this.mAdapterColumnHeader.TextWrap = false;
            this.mAdapterColumnHeader.ToolTip = null;
            this.mAdapterColumnHeader.TransparentColor = System.Drawing.Color.White;
            this.mAdapterColumnHeader.ValidateValue = false;
            this.mAdapterColumnHeader.WidthEx = 60;
            // 
            // mSpeedColumnHeader
            // 
            this.mSpeedColumnHeader.AllowDuplicateText = true;
            this.mSpeedColumnHeader.AntiAliasedText = false;
            this.mSpeedColumnHeader.CanCollapseExpand = false;
            this.mSpeedColumnHeader.CanDisposeFont = true;
            this.mSpeedColumnHeader.CanDrag = true;
            this.mSpeedColumnHeader.CanEdit = false;
            this.mSpeedColumnHeader.CanEditMultiSelect = false;
            this.mSpeedColumnHeader.CanResize = true;
            this.mSpeedColumnHeader.CanShowHide = true;
            this.mSpeedColumnHeader.CanSort = true;
            this.mSpeedColumnHeader.CheckBoxImage = null;
            this.mSpeedColumnHeader.CheckBoxImageCount = 5;
            this.mSpeedColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mSpeedColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mSpeedColumnHeader.CollapseExpandImage = null;
            this.mSpeedColumnHeader.CollapseExpandImageCount = 2;
            this.mSpeedColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mSpeedColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
            this.mSpeedColumnHeader.ColumnImage = null;
            this.mSpeedColumnHeader.ColumnImageCount = 1;
            this.mSpeedColumnHeader.ColumnImageCountEx = 1;
            this.mSpeedColumnHeader.ColumnImageEx = null;
            this.mSpeedColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
            this.mSpeedColumnHeader.Custom = false;
            this.mSpeedColumnHeader.Disabled = false;
            this.mSpeedColumnHeader.HasCheckBox = false;
            this.mSpeedColumnHeader.HasMultiLineText = false;
            this.mSpeedColumnHeader.HasRadioButton = false;
            this.mSpeedColumnHeader.HdrColumnImageCount = 1;
            this.mSpeedColumnHeader.HdrImageIndex = 0;
            this.mSpeedColumnHeader.HeaderImage = null;
            this.mSpeedColumnHeader.Hidden = false;
            this.mSpeedColumnHeader.ImageOffset = 4;
            this.mSpeedColumnHeader.IntegralHeight = false;
            this.mSpeedColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mSpeedColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mSpeedColumnHeader.LinkLabel = false;
            this.mSpeedColumnHeader.RadioButtonImage = null;
            this.mSpeedColumnHeader.RadioButtonImageCount = 4;
            this.mSpeedColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mSpeedColumnHeader.Selected = false;
            this.mSpeedColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mSpeedColumnHeader.TagEx = null;
            resources.ApplyResources(this.mSpeedColumnHeader, "mSpeedColumnHeader");
            this.mSpeedColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mSpeedColumnHeader.TextEx = "";
            this.mSpeedColumnHeader.TextWrap = false;
            this.mSpeedColumnHeader.ToolTip = null;
            this.mSpeedColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mSpeedColumnHeader.ValidateValue = false;
            this.mSpeedColumnHeader.WidthEx = 60;
            // 
            // mNetworksColumnHeader
            // 
            this.mNetworksColumnHeader.AllowDuplicateText = true;
            this.mNetworksColumnHeader.AntiAliasedText = false;
            this.mNetworksColumnHeader.CanCollapseExpand = false;
            this.mNetworksColumnHeader.CanDisposeFont = true;
            this.mNetworksColumnHeader.CanDrag = true;
            this.mNetworksColumnHeader.CanEdit = false;
            this.mNetworksColumnHeader.CanEditMultiSelect = false;
            this.mNetworksColumnHeader.CanResize = true;
            this.mNetworksColumnHeader.CanShowHide = true;
            this.mNetworksColumnHeader.CanSort = true;
            this.mNetworksColumnHeader.CheckBoxImage = null;
            this.mNetworksColumnHeader.CheckBoxImageCount = 5;
            this.mNetworksColumnHeader.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mNetworksColumnHeader.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mNetworksColumnHeader.CollapseExpandImage = null;
            this.mNetworksColumnHeader.CollapseExpandImageCount = 2;
            this.mNetworksColumnHeader.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mNetworksColumnHeader.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
            this.mNetworksColumnHeader.ColumnImage = null;
            this.mNetworksColumnHeader.ColumnImageCount = 1;
            this.mNetworksColumnHeader.ColumnImageCountEx = 1;
            this.mNetworksColumnHeader.ColumnImageEx = null;
            this.mNetworksColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextOnly;
            this.mNetworksColumnHeader.Custom = false;
            this.mNetworksColumnHeader.Disabled = false;
            this.mNetworksColumnHeader.HasCheckBox = false;
            this.mNetworksColumnHeader.HasMultiLineText = false;
            this.mNetworksColumnHeader.HasRadioButton = false;
            this.mNetworksColumnHeader.HdrColumnImageCount = 1;
            this.mNetworksColumnHeader.HdrImageIndex = 0;
            this.mNetworksColumnHeader.HeaderImage = null;
            this.mNetworksColumnHeader.Hidden = false;
            this.mNetworksColumnHeader.ImageOffset = 4;
            this.mNetworksColumnHeader.IntegralHeight = false;
            this.mNetworksColumnHeader.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
            this.mNetworksColumnHeader.LinkColor = System.Drawing.Color.Blue;
            this.mNetworksColumnHeader.LinkLabel = false;
            this.mNetworksColumnHeader.RadioButtonImage = null;
            this.mNetworksColumnHeader.RadioButtonImageCount = 4;
            this.mNetworksColumnHeader.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mNetworksColumnHeader.Selected = false;
            this.mNetworksColumnHeader.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mNetworksColumnHeader.TagEx = null;
            resources.ApplyResources(this.mNetworksColumnHeader, "mNetworksColumnHeader");
            this.mNetworksColumnHeader.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
            this.mNetworksColumnHeader.TextEx = "";
            this.mNetworksColumnHeader.TextWrap = false;
            this.mNetworksColumnHeader.ToolTip = null;
            this.mNetworksColumnHeader.TransparentColor = System.Drawing.Color.Empty;
            this.mNetworksColumnHeader.ValidateValue = false;
            this.mNetworksColumnHeader.WidthEx = 180;
            // 
            // mAdapterDetailsGroupBox
            // 
            this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterDriver);
            this.mAdapterDetailsGroupBox.Controls.Add(this.staticDriver);
            this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterMACAddress);
            this.mAdapterDetailsGroupBox.Controls.Add(this.staticMACAddress);
            this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterLocation);
            this.mAdapterDetailsGroupBox.Controls.Add(this.staticLocation);
            this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterDetails);
            resources.ApplyResources(this.mAdapterDetailsGroupBox, "mAdapterDetailsGroupBox");
            this.mAdapterDetailsGroupBox.Name = "mAdapterDetailsGroupBox";
            this.mAdapterDetailsGroupBox.TabStop = false;
            // 
            // mAdapterDriver
            // 
            resources.ApplyResources(this.mAdapterDriver, "mAdapterDriver");
            this.mAdapterDriver.Name = "mAdapterDriver";
            // 
            // staticDriver
            // 
            resources.ApplyResources(this.staticDriver, "staticDriver");
            this.staticDriver.Name = "staticDriver";
            // 
            // mAdapterMACAddress
            // 
            resources.ApplyResources(this.mAdapterMACAddress, "mAdapterMACAddress");
            this.mAdapterMACAddress.Name = "mAdapterMACAddress";
            // 
            // staticMACAddress
            // 
            resources.ApplyResources(this.staticMACAddress, "staticMACAddress");
            this.staticMACAddress.Name = "staticMACAddress";
            // 
            // mAdapterLocation
            // 
            resources.ApplyResources(this.mAdapterLocation, "mAdapterLocation");
            this.mAdapterLocation.Name = "mAdapterLocation";
            // 
            // staticLocation
            // 
            resources.ApplyResources(this.staticLocation, "staticLocation");
            this.staticLocation.Name = "staticLocation";
            // 
            // mAdapterDetails
            // 
            resources.ApplyResources(this.mAdapterDetails, "mAdapterDetails");
            this.mAdapterDetails.Name = "mAdapterDetails";
            // 
            // staticDetails
            // 
            resources.ApplyResources(this.staticDetails, "staticDetails");
            this.staticDetails.Name = "staticDetails";
            // 
            // SelectNetworkAdapter
            // 
            this.Controls.Add(this.mBackgroundPanel);
            resources.ApplyResources(this, "$this");
            this.Name = "SelectNetworkAdapter";
            this.mBackgroundPanel.ResumeLayout(false);
            this.mAdapterDetailsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		#region Class Variables
		private EvteTo.CustomControls.PanelEx mBackgroundPanel;
		private EvteTo.CustomControls.ListViewEx mAdapterList;
		private System.Windows.Forms.GroupBox mAdapterDetailsGroupBox;
		private System.Windows.Forms.Label mAdapterDriver;
		private System.Windows.Forms.Label staticDriver;
		private System.Windows.Forms.Label mAdapterMACAddress;
		private System.Windows.Forms.Label staticMACAddress;
		private System.Windows.Forms.Label mAdapterLocation;
		private System.Windows.Forms.Label staticLocation;
		private System.Windows.Forms.Label mAdapterDetails;
		private System.Windows.Forms.Label staticDetails;
		private EvteTo.CustomControls.ColumnHeaderEx mCheckColumnHeader;
		private EvteTo.CustomControls.ColumnHeaderEx mAdapterColumnHeader;
		private EvteTo.CustomControls.ColumnHeaderEx mSpeedColumnHeader;
		private EvteTo.CustomControls.ColumnHeaderEx mNetworksColumnHeader;
		#endregion
	}
}
