using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using Vmomi.Host;
using VpxClientCommon.Util;
namespace VpxClient.HostConfig
{
	partial class FormSecurityProfile
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private EvteTo.CustomControls.ListViewEx listServices;
		private EvteTo.CustomControls.ColumnHeaderEx colLabel;
		private EvteTo.CustomControls.ColumnHeaderEx colInPorts;
		private EvteTo.CustomControls.ColumnHeaderEx colOutPorts;
		private EvteTo.CustomControls.ColumnHeaderEx colProtocols;
		private EvteTo.CustomControls.ColumnHeaderEx colDaemon;
		private System.Windows.Forms.Label staticExplanation1;
		private System.Windows.Forms.Label staticExplanation2;
		private System.Windows.Forms.Label staticIncoming;
		private EvteTo.CustomControls.PanelEx panelEx1;
		private EvteTo.CustomControls.ColumnHeaderEx colCheckBox;

		Button mOptionsButton;
		GroupBox mServiceGroupBox;
		Button mFirewallButton;
		Label mPackageLabel;
		Label mNameLabel;
		Label mServiceGeneralLabel;

		Label mAllowedIPLabel;
		Label mFirewallLabel;

		Label serviceNamelabel;
		Label packageInfoLabel;
		Label mIpListLabel;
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSecurityProfile));
			this.staticIncoming = new System.Windows.Forms.Label();
			this.staticExplanation1 = new System.Windows.Forms.Label();
			this.listServices = new EvteTo.CustomControls.ListViewEx();
			this.colCheckBox = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colLabel = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colInPorts = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colOutPorts = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colProtocols = new EvteTo.CustomControls.ColumnHeaderEx();
			this.colDaemon = new EvteTo.CustomControls.ColumnHeaderEx();
			this.staticExplanation2 = new System.Windows.Forms.Label();
			this.panelEx1 = new EvteTo.CustomControls.PanelEx();
			this.mServiceGroupBox = new System.Windows.Forms.GroupBox();
			this.mIpListLabel = new System.Windows.Forms.Label();
			this.packageInfoLabel = new System.Windows.Forms.Label();
			this.serviceNamelabel = new System.Windows.Forms.Label();
			this.mFirewallLabel = new System.Windows.Forms.Label();
			this.mAllowedIPLabel = new System.Windows.Forms.Label();
			this.mPackageLabel = new System.Windows.Forms.Label();
			this.mNameLabel = new System.Windows.Forms.Label();
			this.mServiceGeneralLabel = new System.Windows.Forms.Label();
			this.mFirewallButton = new System.Windows.Forms.Button();
			this.mOptionsButton = new System.Windows.Forms.Button();
			this.panelEx1.SuspendLayout();
			this.mServiceGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// staticIncoming
			// 
			resources.ApplyResources(this.staticIncoming, "staticIncoming");
			this.staticIncoming.Name = "staticIncoming";
			// 
			// staticExplanation1
			// 
			resources.ApplyResources(this.staticExplanation1, "staticExplanation1");
			this.staticExplanation1.Name = "staticExplanation1";
			// 
			// listServices
			// 
			this.listServices.AllowColumnReorder = true;
			this.listServices.AlwaysFireBeforeAfterSelectEvent = false;
			resources.ApplyResources(this.listServices, "listServices");
			this.listServices.AntiAliasedText = false;
			this.listServices.ApplyMultiSelectionChanges = false;
			this.listServices.AutoResizeVertical = false;
			this.listServices.AutoSizeColumn = false;
			this.listServices.AutoSizeLastCol = false;
			this.listServices.BackColor = System.Drawing.Color.White;
			this.listServices.CacheFilteredItems = false;
			this.listServices.CanSelectColumn = true;
			this.listServices.CanSelectSubItem = true;
			this.listServices.CanShowHeaderContextMenu = true;
			this.listServices.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.listServices.CenterDraw = true;
			this.listServices.ChangeSelectionOnRightClick = true;
			this.listServices.CollapseExpandColumn = null;
			this.listServices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCheckBox,
            this.colLabel,
            this.colInPorts,
            this.colOutPorts,
            this.colProtocols,
            this.colDaemon});
			this.listServices.ColumnsEx.Add(this.colCheckBox);
			this.listServices.ColumnsEx.Add(this.colLabel);
			this.listServices.ColumnsEx.Add(this.colInPorts);
			this.listServices.ColumnsEx.Add(this.colOutPorts);
			this.listServices.ColumnsEx.Add(this.colProtocols);
			this.listServices.ColumnsEx.Add(this.colDaemon);
			this.listServices.ComboBoxAutoSuggest = false;
			this.listServices.DefaultFilterColumns = null;
			this.listServices.DefaultImageColumn = 0;
			this.listServices.DefaultImageColumnIndex = -1;
			this.listServices.DefaultInlineEditColumnIndex = -1;
			this.listServices.DefaultShowFiltering = false;
			this.listServices.DesignProp = true;
			this.listServices.DisplayMessage = "";
			this.listServices.DoubleBuffer = true;
			this.listServices.DrawGrid = false;
			this.listServices.EnableClipboardCopying = true;
			this.listServices.EnableContextMenu = true;
			this.listServices.EnableDelete = false;
			this.listServices.EnableDrag = true;
			this.listServices.EnableRename = true;
			this.listServices.EnableSetRedraw = true;
			this.listServices.EnableShowInView = true;
			this.listServices.EnableShowInViewColor = false;
			this.listServices.EnableSubitemSelection = false;
			this.listServices.EndDrag = false;
			this.listServices.EndTrack = false;
			this.listServices.EscapeEdit = false;
			this.listServices.FullRowSelect = true;
			this.listServices.HasEmbeddedControls = false;
			this.listServices.HasFilterControl = false;
			this.listServices.HeaderColumnsWidthProp = "";
			this.listServices.HeaderControlHeight = 17;
			this.listServices.HeaderControlIntegral = 1;
			this.listServices.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.listServices.InitialExpandState = true;
			this.listServices.InsertItems = false;
			this.listServices.IntegralHeight = false;
			this.listServices.ItemHeight = 17;
			this.listServices.Loading = false;
			this.listServices.MatrixView = false;
			this.listServices.MaxLengthInlineEditing = 80;
			this.listServices.Name = "listServices";
			this.listServices.PropagateCheckboxStates = true;
			this.listServices.RemoveSelectionOnClick = true;
			this.listServices.RemovingItems = false;
			this.listServices.SavePropWhenDestroyed = false;
			this.listServices.SavePropWhenModified = true;
			this.listServices.ShowLines = false;
			this.listServices.SortedColumnProp = "";
			this.listServices.SubitemSelectionIndex = -1;
			this.listServices.TopLevelContextMenu = true;
			this.listServices.UseCompatibleStateImageBehavior = false;
			this.listServices.UseDefaultLinkColor = true;
			this.listServices.UseHeaderFont = true;
			this.listServices.UseInitialExpandState = true;
			this.listServices.View = System.Windows.Forms.View.Details;
			// 
			// colCheckBox
			// 
			this.colCheckBox.AllowDuplicateText = true;
			this.colCheckBox.AntiAliasedText = false;
			this.colCheckBox.CanCollapseExpand = false;
			this.colCheckBox.CanDisposeFont = true;
			this.colCheckBox.CanDrag = true;
			this.colCheckBox.CanEdit = false;
			this.colCheckBox.CanEditMultiSelect = false;
			this.colCheckBox.CanResize = true;
			this.colCheckBox.CanShowHide = true;
			this.colCheckBox.CanSort = true;
			this.colCheckBox.CheckBoxImage = null;
			this.colCheckBox.CheckBoxImageCount = 5;
			this.colCheckBox.CheckBoxState = EvteTo.CustomControls.CheckBoxState.DeterminateOff;
			this.colCheckBox.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colCheckBox.CollapseExpandImage = null;
			this.colCheckBox.CollapseExpandImageCount = 2;
			this.colCheckBox.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colCheckBox.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.colCheckBox.ColumnImage = null;
			this.colCheckBox.ColumnImageCount = 1;
			this.colCheckBox.ColumnImageCountEx = 1;
			this.colCheckBox.ColumnImageEx = null;
			this.colCheckBox.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
			this.colCheckBox.Custom = false;
			this.colCheckBox.Disabled = false;
			this.colCheckBox.HasCheckBox = false;
			this.colCheckBox.HasMultiLineText = false;
			this.colCheckBox.HasRadioButton = false;
			this.colCheckBox.HdrColumnImageCount = 1;
			this.colCheckBox.HdrImageIndex = 0;
			this.colCheckBox.HeaderImage = null;
			this.colCheckBox.Hidden = false;
			this.colCheckBox.ImageOffset = 4;
			this.colCheckBox.IntegralHeight = false;
			this.colCheckBox.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
			this.colCheckBox.LinkColor = System.Drawing.Color.Blue;
			this.colCheckBox.LinkLabel = false;
			this.colCheckBox.RadioButtonImage = null;
			this.colCheckBox.RadioButtonImageCount = 4;
			this.colCheckBox.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colCheckBox.Selected = false;
			this.colCheckBox.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colCheckBox.TagEx = null;
			resources.ApplyResources(this.colCheckBox, "colCheckBox");
			this.colCheckBox.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
			this.colCheckBox.TextEx = "";
			this.colCheckBox.TextWrap = false;
			this.colCheckBox.ToolTip = null;
			this.colCheckBox.TransparentColor = System.Drawing.Color.Empty;
			this.colCheckBox.ValidateValue = false;
			this.colCheckBox.WidthEx = 26;
			// 
			// colLabel
			// 
			this.colLabel.AllowDuplicateText = true;
			this.colLabel.AntiAliasedText = false;
			this.colLabel.CanCollapseExpand = false;
			this.colLabel.CanDisposeFont = true;
			this.colLabel.CanDrag = true;
			this.colLabel.CanEdit = false;
			this.colLabel.CanEditMultiSelect = false;
			this.colLabel.CanResize = true;
			this.colLabel.CanShowHide = true;
			this.colLabel.CanSort = true;
			this.colLabel.CheckBoxImage = null;
			this.colLabel.CheckBoxImageCount = 5;
			this.colLabel.CheckBoxState = EvteTo.CustomControls.CheckBoxState.DeterminateOff;
			this.colLabel.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colLabel.CollapseExpandImage = null;
			this.colLabel.CollapseExpandImageCount = 2;
			this.colLabel.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colLabel.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.colLabel.ColumnImage = null;
			this.colLabel.ColumnImageCount = 1;
			this.colLabel.ColumnImageCountEx = 1;
			this.colLabel.ColumnImageEx = null;
			this.colLabel.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
			this.colLabel.Custom = false;
			this.colLabel.Disabled = false;
			this.colLabel.HasCheckBox = false;
			this.colLabel.HasMultiLineText = false;
			this.colLabel.HasRadioButton = false;
			this.colLabel.HdrColumnImageCount = 1;
			this.colLabel.HdrImageIndex = 0;
			this.colLabel.HeaderImage = null;
			this.colLabel.Hidden = false;
			this.colLabel.ImageOffset = 4;
			this.colLabel.IntegralHeight = false;
			this.colLabel.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
			this.colLabel.LinkColor = System.Drawing.Color.Blue;
			this.colLabel.LinkLabel = false;
			this.colLabel.RadioButtonImage = null;
			this.colLabel.RadioButtonImageCount = 4;
			this.colLabel.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colLabel.Selected = false;
			this.colLabel.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colLabel.TagEx = null;
			resources.ApplyResources(this.colLabel, "colLabel");
			this.colLabel.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
			this.colLabel.TextEx = "";
			this.colLabel.TextWrap = false;
			this.colLabel.ToolTip = null;
			this.colLabel.TransparentColor = System.Drawing.Color.Empty;
			this.colLabel.ValidateValue = false;
			this.colLabel.WidthEx = 191;
			// 
			// colInPorts
			// 
			this.colInPorts.AllowDuplicateText = true;
			this.colInPorts.AntiAliasedText = false;
			this.colInPorts.CanCollapseExpand = false;
			this.colInPorts.CanDisposeFont = true;
			this.colInPorts.CanDrag = true;
			this.colInPorts.CanEdit = false;
			this.colInPorts.CanEditMultiSelect = false;
			this.colInPorts.CanResize = true;
			this.colInPorts.CanShowHide = true;
			this.colInPorts.CanSort = true;
			this.colInPorts.CheckBoxImage = null;
			this.colInPorts.CheckBoxImageCount = 5;
			this.colInPorts.CheckBoxState = EvteTo.CustomControls.CheckBoxState.DeterminateOff;
			this.colInPorts.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colInPorts.CollapseExpandImage = null;
			this.colInPorts.CollapseExpandImageCount = 2;
			this.colInPorts.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colInPorts.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.colInPorts.ColumnImage = null;
			this.colInPorts.ColumnImageCount = 1;
			this.colInPorts.ColumnImageCountEx = 1;
			this.colInPorts.ColumnImageEx = null;
			this.colInPorts.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
			this.colInPorts.Custom = false;
			this.colInPorts.Disabled = false;
			this.colInPorts.HasCheckBox = false;
			this.colInPorts.HasMultiLineText = false;
			this.colInPorts.HasRadioButton = false;
			this.colInPorts.HdrColumnImageCount = 1;
			this.colInPorts.HdrImageIndex = 0;
			this.colInPorts.HeaderImage = null;
			this.colInPorts.Hidden = false;
			this.colInPorts.ImageOffset = 4;
			this.colInPorts.IntegralHeight = false;
			this.colInPorts.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
			this.colInPorts.LinkColor = System.Drawing.Color.Blue;
			this.colInPorts.LinkLabel = false;
			this.colInPorts.RadioButtonImage = null;
			this.colInPorts.RadioButtonImageCount = 4;
			this.colInPorts.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colInPorts.Selected = false;
			this.colInPorts.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colInPorts.TagEx = null;
			resources.ApplyResources(this.colInPorts, "colInPorts");
			this.colInPorts.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
			this.colInPorts.TextEx = "";
			this.colInPorts.TextWrap = false;
			this.colInPorts.ToolTip = null;
			this.colInPorts.TransparentColor = System.Drawing.Color.Empty;
			this.colInPorts.ValidateValue = false;
			this.colInPorts.WidthEx = 122;
			// 
			// colOutPorts
			// 
			this.colOutPorts.AllowDuplicateText = true;
			this.colOutPorts.AntiAliasedText = false;
			this.colOutPorts.CanCollapseExpand = false;
			this.colOutPorts.CanDisposeFont = true;
			this.colOutPorts.CanDrag = true;
			this.colOutPorts.CanEdit = false;
			this.colOutPorts.CanEditMultiSelect = false;
			this.colOutPorts.CanResize = true;
			this.colOutPorts.CanShowHide = true;
			this.colOutPorts.CanSort = true;
			this.colOutPorts.CheckBoxImage = null;
			this.colOutPorts.CheckBoxImageCount = 5;
			this.colOutPorts.CheckBoxState = EvteTo.CustomControls.CheckBoxState.DeterminateOff;
			this.colOutPorts.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colOutPorts.CollapseExpandImage = null;
			this.colOutPorts.CollapseExpandImageCount = 2;
			this.colOutPorts.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colOutPorts.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.colOutPorts.ColumnImage = null;
			this.colOutPorts.ColumnImageCount = 1;
			this.colOutPorts.ColumnImageCountEx = 1;
			this.colOutPorts.ColumnImageEx = null;
			this.colOutPorts.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
			this.colOutPorts.Custom = false;
			this.colOutPorts.Disabled = false;
			this.colOutPorts.HasCheckBox = false;
			this.colOutPorts.HasMultiLineText = false;
			this.colOutPorts.HasRadioButton = false;
			this.colOutPorts.HdrColumnImageCount = 1;
			this.colOutPorts.HdrImageIndex = 0;
			this.colOutPorts.HeaderImage = null;
			this.colOutPorts.Hidden = false;
			this.colOutPorts.ImageOffset = 4;
			this.colOutPorts.IntegralHeight = false;
			this.colOutPorts.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
			this.colOutPorts.LinkColor = System.Drawing.Color.Blue;
			this.colOutPorts.LinkLabel = false;
			this.colOutPorts.RadioButtonImage = null;
			this.colOutPorts.RadioButtonImageCount = 4;
			this.colOutPorts.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colOutPorts.Selected = false;
			this.colOutPorts.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colOutPorts.TagEx = null;
			resources.ApplyResources(this.colOutPorts, "colOutPorts");
			this.colOutPorts.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
			this.colOutPorts.TextEx = "";
			this.colOutPorts.TextWrap = false;
			this.colOutPorts.ToolTip = null;
			this.colOutPorts.TransparentColor = System.Drawing.Color.Empty;
			this.colOutPorts.ValidateValue = false;
			this.colOutPorts.WidthEx = 122;
			// 
			// colProtocols
			// 
			this.colProtocols.AllowDuplicateText = true;
			this.colProtocols.AntiAliasedText = false;
			this.colProtocols.CanCollapseExpand = false;
			this.colProtocols.CanDisposeFont = true;
			this.colProtocols.CanDrag = true;
			this.colProtocols.CanEdit = false;
			this.colProtocols.CanEditMultiSelect = false;
			this.colProtocols.CanResize = true;
			this.colProtocols.CanShowHide = true;
			this.colProtocols.CanSort = true;
			this.colProtocols.CheckBoxImage = null;
			this.colProtocols.CheckBoxImageCount = 5;
			this.colProtocols.CheckBoxState = EvteTo.CustomControls.CheckBoxState.DeterminateOff;
			this.colProtocols.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colProtocols.CollapseExpandImage = null;
			this.colProtocols.CollapseExpandImageCount = 2;
			this.colProtocols.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colProtocols.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.colProtocols.ColumnImage = null;
			this.colProtocols.ColumnImageCount = 1;
			this.colProtocols.ColumnImageCountEx = 1;
			this.colProtocols.ColumnImageEx = null;
			this.colProtocols.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
			this.colProtocols.Custom = false;
			this.colProtocols.Disabled = false;
			this.colProtocols.HasCheckBox = false;
			this.colProtocols.HasMultiLineText = false;
			this.colProtocols.HasRadioButton = false;
			this.colProtocols.HdrColumnImageCount = 1;
			this.colProtocols.HdrImageIndex = 0;
			this.colProtocols.HeaderImage = null;
			this.colProtocols.Hidden = false;
			this.colProtocols.ImageOffset = 4;
			this.colProtocols.IntegralHeight = false;
			this.colProtocols.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
			this.colProtocols.LinkColor = System.Drawing.Color.Blue;
			this.colProtocols.LinkLabel = false;
			this.colProtocols.RadioButtonImage = null;
			this.colProtocols.RadioButtonImageCount = 4;
			this.colProtocols.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colProtocols.Selected = false;
			this.colProtocols.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colProtocols.TagEx = null;
			resources.ApplyResources(this.colProtocols, "colProtocols");
			this.colProtocols.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
			this.colProtocols.TextEx = "";
			this.colProtocols.TextWrap = false;
			this.colProtocols.ToolTip = null;
			this.colProtocols.TransparentColor = System.Drawing.Color.Empty;
			this.colProtocols.ValidateValue = false;
			this.colProtocols.WidthEx = 61;
			// 
			// colDaemon
			// 
			this.colDaemon.AllowDuplicateText = true;
			this.colDaemon.AntiAliasedText = false;
			this.colDaemon.CanCollapseExpand = false;
			this.colDaemon.CanDisposeFont = true;
			this.colDaemon.CanDrag = true;
			this.colDaemon.CanEdit = false;
			this.colDaemon.CanEditMultiSelect = false;
			this.colDaemon.CanResize = true;
			this.colDaemon.CanShowHide = true;
			this.colDaemon.CanSort = true;
			this.colDaemon.CheckBoxImage = null;
			this.colDaemon.CheckBoxImageCount = 5;
			this.colDaemon.CheckBoxState = EvteTo.CustomControls.CheckBoxState.DeterminateOff;
			this.colDaemon.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.colDaemon.CollapseExpandImage = null;
			this.colDaemon.CollapseExpandImageCount = 2;
			this.colDaemon.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.colDaemon.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.colDaemon.ColumnImage = null;
			this.colDaemon.ColumnImageCount = 1;
			this.colDaemon.ColumnImageCountEx = 1;
			this.colDaemon.ColumnImageEx = null;
			this.colDaemon.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
			this.colDaemon.Custom = false;
			this.colDaemon.Disabled = false;
			this.colDaemon.HasCheckBox = false;
			this.colDaemon.HasMultiLineText = false;
			this.colDaemon.HasRadioButton = false;
			this.colDaemon.HdrColumnImageCount = 1;
			this.colDaemon.HdrImageIndex = 0;
			this.colDaemon.HeaderImage = null;
			this.colDaemon.Hidden = false;
			this.colDaemon.ImageOffset = 4;
			this.colDaemon.IntegralHeight = false;
			this.colDaemon.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
			this.colDaemon.LinkColor = System.Drawing.Color.Blue;
			this.colDaemon.LinkLabel = false;
			this.colDaemon.RadioButtonImage = null;
			this.colDaemon.RadioButtonImageCount = 4;
			this.colDaemon.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.colDaemon.Selected = false;
			this.colDaemon.SortOrder = System.Windows.Forms.SortOrder.None;
			this.colDaemon.TagEx = null;
			resources.ApplyResources(this.colDaemon, "colDaemon");
			this.colDaemon.TextBoxType = EvteTo.CustomControls.TextBoxType.NONE;
			this.colDaemon.TextEx = "";
			this.colDaemon.TextWrap = false;
			this.colDaemon.ToolTip = null;
			this.colDaemon.TransparentColor = System.Drawing.Color.Empty;
			this.colDaemon.ValidateValue = false;
			this.colDaemon.WidthEx = 60;
			// 
			// staticExplanation2
			// 
			resources.ApplyResources(this.staticExplanation2, "staticExplanation2");
			this.staticExplanation2.Name = "staticExplanation2";
			// 
			// panelEx1
			// 
			resources.ApplyResources(this.panelEx1, "panelEx1");
			this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.panelEx1.Controls.Add(this.mServiceGroupBox);
			this.panelEx1.Controls.Add(this.staticExplanation1);
			this.panelEx1.Controls.Add(this.staticExplanation2);
			this.panelEx1.Controls.Add(this.staticIncoming);
			this.panelEx1.Controls.Add(this.listServices);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
			// 
			// mServiceGroupBox
			// 
			resources.ApplyResources(this.mServiceGroupBox, "mServiceGroupBox");
			this.mServiceGroupBox.Controls.Add(this.mIpListLabel);
			this.mServiceGroupBox.Controls.Add(this.packageInfoLabel);
			this.mServiceGroupBox.Controls.Add(this.serviceNamelabel);
			this.mServiceGroupBox.Controls.Add(this.mFirewallLabel);
			this.mServiceGroupBox.Controls.Add(this.mAllowedIPLabel);
			this.mServiceGroupBox.Controls.Add(this.mPackageLabel);
			this.mServiceGroupBox.Controls.Add(this.mNameLabel);
			this.mServiceGroupBox.Controls.Add(this.mServiceGeneralLabel);
			this.mServiceGroupBox.Controls.Add(this.mFirewallButton);
			this.mServiceGroupBox.Controls.Add(this.mOptionsButton);
			this.mServiceGroupBox.Name = "mServiceGroupBox";
			this.mServiceGroupBox.TabStop = false;
			// 
			// mIpListLabel
			// 
			resources.ApplyResources(this.mIpListLabel, "mIpListLabel");
			this.mIpListLabel.Name = "mIpListLabel";
			// 
			// packageInfoLabel
			// 
			resources.ApplyResources(this.packageInfoLabel, "packageInfoLabel");
			this.packageInfoLabel.Name = "packageInfoLabel";
			// 
			// serviceNamelabel
			// 
			resources.ApplyResources(this.serviceNamelabel, "serviceNamelabel");
			this.serviceNamelabel.Name = "serviceNamelabel";
			// 
			// mFirewallLabel
			// 
			resources.ApplyResources(this.mFirewallLabel, "mFirewallLabel");
			this.mFirewallLabel.Name = "mFirewallLabel";
			// 
			// mAllowedIPLabel
			// 
			resources.ApplyResources(this.mAllowedIPLabel, "mAllowedIPLabel");
			this.mAllowedIPLabel.Name = "mAllowedIPLabel";
			// 
			// mPackageLabel
			// 
			resources.ApplyResources(this.mPackageLabel, "mPackageLabel");
			this.mPackageLabel.Name = "mPackageLabel";
			// 
			// mNameLabel
			// 
			resources.ApplyResources(this.mNameLabel, "mNameLabel");
			this.mNameLabel.Name = "mNameLabel";
			// 
			// mServiceGeneralLabel
			// 
			resources.ApplyResources(this.mServiceGeneralLabel, "mServiceGeneralLabel");
			this.mServiceGeneralLabel.Name = "mServiceGeneralLabel";
			// 
			// mFirewallButton
			// 
			resources.ApplyResources(this.mFirewallButton, "mFirewallButton");
			this.mFirewallButton.Name = "mFirewallButton";
			this.mFirewallButton.UseVisualStyleBackColor = true;
			// 
			// mOptionsButton
			// 
			resources.ApplyResources(this.mOptionsButton, "mOptionsButton");
			this.mOptionsButton.Name = "mOptionsButton";
			// 
			// FormSecurityProfile
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.panelEx1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.MaximizeBox = true;
			this.Name = "FormSecurityProfile";
			this.ShowInTaskbar = false;
			this.Controls.SetChildIndex(this.panelEx1, 0);
			this.panelEx1.ResumeLayout(false);
			this.mServiceGroupBox.ResumeLayout(false);
			this.mServiceGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
