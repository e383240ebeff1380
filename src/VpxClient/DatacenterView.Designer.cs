using System.ComponentModel;
using VpxClient.Common.Controls;
using VpxClient.Common.Util;
using Resource = VpxClient.Common.Localization.Resource;
namespace VpxClient
{
	partial class DatacenterView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.DatacenterView));
          this.m_datacenterList = new VpxClient.DatacenterList();
          this.m_nameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
          this.m_hostsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
          this.m_vmsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
          this.mActionsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
          this.SuspendLayout();
          // 
          // m_datacenterList
          // 
          this.m_datacenterList.AllowColumnReorder = true;
          this.m_datacenterList.AntiAliasedText = false;
          this.m_datacenterList.ApplyMultiSelectionChanges = false;
          this.m_datacenterList.AutoResizeVertical = false;
          this.m_datacenterList.AutoSizeLastCol = false;
          this.m_datacenterList.BackColor = System.Drawing.Color.White;
          this.m_datacenterList.BorderStyle = System.Windows.Forms.BorderStyle.None;
          this.m_datacenterList.CacheFilteredItems = false;
          this.m_datacenterList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.m_datacenterList.CenterDraw = true;
          this.m_datacenterList.ChangeSelectionOnRightClick = true;
          this.m_datacenterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_nameColumn,
            this.m_hostsColumn,
            this.m_vmsColumn,
            this.mActionsColumn});
          this.m_datacenterList.ColumnsEx.Add(this.m_nameColumn);
          this.m_datacenterList.ColumnsEx.Add(this.m_hostsColumn);
          this.m_datacenterList.ColumnsEx.Add(this.m_vmsColumn);
          this.m_datacenterList.ColumnsEx.Add(this.mActionsColumn);
          this.m_datacenterList.Content = this.m_datacenterList;
          this.m_datacenterList.DefaultFilterColumns = null;
          this.m_datacenterList.DefaultImageColumn = 0;
          this.m_datacenterList.DefaultImageColumnIndex = -1;
          this.m_datacenterList.DefaultInlineEditColumnIndex = -1;
          this.m_datacenterList.DefaultShowFiltering = false;
          this.m_datacenterList.DesignProp = true;
          this.m_datacenterList.DisplayMessage = "";
          resources.ApplyResources(this.m_datacenterList, "m_datacenterList");
          this.m_datacenterList.DoubleBuffer = true;
          this.m_datacenterList.DrawGrid = false;
          this.m_datacenterList.EnableContextMenu = true;
          this.m_datacenterList.EnableDelete = false;
          this.m_datacenterList.EnableDrag = true;
          this.m_datacenterList.EnableRename = true;
          this.m_datacenterList.EnableSetRedraw = true;
          this.m_datacenterList.EnableShowInView = false;
          this.m_datacenterList.EnableShowInViewColor = false;
          this.m_datacenterList.EnableSubitemSelection = true;
          this.m_datacenterList.EndDrag = false;
          this.m_datacenterList.EndTrack = false;
          this.m_datacenterList.EscapeEdit = false;
          this.m_datacenterList.Filtered = false;
          this.m_datacenterList.FullRowSelect = true;
          this.m_datacenterList.HasEmbeddedControls = false;
          this.m_datacenterList.HasFilterControl = false;
          this.m_datacenterList.HeaderColumnsWidthProp = "";
          this.m_datacenterList.HeaderControlHeight = 17;
          this.m_datacenterList.HeaderControlIntegral = 1;
          this.m_datacenterList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
          this.m_datacenterList.InitialExpandState = true;
          this.m_datacenterList.InsertItems = false;
          this.m_datacenterList.IntegralHeight = false;
          this.m_datacenterList.ItemHeight = 17;
          this.m_datacenterList.Loading = false;
          this.m_datacenterList.MatrixView = false;
          this.m_datacenterList.MaxLengthInlineEditing = 80;
          this.m_datacenterList.Name = "m_datacenterList";
          this.m_datacenterList.Owner = null;
          this.m_datacenterList.Path = "";
          this.m_datacenterList.PropagateCheckboxStates = true;
          this.m_datacenterList.RawUpdatesListeners = null;
          this.m_datacenterList.RemovingItems = false;
          this.m_datacenterList.SavePropWhenDestroyed = false;
          this.m_datacenterList.SavePropWhenModified = true;
          this.m_datacenterList.ShowLines = false;
          this.m_datacenterList.SortedColumnProp = "";
          this.m_datacenterList.SubitemSelectionIndex = -1;
          this.m_datacenterList.UseCompatibleStateImageBehavior = false;
          this.m_datacenterList.UseHeaderFont = true;
          this.m_datacenterList.UseInitialExpandState = true;
          this.m_datacenterList.View = System.Windows.Forms.View.Details;
          this.m_datacenterList.VimContext = null;
          // 
          // m_nameColumn
          // 
          this.m_nameColumn.AllowDuplicateText = false;
          this.m_nameColumn.AntiAliasedText = false;
          this.m_nameColumn.CanCollapseExpand = false;
          this.m_nameColumn.CanDrag = true;
          this.m_nameColumn.CanEdit = true;
          this.m_nameColumn.CanResize = true;
          this.m_nameColumn.CanSort = true;
          this.m_nameColumn.CheckBoxImage = null;
          this.m_nameColumn.CheckBoxImageCount = 5;
          this.m_nameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
          this.m_nameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.m_nameColumn.CollapseExpandImage = null;
          this.m_nameColumn.CollapseExpandImageCount = 2;
          this.m_nameColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.m_nameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
          this.m_nameColumn.ColumnImage = null;
          this.m_nameColumn.ColumnImageCount = 1;
          this.m_nameColumn.ColumnImageCountEx = 1;
          this.m_nameColumn.ColumnImageEx = null;
          this.m_nameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
          this.m_nameColumn.Custom = false;
          this.m_nameColumn.Disabled = false;
          this.m_nameColumn.HasCheckBox = false;
          this.m_nameColumn.HasMultiLineText = false;
          this.m_nameColumn.HasRadioButton = false;
          this.m_nameColumn.HdrColumnImageCount = 1;
          this.m_nameColumn.HdrImageIndex = 0;
          this.m_nameColumn.HeaderImage = null;
          this.m_nameColumn.Hidden = false;
          this.m_nameColumn.ImageOffset = 4;
          this.m_nameColumn.IntegralHeight = false;
          this.m_nameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
          this.m_nameColumn.LinkColor = System.Drawing.Color.Blue;
          this.m_nameColumn.LinkLabel = false;
          this.m_nameColumn.RadioButtonImage = null;
          this.m_nameColumn.RadioButtonImageCount = 4;
          this.m_nameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.m_nameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
          this.m_nameColumn.TagEx = null;
          resources.ApplyResources(this.m_nameColumn, "m_nameColumn");
          this.m_nameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
          this.m_nameColumn.TextEx = "";
          this.m_nameColumn.ToolTip = null;
          this.m_nameColumn.TransparentColor = System.Drawing.Color.Empty;
          this.m_nameColumn.ValidateValue = false;
          this.m_nameColumn.WidthEx = 150;
          // 
          // m_hostsColumn
          // 
          this.m_hostsColumn.AllowDuplicateText = true;
          this.m_hostsColumn.AntiAliasedText = false;
          this.m_hostsColumn.CanCollapseExpand = false;
          this.m_hostsColumn.CanDrag = true;
          this.m_hostsColumn.CanEdit = false;
          this.m_hostsColumn.CanResize = true;
          this.m_hostsColumn.CanSort = true;
          this.m_hostsColumn.CheckBoxImage = null;
          this.m_hostsColumn.CheckBoxImageCount = 5;
          this.m_hostsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
          this.m_hostsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.m_hostsColumn.CollapseExpandImage = null;
          this.m_hostsColumn.CollapseExpandImageCount = 2;
          this.m_hostsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.m_hostsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
          this.m_hostsColumn.ColumnImage = null;
          this.m_hostsColumn.ColumnImageCount = 1;
          this.m_hostsColumn.ColumnImageCountEx = 1;
          this.m_hostsColumn.ColumnImageEx = null;
          this.m_hostsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number;
          this.m_hostsColumn.Custom = false;
          this.m_hostsColumn.Disabled = false;
          this.m_hostsColumn.HasCheckBox = false;
          this.m_hostsColumn.HasMultiLineText = false;
          this.m_hostsColumn.HasRadioButton = false;
          this.m_hostsColumn.HdrColumnImageCount = 1;
          this.m_hostsColumn.HdrImageIndex = 0;
          this.m_hostsColumn.HeaderImage = null;
          this.m_hostsColumn.Hidden = false;
          this.m_hostsColumn.ImageOffset = 4;
          this.m_hostsColumn.IntegralHeight = false;
          this.m_hostsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
          this.m_hostsColumn.LinkColor = System.Drawing.Color.Blue;
          this.m_hostsColumn.LinkLabel = false;
          this.m_hostsColumn.RadioButtonImage = null;
          this.m_hostsColumn.RadioButtonImageCount = 4;
          this.m_hostsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.m_hostsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
          this.m_hostsColumn.TagEx = null;
          resources.ApplyResources(this.m_hostsColumn, "m_hostsColumn");
          this.m_hostsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
          this.m_hostsColumn.TextEx = "";
          this.m_hostsColumn.ToolTip = null;
          this.m_hostsColumn.TransparentColor = System.Drawing.Color.Empty;
          this.m_hostsColumn.ValidateValue = false;
          this.m_hostsColumn.WidthEx = 80;
          // 
          // m_vmsColumn
          // 
          this.m_vmsColumn.AllowDuplicateText = true;
          this.m_vmsColumn.AntiAliasedText = false;
          this.m_vmsColumn.CanCollapseExpand = false;
          this.m_vmsColumn.CanDrag = true;
          this.m_vmsColumn.CanEdit = false;
          this.m_vmsColumn.CanResize = true;
          this.m_vmsColumn.CanSort = true;
          this.m_vmsColumn.CheckBoxImage = null;
          this.m_vmsColumn.CheckBoxImageCount = 5;
          this.m_vmsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
          this.m_vmsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.m_vmsColumn.CollapseExpandImage = null;
          this.m_vmsColumn.CollapseExpandImageCount = 2;
          this.m_vmsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.m_vmsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
          this.m_vmsColumn.ColumnImage = null;
          this.m_vmsColumn.ColumnImageCount = 1;
          this.m_vmsColumn.ColumnImageCountEx = 1;
          this.m_vmsColumn.ColumnImageEx = null;
          this.m_vmsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Number;
          this.m_vmsColumn.Custom = false;
          this.m_vmsColumn.Disabled = false;
          this.m_vmsColumn.HasCheckBox = false;
          this.m_vmsColumn.HasMultiLineText = false;
          this.m_vmsColumn.HasRadioButton = false;
          this.m_vmsColumn.HdrColumnImageCount = 1;
          this.m_vmsColumn.HdrImageIndex = 0;
          this.m_vmsColumn.HeaderImage = null;
          this.m_vmsColumn.Hidden = false;
          this.m_vmsColumn.ImageOffset = 4;
          this.m_vmsColumn.IntegralHeight = false;
          this.m_vmsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
          this.m_vmsColumn.LinkColor = System.Drawing.Color.Blue;
          this.m_vmsColumn.LinkLabel = false;
          this.m_vmsColumn.RadioButtonImage = null;
          this.m_vmsColumn.RadioButtonImageCount = 4;
          this.m_vmsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.m_vmsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
          this.m_vmsColumn.TagEx = null;
          resources.ApplyResources(this.m_vmsColumn, "m_vmsColumn");
          this.m_vmsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
          this.m_vmsColumn.TextEx = "";
          this.m_vmsColumn.ToolTip = null;
          this.m_vmsColumn.TransparentColor = System.Drawing.Color.Empty;
          this.m_vmsColumn.ValidateValue = false;
          this.m_vmsColumn.WidthEx = 120;
          // 
          // mActionsColumn
          // 
          this.mActionsColumn.AllowDuplicateText = true;
          this.mActionsColumn.AntiAliasedText = false;
          this.mActionsColumn.CanCollapseExpand = false;
          this.mActionsColumn.CanDrag = true;
          this.mActionsColumn.CanEdit = false;
          this.mActionsColumn.CanResize = true;
          this.mActionsColumn.CanSort = true;
          this.mActionsColumn.CheckBoxImage = null;
          this.mActionsColumn.CheckBoxImageCount = 5;
          this.mActionsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
          this.mActionsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
          this.mActionsColumn.CollapseExpandImage = null;
          this.mActionsColumn.CollapseExpandImageCount = 2;
          this.mActionsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
          this.mActionsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
          this.mActionsColumn.ColumnImage = null;
          this.mActionsColumn.ColumnImageCount = 1;
          this.mActionsColumn.ColumnImageCountEx = 1;
          this.mActionsColumn.ColumnImageEx = null;
          this.mActionsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
          this.mActionsColumn.Custom = false;
          this.mActionsColumn.Disabled = false;
          this.mActionsColumn.HasCheckBox = false;
          this.mActionsColumn.HasMultiLineText = false;
          this.mActionsColumn.HasRadioButton = false;
          this.mActionsColumn.HdrColumnImageCount = 1;
          this.mActionsColumn.HdrImageIndex = 0;
          this.mActionsColumn.HeaderImage = null;
          this.mActionsColumn.Hidden = false;
          this.mActionsColumn.ImageOffset = 4;
          this.mActionsColumn.IntegralHeight = false;
          this.mActionsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
          this.mActionsColumn.LinkColor = System.Drawing.Color.Blue;
          this.mActionsColumn.LinkLabel = false;
          this.mActionsColumn.RadioButtonImage = null;
          this.mActionsColumn.RadioButtonImageCount = 4;
          this.mActionsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
          this.mActionsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
          this.mActionsColumn.TagEx = null;
          resources.ApplyResources(this.mActionsColumn, "mActionsColumn");
          this.mActionsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
          this.mActionsColumn.TextEx = "";
          this.mActionsColumn.ToolTip = null;
          this.mActionsColumn.TransparentColor = System.Drawing.Color.Empty;
          this.mActionsColumn.ValidateValue = false;
          this.mActionsColumn.WidthEx = 110;
          // 
          // DatacenterView
          // 
          resources.ApplyResources(this, "$this");
          this.Controls.Add(this.m_datacenterList);
          this.Name = "DatacenterView";
          this.ResumeLayout(false);
        }
		#endregion

		#region Constructor
		public DatacenterView()
		{
			InitializeComponent();
		}
		#endregion // Constructor
		private EvteTo.CustomControls.ColumnHeaderEx m_nameColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_hostsColumn;
		private EvteTo.CustomControls.ColumnHeaderEx m_vmsColumn;
		private EvteTo.CustomControls.ColumnHeaderEx mActionsColumn;
		private DatacenterList m_datacenterList;
	}
}
