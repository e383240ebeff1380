/*
 * Shows a single list control of virtual-machine rows with 29 designer-built columns inside a view
 * container. The constructor builds the list and its columns and hooks the double-click handler.
 * Init then picks the default filter columns based on the parent view's type, turns filtering on,
 * loads the status images for three columns and creates the filter control. Selection, rename,
 * delete, focus and hit-test calls are all passed to the list. Visibility changes switch the
 * list's quickstat poller on or off.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using Resource = VpxClient.Common.Localization.Resource;
using VpxClient.Common;
using VpxClientCommon;
using VpxClientGraphics;
using QuabeVia;

namespace VpxClient
{
	/// <summary>
	/// This is the vm view
	/// </summary>
	public class VMView : ViewData
	{
      /// <summary>
      /// The only control in this view, and the one all member calls go to. It is assigned inside
      /// InitializeComponent, so it stays null until the constructor has run that method.
      /// </summary>
      private VMList VmList;
      /// <summary>
      /// First column of the list. It is editable in the designer and gets its 25 row images in
      /// InitImages.
      /// </summary>
      private ColumnHeaderEx Description;
      private ColumnHeaderEx State;
      private ColumnHeaderEx Status;
      private ColumnHeaderEx Host;
      private ColumnHeaderEx CpuUsage;
      private ColumnHeaderEx MemoryUsage;
      private ColumnHeaderEx GuestOS;
      private ColumnHeaderEx VMVersion;
      private ColumnHeaderEx MemorySize;
      private ColumnHeaderEx ReservationMB;
      private ColumnHeaderEx CpuCount;
      private ColumnHeaderEx NicCount;
      private ColumnHeaderEx UpTime;
      private ColumnHeaderEx IpAddress;
      private ColumnHeaderEx ToolsStatus;
      private ColumnHeaderEx DnsName;
      private ColumnHeaderEx EvcMode;
      private ColumnHeaderEx Notes;
      private ColumnHeaderEx GuestMemory;
      private ColumnHeaderEx ProvisionedSpace;
      private ColumnHeaderEx CommittedSpace;
      private ColumnHeaderEx VmUUID;
      private ColumnHeaderEx AlarmActions;
      /// <summary>
      /// SharesValue, LimitIops and SharesPercentage are hidden by default. The designer also sets
      /// CanShowHide to false on all three.
      /// </summary>
      private ColumnHeaderEx SharesValue;
      private ColumnHeaderEx LimitIops;
      private ColumnHeaderEx SharesPercentage;
      private ColumnHeaderEx DasProtectionState;
      private ColumnHeaderEx ConsolidationNeeded;
      /// <summary>
      /// Declared last, but placed in the list's columns right after ToolsStatus.
      /// </summary>
      private ColumnHeaderEx ToolsVersionStatus;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Callers get the live list control, so changes they make show in this view.
		/// </summary>
		public VMList List
		{
			get { return VmList; }
		}

		/// <summary>
		/// Only builds controls and wires events. Filtering and images wait until Init is called.
		/// </summary>
		public VMView() 
		{
   		// VmList is created inside InitializeComponent, so the DoubleClick subscription must come
   		// after this call.
   		InitializeComponent();

         // subscribe to the double click event
         VmList.DoubleClick += new EventHandler(VMView_DoubleClick);
      }

      public override DynamicPropertySpec VimContextSpec {
         get {
            // A new spec is built on every get. It asks for the ManagedEntity properties as
            // context.
            DynamicPropertySpecImpl rv = new DynamicPropertySpecImpl();
            // The spec holds a single entry, the ManagedEntity type.
            rv.AddPropertyId(typeof(Vmomi.ManagedEntity));
            return rv;
         }
      }

      /// <summary>
      /// Override to do post initialize code
      /// </summary>
      /// <param name="main">the main form</param>
      /// <param name="parent">the parent control</param>
      public override void Init(Form main, Control parent, long styleEx)
      {
         // Base initialization runs first, so Parent is set before the checks below use it.
         base.Init(main, parent, styleEx);
         
         // filter by Description, State, Host 
         ColumnHeaderCollection defaultFilterCols = new ColumnHeaderCollection();
         defaultFilterCols.Add(Description);
         defaultFilterCols.Add(State);
         // Inside a host's property view every row shares that host, so the Host column is left
         // out of the default filter.
         if (!(Parent is HostPropView))
            defaultFilterCols.Add(this.Host);
         // Inside a datastore property view the shares, IOPS limit and shares percentage columns
         // are left out of the default filter.
         if (!(Parent is DatastorePropView)) {
            defaultFilterCols.Add(SharesValue);
            defaultFilterCols.Add(LimitIops);
            defaultFilterCols.Add(SharesPercentage);
         }
         // GuestOS is hidden by default, yet it is still offered as a default filter column.
         defaultFilterCols.Add(GuestOS);
         // Replaces the null collection that the designer assigned.
         VmList.DefaultFilterColumns = defaultFilterCols;
         // This overrides the designer values of false for both DefaultShowFiltering and
         // CacheFilteredItems. Init runs after the constructor, so these settings win.
         VmList.DefaultShowFiltering = true;
         VmList.CacheFilteredItems = true;

         // Loaded after base.Init so the three image columns are filled before the filter control
         // is built.
         InitImages();
         // create the filter control
         CreateFilterControl(VmList);
      }

      /// <summary>
      /// Each column's images are indexed in the order they are added, from zero. For Description,
      /// the five icons entries take indexes 0 to 4 and the transparent image ends up at index 24.
      /// </summary>
      private void InitImages()
      {
         //
         // Description column images
         // When adding an image, the number of images should be increased.
         //
         Description.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         Description.AddColumnImage(Resource.GetImage("icons/virtualMachine-poweredOn"));
         Description.AddColumnImage(Resource.GetImage("icons/virtualMachine-stuck"));
         Description.AddColumnImage(Resource.GetImage("icons/virtualMachine-template"));
         Description.AddColumnImage(Resource.GetImage("icons/virtualMachine-suspended"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnPrimaryFT"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineStuckPrimaryFT"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnSecondaryFT"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRestartSecondaryFT"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSuspendedPrimaryFT"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineStuckSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineTemplateSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSuspendedSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFTSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnPrimaryFTSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineStuckPrimaryFTSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFTSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnSecondaryFTSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRestartSecondaryFTSVA"));
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSuspendedPrimaryFTSVA"));
         // Last of the 25 Description images, at index 24.
         Description.AddColumnImage(Resource.GetImage("inventory/VirtualMachineTransparent"));
         // This count must equal the number of AddColumnImage calls above, 25 here. Images are
         // chosen by index, so adding, removing or reordering an image means updating both the
         // count and whatever picks the index.
         Description.ColumnImageCount = 25;
         //
         // DAS Protection State column images
         //
         DasProtectionState.AddColumnImage(Resource.GetImage("icons/status-green"));
         // The designer left this column with no image and a count of 1. InitImages replaces that
         // with these three images.
         DasProtectionState.AddColumnImage(Resource.GetImage("icons/status-red"));
         DasProtectionState.AddColumnImage(Resource.GetImage("icons/status-unknown"));
         // Must match the three images added above. Order is green, red, unknown.
         DasProtectionState.ColumnImageCount = 3; 
         //
         // Tools Version Status column images
         //
         ToolsVersionStatus.AddColumnImage(Resource.GetImage("icons/status-green"));
         // The designer left this column with no image and a count of 1. InitImages replaces that
         // with these four images.
         ToolsVersionStatus.AddColumnImage(Resource.GetImage("icons/status-yellow"));
         ToolsVersionStatus.AddColumnImage(Resource.GetImage("icons/status-red"));
         ToolsVersionStatus.AddColumnImage(Resource.GetImage("icons/status-unknown"));
         // Must match the four images added above. Order is green, yellow, red, unknown.
         ToolsVersionStatus.ColumnImageCount = 4; 
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() 
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMView));
         this.VmList = new VpxClient.VMList();
         this.Description = new EvteTo.CustomControls.ColumnHeaderEx();
         this.State = new EvteTo.CustomControls.ColumnHeaderEx();
         this.Status = new EvteTo.CustomControls.ColumnHeaderEx();
         this.Host = new EvteTo.CustomControls.ColumnHeaderEx();
         this.ProvisionedSpace = new EvteTo.CustomControls.ColumnHeaderEx();
         this.CommittedSpace = new EvteTo.CustomControls.ColumnHeaderEx();
         this.CpuUsage = new EvteTo.CustomControls.ColumnHeaderEx();
         this.MemoryUsage = new EvteTo.CustomControls.ColumnHeaderEx();
         this.GuestMemory = new EvteTo.CustomControls.ColumnHeaderEx();
         this.GuestOS = new EvteTo.CustomControls.ColumnHeaderEx();
         this.VMVersion = new EvteTo.CustomControls.ColumnHeaderEx();
         this.MemorySize = new EvteTo.CustomControls.ColumnHeaderEx();
         this.ReservationMB = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SharesValue = new EvteTo.CustomControls.ColumnHeaderEx();
         this.LimitIops = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SharesPercentage = new EvteTo.CustomControls.ColumnHeaderEx();
         this.CpuCount = new EvteTo.CustomControls.ColumnHeaderEx();
         this.NicCount = new EvteTo.CustomControls.ColumnHeaderEx();
         this.UpTime = new EvteTo.CustomControls.ColumnHeaderEx();
         this.IpAddress = new EvteTo.CustomControls.ColumnHeaderEx();
         this.ToolsStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.DnsName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.EvcMode = new EvteTo.CustomControls.ColumnHeaderEx();
         this.VmUUID = new EvteTo.CustomControls.ColumnHeaderEx();
         this.Notes = new EvteTo.CustomControls.ColumnHeaderEx();
         this.AlarmActions = new EvteTo.CustomControls.ColumnHeaderEx();
         this.DasProtectionState = new EvteTo.CustomControls.ColumnHeaderEx();
         this.ConsolidationNeeded = new EvteTo.CustomControls.ColumnHeaderEx();
         this.ToolsVersionStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // VmList
         // 
         this.VmList.AllowColumnReorder = true;
         this.VmList.AlwaysFireBeforeAfterSelectEvent = false;
         this.VmList.AntiAliasedText = false;
         this.VmList.ApplyMultiSelectionChanges = false;
         this.VmList.AutoResizeVertical = false;
         this.VmList.AutoSizeColumn = false;
         this.VmList.AutoSizeLastCol = false;
         this.VmList.BackColor = System.Drawing.Color.White;
         this.VmList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.VmList.CacheFilteredItems = false;
         this.VmList.CanSelectColumn = true;
         this.VmList.CanSelectSubItem = true;
         this.VmList.CanShowHeaderContextMenu = true;
         this.VmList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.VmList.CenterDraw = true;
         this.VmList.ChangeSelectionOnRightClick = true;
         this.VmList.CollapseExpandColumn = null;
         this.VmList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Description,
            this.State,
            this.Status,
            this.Host,
            this.ProvisionedSpace,
            this.CommittedSpace,
            this.CpuUsage,
            this.MemoryUsage,
            this.GuestMemory,
            this.GuestOS,
            this.VMVersion,
            this.MemorySize,
            this.ReservationMB,
            this.SharesValue,
            this.LimitIops,
            this.SharesPercentage,
            this.CpuCount,
            this.NicCount,
            this.UpTime,
            this.IpAddress,
            this.ToolsStatus,
            this.ToolsVersionStatus,
            this.DnsName,
            this.EvcMode,
            this.VmUUID,
            this.Notes,
            this.AlarmActions,
            this.DasProtectionState,
            this.ConsolidationNeeded});
         this.VmList.ColumnsEx.Add(this.Description);
         this.VmList.ColumnsEx.Add(this.State);
         this.VmList.ColumnsEx.Add(this.Status);
         this.VmList.ColumnsEx.Add(this.Host);
         this.VmList.ColumnsEx.Add(this.ProvisionedSpace);
         this.VmList.ColumnsEx.Add(this.CommittedSpace);
         this.VmList.ColumnsEx.Add(this.CpuUsage);
         this.VmList.ColumnsEx.Add(this.MemoryUsage);
         this.VmList.ColumnsEx.Add(this.GuestMemory);
         this.VmList.ColumnsEx.Add(this.GuestOS);
         this.VmList.ColumnsEx.Add(this.VMVersion);
         this.VmList.ColumnsEx.Add(this.MemorySize);
         this.VmList.ColumnsEx.Add(this.ReservationMB);
         this.VmList.ColumnsEx.Add(this.SharesValue);
         this.VmList.ColumnsEx.Add(this.LimitIops);
         this.VmList.ColumnsEx.Add(this.SharesPercentage);
         this.VmList.ColumnsEx.Add(this.CpuCount);
         this.VmList.ColumnsEx.Add(this.NicCount);
         this.VmList.ColumnsEx.Add(this.UpTime);
         this.VmList.ColumnsEx.Add(this.IpAddress);
         this.VmList.ColumnsEx.Add(this.ToolsStatus);
         this.VmList.ColumnsEx.Add(this.ToolsVersionStatus);
         this.VmList.ColumnsEx.Add(this.DnsName);
         this.VmList.ColumnsEx.Add(this.EvcMode);
         this.VmList.ColumnsEx.Add(this.VmUUID);
         this.VmList.ColumnsEx.Add(this.Notes);
         this.VmList.ColumnsEx.Add(this.AlarmActions);
         this.VmList.ColumnsEx.Add(this.DasProtectionState);
         this.VmList.ColumnsEx.Add(this.ConsolidationNeeded);
         this.VmList.ComboBoxAutoSuggest = false;
         this.VmList.Content = this.VmList;
         this.VmList.DefaultFilterColumns = null;
         this.VmList.DefaultImageColumn = 0;
         this.VmList.DefaultImageColumnIndex = -1;
         this.VmList.DefaultInlineEditColumnIndex = -1;
         this.VmList.DefaultShowFiltering = false;
         this.VmList.DesignProp = false;
         this.VmList.DisplayMessage = "";
         resources.ApplyResources(this.VmList, "VmList");
         this.VmList.DoubleBuffer = true;
         this.VmList.DrawGrid = false;
         this.VmList.EnableClipboardCopying = true;
         this.VmList.EnableContextMenu = true;
         this.VmList.EnableDelete = false;
         this.VmList.EnableDrag = true;
         this.VmList.EnableRename = true;
         this.VmList.EnableSetRedraw = true;
         this.VmList.EnableShowInView = false;
         this.VmList.EnableShowInViewColor = false;
         this.VmList.EnableSubitemSelection = true;
         this.VmList.EndDrag = false;
         this.VmList.EndTrack = false;
         this.VmList.EscapeEdit = false;
         this.VmList.Filtered = false;
         this.VmList.FullRowSelect = true;
         this.VmList.HasEmbeddedControls = false;
         this.VmList.HasFilterControl = false;
         this.VmList.HeaderColumnsWidthProp = "";
         this.VmList.HeaderControlHeight = 17;
         this.VmList.HeaderControlIntegral = 1;
         this.VmList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.VmList.InitialExpandState = true;
         this.VmList.InsertItems = false;
         this.VmList.IntegralHeight = false;
         this.VmList.ItemHeight = 17;
         this.VmList.Loading = false;
         this.VmList.MatrixView = false;
         this.VmList.MaxLengthInlineEditing = 80;
         this.VmList.MultiServerEnabled = false;
         this.VmList.Name = "VmList";
         this.VmList.Owner = null;
         this.VmList.Path = "";
         this.VmList.PropagateCheckboxStates = true;
         this.VmList.RawUpdatesListeners = null;
         this.VmList.RemoveSelectionOnClick = true;
         this.VmList.RemovingItems = false;
         this.VmList.SavePropWhenDestroyed = false;
         this.VmList.SavePropWhenModified = true;
         this.VmList.ShowLines = false;
         this.VmList.SortedColumnProp = "";
         this.VmList.SubitemSelectionIndex = -1;
         this.VmList.TopLevelContextMenu = true;
         this.VmList.UseCompatibleStateImageBehavior = false;
         this.VmList.UseDefaultLinkColor = true;
         this.VmList.UseHeaderFont = true;
         this.VmList.UseInitialExpandState = true;
         this.VmList.View = System.Windows.Forms.View.Details;
         this.VmList.VimContext = null;
         // 
         // Description
         // 
         this.Description.AllowDuplicateText = false;
         this.Description.AntiAliasedText = false;
         this.Description.CanCollapseExpand = false;
         this.Description.CanDisposeFont = true;
         this.Description.CanDrag = true;
         this.Description.CanEdit = true;
         this.Description.CanEditMultiSelect = false;
         this.Description.CanResize = true;
         this.Description.CanShowHide = true;
         this.Description.CanSort = true;
         this.Description.CheckBoxImage = null;
         this.Description.CheckBoxImageCount = 5;
         this.Description.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.Description.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.Description.CollapseExpandImage = null;
         this.Description.CollapseExpandImageCount = 2;
         this.Description.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.Description.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.Description.ColumnImage = null;
         this.Description.ColumnImageCount = 1;
         this.Description.ColumnImageCountEx = 1;
         this.Description.ColumnImageEx = null;
         this.Description.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.Description.Custom = false;
         this.Description.Disabled = false;
         this.Description.HasCheckBox = false;
         this.Description.HasMultiLineText = false;
         this.Description.HasRadioButton = false;
         this.Description.HdrColumnImageCount = 1;
         this.Description.HdrImageIndex = 0;
         this.Description.HeaderImage = null;
         this.Description.Hidden = false;
         this.Description.ImageOffset = 4;
         this.Description.IntegralHeight = false;
         this.Description.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.Description.LinkColor = System.Drawing.Color.Blue;
         this.Description.LinkLabel = false;
         this.Description.RadioButtonImage = null;
         this.Description.RadioButtonImageCount = 4;
         this.Description.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.Description.Selected = false;
         this.Description.SortOrder = System.Windows.Forms.SortOrder.None;
         this.Description.TagEx = null;
         resources.ApplyResources(this.Description, "Description");
         this.Description.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.Description.TextEx = "";
         this.Description.TextWrap = false;
         this.Description.ToolTip = null;
         this.Description.TransparentColor = System.Drawing.Color.White;
         this.Description.ValidateValue = false;
         this.Description.WidthEx = 200;
         // 
         // State
         // 
         this.State.AllowDuplicateText = true;
         this.State.AntiAliasedText = false;
         this.State.CanCollapseExpand = false;
         this.State.CanDisposeFont = true;
         this.State.CanDrag = true;
         this.State.CanEdit = false;
         this.State.CanEditMultiSelect = false;
         this.State.CanResize = true;
         this.State.CanShowHide = true;
         this.State.CanSort = true;
         this.State.CheckBoxImage = null;
         this.State.CheckBoxImageCount = 5;
         this.State.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.State.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.State.CollapseExpandImage = null;
         this.State.CollapseExpandImageCount = 2;
         this.State.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.State.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.State.ColumnImage = null;
         this.State.ColumnImageCount = 1;
         this.State.ColumnImageCountEx = 1;
         this.State.ColumnImageEx = null;
         this.State.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.State.Custom = false;
         this.State.Disabled = false;
         this.State.HasCheckBox = false;
         this.State.HasMultiLineText = false;
         this.State.HasRadioButton = false;
         this.State.HdrColumnImageCount = 1;
         this.State.HdrImageIndex = 0;
         this.State.HeaderImage = null;
         this.State.Hidden = false;
         this.State.ImageOffset = 4;
         this.State.IntegralHeight = false;
         this.State.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.State.LinkColor = System.Drawing.Color.Blue;
         this.State.LinkLabel = false;
         this.State.RadioButtonImage = null;
         this.State.RadioButtonImageCount = 4;
         this.State.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.State.Selected = false;
         this.State.SortOrder = System.Windows.Forms.SortOrder.None;
         this.State.TagEx = null;
         resources.ApplyResources(this.State, "State");
         this.State.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.State.TextEx = "";
         this.State.TextWrap = false;
         this.State.ToolTip = null;
         this.State.TransparentColor = System.Drawing.Color.Aqua;
         this.State.ValidateValue = false;
         this.State.WidthEx = 120;
         // 
         // Status
         // 
         this.Status.AllowDuplicateText = true;
         this.Status.AntiAliasedText = false;
         this.Status.CanCollapseExpand = false;
         this.Status.CanDisposeFont = true;
         this.Status.CanDrag = true;
         this.Status.CanEdit = false;
         this.Status.CanEditMultiSelect = false;
         this.Status.CanResize = true;
         this.Status.CanShowHide = true;
         this.Status.CanSort = true;
         this.Status.CheckBoxImage = null;
         this.Status.CheckBoxImageCount = 5;
         this.Status.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.Status.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.Status.CollapseExpandImage = null;
         this.Status.CollapseExpandImageCount = 2;
         this.Status.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.Status.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.Status.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("Status.ColumnImage")));
         this.Status.ColumnImageCount = 4;
         this.Status.ColumnImageCountEx = 1;
         this.Status.ColumnImageEx = null;
         this.Status.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.Status.Custom = false;
         this.Status.Disabled = false;
         this.Status.HasCheckBox = false;
         this.Status.HasMultiLineText = false;
         this.Status.HasRadioButton = false;
         this.Status.HdrColumnImageCount = 1;
         this.Status.HdrImageIndex = 0;
         this.Status.HeaderImage = null;
         this.Status.Hidden = false;
         this.Status.ImageOffset = 4;
         this.Status.IntegralHeight = false;
         this.Status.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.Status.LinkColor = System.Drawing.Color.Blue;
         this.Status.LinkLabel = false;
         this.Status.RadioButtonImage = null;
         this.Status.RadioButtonImageCount = 4;
         this.Status.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.Status.Selected = false;
         this.Status.SortOrder = System.Windows.Forms.SortOrder.None;
         this.Status.TagEx = null;
         resources.ApplyResources(this.Status, "Status");
         this.Status.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.Status.TextEx = "";
         this.Status.TextWrap = false;
         this.Status.ToolTip = null;
         this.Status.TransparentColor = System.Drawing.Color.White;
         this.Status.ValidateValue = false;
         this.Status.WidthEx = 120;
         // 
         // Host
         // 
         this.Host.AllowDuplicateText = true;
         this.Host.AntiAliasedText = false;
         this.Host.CanCollapseExpand = false;
         this.Host.CanDisposeFont = true;
         this.Host.CanDrag = true;
         this.Host.CanEdit = false;
         this.Host.CanEditMultiSelect = false;
         this.Host.CanResize = true;
         this.Host.CanShowHide = true;
         this.Host.CanSort = true;
         this.Host.CheckBoxImage = null;
         this.Host.CheckBoxImageCount = 5;
         this.Host.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.Host.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.Host.CollapseExpandImage = null;
         this.Host.CollapseExpandImageCount = 2;
         this.Host.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.Host.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.Host.ColumnImage = null;
         this.Host.ColumnImageCount = 1;
         this.Host.ColumnImageCountEx = 1;
         this.Host.ColumnImageEx = null;
         this.Host.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.Host.Custom = false;
         this.Host.Disabled = false;
         this.Host.HasCheckBox = false;
         this.Host.HasMultiLineText = false;
         this.Host.HasRadioButton = false;
         this.Host.HdrColumnImageCount = 1;
         this.Host.HdrImageIndex = 0;
         this.Host.HeaderImage = null;
         this.Host.Hidden = false;
         this.Host.ImageOffset = 4;
         this.Host.IntegralHeight = false;
         this.Host.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.Host.LinkColor = System.Drawing.Color.Blue;
         this.Host.LinkLabel = false;
         this.Host.RadioButtonImage = null;
         this.Host.RadioButtonImageCount = 4;
         this.Host.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.Host.Selected = false;
         this.Host.SortOrder = System.Windows.Forms.SortOrder.None;
         this.Host.TagEx = null;
         resources.ApplyResources(this.Host, "Host");
         this.Host.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.Host.TextEx = "";
         this.Host.TextWrap = false;
         this.Host.ToolTip = null;
         this.Host.TransparentColor = System.Drawing.Color.Empty;
         this.Host.ValidateValue = false;
         this.Host.WidthEx = 80;
         // 
         // ProvisionedSpace
         // 
         this.ProvisionedSpace.AllowDuplicateText = true;
         this.ProvisionedSpace.AntiAliasedText = false;
         this.ProvisionedSpace.CanCollapseExpand = false;
         this.ProvisionedSpace.CanDisposeFont = true;
         this.ProvisionedSpace.CanDrag = true;
         this.ProvisionedSpace.CanEdit = false;
         this.ProvisionedSpace.CanEditMultiSelect = false;
         this.ProvisionedSpace.CanResize = true;
         this.ProvisionedSpace.CanShowHide = true;
         this.ProvisionedSpace.CanSort = true;
         this.ProvisionedSpace.CheckBoxImage = null;
         this.ProvisionedSpace.CheckBoxImageCount = 5;
         this.ProvisionedSpace.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.ProvisionedSpace.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.ProvisionedSpace.CollapseExpandImage = null;
         this.ProvisionedSpace.CollapseExpandImageCount = 2;
         this.ProvisionedSpace.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.ProvisionedSpace.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.ProvisionedSpace.ColumnImage = null;
         this.ProvisionedSpace.ColumnImageCount = 1;
         this.ProvisionedSpace.ColumnImageCountEx = 1;
         this.ProvisionedSpace.ColumnImageEx = null;
         this.ProvisionedSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FileSize;
         this.ProvisionedSpace.Custom = false;
         this.ProvisionedSpace.Disabled = false;
         this.ProvisionedSpace.HasCheckBox = false;
         this.ProvisionedSpace.HasMultiLineText = false;
         this.ProvisionedSpace.HasRadioButton = false;
         this.ProvisionedSpace.HdrColumnImageCount = 1;
         this.ProvisionedSpace.HdrImageIndex = 0;
         this.ProvisionedSpace.HeaderImage = null;
         this.ProvisionedSpace.Hidden = false;
         this.ProvisionedSpace.ImageOffset = 4;
         this.ProvisionedSpace.IntegralHeight = false;
         this.ProvisionedSpace.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.ProvisionedSpace.LinkColor = System.Drawing.Color.Blue;
         this.ProvisionedSpace.LinkLabel = false;
         this.ProvisionedSpace.RadioButtonImage = null;
         this.ProvisionedSpace.RadioButtonImageCount = 4;
         this.ProvisionedSpace.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.ProvisionedSpace.Selected = false;
         this.ProvisionedSpace.SortOrder = System.Windows.Forms.SortOrder.None;
         this.ProvisionedSpace.TagEx = null;
         resources.ApplyResources(this.ProvisionedSpace, "ProvisionedSpace");
         this.ProvisionedSpace.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.ProvisionedSpace.TextEx = "";
         this.ProvisionedSpace.TextWrap = false;
         this.ProvisionedSpace.ToolTip = null;
         this.ProvisionedSpace.TransparentColor = System.Drawing.Color.Empty;
         this.ProvisionedSpace.ValidateValue = false;
         this.ProvisionedSpace.WidthEx = 100;
         // 
         // CommittedSpace
         // 
         this.CommittedSpace.AllowDuplicateText = true;
         this.CommittedSpace.AntiAliasedText = false;
         this.CommittedSpace.CanCollapseExpand = false;
         this.CommittedSpace.CanDisposeFont = true;
         this.CommittedSpace.CanDrag = true;
         this.CommittedSpace.CanEdit = false;
         this.CommittedSpace.CanEditMultiSelect = false;
         this.CommittedSpace.CanResize = true;
         this.CommittedSpace.CanShowHide = true;
         this.CommittedSpace.CanSort = true;
         this.CommittedSpace.CheckBoxImage = null;
         this.CommittedSpace.CheckBoxImageCount = 5;
         this.CommittedSpace.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.CommittedSpace.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.CommittedSpace.CollapseExpandImage = null;
         this.CommittedSpace.CollapseExpandImageCount = 2;
         this.CommittedSpace.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.CommittedSpace.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.CommittedSpace.ColumnImage = null;
         this.CommittedSpace.ColumnImageCount = 1;
         this.CommittedSpace.ColumnImageCountEx = 1;
         this.CommittedSpace.ColumnImageEx = null;
         this.CommittedSpace.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FileSize;
         this.CommittedSpace.Custom = false;
         this.CommittedSpace.Disabled = false;
         this.CommittedSpace.HasCheckBox = false;
         this.CommittedSpace.HasMultiLineText = false;
         this.CommittedSpace.HasRadioButton = false;
         this.CommittedSpace.HdrColumnImageCount = 1;
         this.CommittedSpace.HdrImageIndex = 0;
         this.CommittedSpace.HeaderImage = null;
         this.CommittedSpace.Hidden = false;
         this.CommittedSpace.ImageOffset = 4;
         this.CommittedSpace.IntegralHeight = false;
         this.CommittedSpace.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.CommittedSpace.LinkColor = System.Drawing.Color.Blue;
         this.CommittedSpace.LinkLabel = false;
         this.CommittedSpace.RadioButtonImage = null;
         this.CommittedSpace.RadioButtonImageCount = 4;
         this.CommittedSpace.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.CommittedSpace.Selected = false;
         this.CommittedSpace.SortOrder = System.Windows.Forms.SortOrder.None;
         this.CommittedSpace.TagEx = null;
         resources.ApplyResources(this.CommittedSpace, "CommittedSpace");
         this.CommittedSpace.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.CommittedSpace.TextEx = "";
         this.CommittedSpace.TextWrap = false;
         this.CommittedSpace.ToolTip = null;
         this.CommittedSpace.TransparentColor = System.Drawing.Color.Empty;
         this.CommittedSpace.ValidateValue = false;
         this.CommittedSpace.WidthEx = 100;
         // 
         // CpuUsage
         // 
         this.CpuUsage.AllowDuplicateText = true;
         this.CpuUsage.AntiAliasedText = false;
         this.CpuUsage.CanCollapseExpand = false;
         this.CpuUsage.CanDisposeFont = true;
         this.CpuUsage.CanDrag = true;
         this.CpuUsage.CanEdit = false;
         this.CpuUsage.CanEditMultiSelect = false;
         this.CpuUsage.CanResize = true;
         this.CpuUsage.CanShowHide = true;
         this.CpuUsage.CanSort = true;
         this.CpuUsage.CheckBoxImage = null;
         this.CpuUsage.CheckBoxImageCount = 5;
         this.CpuUsage.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.CpuUsage.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.CpuUsage.CollapseExpandImage = null;
         this.CpuUsage.CollapseExpandImageCount = 2;
         this.CpuUsage.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.CpuUsage.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.CpuUsage.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("CpuUsage.ColumnImage")));
         this.CpuUsage.ColumnImageCount = 2;
         this.CpuUsage.ColumnImageCountEx = 1;
         this.CpuUsage.ColumnImageEx = null;
         this.CpuUsage.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Progress;
         this.CpuUsage.Custom = false;
         this.CpuUsage.Disabled = false;
         this.CpuUsage.HasCheckBox = false;
         this.CpuUsage.HasMultiLineText = false;
         this.CpuUsage.HasRadioButton = false;
         this.CpuUsage.HdrColumnImageCount = 1;
         this.CpuUsage.HdrImageIndex = 0;
         this.CpuUsage.HeaderImage = null;
         this.CpuUsage.Hidden = false;
         this.CpuUsage.ImageOffset = 4;
         this.CpuUsage.IntegralHeight = false;
         this.CpuUsage.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.CpuUsage.LinkColor = System.Drawing.Color.Blue;
         this.CpuUsage.LinkLabel = false;
         this.CpuUsage.RadioButtonImage = null;
         this.CpuUsage.RadioButtonImageCount = 4;
         this.CpuUsage.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.CpuUsage.Selected = false;
         this.CpuUsage.SortOrder = System.Windows.Forms.SortOrder.None;
         this.CpuUsage.TagEx = null;
         resources.ApplyResources(this.CpuUsage, "CpuUsage");
         this.CpuUsage.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.CpuUsage.TextEx = "";
         this.CpuUsage.TextWrap = false;
         this.CpuUsage.ToolTip = null;
         this.CpuUsage.TransparentColor = System.Drawing.Color.White;
         this.CpuUsage.ValidateValue = false;
         this.CpuUsage.WidthEx = 85;
         // 
         // MemoryUsage
         // 
         this.MemoryUsage.AllowDuplicateText = true;
         this.MemoryUsage.AntiAliasedText = false;
         this.MemoryUsage.CanCollapseExpand = false;
         this.MemoryUsage.CanDisposeFont = true;
         this.MemoryUsage.CanDrag = true;
         this.MemoryUsage.CanEdit = false;
         this.MemoryUsage.CanEditMultiSelect = false;
         this.MemoryUsage.CanResize = true;
         this.MemoryUsage.CanShowHide = true;
         this.MemoryUsage.CanSort = true;
         this.MemoryUsage.CheckBoxImage = null;
         this.MemoryUsage.CheckBoxImageCount = 5;
         this.MemoryUsage.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.MemoryUsage.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.MemoryUsage.CollapseExpandImage = null;
         this.MemoryUsage.CollapseExpandImageCount = 2;
         this.MemoryUsage.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.MemoryUsage.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.MemoryUsage.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("MemoryUsage.ColumnImage")));
         this.MemoryUsage.ColumnImageCount = 2;
         this.MemoryUsage.ColumnImageCountEx = 1;
         this.MemoryUsage.ColumnImageEx = null;
         this.MemoryUsage.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Progress;
         this.MemoryUsage.Custom = false;
         this.MemoryUsage.Disabled = false;
         this.MemoryUsage.HasCheckBox = false;
         this.MemoryUsage.HasMultiLineText = false;
         this.MemoryUsage.HasRadioButton = false;
         this.MemoryUsage.HdrColumnImageCount = 1;
         this.MemoryUsage.HdrImageIndex = 0;
         this.MemoryUsage.HeaderImage = null;
         this.MemoryUsage.Hidden = false;
         this.MemoryUsage.ImageOffset = 4;
         this.MemoryUsage.IntegralHeight = false;
         this.MemoryUsage.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.MemoryUsage.LinkColor = System.Drawing.Color.Blue;
         this.MemoryUsage.LinkLabel = false;
         this.MemoryUsage.RadioButtonImage = null;
         this.MemoryUsage.RadioButtonImageCount = 4;
         this.MemoryUsage.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.MemoryUsage.Selected = false;
         this.MemoryUsage.SortOrder = System.Windows.Forms.SortOrder.None;
         this.MemoryUsage.TagEx = null;
         resources.ApplyResources(this.MemoryUsage, "MemoryUsage");
         this.MemoryUsage.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.MemoryUsage.TextEx = "";
         this.MemoryUsage.TextWrap = false;
         this.MemoryUsage.ToolTip = null;
         this.MemoryUsage.TransparentColor = System.Drawing.Color.White;
         this.MemoryUsage.ValidateValue = false;
         this.MemoryUsage.WidthEx = 85;
         // 
         // GuestMemory
         // 
         this.GuestMemory.AllowDuplicateText = true;
         this.GuestMemory.AntiAliasedText = false;
         this.GuestMemory.CanCollapseExpand = false;
         this.GuestMemory.CanDisposeFont = true;
         this.GuestMemory.CanDrag = true;
         this.GuestMemory.CanEdit = false;
         this.GuestMemory.CanEditMultiSelect = false;
         this.GuestMemory.CanResize = true;
         this.GuestMemory.CanShowHide = true;
         this.GuestMemory.CanSort = true;
         this.GuestMemory.CheckBoxImage = null;
         this.GuestMemory.CheckBoxImageCount = 5;
         this.GuestMemory.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.GuestMemory.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.GuestMemory.CollapseExpandImage = null;
         this.GuestMemory.CollapseExpandImageCount = 2;
         this.GuestMemory.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.GuestMemory.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.GuestMemory.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("GuestMemory.ColumnImage")));
         this.GuestMemory.ColumnImageCount = 2;
         this.GuestMemory.ColumnImageCountEx = 1;
         this.GuestMemory.ColumnImageEx = null;
         this.GuestMemory.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Progress;
         this.GuestMemory.Custom = false;
         this.GuestMemory.Disabled = false;
         this.GuestMemory.HasCheckBox = false;
         this.GuestMemory.HasMultiLineText = false;
         this.GuestMemory.HasRadioButton = false;
         this.GuestMemory.HdrColumnImageCount = 1;
         this.GuestMemory.HdrImageIndex = 0;
         this.GuestMemory.HeaderImage = null;
         this.GuestMemory.Hidden = false;
         this.GuestMemory.ImageOffset = 4;
         this.GuestMemory.IntegralHeight = false;
         this.GuestMemory.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.GuestMemory.LinkColor = System.Drawing.Color.Blue;
         this.GuestMemory.LinkLabel = false;
         this.GuestMemory.RadioButtonImage = null;
         this.GuestMemory.RadioButtonImageCount = 4;
         this.GuestMemory.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.GuestMemory.Selected = false;
         this.GuestMemory.SortOrder = System.Windows.Forms.SortOrder.None;
         this.GuestMemory.TagEx = null;
         resources.ApplyResources(this.GuestMemory, "GuestMemory");
         this.GuestMemory.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.GuestMemory.TextEx = "";
         this.GuestMemory.TextWrap = false;
         this.GuestMemory.ToolTip = null;
         this.GuestMemory.TransparentColor = System.Drawing.Color.Empty;
         this.GuestMemory.ValidateValue = false;
         this.GuestMemory.WidthEx = 85;
         // 
         // GuestOS
         // 
         this.GuestOS.AllowDuplicateText = true;
         this.GuestOS.AntiAliasedText = false;
         this.GuestOS.CanCollapseExpand = false;
         this.GuestOS.CanDisposeFont = true;
         this.GuestOS.CanDrag = true;
         this.GuestOS.CanEdit = false;
         this.GuestOS.CanEditMultiSelect = false;
         this.GuestOS.CanResize = true;
         this.GuestOS.CanShowHide = true;
         this.GuestOS.CanSort = true;
         this.GuestOS.CheckBoxImage = null;
         this.GuestOS.CheckBoxImageCount = 5;
         this.GuestOS.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.GuestOS.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.GuestOS.CollapseExpandImage = null;
         this.GuestOS.CollapseExpandImageCount = 2;
         this.GuestOS.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.GuestOS.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.GuestOS.ColumnImage = null;
         this.GuestOS.ColumnImageCount = 1;
         this.GuestOS.ColumnImageCountEx = 1;
         this.GuestOS.ColumnImageEx = null;
         this.GuestOS.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.GuestOS.Custom = false;
         this.GuestOS.Disabled = false;
         this.GuestOS.HasCheckBox = false;
         this.GuestOS.HasMultiLineText = false;
         this.GuestOS.HasRadioButton = false;
         this.GuestOS.HdrColumnImageCount = 1;
         this.GuestOS.HdrImageIndex = 0;
         this.GuestOS.HeaderImage = null;
         this.GuestOS.Hidden = true;
         this.GuestOS.ImageOffset = 4;
         this.GuestOS.IntegralHeight = false;
         this.GuestOS.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.GuestOS.LinkColor = System.Drawing.Color.Blue;
         this.GuestOS.LinkLabel = false;
         this.GuestOS.RadioButtonImage = null;
         this.GuestOS.RadioButtonImageCount = 4;
         this.GuestOS.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.GuestOS.Selected = false;
         this.GuestOS.SortOrder = System.Windows.Forms.SortOrder.None;
         this.GuestOS.TagEx = null;
         resources.ApplyResources(this.GuestOS, "GuestOS");
         this.GuestOS.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.GuestOS.TextEx = "";
         this.GuestOS.TextWrap = false;
         this.GuestOS.ToolTip = null;
         this.GuestOS.TransparentColor = System.Drawing.Color.Empty;
         this.GuestOS.ValidateValue = false;
         this.GuestOS.WidthEx = 85;
         // 
         // VMVersion
         // 
         this.VMVersion.AllowDuplicateText = true;
         this.VMVersion.AntiAliasedText = false;
         this.VMVersion.CanCollapseExpand = false;
         this.VMVersion.CanDisposeFont = true;
         this.VMVersion.CanDrag = true;
         this.VMVersion.CanEdit = false;
         this.VMVersion.CanEditMultiSelect = false;
         this.VMVersion.CanResize = true;
         this.VMVersion.CanShowHide = true;
         this.VMVersion.CanSort = true;
         this.VMVersion.CheckBoxImage = null;
         this.VMVersion.CheckBoxImageCount = 5;
         this.VMVersion.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.VMVersion.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.VMVersion.CollapseExpandImage = null;
         this.VMVersion.CollapseExpandImageCount = 2;
         this.VMVersion.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.VMVersion.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.VMVersion.ColumnImage = null;
         this.VMVersion.ColumnImageCount = 1;
         this.VMVersion.ColumnImageCountEx = 1;
         this.VMVersion.ColumnImageEx = null;
         this.VMVersion.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.VMVersion.Custom = false;
         this.VMVersion.Disabled = false;
         this.VMVersion.HasCheckBox = false;
         this.VMVersion.HasMultiLineText = false;
         this.VMVersion.HasRadioButton = false;
         this.VMVersion.HdrColumnImageCount = 1;
         this.VMVersion.HdrImageIndex = 0;
         this.VMVersion.HeaderImage = null;
         this.VMVersion.Hidden = true;
         this.VMVersion.ImageOffset = 4;
         this.VMVersion.IntegralHeight = false;
         this.VMVersion.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.VMVersion.LinkColor = System.Drawing.Color.Blue;
         this.VMVersion.LinkLabel = false;
         this.VMVersion.RadioButtonImage = null;
         this.VMVersion.RadioButtonImageCount = 6;
         this.VMVersion.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.VMVersion.Selected = false;
         this.VMVersion.SortOrder = System.Windows.Forms.SortOrder.None;
         this.VMVersion.TagEx = null;
         resources.ApplyResources(this.VMVersion, "VMVersion");
         this.VMVersion.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.VMVersion.TextEx = "";
         this.VMVersion.TextWrap = false;
         this.VMVersion.ToolTip = null;
         this.VMVersion.TransparentColor = System.Drawing.Color.Empty;
         this.VMVersion.ValidateValue = false;
         this.VMVersion.WidthEx = 85;
         // 
         // MemorySize
         // 
         this.MemorySize.AllowDuplicateText = true;
         this.MemorySize.AntiAliasedText = false;
         this.MemorySize.CanCollapseExpand = false;
         this.MemorySize.CanDisposeFont = true;
         this.MemorySize.CanDrag = true;
         this.MemorySize.CanEdit = false;
         this.MemorySize.CanEditMultiSelect = false;
         this.MemorySize.CanResize = true;
         this.MemorySize.CanShowHide = true;
         this.MemorySize.CanSort = true;
         this.MemorySize.CheckBoxImage = null;
         this.MemorySize.CheckBoxImageCount = 5;
         this.MemorySize.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.MemorySize.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.MemorySize.CollapseExpandImage = null;
         this.MemorySize.CollapseExpandImageCount = 2;
         this.MemorySize.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.MemorySize.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.MemorySize.ColumnImage = null;
         this.MemorySize.ColumnImageCount = 1;
         this.MemorySize.ColumnImageCountEx = 1;
         this.MemorySize.ColumnImageEx = null;
         this.MemorySize.ColumnStyle = EvteTo.CustomControls.ColumnStyle.FileSize;
         this.MemorySize.Custom = false;
         this.MemorySize.Disabled = false;
         this.MemorySize.HasCheckBox = false;
         this.MemorySize.HasMultiLineText = false;
         this.MemorySize.HasRadioButton = false;
         this.MemorySize.HdrColumnImageCount = 1;
         this.MemorySize.HdrImageIndex = 0;
         this.MemorySize.HeaderImage = null;
         this.MemorySize.Hidden = true;
         this.MemorySize.ImageOffset = 4;
         this.MemorySize.IntegralHeight = false;
         this.MemorySize.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.MemorySize.LinkColor = System.Drawing.Color.Blue;
         this.MemorySize.LinkLabel = false;
         this.MemorySize.RadioButtonImage = null;
         this.MemorySize.RadioButtonImageCount = 4;
         this.MemorySize.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.MemorySize.Selected = false;
         this.MemorySize.SortOrder = System.Windows.Forms.SortOrder.None;
         this.MemorySize.TagEx = null;
         resources.ApplyResources(this.MemorySize, "MemorySize");
         this.MemorySize.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.MemorySize.TextEx = "";
         this.MemorySize.TextWrap = false;
         this.MemorySize.ToolTip = null;
         this.MemorySize.TransparentColor = System.Drawing.Color.Empty;
         this.MemorySize.ValidateValue = false;
         this.MemorySize.WidthEx = 130;
         // 
         // ReservationMB
         // 
         this.ReservationMB.AllowDuplicateText = true;
         this.ReservationMB.AntiAliasedText = false;
         this.ReservationMB.CanCollapseExpand = false;
         this.ReservationMB.CanDisposeFont = true;
         this.ReservationMB.CanDrag = true;
         this.ReservationMB.CanEdit = false;
         this.ReservationMB.CanEditMultiSelect = false;
         this.ReservationMB.CanResize = true;
         this.ReservationMB.CanShowHide = true;
         this.ReservationMB.CanSort = true;
         this.ReservationMB.CheckBoxImage = null;
         this.ReservationMB.CheckBoxImageCount = 5;
         this.ReservationMB.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.ReservationMB.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.ReservationMB.CollapseExpandImage = null;
         this.ReservationMB.CollapseExpandImageCount = 2;
         this.ReservationMB.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.ReservationMB.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.ReservationMB.ColumnImage = null;
         this.ReservationMB.ColumnImageCount = 1;
         this.ReservationMB.ColumnImageCountEx = 1;
         this.ReservationMB.ColumnImageEx = null;
         this.ReservationMB.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.ReservationMB.Custom = false;
         this.ReservationMB.Disabled = false;
         this.ReservationMB.HasCheckBox = false;
         this.ReservationMB.HasMultiLineText = false;
         this.ReservationMB.HasRadioButton = false;
         this.ReservationMB.HdrColumnImageCount = 1;
         this.ReservationMB.HdrImageIndex = 0;
         this.ReservationMB.HeaderImage = null;
         this.ReservationMB.Hidden = true;
         this.ReservationMB.ImageOffset = 4;
         this.ReservationMB.IntegralHeight = false;
         this.ReservationMB.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.ReservationMB.LinkColor = System.Drawing.Color.Blue;
         this.ReservationMB.LinkLabel = false;
         this.ReservationMB.RadioButtonImage = null;
         this.ReservationMB.RadioButtonImageCount = 6;
         this.ReservationMB.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.ReservationMB.Selected = false;
         this.ReservationMB.SortOrder = System.Windows.Forms.SortOrder.None;
         this.ReservationMB.TagEx = null;
         resources.ApplyResources(this.ReservationMB, "ReservationMB");
         this.ReservationMB.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.ReservationMB.TextEx = "";
         this.ReservationMB.TextWrap = false;
         this.ReservationMB.ToolTip = null;
         this.ReservationMB.TransparentColor = System.Drawing.Color.Empty;
         this.ReservationMB.ValidateValue = false;
         this.ReservationMB.WidthEx = 130;
         // 
         // SharesValue
         // 
         this.SharesValue.AllowDuplicateText = true;
         this.SharesValue.AntiAliasedText = false;
         this.SharesValue.CanCollapseExpand = false;
         this.SharesValue.CanDisposeFont = true;
         this.SharesValue.CanDrag = true;
         this.SharesValue.CanEdit = false;
         this.SharesValue.CanEditMultiSelect = false;
         this.SharesValue.CanResize = true;
         this.SharesValue.CanShowHide = false;
         this.SharesValue.CanSort = true;
         this.SharesValue.CheckBoxImage = null;
         this.SharesValue.CheckBoxImageCount = 5;
         this.SharesValue.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.SharesValue.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.SharesValue.CollapseExpandImage = null;
         this.SharesValue.CollapseExpandImageCount = 2;
         this.SharesValue.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.SharesValue.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.SharesValue.ColumnImage = null;
         this.SharesValue.ColumnImageCount = 1;
         this.SharesValue.ColumnImageCountEx = 1;
         this.SharesValue.ColumnImageEx = null;
         this.SharesValue.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Numeric;
         this.SharesValue.Custom = false;
         this.SharesValue.Disabled = false;
         this.SharesValue.HasCheckBox = false;
         this.SharesValue.HasMultiLineText = false;
         this.SharesValue.HasRadioButton = false;
         this.SharesValue.HdrColumnImageCount = 1;
         this.SharesValue.HdrImageIndex = 0;
         this.SharesValue.HeaderImage = null;
         this.SharesValue.Hidden = true;
         this.SharesValue.ImageOffset = 4;
         this.SharesValue.IntegralHeight = false;
         this.SharesValue.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.SharesValue.LinkColor = System.Drawing.Color.Blue;
         this.SharesValue.LinkLabel = false;
         this.SharesValue.RadioButtonImage = null;
         this.SharesValue.RadioButtonImageCount = 6;
         this.SharesValue.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.SharesValue.Selected = false;
         this.SharesValue.SortOrder = System.Windows.Forms.SortOrder.None;
         this.SharesValue.TagEx = null;
         resources.ApplyResources(this.SharesValue, "SharesValue");
         this.SharesValue.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.SharesValue.TextEx = "";
         this.SharesValue.TextWrap = false;
         this.SharesValue.ToolTip = null;
         this.SharesValue.TransparentColor = System.Drawing.Color.Empty;
         this.SharesValue.ValidateValue = false;
         this.SharesValue.WidthEx = 100;
         // 
         // LimitIops
         // 
         this.LimitIops.AllowDuplicateText = true;
         this.LimitIops.AntiAliasedText = false;
         this.LimitIops.CanCollapseExpand = false;
         this.LimitIops.CanDisposeFont = true;
         this.LimitIops.CanDrag = true;
         this.LimitIops.CanEdit = false;
         this.LimitIops.CanEditMultiSelect = false;
         this.LimitIops.CanResize = true;
         this.LimitIops.CanShowHide = false;
         this.LimitIops.CanSort = true;
         this.LimitIops.CheckBoxImage = null;
         this.LimitIops.CheckBoxImageCount = 5;
         this.LimitIops.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.LimitIops.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.LimitIops.CollapseExpandImage = null;
         this.LimitIops.CollapseExpandImageCount = 2;
         this.LimitIops.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.LimitIops.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.LimitIops.ColumnImage = null;
         this.LimitIops.ColumnImageCount = 1;
         this.LimitIops.ColumnImageCountEx = 1;
         this.LimitIops.ColumnImageEx = null;
         this.LimitIops.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.LimitIops.Custom = false;
         this.LimitIops.Disabled = false;
         this.LimitIops.HasCheckBox = false;
         this.LimitIops.HasMultiLineText = false;
         this.LimitIops.HasRadioButton = false;
         this.LimitIops.HdrColumnImageCount = 1;
         this.LimitIops.HdrImageIndex = 0;
         this.LimitIops.HeaderImage = null;
         this.LimitIops.Hidden = true;
         this.LimitIops.ImageOffset = 4;
         this.LimitIops.IntegralHeight = false;
         this.LimitIops.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.LimitIops.LinkColor = System.Drawing.Color.Blue;
         this.LimitIops.LinkLabel = false;
         this.LimitIops.RadioButtonImage = null;
         this.LimitIops.RadioButtonImageCount = 6;
         this.LimitIops.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.LimitIops.Selected = false;
         this.LimitIops.SortOrder = System.Windows.Forms.SortOrder.None;
         this.LimitIops.TagEx = null;
         resources.ApplyResources(this.LimitIops, "LimitIops");
         this.LimitIops.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.LimitIops.TextEx = "";
         this.LimitIops.TextWrap = false;
         this.LimitIops.ToolTip = null;
         this.LimitIops.TransparentColor = System.Drawing.Color.Empty;
         this.LimitIops.ValidateValue = false;
         this.LimitIops.WidthEx = 100;
         // 
         // SharesPercentage
         // 
         this.SharesPercentage.AllowDuplicateText = true;
         this.SharesPercentage.AntiAliasedText = false;
         this.SharesPercentage.CanCollapseExpand = false;
         this.SharesPercentage.CanDisposeFont = true;
         this.SharesPercentage.CanDrag = true;
         this.SharesPercentage.CanEdit = false;
         this.SharesPercentage.CanEditMultiSelect = false;
         this.SharesPercentage.CanResize = true;
         this.SharesPercentage.CanShowHide = false;
         this.SharesPercentage.CanSort = true;
         this.SharesPercentage.CheckBoxImage = null;
         this.SharesPercentage.CheckBoxImageCount = 5;
         this.SharesPercentage.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.SharesPercentage.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.SharesPercentage.CollapseExpandImage = null;
         this.SharesPercentage.CollapseExpandImageCount = 2;
         this.SharesPercentage.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.SharesPercentage.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.SharesPercentage.ColumnImage = null;
         this.SharesPercentage.ColumnImageCount = 1;
         this.SharesPercentage.ColumnImageCountEx = 1;
         this.SharesPercentage.ColumnImageEx = null;
         this.SharesPercentage.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Numeric;
         this.SharesPercentage.Custom = false;
         this.SharesPercentage.Disabled = false;
         this.SharesPercentage.HasCheckBox = false;
         this.SharesPercentage.HasMultiLineText = false;
         this.SharesPercentage.HasRadioButton = false;
         this.SharesPercentage.HdrColumnImageCount = 1;
         this.SharesPercentage.HdrImageIndex = 0;
         this.SharesPercentage.HeaderImage = null;
         this.SharesPercentage.Hidden = true;
         this.SharesPercentage.ImageOffset = 4;
         this.SharesPercentage.IntegralHeight = false;
         this.SharesPercentage.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.SharesPercentage.LinkColor = System.Drawing.Color.Blue;
         this.SharesPercentage.LinkLabel = false;
         this.SharesPercentage.RadioButtonImage = null;
         this.SharesPercentage.RadioButtonImageCount = 6;
         this.SharesPercentage.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.SharesPercentage.Selected = false;
         this.SharesPercentage.SortOrder = System.Windows.Forms.SortOrder.None;
         this.SharesPercentage.TagEx = null;
         resources.ApplyResources(this.SharesPercentage, "SharesPercentage");
         this.SharesPercentage.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.SharesPercentage.TextEx = "";
         this.SharesPercentage.TextWrap = false;
         this.SharesPercentage.ToolTip = null;
         this.SharesPercentage.TransparentColor = System.Drawing.Color.Empty;
         this.SharesPercentage.ValidateValue = false;
         this.SharesPercentage.WidthEx = 130;
         // 
         // CpuCount
         // 
         this.CpuCount.AllowDuplicateText = true;
         this.CpuCount.AntiAliasedText = false;
         this.CpuCount.CanCollapseExpand = false;
         this.CpuCount.CanDisposeFont = true;
         this.CpuCount.CanDrag = true;
         this.CpuCount.CanEdit = false;
         this.CpuCount.CanEditMultiSelect = false;
         this.CpuCount.CanResize = true;
         this.CpuCount.CanShowHide = true;
         this.CpuCount.CanSort = true;
         this.CpuCount.CheckBoxImage = null;
         this.CpuCount.CheckBoxImageCount = 5;
         this.CpuCount.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.CpuCount.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.CpuCount.CollapseExpandImage = null;
         this.CpuCount.CollapseExpandImageCount = 2;
         this.CpuCount.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.CpuCount.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.CpuCount.ColumnImage = null;
         this.CpuCount.ColumnImageCount = 1;
         this.CpuCount.ColumnImageCountEx = 1;
         this.CpuCount.ColumnImageEx = null;
         this.CpuCount.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Numeric;
         this.CpuCount.Custom = false;
         this.CpuCount.Disabled = false;
         this.CpuCount.HasCheckBox = false;
         this.CpuCount.HasMultiLineText = false;
         this.CpuCount.HasRadioButton = false;
         this.CpuCount.HdrColumnImageCount = 1;
         this.CpuCount.HdrImageIndex = 0;
         this.CpuCount.HeaderImage = null;
         this.CpuCount.Hidden = true;
         this.CpuCount.ImageOffset = 4;
         this.CpuCount.IntegralHeight = false;
         this.CpuCount.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.CpuCount.LinkColor = System.Drawing.Color.Blue;
         this.CpuCount.LinkLabel = false;
         this.CpuCount.RadioButtonImage = null;
         this.CpuCount.RadioButtonImageCount = 4;
         this.CpuCount.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.CpuCount.Selected = false;
         this.CpuCount.SortOrder = System.Windows.Forms.SortOrder.None;
         this.CpuCount.TagEx = null;
         resources.ApplyResources(this.CpuCount, "CpuCount");
         this.CpuCount.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.CpuCount.TextEx = "";
         this.CpuCount.TextWrap = false;
         this.CpuCount.ToolTip = null;
         this.CpuCount.TransparentColor = System.Drawing.Color.Empty;
         this.CpuCount.ValidateValue = false;
         this.CpuCount.WidthEx = 100;
         // 
         // NicCount
         // 
         this.NicCount.AllowDuplicateText = true;
         this.NicCount.AntiAliasedText = false;
         this.NicCount.CanCollapseExpand = false;
         this.NicCount.CanDisposeFont = true;
         this.NicCount.CanDrag = true;
         this.NicCount.CanEdit = false;
         this.NicCount.CanEditMultiSelect = false;
         this.NicCount.CanResize = true;
         this.NicCount.CanShowHide = true;
         this.NicCount.CanSort = true;
         this.NicCount.CheckBoxImage = null;
         this.NicCount.CheckBoxImageCount = 5;
         this.NicCount.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.NicCount.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.NicCount.CollapseExpandImage = null;
         this.NicCount.CollapseExpandImageCount = 2;
         this.NicCount.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.NicCount.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.NicCount.ColumnImage = null;
         this.NicCount.ColumnImageCount = 1;
         this.NicCount.ColumnImageCountEx = 1;
         this.NicCount.ColumnImageEx = null;
         this.NicCount.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Numeric;
         this.NicCount.Custom = false;
         this.NicCount.Disabled = false;
         this.NicCount.HasCheckBox = false;
         this.NicCount.HasMultiLineText = false;
         this.NicCount.HasRadioButton = false;
         this.NicCount.HdrColumnImageCount = 1;
         this.NicCount.HdrImageIndex = 0;
         this.NicCount.HeaderImage = null;
         this.NicCount.Hidden = true;
         this.NicCount.ImageOffset = 4;
         this.NicCount.IntegralHeight = false;
         this.NicCount.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.NicCount.LinkColor = System.Drawing.Color.Blue;
         this.NicCount.LinkLabel = false;
         this.NicCount.RadioButtonImage = null;
         this.NicCount.RadioButtonImageCount = 4;
         this.NicCount.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.NicCount.Selected = false;
         this.NicCount.SortOrder = System.Windows.Forms.SortOrder.None;
         this.NicCount.TagEx = null;
         resources.ApplyResources(this.NicCount, "NicCount");
         this.NicCount.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.NicCount.TextEx = "";
         this.NicCount.TextWrap = false;
         this.NicCount.ToolTip = null;
         this.NicCount.TransparentColor = System.Drawing.Color.Empty;
         this.NicCount.ValidateValue = false;
         this.NicCount.WidthEx = 100;
         // 
         // UpTime
         // 
         this.UpTime.AllowDuplicateText = true;
         this.UpTime.AntiAliasedText = false;
         this.UpTime.CanCollapseExpand = false;
         this.UpTime.CanDisposeFont = true;
         this.UpTime.CanDrag = true;
         this.UpTime.CanEdit = false;
         this.UpTime.CanEditMultiSelect = false;
         this.UpTime.CanResize = true;
         this.UpTime.CanShowHide = true;
         this.UpTime.CanSort = true;
         this.UpTime.CheckBoxImage = null;
         this.UpTime.CheckBoxImageCount = 5;
         this.UpTime.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.UpTime.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.UpTime.CollapseExpandImage = null;
         this.UpTime.CollapseExpandImageCount = 2;
         this.UpTime.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.UpTime.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.UpTime.ColumnImage = null;
         this.UpTime.ColumnImageCount = 1;
         this.UpTime.ColumnImageCountEx = 1;
         this.UpTime.ColumnImageEx = null;
         this.UpTime.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Time;
         this.UpTime.Custom = false;
         this.UpTime.Disabled = false;
         this.UpTime.HasCheckBox = false;
         this.UpTime.HasMultiLineText = false;
         this.UpTime.HasRadioButton = false;
         this.UpTime.HdrColumnImageCount = 1;
         this.UpTime.HdrImageIndex = 0;
         this.UpTime.HeaderImage = null;
         this.UpTime.Hidden = true;
         this.UpTime.ImageOffset = 4;
         this.UpTime.IntegralHeight = false;
         this.UpTime.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.UpTime.LinkColor = System.Drawing.Color.Blue;
         this.UpTime.LinkLabel = false;
         this.UpTime.RadioButtonImage = null;
         this.UpTime.RadioButtonImageCount = 4;
         this.UpTime.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.UpTime.Selected = false;
         this.UpTime.SortOrder = System.Windows.Forms.SortOrder.None;
         this.UpTime.TagEx = null;
         resources.ApplyResources(this.UpTime, "UpTime");
         this.UpTime.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.UpTime.TextEx = "";
         this.UpTime.TextWrap = false;
         this.UpTime.ToolTip = null;
         this.UpTime.TransparentColor = System.Drawing.Color.Empty;
         this.UpTime.ValidateValue = false;
         this.UpTime.WidthEx = 120;
         // 
         // IpAddress
         // 
         this.IpAddress.AllowDuplicateText = true;
         this.IpAddress.AntiAliasedText = false;
         this.IpAddress.CanCollapseExpand = false;
         this.IpAddress.CanDisposeFont = true;
         this.IpAddress.CanDrag = true;
         this.IpAddress.CanEdit = false;
         this.IpAddress.CanEditMultiSelect = false;
         this.IpAddress.CanResize = true;
         this.IpAddress.CanShowHide = true;
         this.IpAddress.CanSort = true;
         this.IpAddress.CheckBoxImage = null;
         this.IpAddress.CheckBoxImageCount = 5;
         this.IpAddress.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.IpAddress.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.IpAddress.CollapseExpandImage = null;
         this.IpAddress.CollapseExpandImageCount = 2;
         this.IpAddress.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.IpAddress.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.IpAddress.ColumnImage = null;
         this.IpAddress.ColumnImageCount = 1;
         this.IpAddress.ColumnImageCountEx = 1;
         this.IpAddress.ColumnImageEx = null;
         this.IpAddress.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.IpAddress.Custom = false;
         this.IpAddress.Disabled = false;
         this.IpAddress.HasCheckBox = false;
         this.IpAddress.HasMultiLineText = false;
         this.IpAddress.HasRadioButton = false;
         this.IpAddress.HdrColumnImageCount = 1;
         this.IpAddress.HdrImageIndex = 0;
         this.IpAddress.HeaderImage = null;
         this.IpAddress.Hidden = true;
         this.IpAddress.ImageOffset = 4;
         this.IpAddress.IntegralHeight = false;
         this.IpAddress.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.IpAddress.LinkColor = System.Drawing.Color.Blue;
         this.IpAddress.LinkLabel = false;
         this.IpAddress.RadioButtonImage = null;
         this.IpAddress.RadioButtonImageCount = 4;
         this.IpAddress.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.IpAddress.Selected = false;
         this.IpAddress.SortOrder = System.Windows.Forms.SortOrder.None;
         this.IpAddress.TagEx = null;
         resources.ApplyResources(this.IpAddress, "IpAddress");
         this.IpAddress.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.IpAddress.TextEx = "";
         this.IpAddress.TextWrap = false;
         this.IpAddress.ToolTip = null;
         this.IpAddress.TransparentColor = System.Drawing.Color.Empty;
         this.IpAddress.ValidateValue = false;
         this.IpAddress.WidthEx = 100;
         // 
         // ToolsStatus
         // 
         this.ToolsStatus.AllowDuplicateText = true;
         this.ToolsStatus.AntiAliasedText = false;
         this.ToolsStatus.CanCollapseExpand = false;
         this.ToolsStatus.CanDisposeFont = true;
         this.ToolsStatus.CanDrag = true;
         this.ToolsStatus.CanEdit = false;
         this.ToolsStatus.CanEditMultiSelect = false;
         this.ToolsStatus.CanResize = true;
         this.ToolsStatus.CanShowHide = true;
         this.ToolsStatus.CanSort = true;
         this.ToolsStatus.CheckBoxImage = null;
         this.ToolsStatus.CheckBoxImageCount = 5;
         this.ToolsStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.ToolsStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.ToolsStatus.CollapseExpandImage = null;
         this.ToolsStatus.CollapseExpandImageCount = 2;
         this.ToolsStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.ToolsStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.ToolsStatus.ColumnImage = null;
         this.ToolsStatus.ColumnImageCount = 1;
         this.ToolsStatus.ColumnImageCountEx = 1;
         this.ToolsStatus.ColumnImageEx = null;
         this.ToolsStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.ToolsStatus.Custom = false;
         this.ToolsStatus.Disabled = false;
         this.ToolsStatus.HasCheckBox = false;
         this.ToolsStatus.HasMultiLineText = false;
         this.ToolsStatus.HasRadioButton = false;
         this.ToolsStatus.HdrColumnImageCount = 1;
         this.ToolsStatus.HdrImageIndex = 0;
         this.ToolsStatus.HeaderImage = null;
         this.ToolsStatus.Hidden = true;
         this.ToolsStatus.ImageOffset = 4;
         this.ToolsStatus.IntegralHeight = false;
         this.ToolsStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.ToolsStatus.LinkColor = System.Drawing.Color.Blue;
         this.ToolsStatus.LinkLabel = false;
         this.ToolsStatus.RadioButtonImage = null;
         this.ToolsStatus.RadioButtonImageCount = 4;
         this.ToolsStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.ToolsStatus.Selected = false;
         this.ToolsStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.ToolsStatus.TagEx = null;
         resources.ApplyResources(this.ToolsStatus, "ToolsStatus");
         this.ToolsStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.ToolsStatus.TextEx = "";
         this.ToolsStatus.TextWrap = false;
         this.ToolsStatus.ToolTip = null;
         this.ToolsStatus.TransparentColor = System.Drawing.Color.Empty;
         this.ToolsStatus.ValidateValue = false;
         this.ToolsStatus.WidthEx = 110;
         // 
         // DnsName
         // 
         this.DnsName.AllowDuplicateText = true;
         this.DnsName.AntiAliasedText = false;
         this.DnsName.CanCollapseExpand = false;
         this.DnsName.CanDisposeFont = true;
         this.DnsName.CanDrag = true;
         this.DnsName.CanEdit = false;
         this.DnsName.CanEditMultiSelect = false;
         this.DnsName.CanResize = true;
         this.DnsName.CanShowHide = true;
         this.DnsName.CanSort = true;
         this.DnsName.CheckBoxImage = null;
         this.DnsName.CheckBoxImageCount = 5;
         this.DnsName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.DnsName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.DnsName.CollapseExpandImage = null;
         this.DnsName.CollapseExpandImageCount = 2;
         this.DnsName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.DnsName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.DnsName.ColumnImage = null;
         this.DnsName.ColumnImageCount = 1;
         this.DnsName.ColumnImageCountEx = 1;
         this.DnsName.ColumnImageEx = null;
         this.DnsName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.DnsName.Custom = false;
         this.DnsName.Disabled = false;
         this.DnsName.HasCheckBox = false;
         this.DnsName.HasMultiLineText = false;
         this.DnsName.HasRadioButton = false;
         this.DnsName.HdrColumnImageCount = 1;
         this.DnsName.HdrImageIndex = 0;
         this.DnsName.HeaderImage = null;
         this.DnsName.Hidden = true;
         this.DnsName.ImageOffset = 4;
         this.DnsName.IntegralHeight = false;
         this.DnsName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.DnsName.LinkColor = System.Drawing.Color.Blue;
         this.DnsName.LinkLabel = false;
         this.DnsName.RadioButtonImage = null;
         this.DnsName.RadioButtonImageCount = 4;
         this.DnsName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.DnsName.Selected = false;
         this.DnsName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.DnsName.TagEx = null;
         resources.ApplyResources(this.DnsName, "DnsName");
         this.DnsName.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.DnsName.TextEx = "";
         this.DnsName.TextWrap = false;
         this.DnsName.ToolTip = null;
         this.DnsName.TransparentColor = System.Drawing.Color.Empty;
         this.DnsName.ValidateValue = false;
         this.DnsName.WidthEx = 165;
         // 
         // EvcMode
         // 
         this.EvcMode.AllowDuplicateText = true;
         this.EvcMode.AntiAliasedText = false;
         this.EvcMode.CanCollapseExpand = false;
         this.EvcMode.CanDisposeFont = true;
         this.EvcMode.CanDrag = true;
         this.EvcMode.CanEdit = false;
         this.EvcMode.CanEditMultiSelect = false;
         this.EvcMode.CanResize = true;
         this.EvcMode.CanShowHide = true;
         this.EvcMode.CanSort = true;
         this.EvcMode.CheckBoxImage = null;
         this.EvcMode.CheckBoxImageCount = 5;
         this.EvcMode.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.EvcMode.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.EvcMode.CollapseExpandImage = null;
         this.EvcMode.CollapseExpandImageCount = 2;
         this.EvcMode.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.EvcMode.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.EvcMode.ColumnImage = null;
         this.EvcMode.ColumnImageCount = 1;
         this.EvcMode.ColumnImageCountEx = 1;
         this.EvcMode.ColumnImageEx = null;
         this.EvcMode.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.EvcMode.Custom = false;
         this.EvcMode.Disabled = false;
         this.EvcMode.HasCheckBox = false;
         this.EvcMode.HasMultiLineText = false;
         this.EvcMode.HasRadioButton = false;
         this.EvcMode.HdrColumnImageCount = 1;
         this.EvcMode.HdrImageIndex = 0;
         this.EvcMode.HeaderImage = null;
         this.EvcMode.Hidden = true;
         this.EvcMode.ImageOffset = 4;
         this.EvcMode.IntegralHeight = false;
         this.EvcMode.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.EvcMode.LinkColor = System.Drawing.Color.Blue;
         this.EvcMode.LinkLabel = false;
         this.EvcMode.RadioButtonImage = null;
         this.EvcMode.RadioButtonImageCount = 4;
         this.EvcMode.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.EvcMode.Selected = false;
         this.EvcMode.SortOrder = System.Windows.Forms.SortOrder.None;
         this.EvcMode.TagEx = null;
         resources.ApplyResources(this.EvcMode, "EvcMode");
         this.EvcMode.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.EvcMode.TextEx = "";
         this.EvcMode.TextWrap = false;
         this.EvcMode.ToolTip = null;
         this.EvcMode.TransparentColor = System.Drawing.Color.Empty;
         this.EvcMode.ValidateValue = false;
         this.EvcMode.WidthEx = 165;
         // 
         // VmUUID
         // 
         this.VmUUID.AllowDuplicateText = true;
         this.VmUUID.AntiAliasedText = false;
         this.VmUUID.CanCollapseExpand = false;
         this.VmUUID.CanDisposeFont = true;
         this.VmUUID.CanDrag = true;
         this.VmUUID.CanEdit = false;
         this.VmUUID.CanEditMultiSelect = false;
         this.VmUUID.CanResize = true;
         this.VmUUID.CanShowHide = true;
         this.VmUUID.CanSort = true;
         this.VmUUID.CheckBoxImage = null;
         this.VmUUID.CheckBoxImageCount = 5;
         this.VmUUID.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.VmUUID.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.VmUUID.CollapseExpandImage = null;
         this.VmUUID.CollapseExpandImageCount = 2;
         this.VmUUID.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.VmUUID.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.VmUUID.ColumnImage = null;
         this.VmUUID.ColumnImageCount = 1;
         this.VmUUID.ColumnImageCountEx = 1;
         this.VmUUID.ColumnImageEx = null;
         this.VmUUID.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.VmUUID.Custom = false;
         this.VmUUID.Disabled = false;
         this.VmUUID.HasCheckBox = false;
         this.VmUUID.HasMultiLineText = false;
         this.VmUUID.HasRadioButton = false;
         this.VmUUID.HdrColumnImageCount = 1;
         this.VmUUID.HdrImageIndex = 0;
         this.VmUUID.HeaderImage = null;
         this.VmUUID.Hidden = true;
         this.VmUUID.ImageOffset = 4;
         this.VmUUID.IntegralHeight = false;
         this.VmUUID.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.VmUUID.LinkColor = System.Drawing.Color.Blue;
         this.VmUUID.LinkLabel = false;
         this.VmUUID.RadioButtonImage = null;
         this.VmUUID.RadioButtonImageCount = 4;
         this.VmUUID.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.VmUUID.Selected = false;
         this.VmUUID.SortOrder = System.Windows.Forms.SortOrder.None;
         this.VmUUID.TagEx = null;
         resources.ApplyResources(this.VmUUID, "VmUUID");
         this.VmUUID.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.VmUUID.TextEx = "";
         this.VmUUID.TextWrap = false;
         this.VmUUID.ToolTip = null;
         this.VmUUID.TransparentColor = System.Drawing.Color.Empty;
         this.VmUUID.ValidateValue = false;
         this.VmUUID.WidthEx = 270;
         // 
         // Notes
         // 
         this.Notes.AllowDuplicateText = true;
         this.Notes.AntiAliasedText = false;
         this.Notes.CanCollapseExpand = false;
         this.Notes.CanDisposeFont = true;
         this.Notes.CanDrag = true;
         this.Notes.CanEdit = true;
         this.Notes.CanEditMultiSelect = false;
         this.Notes.CanResize = true;
         this.Notes.CanShowHide = true;
         this.Notes.CanSort = true;
         this.Notes.CheckBoxImage = null;
         this.Notes.CheckBoxImageCount = 5;
         this.Notes.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.Notes.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.Notes.CollapseExpandImage = null;
         this.Notes.CollapseExpandImageCount = 2;
         this.Notes.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.Notes.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.Notes.ColumnImage = null;
         this.Notes.ColumnImageCount = 1;
         this.Notes.ColumnImageCountEx = 1;
         this.Notes.ColumnImageEx = null;
         this.Notes.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.Notes.Custom = false;
         this.Notes.Disabled = false;
         this.Notes.HasCheckBox = false;
         this.Notes.HasMultiLineText = true;
         this.Notes.HasRadioButton = false;
         this.Notes.HdrColumnImageCount = 1;
         this.Notes.HdrImageIndex = 0;
         this.Notes.HeaderImage = null;
         this.Notes.Hidden = false;
         this.Notes.ImageOffset = 4;
         this.Notes.IntegralHeight = false;
         this.Notes.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.Notes.LinkColor = System.Drawing.Color.Blue;
         this.Notes.LinkLabel = false;
         this.Notes.RadioButtonImage = null;
         this.Notes.RadioButtonImageCount = 4;
         this.Notes.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.Notes.Selected = false;
         this.Notes.SortOrder = System.Windows.Forms.SortOrder.None;
         this.Notes.TagEx = null;
         resources.ApplyResources(this.Notes, "Notes");
         this.Notes.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.Notes.TextEx = "";
         this.Notes.TextWrap = false;
         this.Notes.ToolTip = null;
         this.Notes.TransparentColor = System.Drawing.Color.Empty;
         this.Notes.ValidateValue = false;
         this.Notes.WidthEx = 200;
         // 
         // AlarmActions
         // 
         this.AlarmActions.AllowDuplicateText = true;
         this.AlarmActions.AntiAliasedText = false;
         this.AlarmActions.CanCollapseExpand = false;
         this.AlarmActions.CanDisposeFont = true;
         this.AlarmActions.CanDrag = true;
         this.AlarmActions.CanEdit = false;
         this.AlarmActions.CanEditMultiSelect = false;
         this.AlarmActions.CanResize = true;
         this.AlarmActions.CanShowHide = true;
         this.AlarmActions.CanSort = true;
         this.AlarmActions.CheckBoxImage = null;
         this.AlarmActions.CheckBoxImageCount = 5;
         this.AlarmActions.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.AlarmActions.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.AlarmActions.CollapseExpandImage = null;
         this.AlarmActions.CollapseExpandImageCount = 2;
         this.AlarmActions.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.AlarmActions.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.AlarmActions.ColumnImage = null;
         this.AlarmActions.ColumnImageCount = 1;
         this.AlarmActions.ColumnImageCountEx = 1;
         this.AlarmActions.ColumnImageEx = null;
         this.AlarmActions.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.AlarmActions.Custom = false;
         this.AlarmActions.Disabled = false;
         this.AlarmActions.HasCheckBox = false;
         this.AlarmActions.HasMultiLineText = false;
         this.AlarmActions.HasRadioButton = false;
         this.AlarmActions.HdrColumnImageCount = 1;
         this.AlarmActions.HdrImageIndex = 0;
         this.AlarmActions.HeaderImage = null;
         this.AlarmActions.Hidden = false;
         this.AlarmActions.ImageOffset = 4;
         this.AlarmActions.IntegralHeight = false;
         this.AlarmActions.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.AlarmActions.LinkColor = System.Drawing.Color.Blue;
         this.AlarmActions.LinkLabel = false;
         this.AlarmActions.RadioButtonImage = null;
         this.AlarmActions.RadioButtonImageCount = 4;
         this.AlarmActions.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.AlarmActions.Selected = false;
         this.AlarmActions.SortOrder = System.Windows.Forms.SortOrder.None;
         this.AlarmActions.TagEx = null;
         resources.ApplyResources(this.AlarmActions, "AlarmActions");
         this.AlarmActions.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.AlarmActions.TextEx = "";
         this.AlarmActions.TextWrap = false;
         this.AlarmActions.ToolTip = null;
         this.AlarmActions.TransparentColor = System.Drawing.Color.Empty;
         this.AlarmActions.ValidateValue = false;
         this.AlarmActions.WidthEx = 110;
         // 
         // DasProtectionState
         // 
         this.DasProtectionState.AllowDuplicateText = true;
         this.DasProtectionState.AntiAliasedText = false;
         this.DasProtectionState.CanCollapseExpand = false;
         this.DasProtectionState.CanDisposeFont = true;
         this.DasProtectionState.CanDrag = true;
         this.DasProtectionState.CanEdit = false;
         this.DasProtectionState.CanEditMultiSelect = false;
         this.DasProtectionState.CanResize = true;
         this.DasProtectionState.CanShowHide = true;
         this.DasProtectionState.CanSort = true;
         this.DasProtectionState.CheckBoxImage = null;
         this.DasProtectionState.CheckBoxImageCount = 5;
         this.DasProtectionState.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.DasProtectionState.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.DasProtectionState.CollapseExpandImage = null;
         this.DasProtectionState.CollapseExpandImageCount = 2;
         this.DasProtectionState.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.DasProtectionState.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.DasProtectionState.ColumnImage = null;
         this.DasProtectionState.ColumnImageCount = 1;
         this.DasProtectionState.ColumnImageCountEx = 1;
         this.DasProtectionState.ColumnImageEx = null;
         this.DasProtectionState.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.DasProtectionState.Custom = false;
         this.DasProtectionState.Disabled = false;
         this.DasProtectionState.HasCheckBox = false;
         this.DasProtectionState.HasMultiLineText = false;
         this.DasProtectionState.HasRadioButton = false;
         this.DasProtectionState.HdrColumnImageCount = 1;
         this.DasProtectionState.HdrImageIndex = 0;
         this.DasProtectionState.HeaderImage = null;
         this.DasProtectionState.Hidden = true;
         this.DasProtectionState.ImageOffset = 4;
         this.DasProtectionState.IntegralHeight = false;
         this.DasProtectionState.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.DasProtectionState.LinkColor = System.Drawing.Color.Blue;
         this.DasProtectionState.LinkLabel = false;
         this.DasProtectionState.RadioButtonImage = null;
         this.DasProtectionState.RadioButtonImageCount = 6;
         this.DasProtectionState.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.DasProtectionState.Selected = false;
         this.DasProtectionState.SortOrder = System.Windows.Forms.SortOrder.None;
         this.DasProtectionState.TagEx = null;
         resources.ApplyResources(this.DasProtectionState, "DasProtectionState");
         this.DasProtectionState.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.DasProtectionState.TextEx = "";
         this.DasProtectionState.TextWrap = false;
         this.DasProtectionState.ToolTip = null;
         this.DasProtectionState.TransparentColor = System.Drawing.Color.Empty;
         this.DasProtectionState.ValidateValue = false;
         this.DasProtectionState.WidthEx = 60;
         // 
         // ConsolidationNeeded
         // 
         this.ConsolidationNeeded.AllowDuplicateText = true;
         this.ConsolidationNeeded.AntiAliasedText = false;
         this.ConsolidationNeeded.CanCollapseExpand = false;
         this.ConsolidationNeeded.CanDisposeFont = true;
         this.ConsolidationNeeded.CanDrag = true;
         this.ConsolidationNeeded.CanEdit = false;
         this.ConsolidationNeeded.CanEditMultiSelect = false;
         this.ConsolidationNeeded.CanResize = true;
         this.ConsolidationNeeded.CanShowHide = true;
         this.ConsolidationNeeded.CanSort = true;
         this.ConsolidationNeeded.CheckBoxImage = null;
         this.ConsolidationNeeded.CheckBoxImageCount = 5;
         this.ConsolidationNeeded.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.ConsolidationNeeded.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.ConsolidationNeeded.CollapseExpandImage = null;
         this.ConsolidationNeeded.CollapseExpandImageCount = 2;
         this.ConsolidationNeeded.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.ConsolidationNeeded.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.ConsolidationNeeded.ColumnImage = null;
         this.ConsolidationNeeded.ColumnImageCount = 1;
         this.ConsolidationNeeded.ColumnImageCountEx = 1;
         this.ConsolidationNeeded.ColumnImageEx = null;
         this.ConsolidationNeeded.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.ConsolidationNeeded.Custom = false;
         this.ConsolidationNeeded.Disabled = false;
         this.ConsolidationNeeded.HasCheckBox = false;
         this.ConsolidationNeeded.HasMultiLineText = false;
         this.ConsolidationNeeded.HasRadioButton = false;
         this.ConsolidationNeeded.HdrColumnImageCount = 1;
         this.ConsolidationNeeded.HdrImageIndex = 0;
         this.ConsolidationNeeded.HeaderImage = null;
         this.ConsolidationNeeded.Hidden = true;
         this.ConsolidationNeeded.ImageOffset = 4;
         this.ConsolidationNeeded.IntegralHeight = false;
         this.ConsolidationNeeded.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.ConsolidationNeeded.LinkColor = System.Drawing.Color.Blue;
         this.ConsolidationNeeded.LinkLabel = false;
         this.ConsolidationNeeded.RadioButtonImage = null;
         this.ConsolidationNeeded.RadioButtonImageCount = 6;
         this.ConsolidationNeeded.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.ConsolidationNeeded.Selected = false;
         this.ConsolidationNeeded.SortOrder = System.Windows.Forms.SortOrder.None;
         this.ConsolidationNeeded.TagEx = null;
         resources.ApplyResources(this.ConsolidationNeeded, "ConsolidationNeeded");
         this.ConsolidationNeeded.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.ConsolidationNeeded.TextEx = "";
         this.ConsolidationNeeded.TextWrap = false;
         this.ConsolidationNeeded.ToolTip = null;
         this.ConsolidationNeeded.TransparentColor = System.Drawing.Color.Empty;
         this.ConsolidationNeeded.ValidateValue = false;
         this.ConsolidationNeeded.WidthEx = 60;
         // 
         // ToolsVersionStatus
         // 
         this.ToolsVersionStatus.AllowDuplicateText = true;
         this.ToolsVersionStatus.AntiAliasedText = false;
         this.ToolsVersionStatus.CanCollapseExpand = false;
         this.ToolsVersionStatus.CanDisposeFont = true;
         this.ToolsVersionStatus.CanDrag = true;
         this.ToolsVersionStatus.CanEdit = false;
         this.ToolsVersionStatus.CanEditMultiSelect = false;
         this.ToolsVersionStatus.CanResize = true;
         this.ToolsVersionStatus.CanShowHide = true;
         this.ToolsVersionStatus.CanSort = true;
         this.ToolsVersionStatus.CheckBoxImage = null;
         this.ToolsVersionStatus.CheckBoxImageCount = 5;
         this.ToolsVersionStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.ToolsVersionStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.ToolsVersionStatus.CollapseExpandImage = null;
         this.ToolsVersionStatus.CollapseExpandImageCount = 2;
         this.ToolsVersionStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.ToolsVersionStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.ToolsVersionStatus.ColumnImage = null;
         this.ToolsVersionStatus.ColumnImageCount = 1;
         this.ToolsVersionStatus.ColumnImageCountEx = 1;
         this.ToolsVersionStatus.ColumnImageEx = null;
         this.ToolsVersionStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.ToolsVersionStatus.Custom = false;
         this.ToolsVersionStatus.Disabled = false;
         this.ToolsVersionStatus.HasCheckBox = false;
         this.ToolsVersionStatus.HasMultiLineText = false;
         this.ToolsVersionStatus.HasRadioButton = false;
         this.ToolsVersionStatus.HdrColumnImageCount = 1;
         this.ToolsVersionStatus.HdrImageIndex = 0;
         this.ToolsVersionStatus.HeaderImage = null;
         this.ToolsVersionStatus.Hidden = true;
         this.ToolsVersionStatus.ImageOffset = 4;
         this.ToolsVersionStatus.IntegralHeight = false;
         this.ToolsVersionStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.ToolsVersionStatus.LinkColor = System.Drawing.Color.Blue;
         this.ToolsVersionStatus.LinkLabel = false;
         this.ToolsVersionStatus.RadioButtonImage = null;
         this.ToolsVersionStatus.RadioButtonImageCount = 4;
         this.ToolsVersionStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.ToolsVersionStatus.Selected = false;
         this.ToolsVersionStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.ToolsVersionStatus.TagEx = null;
         resources.ApplyResources(this.ToolsVersionStatus, "ToolsVersionStatus");
         this.ToolsVersionStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.ToolsVersionStatus.TextEx = "";
         this.ToolsVersionStatus.TextWrap = false;
         this.ToolsVersionStatus.ToolTip = null;
         this.ToolsVersionStatus.TransparentColor = System.Drawing.Color.Empty;
         this.ToolsVersionStatus.ValidateValue = false;
         this.ToolsVersionStatus.WidthEx = 110;
         // 
         // VMView
         // 
         this.AutoArrangeButtons = false;
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.VmList);
         this.Name = "VMView";
         resources.ApplyResources(this, "$this");
         this.ViewID = EvteTo.CustomControls.ViewID.VMView;
         this.ViewType = EvteTo.CustomControls.ViewType.List;
         this.ResumeLayout(false);

      }
		#endregion

      /// <summary>
      /// Not an override of the base class.
      /// </summary>
      public string SelectionPath
      {
         get
         {
            // Always empty for this view.
            return "";
         }
      }
      /// <summary>
      /// With zero or several rows selected, a double-click does nothing.
      /// </summary>
      private void VMView_DoubleClick(object sender, EventArgs e)
      {
         // Navigation happens only when exactly one item is selected. The item's Tag must be an
         // ItemInfo whose own Tag is a ManagedObject, or the casts throw.
         if (this.VmList.SelectedItems.Count == 1)
            Globals.TheApp.NavigateTo((ManagedObject)((ItemInfo)VmList.SelectedItems[0].Tag).Tag);
      }

      /// <summary>
      /// The ignoreFocus flag lets callers get the selection even when the list is not focused.
      /// </summary>
      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         // Returns null when the list lacks focus, unless ignoreFocus is set.
         if (ignoreFocus || VmList.Focused)
            return VmList.GetSelection();

         // Callers must handle null here when the list lacks focus and ignoreFocus is false.
         return null;
      }

      //returns ArrayList of ItemInfo's
      public ArrayList GetSelection()
      {
         // Unlike GetCurrSelectionObject, this returns the selection whether or not the list has
         // focus.
         return VmList.GetSelection();
      }

		/// <summary>
		/// Runs the base activation first, then gives the list focus.
		/// </summary>
		public override void ViewActivated()
		{
         base.ViewActivated();
         // Keyboard focus moves to the list whenever the view becomes active.
         VmList.Select();
      }

      /// <summary>
      /// Whatever the list's rename returns is passed straight back to the caller.
      /// </summary>
      public override bool DoRename()
      {
         return VmList.DoRename();
      }

      public override bool DoRemove()
      {
         // Removal is passed to the list's delete, and the list's own result is returned.
         return VmList.DoDelete();
      }

      /// <summary>
      /// Hit-test sizing goes to the list, as the list is the view's only child control.
      /// </summary>
      public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest)
      {
         VmList.SetHitTestSizing(hitTest);
      }

      // returns the selectable control that's to be focused on
      public override System.Windows.Forms.Control Selectable(bool ignoreCount)
      {
         // Returns null for an empty list, so no focus goes to it, unless ignoreCount is set.
         if (ignoreCount || VmList.Items.Count > 0)
            return VmList;
         // An empty list returns null here unless ignoreCount is true.
         return null;
      }

      /// <summary>
      /// Must override the OnVisibleChanged event in Control class.  Otherwise
      /// the QuickstatPoller will not start if the ViewContainer is not visible initially.
      /// </summary>
      protected override void OnVisibleChanged(EventArgs e)
      {
         // The poller may be null, so it is checked first. Its Enabled flag follows visibility, so
         // polling stops while the view is hidden.
         if (this.VmList.QuickstatPoller != null)
            this.VmList.QuickstatPoller.Enabled = this.Visible;
         
         // The poller is updated before the base handler runs, so it already matches Visible when
         // other handlers of this event run.
         base.OnVisibleChanged (e);
      }
	}
}
