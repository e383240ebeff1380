using System.Collections.Generic;
using EvteTo.CustomControls;
namespace VpxClient.DVS
{
    partial class DVSIncompatibleHosts
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Host properties map for all incompatible hosts
        /// </summary>
        private readonly Dictionary<Vmomi.HostSystem, string> mInCompatibleHostPropsMap =
            new Dictionary<Vmomi.HostSystem, string>();

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(DVSIncompatibleHosts));
            this.mIncompatibleHostsList = new EvteTo.CustomControls.ListViewEx();
            this.mHostsColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mIncompatIssuesColumn = new EvteTo.CustomControls.ColumnHeaderEx();
            this.staticIncompatibleHosts = new System.Windows.Forms.Label();
            this.mDVSIncompatibleHostsTable = new System.Windows.Forms.TableLayoutPanel();
            this.staticAllHostsCompatible = new System.Windows.Forms.Label();
            this.mDVSIncompatibleHostsTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // mIncompatibleHostsList
            // 
            this.mIncompatibleHostsList.AllowColumnReorder = true;
            this.mIncompatibleHostsList.AlwaysFireBeforeAfterSelectEvent = false;
            this.mIncompatibleHostsList.AntiAliasedText = false;
            this.mIncompatibleHostsList.ApplyMultiSelectionChanges = false;
            this.mIncompatibleHostsList.AutoResizeVertical = false;
            this.mIncompatibleHostsList.AutoSizeColumn = false;
            this.mIncompatibleHostsList.AutoSizeLastCol = false;
            this.mIncompatibleHostsList.CacheFilteredItems = false;
            this.mIncompatibleHostsList.CanSelectColumn = true;
            this.mIncompatibleHostsList.CanSelectSubItem = true;
            this.mIncompatibleHostsList.CanShowHeaderContextMenu = true;
            this.mIncompatibleHostsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mIncompatibleHostsList.CenterDraw = true;
            this.mIncompatibleHostsList.ChangeSelectionOnRightClick = true;
            this.mIncompatibleHostsList.CollapseExpandColumn = null;
            this.mIncompatibleHostsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.mHostsColumn,
                                                                                                      this.mIncompatIssuesColumn});
            this.mIncompatibleHostsList.ColumnsEx.Add(this.mHostsColumn);
            this.mIncompatibleHostsList.ColumnsEx.Add(this.mIncompatIssuesColumn);
            this.mIncompatibleHostsList.ComboBoxAutoSuggest = false;
            this.mIncompatibleHostsList.DefaultFilterColumns = null;
            this.mIncompatibleHostsList.DefaultImageColumn = 0;
            this.mIncompatibleHostsList.DefaultImageColumnIndex = -1;
            this.mIncompatibleHostsList.DefaultInlineEditColumnIndex = -1;
            this.mIncompatibleHostsList.DefaultShowFiltering = false;
            this.mIncompatibleHostsList.DesignProp = true;
            this.mIncompatibleHostsList.DisplayMessage = "";
            resources.ApplyResources(this.mIncompatibleHostsList, "mIncompatibleHostsList");
            this.mIncompatibleHostsList.DoubleBuffer = true;
            this.mIncompatibleHostsList.DrawGrid = false;
            this.mIncompatibleHostsList.EnableClipboardCopying = true;
            this.mIncompatibleHostsList.EnableContextMenu = true;
            this.mIncompatibleHostsList.EnableDelete = false;
            this.mIncompatibleHostsList.EnableDrag = true;
            this.mIncompatibleHostsList.EnableRename = true;
            this.mIncompatibleHostsList.EnableSetRedraw = true;
            this.mIncompatibleHostsList.EnableShowInView = false;
            this.mIncompatibleHostsList.EnableShowInViewColor = false;
            this.mIncompatibleHostsList.EnableSubitemSelection = false;
            this.mIncompatibleHostsList.EndDrag = false;
            this.mIncompatibleHostsList.EndTrack = true;
            this.mIncompatibleHostsList.EscapeEdit = false;
            this.mIncompatibleHostsList.FullRowSelect = true;
            this.mIncompatibleHostsList.HasEmbeddedControls = false;
            this.mIncompatibleHostsList.HasFilterControl = false;
            this.mIncompatibleHostsList.HeaderColumnsWidthProp = "";
            this.mIncompatibleHostsList.HeaderControlHeight = 17;
            this.mIncompatibleHostsList.HeaderControlIntegral = 1;
            this.mIncompatibleHostsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ThemedAlways;
            this.mIncompatibleHostsList.InitialExpandState = true;
            this.mIncompatibleHostsList.InsertItems = false;
            this.mIncompatibleHostsList.IntegralHeight = false;
            this.mIncompatibleHostsList.ItemHeight = 17;
            this.mIncompatibleHostsList.Loading = false;
            this.mIncompatibleHostsList.MatrixView = false;
            this.mIncompatibleHostsList.MaxLengthInlineEditing = 80;
            this.mIncompatibleHostsList.Name = "mIncompatibleHostsList";
            this.mIncompatibleHostsList.PropagateCheckboxStates = true;
            this.mIncompatibleHostsList.RemoveSelectionOnClick = true;
            this.mIncompatibleHostsList.RemovingItems = false;
            this.mIncompatibleHostsList.SavePropWhenDestroyed = false;
            this.mIncompatibleHostsList.SavePropWhenModified = true;
            this.mIncompatibleHostsList.ShowLines = false;
            this.mIncompatibleHostsList.SortedColumnProp = "";
            this.mIncompatibleHostsList.SubitemSelectionIndex = -1;
            this.mIncompatibleHostsList.TopLevelContextMenu = true;
            this.mIncompatibleHostsList.UseCompatibleStateImageBehavior = false;
            this.mIncompatibleHostsList.UseDefaultLinkColor = true;
            this.mIncompatibleHostsList.UseHeaderFont = true;
            this.mIncompatibleHostsList.UseInitialExpandState = true;
            this.mIncompatibleHostsList.View = System.Windows.Forms.View.Details;
            // 
            // mHostsColumn
            // 
            this.mHostsColumn.AllowDuplicateText = true;
            this.mHostsColumn.AntiAliasedText = false;
            this.mHostsColumn.CanCollapseExpand = false;
            this.mHostsColumn.CanDisposeFont = true;
            this.mHostsColumn.CanDrag = true;
            this.mHostsColumn.CanEdit = false;
            this.mHostsColumn.CanEditMultiSelect = false;
            this.mHostsColumn.CanResize = true;
            this.mHostsColumn.CanShowHide = true;
            this.mHostsColumn.CanSort = true;
            this.mHostsColumn.CheckBoxImage = null;
            this.mHostsColumn.CheckBoxImageCount = 5;
            this.mHostsColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mHostsColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mHostsColumn.CollapseExpandImage = null;
            this.mHostsColumn.CollapseExpandImageCount = 2;
            this.mHostsColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mHostsColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ThemedAlways;
            this.mHostsColumn.ColumnImage = null;
            this.mHostsColumn.ColumnImageCount = 1;
            this.mHostsColumn.ColumnImageCountEx = 1;
            this.mHostsColumn.ColumnImageEx = null;
            this.mHostsColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
            this.mHostsColumn.Custom = false;
            this.mHostsColumn.Disabled = false;
            this.mHostsColumn.HasCheckBox = false;
            this.mHostsColumn.HasMultiLineText = false;
            this.mHostsColumn.HasRadioButton = false;
            this.mHostsColumn.HdrColumnImageCount = 1;
            this.mHostsColumn.HdrImageIndex = 0;
            this.mHostsColumn.HeaderImage = null;
            this.mHostsColumn.Hidden = false;
            this.mHostsColumn.ImageOffset = 4;
            this.mHostsColumn.IntegralHeight = false;
            this.mHostsColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
            this.mHostsColumn.LinkColor = System.Drawing.Color.Blue;
            this.mHostsColumn.LinkLabel = false;
            this.mHostsColumn.RadioButtonImage = null;
            this.mHostsColumn.RadioButtonImageCount = 6;
            this.mHostsColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mHostsColumn.Selected = false;
            this.mHostsColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mHostsColumn.TagEx = null;
            resources.ApplyResources(this.mHostsColumn, "mHostsColumn");
            this.mHostsColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mHostsColumn.TextEx = "";
            this.mHostsColumn.TextWrap = false;
            this.mHostsColumn.ToolTip = null;
            this.mHostsColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mHostsColumn.ValidateValue = false;
            this.mHostsColumn.WidthEx = ((int)(171));
            // 
            // mIncompatIssuesColumn
            // 
            this.mIncompatIssuesColumn.AllowDuplicateText = true;
            this.mIncompatIssuesColumn.AntiAliasedText = false;
            this.mIncompatIssuesColumn.CanCollapseExpand = false;
            this.mIncompatIssuesColumn.CanDisposeFont = true;
            this.mIncompatIssuesColumn.CanDrag = true;
            this.mIncompatIssuesColumn.CanEdit = false;
            this.mIncompatIssuesColumn.CanEditMultiSelect = false;
            this.mIncompatIssuesColumn.CanResize = true;
            this.mIncompatIssuesColumn.CanShowHide = true;
            this.mIncompatIssuesColumn.CanSort = true;
            this.mIncompatIssuesColumn.CheckBoxImage = null;
            this.mIncompatIssuesColumn.CheckBoxImageCount = 5;
            this.mIncompatIssuesColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mIncompatIssuesColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mIncompatIssuesColumn.CollapseExpandImage = null;
            this.mIncompatIssuesColumn.CollapseExpandImageCount = 2;
            this.mIncompatIssuesColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mIncompatIssuesColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.ThemedAlways;
            this.mIncompatIssuesColumn.ColumnImage = null;
            this.mIncompatIssuesColumn.ColumnImageCount = 1;
            this.mIncompatIssuesColumn.ColumnImageCountEx = 1;
            this.mIncompatIssuesColumn.ColumnImageEx = null;
            this.mIncompatIssuesColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
            this.mIncompatIssuesColumn.Custom = false;
            this.mIncompatIssuesColumn.Disabled = false;
            this.mIncompatIssuesColumn.HasCheckBox = false;
            this.mIncompatIssuesColumn.HasMultiLineText = false;
            this.mIncompatIssuesColumn.HasRadioButton = false;
            this.mIncompatIssuesColumn.HdrColumnImageCount = 1;
            this.mIncompatIssuesColumn.HdrImageIndex = 0;
            this.mIncompatIssuesColumn.HeaderImage = null;
            this.mIncompatIssuesColumn.Hidden = false;
            this.mIncompatIssuesColumn.ImageOffset = 4;
            this.mIncompatIssuesColumn.IntegralHeight = false;
            this.mIncompatIssuesColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
            this.mIncompatIssuesColumn.LinkColor = System.Drawing.Color.Blue;
            this.mIncompatIssuesColumn.LinkLabel = false;
            this.mIncompatIssuesColumn.RadioButtonImage = null;
            this.mIncompatIssuesColumn.RadioButtonImageCount = 6;
            this.mIncompatIssuesColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mIncompatIssuesColumn.Selected = false;
            this.mIncompatIssuesColumn.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mIncompatIssuesColumn.TagEx = null;
            resources.ApplyResources(this.mIncompatIssuesColumn, "mIncompatIssuesColumn");
            this.mIncompatIssuesColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
            this.mIncompatIssuesColumn.TextEx = "";
            this.mIncompatIssuesColumn.TextWrap = true;
            this.mIncompatIssuesColumn.ToolTip = null;
            this.mIncompatIssuesColumn.TransparentColor = System.Drawing.Color.Empty;
            this.mIncompatIssuesColumn.ValidateValue = false;
            this.mIncompatIssuesColumn.WidthEx = ((int)(362));
            // 
            // staticIncompatibleHosts
            // 
            resources.ApplyResources(this.staticIncompatibleHosts, "staticIncompatibleHosts");
            this.staticIncompatibleHosts.Name = "staticIncompatibleHosts";
            //
            // mDVSIncompatibleHostsTable
            //
            resources.ApplyResources(this.mDVSIncompatibleHostsTable, "mDVSIncompatibleHostsTable");
            this.mDVSIncompatibleHostsTable.Controls.Add(this.staticIncompatibleHosts,
                0, 0);
            this.mDVSIncompatibleHostsTable.Controls.Add(this.mIncompatibleHostsList, 0, 1);
            this.mDVSIncompatibleHostsTable.Controls.Add(this.staticAllHostsCompatible,
                0, 2);
            this.mDVSIncompatibleHostsTable.Name = "mDVSIncompatibleHostsTable";
            //
            // staticAllHostsCompatible
            //
            resources.ApplyResources(this.staticAllHostsCompatible, "staticAllHostsCompatible");
            this.staticAllHostsCompatible.Name = "staticAllHostsCompatible";
            // 
            // DVSIncompatibleHosts
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mDVSIncompatibleHostsTable);
            this.Name = "DVSIncompatibleHosts";
            this.mDVSIncompatibleHostsTable.ResumeLayout(false);
            this.mDVSIncompatibleHostsTable.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private EvteTo.CustomControls.ListViewEx mIncompatibleHostsList;
        private System.Windows.Forms.Label staticIncompatibleHosts;
        private Vmomi.ManagedEntity mContainerEntity;
        private EvteTo.CustomControls.ColumnHeaderEx mHostsColumn;
        private EvteTo.CustomControls.ColumnHeaderEx mIncompatIssuesColumn;
        private Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResultArray mIncompatibleHostsResult;
        private System.Windows.Forms.TableLayoutPanel mDVSIncompatibleHostsTable;
        private System.Windows.Forms.Label staticAllHostsCompatible;
    }
}
