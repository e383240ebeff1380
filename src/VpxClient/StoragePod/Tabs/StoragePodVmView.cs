/*
 * Shows a storage cluster's virtual machines in an inner VM list and, in a second list, the disk
 * files of whichever single machine is selected there. On each refresh the tab passes its managed
 * object to the inner list, and it forwards that list's content-change events to its own base
 * class. Selecting exactly one machine fills the disk list and names that machine in the caption
 * label. Any other selection, and cleanup of the managed object, empties the disk list and shows
 * the generic caption. The inner list's Init runs once, on the first context, before the base
 * class handles that context.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using QuabeVia;

using VpxClient.Common;
using VpxClient.Common.Localization;

using VpxClientCommon;

using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;

namespace VpxClient.StoragePod.Tabs
{
    public class StoragePodVmView : VpxClientCommon.ViewData
    {
        private System.Windows.Forms.Panel mTopPanel;
        /// <summary>
        /// Inner machine list; its selection decides what the disk list and caption show.
        /// </summary>
        private VMView mVmView;
        private System.Windows.Forms.Panel mVMLabelPanel;
        /// <summary>
        /// Caption above the disk list, formatted from the VmFilesText resource with a machine name
        /// or the generic machine text.
        /// </summary>
        private System.Windows.Forms.Label mVMDetailsLabel;
        /// <summary>
        /// Disk file list, filled only while exactly one machine is selected and cleared before
        /// every change of selection.
        /// </summary>
        private VmDiskListViewEx mVmDiskListView;
        private System.ComponentModel.IContainer components;
        private EvteTo.CustomControls.ColumnHeaderEx fileNameColumnHeaderEx;
        private EvteTo.CustomControls.ColumnHeaderEx typeColumnHeaderEx;
        private EvteTo.CustomControls.ColumnHeaderEx dsNameColumnHeaderEx;
        private EvteTo.CustomControls.ColumnHeaderEx capacityColumnHeaderEx;
        private EvteTo.CustomControls.ColumnHeaderEx deviceNameColumnHeaderEx;
        private System.Windows.Forms.Panel mVmDiskDetailsPanel;
        private System.Windows.Forms.Splitter mVMDetailsSplitter;

        public StoragePodVmView() : base()
        {
            // InitializeComponent has to run first because it creates mVmView, the disk list and
            // the column headers that the following lines subscribe to or change; otherwise those
            // fields would still be null.
            InitializeComponent();
           
            // Registering the inner VM list as a nested view lets it take part in this tab's view
            // handling, alongside relaying its content changes upward.
            this.IndirectlyNestedViews.Add(mVmView);           
            mVmView.ContentChanged += new ContentChangedEventHandler(this.OnVmViewContentChanged);
            // Each selection change in the inner list rebuilds the disk pane through
            // VmSelectionChanged.
            mVmView.List.SelectedIndexChanged += new EventHandler( VmSelectionChanged );            
            // This runs after InitializeComponent, which left the header's ColumnImage null, so it
            // gives the file-name column its disk image.
            fileNameColumnHeaderEx.AddColumnImage(Resource.GetImage("devices/virtual_disk"));
        }

        private void VmSelectionChanged(Object obj, EventArgs arg )
        {
           // Clear first so the disk pane never keeps the previous machine's files when the
           // selection grows to several machines, drops to none, or switches.
           mVmDiskListView.ClearList();

           ArrayList vmsSelected = mVmView.List.GetSelection();
           // Disks are shown for exactly one machine; a null selection, an empty one or a multiple
           // one falls through to the generic caption.
           if (vmsSelected != null && vmsSelected.Count == 1)
           {
              // A selected item that is not a VirtualMachine yields null here; it is still passed
              // on, and the caption falls back to the generic machine text.
              Vmomi.VirtualMachine targetVm = vmsSelected[0] as Vmomi.VirtualMachine;
              this.mVmDiskListView.PopulateVirtualDiskInfoForVm(targetVm);
              // The name comes from the machine's own service inventory and becomes the first
              // format argument of the VmFilesText caption.
              string vmName = (targetVm != null) ? targetVm.Service.Inventory.GetName(targetVm) : VpxClient.Common.Localization.Resource.GetString("StoragePodVmView.Vm");
              mVMDetailsLabel.Text = string.Format(VpxClient.Common.Localization.Resource.GetString("StoragePodVmView.VmFilesText"), vmName);
           }
           else
           {
              // This is the same caption text that CleanupManagedObjectRelatedData sets.
              mVMDetailsLabel.Text = string.Format(VpxClient.Common.Localization.Resource.GetString("StoragePodVmView.VmFilesText"), VpxClient.Common.Localization.Resource.GetString("StoragePodVmView.Vm"));
           }
        }

        public override DynamicPropertySpec VimContextSpec
        {
            get
            {
                // A new spec is built on every read, so callers never share one instance.
                DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
                // This tab asks only for StoragePod properties as its context.
                spec.AddPropertyId(typeof(VmomiSupport.MetaTypes.Vmomi.StoragePod));

                return spec;
            }
        }

        public override void OnFirstVimContext()
        {
            // The inner list is initialised only once, when the first context arrives, before the
            // base class handles that context.
            mVmView.Init(null, mVmView.Parent, 0);
            base.OnFirstVimContext();
        }

        protected override void RefreshManagedObjectRelatedData()
        {
            // Hands the current storage cluster to the inner list so it lists that cluster's
            // machines.
            mVmView.ManagedObject = this.ManagedObject;
            // The inner list gets the new object before the base refresh runs.
            base.RefreshManagedObjectRelatedData();
        }
        
        /// <summary>
        /// Resets the disk pane and caption to the no-selection state, matching the else branch of
        /// VmSelectionChanged.
        /// </summary>
        protected override void CleanupManagedObjectRelatedData()
        {            
            // The disk pane and caption are reset before the base cleanup runs.
            this.mVmDiskListView.ClearList();
            mVMDetailsLabel.Text = string.Format(VpxClient.Common.Localization.Resource.GetString("StoragePodVmView.VmFilesText"), VpxClient.Common.Localization.Resource.GetString("StoragePodVmView.Vm"));
            base.CleanupManagedObjectRelatedData();
           
         }

        private void OnVmViewContentChanged(object sender, object reason)
        {                    
           // The inner list's sender and reason pass through unchanged, so listeners on this tab
           // see the inner list as the source.
           base.DoContentChanged(sender, reason);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StoragePodVmView));
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mVmDiskDetailsPanel = new System.Windows.Forms.Panel();
         this.mVmDiskListView = new VpxClient.StoragePod.VmDiskListViewEx();
         this.fileNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.deviceNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.typeColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.dsNameColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.capacityColumnHeaderEx = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mVMLabelPanel = new System.Windows.Forms.Panel();
         this.mVMDetailsLabel = new System.Windows.Forms.Label();
         this.mVMDetailsSplitter = new System.Windows.Forms.Splitter();
         this.mVmView = new VpxClient.VMView();
         this.mTopPanel.SuspendLayout();
         this.mVmDiskDetailsPanel.SuspendLayout();
         this.mVMLabelPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTopPanel
         // 
         resources.ApplyResources(this.mTopPanel, "mTopPanel");
         this.mTopPanel.Controls.Add(this.mVmDiskDetailsPanel);
         this.mTopPanel.Controls.Add(this.mVMLabelPanel);
         this.mTopPanel.Controls.Add(this.mVMDetailsSplitter);
         this.mTopPanel.Controls.Add(this.mVmView);
         this.mTopPanel.Name = "mTopPanel";
         // 
         // mVmDiskDetailsPanel
         // 
         this.mVmDiskDetailsPanel.Controls.Add(this.mVmDiskListView);
         resources.ApplyResources(this.mVmDiskDetailsPanel, "mVmDiskDetailsPanel");
         this.mVmDiskDetailsPanel.Name = "mVmDiskDetailsPanel";
         // 
         // mVmDiskListView
         // 
         resources.ApplyResources(this.mVmDiskListView, "mVmDiskListView");
         this.mVmDiskListView.AllowColumnReorder = true;
         this.mVmDiskListView.AlwaysFireBeforeAfterSelectEvent = false;
         this.mVmDiskListView.AntiAliasedText = false;
         this.mVmDiskListView.ApplyMultiSelectionChanges = false;
         this.mVmDiskListView.AutoResizeVertical = false;
         this.mVmDiskListView.AutoSizeColumn = false;
         this.mVmDiskListView.AutoSizeLastCol = false;
         this.mVmDiskListView.BackColor = System.Drawing.Color.White;
         this.mVmDiskListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mVmDiskListView.CacheFilteredItems = false;
         this.mVmDiskListView.CanSelectColumn = true;
         this.mVmDiskListView.CanSelectSubItem = true;
         this.mVmDiskListView.CanShowHeaderContextMenu = true;
         this.mVmDiskListView.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mVmDiskListView.CenterDraw = true;
         this.mVmDiskListView.ChangeSelectionOnRightClick = true;
         this.mVmDiskListView.CollapseExpandColumn = null;
         this.mVmDiskListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileNameColumnHeaderEx,
            this.deviceNameColumnHeaderEx,
            this.typeColumnHeaderEx,
            this.dsNameColumnHeaderEx,
            this.capacityColumnHeaderEx});
         this.mVmDiskListView.ColumnsEx.Add(this.fileNameColumnHeaderEx);
         this.mVmDiskListView.ColumnsEx.Add(this.deviceNameColumnHeaderEx);
         this.mVmDiskListView.ColumnsEx.Add(this.typeColumnHeaderEx);
         this.mVmDiskListView.ColumnsEx.Add(this.dsNameColumnHeaderEx);
         this.mVmDiskListView.ColumnsEx.Add(this.capacityColumnHeaderEx);
         this.mVmDiskListView.ComboBoxAutoSuggest = false;
         this.mVmDiskListView.DefaultFilterColumns = null;
         this.mVmDiskListView.DefaultImageColumn = ((short)(0));
         this.mVmDiskListView.DefaultImageColumnIndex = -1;
         this.mVmDiskListView.DefaultInlineEditColumnIndex = -1;
         this.mVmDiskListView.DefaultShowFiltering = false;
         this.mVmDiskListView.DesignProp = false;
         this.mVmDiskListView.DisplayMessage = "";
         this.mVmDiskListView.DoubleBuffer = true;
         this.mVmDiskListView.DrawGrid = false;
         this.mVmDiskListView.EnableClipboardCopying = true;
         this.mVmDiskListView.EnableContextMenu = false;
         this.mVmDiskListView.EnableDelete = false;
         this.mVmDiskListView.EnableDrag = false;
         this.mVmDiskListView.EnableRename = false;
         this.mVmDiskListView.EnableSetRedraw = true;
         this.mVmDiskListView.EnableShowInView = true;
         this.mVmDiskListView.EnableShowInViewColor = false;
         this.mVmDiskListView.EnableSubitemSelection = true;
         this.mVmDiskListView.EndDrag = false;
         this.mVmDiskListView.EndTrack = false;
         this.mVmDiskListView.EscapeEdit = false;
         this.mVmDiskListView.FullRowSelect = true;
         this.mVmDiskListView.HasEmbeddedControls = false;
         this.mVmDiskListView.HasFilterControl = false;
         this.mVmDiskListView.HeaderColumnsWidthProp = "";
         this.mVmDiskListView.HeaderControlHeight = 17;
         this.mVmDiskListView.HeaderControlIntegral = ((short)(1));
         this.mVmDiskListView.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mVmDiskListView.InitialExpandState = true;
         this.mVmDiskListView.InsertItems = false;
         this.mVmDiskListView.IntegralHeight = false;
         this.mVmDiskListView.ItemHeight = 17;
         this.mVmDiskListView.Loading = false;
         this.mVmDiskListView.MatrixView = false;
         this.mVmDiskListView.MaxLengthInlineEditing = 80;
         this.mVmDiskListView.Name = "mVmDiskListView";
         this.mVmDiskListView.PropagateCheckboxStates = true;
         this.mVmDiskListView.RemoveSelectionOnClick = true;
         this.mVmDiskListView.RemovingItems = false;
         this.mVmDiskListView.SavePropWhenDestroyed = false;
         this.mVmDiskListView.SavePropWhenModified = true;
         this.mVmDiskListView.ShowLines = false;
         this.mVmDiskListView.SingleSelect = true;
         this.mVmDiskListView.SortedColumnProp = "";
         this.mVmDiskListView.SubitemSelectionIndex = -1;
         this.mVmDiskListView.TopLevelContextMenu = true;
         this.mVmDiskListView.UseCompatibleStateImageBehavior = false;
         this.mVmDiskListView.UseDefaultLinkColor = true;
         this.mVmDiskListView.UseHeaderFont = true;
         this.mVmDiskListView.UseInitialExpandState = true;
         this.mVmDiskListView.View = System.Windows.Forms.View.Details;
         // 
         // fileNameColumnHeaderEx
         // 
         this.fileNameColumnHeaderEx.AllowDuplicateText = true;
         this.fileNameColumnHeaderEx.AntiAliasedText = false;
         this.fileNameColumnHeaderEx.CanCollapseExpand = false;
         this.fileNameColumnHeaderEx.CanDisposeFont = true;
         this.fileNameColumnHeaderEx.CanDrag = true;
         this.fileNameColumnHeaderEx.CanEdit = false;
         this.fileNameColumnHeaderEx.CanEditMultiSelect = false;
         this.fileNameColumnHeaderEx.CanResize = true;
         this.fileNameColumnHeaderEx.CanShowHide = true;
         this.fileNameColumnHeaderEx.CanSort = true;
         this.fileNameColumnHeaderEx.CheckBoxImage = null;
         this.fileNameColumnHeaderEx.CheckBoxImageCount = ((short)(5));
         this.fileNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.fileNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.fileNameColumnHeaderEx.CollapseExpandImage = null;
         this.fileNameColumnHeaderEx.CollapseExpandImageCount = ((short)(2));
         this.fileNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.fileNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.fileNameColumnHeaderEx.ColumnImage = null;
         this.fileNameColumnHeaderEx.ColumnImageCount = ((short)(1));
         this.fileNameColumnHeaderEx.ColumnImageCountEx = ((short)(1));
         this.fileNameColumnHeaderEx.ColumnImageEx = null;
         this.fileNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.fileNameColumnHeaderEx.Custom = false;
         this.fileNameColumnHeaderEx.Disabled = false;
         this.fileNameColumnHeaderEx.HasCheckBox = false;
         this.fileNameColumnHeaderEx.HasMultiLineText = false;
         this.fileNameColumnHeaderEx.HasRadioButton = false;
         this.fileNameColumnHeaderEx.HdrColumnImageCount = ((short)(1));
         this.fileNameColumnHeaderEx.HdrImageIndex = ((short)(0));
         this.fileNameColumnHeaderEx.HeaderImage = null;
         this.fileNameColumnHeaderEx.Hidden = false;
         this.fileNameColumnHeaderEx.ImageOffset = 4;
         this.fileNameColumnHeaderEx.IntegralHeight = false;
         this.fileNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.fileNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.fileNameColumnHeaderEx.LinkLabel = false;
         this.fileNameColumnHeaderEx.RadioButtonImage = null;
         this.fileNameColumnHeaderEx.RadioButtonImageCount = ((short)(6));
         this.fileNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.fileNameColumnHeaderEx.Selected = false;
         this.fileNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.fileNameColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.fileNameColumnHeaderEx, "fileNameColumnHeaderEx");
         this.fileNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.PlainText;
         this.fileNameColumnHeaderEx.TextEx = "";
         this.fileNameColumnHeaderEx.TextWrap = false;
         this.fileNameColumnHeaderEx.ToolTip = null;
         this.fileNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.fileNameColumnHeaderEx.ValidateValue = false;
         this.fileNameColumnHeaderEx.WidthEx = ((short)(120));
         // 
         // deviceNameColumnHeaderEx
         // 
         this.deviceNameColumnHeaderEx.AllowDuplicateText = true;
         this.deviceNameColumnHeaderEx.AntiAliasedText = false;
         this.deviceNameColumnHeaderEx.CanCollapseExpand = false;
         this.deviceNameColumnHeaderEx.CanDisposeFont = true;
         this.deviceNameColumnHeaderEx.CanDrag = true;
         this.deviceNameColumnHeaderEx.CanEdit = false;
         this.deviceNameColumnHeaderEx.CanEditMultiSelect = false;
         this.deviceNameColumnHeaderEx.CanResize = true;
         this.deviceNameColumnHeaderEx.CanShowHide = true;
         this.deviceNameColumnHeaderEx.CanSort = true;
         this.deviceNameColumnHeaderEx.CheckBoxImage = null;
         this.deviceNameColumnHeaderEx.CheckBoxImageCount = ((short)(5));
         this.deviceNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.deviceNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.deviceNameColumnHeaderEx.CollapseExpandImage = null;
         this.deviceNameColumnHeaderEx.CollapseExpandImageCount = ((short)(2));
         this.deviceNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.deviceNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.deviceNameColumnHeaderEx.ColumnImage = null;
         this.deviceNameColumnHeaderEx.ColumnImageCount = ((short)(1));
         this.deviceNameColumnHeaderEx.ColumnImageCountEx = ((short)(1));
         this.deviceNameColumnHeaderEx.ColumnImageEx = null;
         this.deviceNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.deviceNameColumnHeaderEx.Custom = false;
         this.deviceNameColumnHeaderEx.Disabled = false;
         this.deviceNameColumnHeaderEx.HasCheckBox = false;
         this.deviceNameColumnHeaderEx.HasMultiLineText = false;
         this.deviceNameColumnHeaderEx.HasRadioButton = false;
         this.deviceNameColumnHeaderEx.HdrColumnImageCount = ((short)(1));
         this.deviceNameColumnHeaderEx.HdrImageIndex = ((short)(0));
         this.deviceNameColumnHeaderEx.HeaderImage = null;
         this.deviceNameColumnHeaderEx.Hidden = false;
         this.deviceNameColumnHeaderEx.ImageOffset = 4;
         this.deviceNameColumnHeaderEx.IntegralHeight = false;
         this.deviceNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.deviceNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.deviceNameColumnHeaderEx.LinkLabel = false;
         this.deviceNameColumnHeaderEx.RadioButtonImage = null;
         this.deviceNameColumnHeaderEx.RadioButtonImageCount = ((short)(6));
         this.deviceNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.deviceNameColumnHeaderEx.Selected = false;
         this.deviceNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.deviceNameColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.deviceNameColumnHeaderEx, "deviceNameColumnHeaderEx");
         this.deviceNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.PlainText;
         this.deviceNameColumnHeaderEx.TextEx = "";
         this.deviceNameColumnHeaderEx.TextWrap = false;
         this.deviceNameColumnHeaderEx.ToolTip = null;
         this.deviceNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.deviceNameColumnHeaderEx.ValidateValue = false;
         this.deviceNameColumnHeaderEx.WidthEx = ((short)(100));
         // 
         // typeColumnHeaderEx
         // 
         this.typeColumnHeaderEx.AllowDuplicateText = true;
         this.typeColumnHeaderEx.AntiAliasedText = false;
         this.typeColumnHeaderEx.CanCollapseExpand = false;
         this.typeColumnHeaderEx.CanDisposeFont = true;
         this.typeColumnHeaderEx.CanDrag = true;
         this.typeColumnHeaderEx.CanEdit = false;
         this.typeColumnHeaderEx.CanEditMultiSelect = false;
         this.typeColumnHeaderEx.CanResize = true;
         this.typeColumnHeaderEx.CanShowHide = true;
         this.typeColumnHeaderEx.CanSort = true;
         this.typeColumnHeaderEx.CheckBoxImage = null;
         this.typeColumnHeaderEx.CheckBoxImageCount = ((short)(5));
         this.typeColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.typeColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.typeColumnHeaderEx.CollapseExpandImage = null;
         this.typeColumnHeaderEx.CollapseExpandImageCount = ((short)(2));
         this.typeColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.typeColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.typeColumnHeaderEx.ColumnImage = null;
         this.typeColumnHeaderEx.ColumnImageCount = ((short)(1));
         this.typeColumnHeaderEx.ColumnImageCountEx = ((short)(1));
         this.typeColumnHeaderEx.ColumnImageEx = null;
         this.typeColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.typeColumnHeaderEx.Custom = false;
         this.typeColumnHeaderEx.Disabled = false;
         this.typeColumnHeaderEx.HasCheckBox = false;
         this.typeColumnHeaderEx.HasMultiLineText = false;
         this.typeColumnHeaderEx.HasRadioButton = false;
         this.typeColumnHeaderEx.HdrColumnImageCount = ((short)(1));
         this.typeColumnHeaderEx.HdrImageIndex = ((short)(0));
         this.typeColumnHeaderEx.HeaderImage = null;
         this.typeColumnHeaderEx.Hidden = false;
         this.typeColumnHeaderEx.ImageOffset = 4;
         this.typeColumnHeaderEx.IntegralHeight = false;
         this.typeColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.typeColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.typeColumnHeaderEx.LinkLabel = false;
         this.typeColumnHeaderEx.RadioButtonImage = null;
         this.typeColumnHeaderEx.RadioButtonImageCount = ((short)(6));
         this.typeColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.typeColumnHeaderEx.Selected = false;
         this.typeColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.typeColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.typeColumnHeaderEx, "typeColumnHeaderEx");
         this.typeColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.PlainText;
         this.typeColumnHeaderEx.TextEx = "";
         this.typeColumnHeaderEx.TextWrap = false;
         this.typeColumnHeaderEx.ToolTip = null;
         this.typeColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.typeColumnHeaderEx.ValidateValue = false;
         this.typeColumnHeaderEx.WidthEx = ((short)(60));
         // 
         // dsNameColumnHeaderEx
         // 
         this.dsNameColumnHeaderEx.AllowDuplicateText = true;
         this.dsNameColumnHeaderEx.AntiAliasedText = false;
         this.dsNameColumnHeaderEx.CanCollapseExpand = false;
         this.dsNameColumnHeaderEx.CanDisposeFont = true;
         this.dsNameColumnHeaderEx.CanDrag = true;
         this.dsNameColumnHeaderEx.CanEdit = false;
         this.dsNameColumnHeaderEx.CanEditMultiSelect = false;
         this.dsNameColumnHeaderEx.CanResize = true;
         this.dsNameColumnHeaderEx.CanShowHide = true;
         this.dsNameColumnHeaderEx.CanSort = true;
         this.dsNameColumnHeaderEx.CheckBoxImage = null;
         this.dsNameColumnHeaderEx.CheckBoxImageCount = ((short)(5));
         this.dsNameColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.dsNameColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.dsNameColumnHeaderEx.CollapseExpandImage = null;
         this.dsNameColumnHeaderEx.CollapseExpandImageCount = ((short)(2));
         this.dsNameColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.dsNameColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.dsNameColumnHeaderEx.ColumnImage = null;
         this.dsNameColumnHeaderEx.ColumnImageCount = ((short)(1));
         this.dsNameColumnHeaderEx.ColumnImageCountEx = ((short)(1));
         this.dsNameColumnHeaderEx.ColumnImageEx = null;
         this.dsNameColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.dsNameColumnHeaderEx.Custom = false;
         this.dsNameColumnHeaderEx.Disabled = false;
         this.dsNameColumnHeaderEx.HasCheckBox = false;
         this.dsNameColumnHeaderEx.HasMultiLineText = false;
         this.dsNameColumnHeaderEx.HasRadioButton = false;
         this.dsNameColumnHeaderEx.HdrColumnImageCount = ((short)(1));
         this.dsNameColumnHeaderEx.HdrImageIndex = ((short)(0));
         this.dsNameColumnHeaderEx.HeaderImage = null;
         this.dsNameColumnHeaderEx.Hidden = false;
         this.dsNameColumnHeaderEx.ImageOffset = 4;
         this.dsNameColumnHeaderEx.IntegralHeight = false;
         this.dsNameColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.dsNameColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.dsNameColumnHeaderEx.LinkLabel = false;
         this.dsNameColumnHeaderEx.RadioButtonImage = null;
         this.dsNameColumnHeaderEx.RadioButtonImageCount = ((short)(6));
         this.dsNameColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.dsNameColumnHeaderEx.Selected = false;
         this.dsNameColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.dsNameColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.dsNameColumnHeaderEx, "dsNameColumnHeaderEx");
         this.dsNameColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.PlainText;
         this.dsNameColumnHeaderEx.TextEx = "";
         this.dsNameColumnHeaderEx.TextWrap = false;
         this.dsNameColumnHeaderEx.ToolTip = null;
         this.dsNameColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.dsNameColumnHeaderEx.ValidateValue = false;
         this.dsNameColumnHeaderEx.WidthEx = ((short)(100));
         // 
         // capacityColumnHeaderEx
         // 
         this.capacityColumnHeaderEx.AllowDuplicateText = true;
         this.capacityColumnHeaderEx.AntiAliasedText = false;
         this.capacityColumnHeaderEx.CanCollapseExpand = false;
         this.capacityColumnHeaderEx.CanDisposeFont = true;
         this.capacityColumnHeaderEx.CanDrag = true;
         this.capacityColumnHeaderEx.CanEdit = false;
         this.capacityColumnHeaderEx.CanEditMultiSelect = false;
         this.capacityColumnHeaderEx.CanResize = true;
         this.capacityColumnHeaderEx.CanShowHide = true;
         this.capacityColumnHeaderEx.CanSort = true;
         this.capacityColumnHeaderEx.CheckBoxImage = null;
         this.capacityColumnHeaderEx.CheckBoxImageCount = ((short)(5));
         this.capacityColumnHeaderEx.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.capacityColumnHeaderEx.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.capacityColumnHeaderEx.CollapseExpandImage = null;
         this.capacityColumnHeaderEx.CollapseExpandImageCount = ((short)(2));
         this.capacityColumnHeaderEx.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.capacityColumnHeaderEx.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.capacityColumnHeaderEx.ColumnImage = null;
         this.capacityColumnHeaderEx.ColumnImageCount = ((short)(1));
         this.capacityColumnHeaderEx.ColumnImageCountEx = ((short)(1));
         this.capacityColumnHeaderEx.ColumnImageEx = null;
         this.capacityColumnHeaderEx.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.capacityColumnHeaderEx.Custom = false;
         this.capacityColumnHeaderEx.Disabled = false;
         this.capacityColumnHeaderEx.HasCheckBox = false;
         this.capacityColumnHeaderEx.HasMultiLineText = false;
         this.capacityColumnHeaderEx.HasRadioButton = false;
         this.capacityColumnHeaderEx.HdrColumnImageCount = ((short)(1));
         this.capacityColumnHeaderEx.HdrImageIndex = ((short)(0));
         this.capacityColumnHeaderEx.HeaderImage = null;
         this.capacityColumnHeaderEx.Hidden = false;
         this.capacityColumnHeaderEx.ImageOffset = 4;
         this.capacityColumnHeaderEx.IntegralHeight = false;
         this.capacityColumnHeaderEx.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.capacityColumnHeaderEx.LinkColor = System.Drawing.Color.Blue;
         this.capacityColumnHeaderEx.LinkLabel = false;
         this.capacityColumnHeaderEx.RadioButtonImage = null;
         this.capacityColumnHeaderEx.RadioButtonImageCount = ((short)(6));
         this.capacityColumnHeaderEx.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.capacityColumnHeaderEx.Selected = false;
         this.capacityColumnHeaderEx.SortOrder = System.Windows.Forms.SortOrder.None;
         this.capacityColumnHeaderEx.TagEx = null;
         resources.ApplyResources(this.capacityColumnHeaderEx, "capacityColumnHeaderEx");
         this.capacityColumnHeaderEx.TextBoxType = EvteTo.CustomControls.TextBoxType.PlainText;
         this.capacityColumnHeaderEx.TextEx = "";
         this.capacityColumnHeaderEx.TextWrap = false;
         this.capacityColumnHeaderEx.ToolTip = null;
         this.capacityColumnHeaderEx.TransparentColor = System.Drawing.Color.Empty;
         this.capacityColumnHeaderEx.ValidateValue = false;
         this.capacityColumnHeaderEx.WidthEx = ((short)(100));
         // 
         // mVMLabelPanel
         // 
         this.mVMLabelPanel.Controls.Add(this.mVMDetailsLabel);
         resources.ApplyResources(this.mVMLabelPanel, "mVMLabelPanel");
         this.mVMLabelPanel.Name = "mVMLabelPanel";
         // 
         // mVMDetailsLabel
         // 
         resources.ApplyResources(this.mVMDetailsLabel, "mVMDetailsLabel");
         this.mVMDetailsLabel.Name = "mVMDetailsLabel";
         // 
         // mVMDetailsSplitter
         // 
         this.mVMDetailsSplitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         resources.ApplyResources(this.mVMDetailsSplitter, "mVMDetailsSplitter");
         this.mVMDetailsSplitter.Name = "mVMDetailsSplitter";
         this.mVMDetailsSplitter.TabStop = false;
         // 
         // mVmView
         // 
         this.mVmView.Active = false;
         this.mVmView.AutoArrangeButtons = true;
         this.mVmView.BackColor = System.Drawing.Color.White;
         this.mVmView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mVmView.BottomSeparator = false;
         this.mVmView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mVmView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.HideAll;
         this.mVmView.CanHideToolbar = true;
         this.mVmView.CanShowButtonsTextOptions = true;
         this.mVmView.Content = this.mVmView;
         this.mVmView.ControlIndex = ((byte)(0));
         resources.ApplyResources(this.mVmView, "mVmView");
         this.mVmView.DockPaddingExtend = 6;
         this.mVmView.FilterableDataList = null;
         this.mVmView.FilterControl = null;
         this.mVmView.GapBetweenButtons = 4;
         this.mVmView.HasBorder = false;
         this.mVmView.InsertControl = false;
         this.mVmView.LeftSeparator = false;
         this.mVmView.Name = "mVmView";
         this.mVmView.Owner = null;
         this.mVmView.RightSeparator = false;
         this.mVmView.Serializable = false;
         this.mVmView.SlidingBtnText = "";
         this.mVmView.StyleEx = ((long)(0));
         this.mVmView.TabStyleButtons = false;
         this.mVmView.ToolbarProp = "";
         this.mVmView.TopSeparator = false;
         this.mVmView.ViewID = EvteTo.CustomControls.ViewID.Unknown;
         this.mVmView.ViewType = EvteTo.CustomControls.ViewType.Data;
         this.mVmView.VimContext = null;
         // 
         // StoragePodVmView
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mTopPanel);
         this.Name = "StoragePodVmView";
         this.mTopPanel.ResumeLayout(false);
         this.mVmDiskDetailsPanel.ResumeLayout(false);
         this.mVMLabelPanel.ResumeLayout(false);
         this.mVMLabelPanel.PerformLayout();
         this.ResumeLayout(false);

      }      
        #endregion
    }
}
