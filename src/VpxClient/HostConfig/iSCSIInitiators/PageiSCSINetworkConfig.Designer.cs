using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   partial class PageiSCSINetworkConfig
   {
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private IContainer components = null;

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
         this.components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(PageiSCSINetworkConfig));
         this.staticHeader = new System.Windows.Forms.Label();
         this.mAddButton = new System.Windows.Forms.Button();
         this.mRemoveButton = new System.Windows.Forms.Button();
         this.mBoundNicsList = new EvteTo.CustomControls.ListViewEx();
         this.columnHeaderNetwork = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderVMkernel = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderNetworkPolicy = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderPathStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderPhysicalAdapter = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLabelDetails = new System.Windows.Forms.Label();
         this.mPortBindingDetails = new VpxClient.DVS.DVSWizard.DetailsControl();
         this.SuspendLayout();
         // 
         // staticHeader
         // 
         resources.ApplyResources(this.staticHeader, "staticHeader");
         this.staticHeader.Name = "staticHeader";
         // 
         // mAddButton
         // 
         resources.ApplyResources(this.mAddButton, "mAddButton");
         this.mAddButton.Name = "mAddButton";
         this.mAddButton.UseVisualStyleBackColor = true;
         this.mAddButton.Click += new System.EventHandler(this.mAddButton_Click);
         // 
         // mRemoveButton
         // 
         resources.ApplyResources(this.mRemoveButton, "mRemoveButton");
         this.mRemoveButton.Name = "mRemoveButton";
         this.mRemoveButton.UseVisualStyleBackColor = true;
         this.mRemoveButton.Click += new System.EventHandler(this.mRemoveButton_Click);
         // 
         // mBoundNicsList
         // 
         this.mBoundNicsList.AllowColumnReorder = true;
         this.mBoundNicsList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mBoundNicsList, "mBoundNicsList");
         this.mBoundNicsList.AntiAliasedText = false;
         this.mBoundNicsList.ApplyMultiSelectionChanges = false;
         this.mBoundNicsList.AutoResizeVertical = false;
         this.mBoundNicsList.AutoSizeColumn = false;
         this.mBoundNicsList.AutoSizeLastCol = false;
         this.mBoundNicsList.BackColor = System.Drawing.Color.White;
         this.mBoundNicsList.CacheFilteredItems = false;
         this.mBoundNicsList.CanSelectColumn = true;
         this.mBoundNicsList.CanSelectSubItem = true;
         this.mBoundNicsList.CanShowHeaderContextMenu = true;
         this.mBoundNicsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mBoundNicsList.CenterDraw = true;
         this.mBoundNicsList.ChangeSelectionOnRightClick = true;
         this.mBoundNicsList.CollapseExpandColumn = null;
         this.mBoundNicsList.Columns.AddRange(new ColumnHeader[] {
            this.columnHeaderNetwork,
            this.columnHeaderVMkernel,
            this.columnHeaderNetworkPolicy,
            this.columnHeaderPathStatus,
            this.columnHeaderPhysicalAdapter});
         this.mBoundNicsList.ColumnsEx.Add(this.columnHeaderNetwork);
         this.mBoundNicsList.ColumnsEx.Add(this.columnHeaderVMkernel);
         this.mBoundNicsList.ColumnsEx.Add(this.columnHeaderNetworkPolicy);
         this.mBoundNicsList.ColumnsEx.Add(this.columnHeaderPathStatus);
         this.mBoundNicsList.ColumnsEx.Add(this.columnHeaderPhysicalAdapter);
         this.mBoundNicsList.ComboBoxAutoSuggest = false;
         this.mBoundNicsList.DefaultFilterColumns = null;
         this.mBoundNicsList.DefaultImageColumn = 0;
         this.mBoundNicsList.DefaultImageColumnIndex = -1;
         this.mBoundNicsList.DefaultInlineEditColumnIndex = -1;
         this.mBoundNicsList.DefaultShowFiltering = false;
         this.mBoundNicsList.DesignProp = true;
         this.mBoundNicsList.DisplayMessage = "";
         this.mBoundNicsList.DoubleBuffer = true;
         this.mBoundNicsList.DrawGrid = false;
         this.mBoundNicsList.EnableClipboardCopying = true;
         this.mBoundNicsList.EnableContextMenu = true;
         this.mBoundNicsList.EnableDelete = false;
         this.mBoundNicsList.EnableDrag = true;
         this.mBoundNicsList.EnableRename = true;
         this.mBoundNicsList.EnableSetRedraw = true;
         this.mBoundNicsList.EnableShowInView = false;
         this.mBoundNicsList.EnableShowInViewColor = false;
         this.mBoundNicsList.EnableSubitemSelection = false;
         this.mBoundNicsList.EndDrag = false;
         this.mBoundNicsList.EndTrack = true;
         this.mBoundNicsList.EscapeEdit = false;
         this.mBoundNicsList.FullRowSelect = true;
         this.mBoundNicsList.HasEmbeddedControls = false;
         this.mBoundNicsList.HasFilterControl = false;
         this.mBoundNicsList.HeaderColumnsWidthProp = "";
         this.mBoundNicsList.HeaderControlHeight = 17;
         this.mBoundNicsList.HeaderControlIntegral = 1;
         this.mBoundNicsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.General;
         this.mBoundNicsList.InitialExpandState = true;
         this.mBoundNicsList.InsertItems = false;
         this.mBoundNicsList.IntegralHeight = false;
         this.mBoundNicsList.ItemHeight = 17;
         this.mBoundNicsList.Loading = false;
         this.mBoundNicsList.MatrixView = false;
         this.mBoundNicsList.MaxLengthInlineEditing = 80;
         this.mBoundNicsList.MultiSelect = false;
         this.mBoundNicsList.Name = "mBoundNicsList";
         this.mBoundNicsList.PropagateCheckboxStates = true;
         this.mBoundNicsList.RemoveSelectionOnClick = true;
         this.mBoundNicsList.RemovingItems = false;
         this.mBoundNicsList.SavePropWhenDestroyed = false;
         this.mBoundNicsList.SavePropWhenModified = true;
         this.mBoundNicsList.ShowLines = false;
         this.mBoundNicsList.SortedColumnProp = "";
         this.mBoundNicsList.SubitemSelectionIndex = -1;
         this.mBoundNicsList.TopLevelContextMenu = true;
         this.mBoundNicsList.UseCompatibleStateImageBehavior = false;
         this.mBoundNicsList.UseDefaultLinkColor = true;
         this.mBoundNicsList.UseHeaderFont = true;
         this.mBoundNicsList.UseInitialExpandState = true;
         this.mBoundNicsList.View = System.Windows.Forms.View.Details;
         this.mBoundNicsList.SelectedIndexChanged += new System.EventHandler(this.mBoundNicsList_SelectedIndexChanged);
         // 
         // columnHeaderNetwork
         // 
         this.columnHeaderNetwork.AllowDuplicateText = true;
         this.columnHeaderNetwork.AntiAliasedText = false;
         this.columnHeaderNetwork.CanCollapseExpand = false;
         this.columnHeaderNetwork.CanDisposeFont = true;
         this.columnHeaderNetwork.CanDrag = true;
         this.columnHeaderNetwork.CanEdit = false;
         this.columnHeaderNetwork.CanEditMultiSelect = false;
         this.columnHeaderNetwork.CanResize = true;
         this.columnHeaderNetwork.CanShowHide = true;
         this.columnHeaderNetwork.CanSort = true;
         this.columnHeaderNetwork.CheckBoxImage = null;
         this.columnHeaderNetwork.CheckBoxImageCount = 5;
         this.columnHeaderNetwork.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Uncheck;
         this.columnHeaderNetwork.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetwork.CollapseExpandImage = null;
         this.columnHeaderNetwork.CollapseExpandImageCount = 2;
         this.columnHeaderNetwork.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetwork.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.General;
         this.columnHeaderNetwork.ColumnImage = null;
         this.columnHeaderNetwork.ColumnImageCount = 1;
         this.columnHeaderNetwork.ColumnImageCountEx = 1;
         this.columnHeaderNetwork.ColumnImageEx = null;
         this.columnHeaderNetwork.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NotSpecified;
         this.columnHeaderNetwork.Custom = false;
         this.columnHeaderNetwork.Disabled = false;
         this.columnHeaderNetwork.HasCheckBox = false;
         this.columnHeaderNetwork.HasMultiLineText = false;
         this.columnHeaderNetwork.HasRadioButton = false;
         this.columnHeaderNetwork.HdrColumnImageCount = 1;
         this.columnHeaderNetwork.HdrImageIndex = 0;
         this.columnHeaderNetwork.HeaderImage = null;
         this.columnHeaderNetwork.Hidden = false;
         this.columnHeaderNetwork.ImageOffset = 4;
         this.columnHeaderNetwork.IntegralHeight = false;
         this.columnHeaderNetwork.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderNetwork.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderNetwork.LinkLabel = false;
         this.columnHeaderNetwork.RadioButtonImage = null;
         this.columnHeaderNetwork.RadioButtonImageCount = 6;
         this.columnHeaderNetwork.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetwork.Selected = false;
         this.columnHeaderNetwork.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderNetwork.TagEx = null;
         resources.ApplyResources(this.columnHeaderNetwork, "columnHeaderNetwork");
         this.columnHeaderNetwork.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderNetwork.TextEx = "";
         this.columnHeaderNetwork.TextWrap = false;
         this.columnHeaderNetwork.ToolTip = null;
         this.columnHeaderNetwork.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetwork.ValidateValue = false;
         this.columnHeaderNetwork.WidthEx = 170;
         // 
         // columnHeaderVMkernel
         // 
         this.columnHeaderVMkernel.AllowDuplicateText = true;
         this.columnHeaderVMkernel.AntiAliasedText = false;
         this.columnHeaderVMkernel.CanCollapseExpand = false;
         this.columnHeaderVMkernel.CanDisposeFont = true;
         this.columnHeaderVMkernel.CanDrag = true;
         this.columnHeaderVMkernel.CanEdit = false;
         this.columnHeaderVMkernel.CanEditMultiSelect = false;
         this.columnHeaderVMkernel.CanResize = true;
         this.columnHeaderVMkernel.CanShowHide = true;
         this.columnHeaderVMkernel.CanSort = true;
         this.columnHeaderVMkernel.CheckBoxImage = null;
         this.columnHeaderVMkernel.CheckBoxImageCount = 5;
         this.columnHeaderVMkernel.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Uncheck;
         this.columnHeaderVMkernel.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderVMkernel.CollapseExpandImage = null;
         this.columnHeaderVMkernel.CollapseExpandImageCount = 2;
         this.columnHeaderVMkernel.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderVMkernel.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.General;
         this.columnHeaderVMkernel.ColumnImage = null;
         this.columnHeaderVMkernel.ColumnImageCount = 1;
         this.columnHeaderVMkernel.ColumnImageCountEx = 1;
         this.columnHeaderVMkernel.ColumnImageEx = null;
         this.columnHeaderVMkernel.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NotSpecified;
         this.columnHeaderVMkernel.Custom = false;
         this.columnHeaderVMkernel.Disabled = false;
         this.columnHeaderVMkernel.HasCheckBox = false;
         this.columnHeaderVMkernel.HasMultiLineText = false;
         this.columnHeaderVMkernel.HasRadioButton = false;
         this.columnHeaderVMkernel.HdrColumnImageCount = 1;
         this.columnHeaderVMkernel.HdrImageIndex = 0;
         this.columnHeaderVMkernel.HeaderImage = null;
         this.columnHeaderVMkernel.Hidden = false;
         this.columnHeaderVMkernel.ImageOffset = 4;
         this.columnHeaderVMkernel.IntegralHeight = false;
         this.columnHeaderVMkernel.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderVMkernel.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderVMkernel.LinkLabel = false;
         this.columnHeaderVMkernel.RadioButtonImage = null;
         this.columnHeaderVMkernel.RadioButtonImageCount = 6;
         this.columnHeaderVMkernel.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderVMkernel.Selected = false;
         this.columnHeaderVMkernel.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderVMkernel.TagEx = null;
         resources.ApplyResources(this.columnHeaderVMkernel, "columnHeaderVMkernel");
         this.columnHeaderVMkernel.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderVMkernel.TextEx = "";
         this.columnHeaderVMkernel.TextWrap = false;
         this.columnHeaderVMkernel.ToolTip = null;
         this.columnHeaderVMkernel.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderVMkernel.ValidateValue = false;
         this.columnHeaderVMkernel.WidthEx = 110;
         // 
         // columnHeaderNetworkPolicy
         // 
         this.columnHeaderNetworkPolicy.AllowDuplicateText = true;
         this.columnHeaderNetworkPolicy.AntiAliasedText = false;
         this.columnHeaderNetworkPolicy.CanCollapseExpand = false;
         this.columnHeaderNetworkPolicy.CanDisposeFont = true;
         this.columnHeaderNetworkPolicy.CanDrag = true;
         this.columnHeaderNetworkPolicy.CanEdit = false;
         this.columnHeaderNetworkPolicy.CanEditMultiSelect = false;
         this.columnHeaderNetworkPolicy.CanResize = true;
         this.columnHeaderNetworkPolicy.CanShowHide = true;
         this.columnHeaderNetworkPolicy.CanSort = true;
         this.columnHeaderNetworkPolicy.CheckBoxImage = null;
         this.columnHeaderNetworkPolicy.CheckBoxImageCount = 5;
         this.columnHeaderNetworkPolicy.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Uncheck;
         this.columnHeaderNetworkPolicy.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetworkPolicy.CollapseExpandImage = null;
         this.columnHeaderNetworkPolicy.CollapseExpandImageCount = 2;
         this.columnHeaderNetworkPolicy.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetworkPolicy.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.General;
         this.columnHeaderNetworkPolicy.ColumnImage = null;
         this.columnHeaderNetworkPolicy.ColumnImageCount = 1;
         this.columnHeaderNetworkPolicy.ColumnImageCountEx = 1;
         this.columnHeaderNetworkPolicy.ColumnImageEx = null;
         this.columnHeaderNetworkPolicy.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NotSpecified;
         this.columnHeaderNetworkPolicy.Custom = false;
         this.columnHeaderNetworkPolicy.Disabled = false;
         this.columnHeaderNetworkPolicy.HasCheckBox = false;
         this.columnHeaderNetworkPolicy.HasMultiLineText = false;
         this.columnHeaderNetworkPolicy.HasRadioButton = false;
         this.columnHeaderNetworkPolicy.HdrColumnImageCount = 1;
         this.columnHeaderNetworkPolicy.HdrImageIndex = 0;
         this.columnHeaderNetworkPolicy.HeaderImage = null;
         this.columnHeaderNetworkPolicy.Hidden = false;
         this.columnHeaderNetworkPolicy.ImageOffset = 4;
         this.columnHeaderNetworkPolicy.IntegralHeight = false;
         this.columnHeaderNetworkPolicy.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderNetworkPolicy.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderNetworkPolicy.LinkLabel = false;
         this.columnHeaderNetworkPolicy.RadioButtonImage = null;
         this.columnHeaderNetworkPolicy.RadioButtonImageCount = 6;
         this.columnHeaderNetworkPolicy.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetworkPolicy.Selected = false;
         this.columnHeaderNetworkPolicy.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderNetworkPolicy.TagEx = null;
         resources.ApplyResources(this.columnHeaderNetworkPolicy, "columnHeaderNetworkPolicy");
         this.columnHeaderNetworkPolicy.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderNetworkPolicy.TextEx = "";
         this.columnHeaderNetworkPolicy.TextWrap = false;
         this.columnHeaderNetworkPolicy.ToolTip = null;
         this.columnHeaderNetworkPolicy.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderNetworkPolicy.ValidateValue = false;
         this.columnHeaderNetworkPolicy.WidthEx = 115;
         // 
         // columnHeaderPathStatus
         // 
         this.columnHeaderPathStatus.AllowDuplicateText = true;
         this.columnHeaderPathStatus.AntiAliasedText = false;
         this.columnHeaderPathStatus.CanCollapseExpand = false;
         this.columnHeaderPathStatus.CanDisposeFont = true;
         this.columnHeaderPathStatus.CanDrag = true;
         this.columnHeaderPathStatus.CanEdit = false;
         this.columnHeaderPathStatus.CanEditMultiSelect = false;
         this.columnHeaderPathStatus.CanResize = true;
         this.columnHeaderPathStatus.CanShowHide = true;
         this.columnHeaderPathStatus.CanSort = true;
         this.columnHeaderPathStatus.CheckBoxImage = null;
         this.columnHeaderPathStatus.CheckBoxImageCount = 5;
         this.columnHeaderPathStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Uncheck;
         this.columnHeaderPathStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPathStatus.CollapseExpandImage = null;
         this.columnHeaderPathStatus.CollapseExpandImageCount = 2;
         this.columnHeaderPathStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPathStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.General;
         this.columnHeaderPathStatus.ColumnImage = null;
         this.columnHeaderPathStatus.ColumnImageCount = 1;
         this.columnHeaderPathStatus.ColumnImageCountEx = 1;
         this.columnHeaderPathStatus.ColumnImageEx = null;
         this.columnHeaderPathStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NotSpecified;
         this.columnHeaderPathStatus.Custom = false;
         this.columnHeaderPathStatus.Disabled = false;
         this.columnHeaderPathStatus.HasCheckBox = false;
         this.columnHeaderPathStatus.HasMultiLineText = false;
         this.columnHeaderPathStatus.HasRadioButton = false;
         this.columnHeaderPathStatus.HdrColumnImageCount = 1;
         this.columnHeaderPathStatus.HdrImageIndex = 0;
         this.columnHeaderPathStatus.HeaderImage = null;
         this.columnHeaderPathStatus.Hidden = false;
         this.columnHeaderPathStatus.ImageOffset = 4;
         this.columnHeaderPathStatus.IntegralHeight = false;
         this.columnHeaderPathStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderPathStatus.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderPathStatus.LinkLabel = false;
         this.columnHeaderPathStatus.RadioButtonImage = null;
         this.columnHeaderPathStatus.RadioButtonImageCount = 6;
         this.columnHeaderPathStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPathStatus.Selected = false;
         this.columnHeaderPathStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderPathStatus.TagEx = null;
         resources.ApplyResources(this.columnHeaderPathStatus, "columnHeaderPathStatus");
         this.columnHeaderPathStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderPathStatus.TextEx = "";
         this.columnHeaderPathStatus.TextWrap = false;
         this.columnHeaderPathStatus.ToolTip = null;
         this.columnHeaderPathStatus.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPathStatus.ValidateValue = false;
         this.columnHeaderPathStatus.WidthEx = 110;
         // 
         // columnHeaderPhysicalAdapter
         // 
         this.columnHeaderPhysicalAdapter.AllowDuplicateText = true;
         this.columnHeaderPhysicalAdapter.AntiAliasedText = false;
         this.columnHeaderPhysicalAdapter.CanCollapseExpand = false;
         this.columnHeaderPhysicalAdapter.CanDisposeFont = true;
         this.columnHeaderPhysicalAdapter.CanDrag = true;
         this.columnHeaderPhysicalAdapter.CanEdit = false;
         this.columnHeaderPhysicalAdapter.CanEditMultiSelect = false;
         this.columnHeaderPhysicalAdapter.CanResize = true;
         this.columnHeaderPhysicalAdapter.CanShowHide = true;
         this.columnHeaderPhysicalAdapter.CanSort = true;
         this.columnHeaderPhysicalAdapter.CheckBoxImage = null;
         this.columnHeaderPhysicalAdapter.CheckBoxImageCount = 5;
         this.columnHeaderPhysicalAdapter.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Uncheck;
         this.columnHeaderPhysicalAdapter.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPhysicalAdapter.CollapseExpandImage = null;
         this.columnHeaderPhysicalAdapter.CollapseExpandImageCount = 2;
         this.columnHeaderPhysicalAdapter.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPhysicalAdapter.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.General;
         this.columnHeaderPhysicalAdapter.ColumnImage = null;
         this.columnHeaderPhysicalAdapter.ColumnImageCount = 1;
         this.columnHeaderPhysicalAdapter.ColumnImageCountEx = 1;
         this.columnHeaderPhysicalAdapter.ColumnImageEx = null;
         this.columnHeaderPhysicalAdapter.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NotSpecified;
         this.columnHeaderPhysicalAdapter.Custom = false;
         this.columnHeaderPhysicalAdapter.Disabled = false;
         this.columnHeaderPhysicalAdapter.HasCheckBox = false;
         this.columnHeaderPhysicalAdapter.HasMultiLineText = false;
         this.columnHeaderPhysicalAdapter.HasRadioButton = false;
         this.columnHeaderPhysicalAdapter.HdrColumnImageCount = 1;
         this.columnHeaderPhysicalAdapter.HdrImageIndex = 0;
         this.columnHeaderPhysicalAdapter.HeaderImage = null;
         this.columnHeaderPhysicalAdapter.Hidden = false;
         this.columnHeaderPhysicalAdapter.ImageOffset = 4;
         this.columnHeaderPhysicalAdapter.IntegralHeight = false;
         this.columnHeaderPhysicalAdapter.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderPhysicalAdapter.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderPhysicalAdapter.LinkLabel = false;
         this.columnHeaderPhysicalAdapter.RadioButtonImage = null;
         this.columnHeaderPhysicalAdapter.RadioButtonImageCount = 6;
         this.columnHeaderPhysicalAdapter.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPhysicalAdapter.Selected = false;
         this.columnHeaderPhysicalAdapter.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderPhysicalAdapter.TagEx = null;
         resources.ApplyResources(this.columnHeaderPhysicalAdapter, "columnHeaderPhysicalAdapter");
         this.columnHeaderPhysicalAdapter.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderPhysicalAdapter.TextEx = "";
         this.columnHeaderPhysicalAdapter.TextWrap = false;
         this.columnHeaderPhysicalAdapter.ToolTip = null;
         this.columnHeaderPhysicalAdapter.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderPhysicalAdapter.ValidateValue = false;
         this.columnHeaderPhysicalAdapter.WidthEx = 185;
         // 
         // mLabelDetails
         // 
         resources.ApplyResources(this.mLabelDetails, "mLabelDetails");
         this.mLabelDetails.Name = "mLabelDetails";
         // 
         // mPortBindingDetails
         // 
         resources.ApplyResources(this.mPortBindingDetails, "mPortBindingDetails");
         this.mPortBindingDetails.Name = "mPortBindingDetails";
         this.mPortBindingDetails.StatusImageClick += new System.EventHandler<VpxClient.DVS.DVSWizard.StatusImageClickEventArgs>(this.PortBindingDetailsStatusImageClick);
         // 
         // PageiSCSINetworkConfig
         // 
         this.Controls.Add(this.mPortBindingDetails);
         this.Controls.Add(this.mLabelDetails);
         this.Controls.Add(this.mBoundNicsList);
         this.Controls.Add(this.mRemoveButton);
         this.Controls.Add(this.mAddButton);
         this.Controls.Add(this.staticHeader);
         resources.ApplyResources(this, "$this");
         this.Name = "PageiSCSINetworkConfig";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private System.Windows.Forms.Label staticHeader;
      private System.Windows.Forms.Button mAddButton;
      private System.Windows.Forms.Button mRemoveButton;
      private EvteTo.CustomControls.ListViewEx mBoundNicsList;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderVMkernel;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderPhysicalAdapter;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderNetworkPolicy;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderPathStatus;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderNetwork;
      private System.Windows.Forms.Label mLabelDetails;
      private VpxClient.DVS.DVSWizard.DetailsControl mPortBindingDetails;
   }
}
