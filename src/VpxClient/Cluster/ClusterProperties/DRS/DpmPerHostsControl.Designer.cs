namespace VpxClient.Cluster.ClusterProperties.DRS
{
    partial class DpmPerHostsControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DpmPerHostsControl));
            this.mHostList = new EvteTo.CustomControls.ListViewEx();
            this.mHostColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mPowerManagementColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mStandbyColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mHostList
            // 
            this.mHostList.AllowColumnReorder = true;
            resources.ApplyResources(this.mHostList, "mHostList");
            this.mHostList.AntiAliasedText = false;
            this.mHostList.ApplyMultiSelectionChanges = false;
            this.mHostList.AutoResizeVertical = false;
            this.mHostList.AutoSizeColumn = false;
            this.mHostList.AutoSizeLastCol = false;
            this.mHostList.CacheFilteredItems = false;
            this.mHostList.CanShowHeaderContextMenu = true;
            this.mHostList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mHostList.CenterDraw = true;
            this.mHostList.ChangeSelectionOnRightClick = true;
            this.mHostList.CollapseExpandColumn = null;
            this.mHostList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mHostColumn,
            this.mPowerManagementColumn,
            this.mStandbyColumn});
            this.mHostList.ColumnsEx.Add(this.mHostColumn);
            this.mHostList.ColumnsEx.Add(this.mPowerManagementColumn);
            this.mHostList.ColumnsEx.Add(this.mStandbyColumn);
            this.mHostList.ComboBoxAutoSuggest = false;
            this.mHostList.DefaultFilterColumns = null;
            this.mHostList.DefaultImageColumn = 0;
            this.mHostList.DefaultImageColumnIndex = -1;
            this.mHostList.DefaultInlineEditColumnIndex = -1;
            this.mHostList.DefaultShowFiltering = false;
            this.mHostList.DesignProp = true;
            this.mHostList.DisplayMessage = "";
            this.mHostList.DoubleBuffer = true;
            this.mHostList.DrawGrid = false;
            this.mHostList.EnableContextMenu = true;
            this.mHostList.EnableDelete = false;
            this.mHostList.EnableDrag = true;
            this.mHostList.EnableRename = true;
            this.mHostList.EnableSetRedraw = true;
            this.mHostList.EnableShowInView = false;
            this.mHostList.EnableShowInViewColor = false;
            this.mHostList.EnableSubitemSelection = true;
            this.mHostList.EndDrag = false;
            this.mHostList.EndTrack = true;
            this.mHostList.EscapeEdit = false;
            this.mHostList.HasEmbeddedControls = false;
            this.mHostList.HasFilterControl = false;
            this.mHostList.HeaderColumnsWidthProp = "";
            this.mHostList.HeaderControlHeight = 17;
            this.mHostList.HeaderControlIntegral = 1;
            this.mHostList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NativePaint;
            this.mHostList.InitialExpandState = true;
            this.mHostList.InsertItems = false;
            this.mHostList.IntegralHeight = false;
            this.mHostList.ItemHeight = 17;
            this.mHostList.Loading = false;
            this.mHostList.MatrixView = false;
            this.mHostList.MaxLengthInlineEditing = 80;
            this.mHostList.Name = "mHostList";
            this.mHostList.PropagateCheckboxStates = true;
            this.mHostList.RemoveSelectionOnClick = true;
            this.mHostList.RemovingItems = false;
            this.mHostList.SavePropWhenDestroyed = false;
            this.mHostList.SavePropWhenModified = true;
            this.mHostList.ShowLines = false;
            this.mHostList.SortedColumnProp = "";
            this.mHostList.SubitemSelectionIndex = -1;
            this.mHostList.TopLevelContextMenu = true;
            this.mHostList.UseCompatibleStateImageBehavior = false;
            this.mHostList.UseHeaderFont = true;
            this.mHostList.UseInitialExpandState = true;
            this.mHostList.View = System.Windows.Forms.View.Details;
            this.mHostList.DoRefreshList += new EvteTo.CustomControls.DoRefreshEventHandler(this.mHostList_DoRefreshList);
            // 
            // mHostColumn
            // 
            this.mHostColumn.AllowDuplicateText = true;
            this.mHostColumn.AntiAliasedText = false;
            this.mHostColumn.CanCollapseExpand = false;
            this.mHostColumn.CanDrag = true;
            this.mHostColumn.CanEdit = false;
            this.mHostColumn.CanEditMultiSelect = false;
            this.mHostColumn.CanResize = true;
            this.mHostColumn.CanShowHide = true;
            this.mHostColumn.CanSort = true;
            this.mHostColumn.CheckBoxImage = null;
            this.mHostColumn.CheckBoxImageCount = 5;
            this.mHostColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
            this.mHostColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mHostColumn.CollapseExpandImage = null;
            this.mHostColumn.CollapseExpandImageCount = 2;
            this.mHostColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mHostColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NativePaint;
            this.mHostColumn.ColumnImage = null;
            this.mHostColumn.ColumnImageCount = 1;
            this.mHostColumn.ColumnImageCountEx = 1;
            this.mHostColumn.ColumnImageEx = null;
            this.mHostColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mHostColumn.Custom = false;
            this.mHostColumn.Disabled = false;
            this.mHostColumn.HasCheckBox = false;
            this.mHostColumn.HasMultiLineText = false;
            this.mHostColumn.HasRadioButton = false;
            this.mHostColumn.HdrColumnImageCount = 1;
            this.mHostColumn.HdrImageIndex = 0;
            this.mHostColumn.HeaderImage = null;
            this.mHostColumn.Hidden = false;
            this.mHostColumn.ImageOffset = 4;
            this.mHostColumn.IntegralHeight = false;
            this.mHostColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mHostColumn.LinkColor = System.Drawing.Color.Blue;
            this.mHostColumn.LinkLabel = false;
            this.mHostColumn.RadioButtonImage = null;
            this.mHostColumn.RadioButtonImageCount = 4;
            this.mHostColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mHostColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mHostColumn.TagEx = null;
            resources.ApplyResources(this.mHostColumn, "mHostColumn");
            this.mHostColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mHostColumn.TextEx = "";
            this.mHostColumn.TextWrap = false;
            this.mHostColumn.ToolTip = null;
            this.mHostColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mHostColumn.ValidateValue = false;
            this.mHostColumn.WidthEx = 171;
            // 
            // mPowerManagementColumn
            // 
            this.mPowerManagementColumn.AllowDuplicateText = true;
            this.mPowerManagementColumn.AntiAliasedText = false;
            this.mPowerManagementColumn.CanCollapseExpand = false;
            this.mPowerManagementColumn.CanDrag = true;
            this.mPowerManagementColumn.CanEdit = true;
            this.mPowerManagementColumn.CanEditMultiSelect = false;
            this.mPowerManagementColumn.CanResize = true;
            this.mPowerManagementColumn.CanShowHide = true;
            this.mPowerManagementColumn.CanSort = true;
            this.mPowerManagementColumn.CheckBoxImage = null;
            this.mPowerManagementColumn.CheckBoxImageCount = 5;
            this.mPowerManagementColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
            this.mPowerManagementColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mPowerManagementColumn.CollapseExpandImage = null;
            this.mPowerManagementColumn.CollapseExpandImageCount = 2;
            this.mPowerManagementColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mPowerManagementColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NativePaint;
            this.mPowerManagementColumn.ColumnImage = null;
            this.mPowerManagementColumn.ColumnImageCount = 1;
            this.mPowerManagementColumn.ColumnImageCountEx = 1;
            this.mPowerManagementColumn.ColumnImageEx = null;
            this.mPowerManagementColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mPowerManagementColumn.Custom = false;
            this.mPowerManagementColumn.Disabled = false;
            this.mPowerManagementColumn.HasCheckBox = false;
            this.mPowerManagementColumn.HasMultiLineText = false;
            this.mPowerManagementColumn.HasRadioButton = false;
            this.mPowerManagementColumn.HdrColumnImageCount = 1;
            this.mPowerManagementColumn.HdrImageIndex = 0;
            this.mPowerManagementColumn.HeaderImage = null;
            this.mPowerManagementColumn.Hidden = false;
            this.mPowerManagementColumn.ImageOffset = 4;
            this.mPowerManagementColumn.IntegralHeight = false;
            this.mPowerManagementColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mPowerManagementColumn.LinkColor = System.Drawing.Color.Blue;
            this.mPowerManagementColumn.LinkLabel = false;
            this.mPowerManagementColumn.RadioButtonImage = null;
            this.mPowerManagementColumn.RadioButtonImageCount = 4;
            this.mPowerManagementColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mPowerManagementColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mPowerManagementColumn.TagEx = null;
            resources.ApplyResources(this.mPowerManagementColumn, "mPowerManagementColumn");
            this.mPowerManagementColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBoxType;
            this.mPowerManagementColumn.TextEx = "";
            this.mPowerManagementColumn.TextWrap = false;
            this.mPowerManagementColumn.ToolTip = null;
            this.mPowerManagementColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mPowerManagementColumn.ValidateValue = false;
            this.mPowerManagementColumn.WidthEx = 125;
            // 
            // mStandbyColumn
            // 
            this.mStandbyColumn.AllowDuplicateText = true;
            this.mStandbyColumn.AntiAliasedText = false;
            this.mStandbyColumn.CanCollapseExpand = false;
            this.mStandbyColumn.CanDrag = true;
            this.mStandbyColumn.CanEdit = false;
            this.mStandbyColumn.CanEditMultiSelect = false;
            this.mStandbyColumn.CanResize = true;
            this.mStandbyColumn.CanShowHide = true;
            this.mStandbyColumn.CanSort = true;
            this.mStandbyColumn.CheckBoxImage = null;
            this.mStandbyColumn.CheckBoxImageCount = 5;
            this.mStandbyColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Disabled;
            this.mStandbyColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mStandbyColumn.CollapseExpandImage = null;
            this.mStandbyColumn.CollapseExpandImageCount = 2;
            this.mStandbyColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mStandbyColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.NativePaint;
            this.mStandbyColumn.ColumnImage = null;
            this.mStandbyColumn.ColumnImageCount = 1;
            this.mStandbyColumn.ColumnImageCountEx = 1;
            this.mStandbyColumn.ColumnImageEx = null;
            this.mStandbyColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mStandbyColumn.Custom = false;
            this.mStandbyColumn.Disabled = false;
            this.mStandbyColumn.HasCheckBox = false;
            this.mStandbyColumn.HasMultiLineText = false;
            this.mStandbyColumn.HasRadioButton = false;
            this.mStandbyColumn.HdrColumnImageCount = 1;
            this.mStandbyColumn.HdrImageIndex = 0;
            this.mStandbyColumn.HeaderImage = null;
            this.mStandbyColumn.Hidden = false;
            this.mStandbyColumn.ImageOffset = 4;
            this.mStandbyColumn.IntegralHeight = false;
            this.mStandbyColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mStandbyColumn.LinkColor = System.Drawing.Color.Blue;
            this.mStandbyColumn.LinkLabel = false;
            this.mStandbyColumn.RadioButtonImage = null;
            this.mStandbyColumn.RadioButtonImageCount = 4;
            this.mStandbyColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mStandbyColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mStandbyColumn.TagEx = null;
            resources.ApplyResources(this.mStandbyColumn, "mStandbyColumn");
            this.mStandbyColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mStandbyColumn.TextEx = "";
            this.mStandbyColumn.TextWrap = false;
            this.mStandbyColumn.ToolTip = null;
            this.mStandbyColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mStandbyColumn.ValidateValue = false;
            this.mStandbyColumn.WidthEx = 200;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // DpmPerHostsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mHostList);
            this.Controls.Add(this.label4);
            this.Name = "DpmPerHostsControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
