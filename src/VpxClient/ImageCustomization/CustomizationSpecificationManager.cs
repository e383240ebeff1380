/*
 * Lists the customization specifications held by a server-side CustomizationSpecManager and runs
 * create, edit, copy, rename, delete, import and export on them. Setting a connected VimContext
 * stores the manager, sets inline rename from the ModifyCustSpecs privilege and calls FillInList.
 * Each action then reads the first selected row's Tag, calls the manager by that spec's name and
 * refreshes the list from the server. Toolbar clicks arrive in OnButtonClicked by button ID.
 * Server faults become dialogs: NotFound gets its own message, a ConcurrentAccess on overwrite
 * asks whether to force the write, and other exceptions show a generic error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using System.Text;

using EvteTo.CustomControls;
using VpxClient.Common.Util;
using static VpxClient.Common.UiCommands;
using VpxClientCommon.Util;
using VpxClientCommon;
using QuabeVia;
using QuabeVia.Utils;

using Res = VpxClient.Common.Localization.Resource;
using VpxClientCommon.WizardFramework;
using ButtonState = EvteTo.CustomControls.ButtonState;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.ImageCustomization
{
   /// <summary>
   /// Panel that lists the customization specifications held by the server's
   /// CustomizationSpecManager and runs create, edit, copy, rename, delete, import and export on
   /// them. Most actions work on the first selected row, whose Tag holds its CustomizationSpecInfo.
   /// </summary>
   public class CustomizationSpecificationManager : VpxClientCommon.ViewData
   {
      #region Variables
      
      /// <summary>
      /// Designer container. Dispose releases it only when it is not null.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Assigned only in the VimContext setter once the service is connected. FillInList and every
      /// action call it, so they depend on that setter having run first.
      /// </summary>
      private Vmomi.CustomizationSpecManager mSpecMgr;

      private ButtonEx mNewBtn;
      private ButtonEx mImportBtn;
      private ViewEx mViewList;
      private ColumnHeaderEx mName;
      private ColumnHeaderEx mType;
      private ColumnHeaderEx mDesc;
      private ColumnHeaderEx mDate;
      /// <summary>
      /// Each row's Tag is the CustomizationSpecInfo it was built from, and column indexes 0 to 3
      /// follow the mName, mType, mDesc, mDate order.
      /// </summary>
      private CustomizationSpecList mList;
      
      /// <summary>
      /// Starts as Info, the enum's first value. Only ShowPostponedMessage changes it, and
      /// mList_DisplayMsg reads it.
      /// </summary>
      private MessageType mMessageType;
      /// <summary>
      /// Holds the text of the last row that was selected on its own. Selecting several rows or
      /// none leaves it as it was.
      /// </summary>
      private string mSelectedSpecification;

      public string SelectedSpecification {
         get {return mSelectedSpecification;}
      }
      #endregion

      /// <summary>
      /// Prefix for this panel's resource keys. The default case in mList_DisplayMsg uses the
      /// prefix itself as a caption key.
      /// </summary>
      private string ResourcePrefix = "ImageCustomization.CustomizationSpecificationManager.";

      /// <summary>
      /// Order matters here: the designer code must create the controls before the list's parent,
      /// tooltips and images can be set.
      /// </summary>
      public CustomizationSpecificationManager()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         // Grab a reference to the parent
         mList.SetParent(this);
         // Set here because InitializeComponent sets both tooltips to empty strings, so this must
         // run after it.
         mNewBtn.Tooltip = Res.GetString("ImageCustomization.Manager.NewToolTip");

         mImportBtn.Tooltip = Res.GetString("ImageCustomization.Manager.ImportToolTip");

         // Each button gets its own Bitmap built from the resource image. ImageCount 1 replaces
         // the 0 set in InitializeComponent.
         mNewBtn.BackgroundImageEx = new Bitmap(Res.GetImage("buttons/new-custspec"));
         mNewBtn.ImageCount = 1;
         mImportBtn.BackgroundImageEx = new Bitmap(Res.GetImage("buttons/import-custspec"));
         mImportBtn.ImageCount = 1;

         SetButtonsTextOptions();
         SetDockPadding();
         DoAutoArrangeButtons();
      }

      /// <summary>
      /// The setter passes the context on before it checks the connection, so a null or
      /// disconnected context still reaches the list.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            base.VimContext = value;
            mList.VimContext = value;

            // register services and start
            if (DesignMode || value == null || value.Service.Connected == false)
               return;

            // The inventory root is the entity every privilege check in this class is made
            // against.
            Vmomi.ManagedEntity vpx = (Vmomi.ManagedEntity) mVimContext.Service.Inventory.Root.ManagedObject;
            // Inline renaming of the name column is allowed only with the ModifyCustSpecs
            // privilege on the inventory root.
            mName.CanEdit = Helper.CheckPrivilegeOnEntity(vpx,
               VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.ModifyCustSpecs);
         
            // get customization spec mgr
            Vmomi.ServiceInstanceContent content = mVimContext.Service.ServiceInstanceContent;
            // The manager reference comes from the service instance content each time a connected
            // context is set.
            Vmomi.CustomizationSpecManager moMgr = content.CustomizationSpecManager;
            mSpecMgr = moMgr;

            // Must come after mSpecMgr is set, because FillInList reads from it.
            FillInList();
            EnableButtons(false);
         }
      }

      /// <summary>
      /// Each read builds a new, empty DynamicPropertySpecImpl.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            return spec;
         }
      }

      /// <summary>
      /// Returns the full type name, for example
      /// "VpxClient.ImageCustomization.CustomizationSpecificationManager".
      /// </summary>
      public override string Id
      {
         get { return GetType().ToString();}
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         // The base class is disposed whether or not disposing is true.
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CustomizationSpecificationManager));
         this.mNewBtn = new EvteTo.CustomControls.ButtonEx();
         this.mImportBtn = new EvteTo.CustomControls.ButtonEx();
         this.mViewList = new EvteTo.CustomControls.ViewEx();
         this.mList = new VpxClient.ImageCustomization.CustomizationSpecList();
         this.mName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mType = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDesc = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDate = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mViewList.SuspendLayout();
         this.SuspendLayout();
         // 
         // mNewBtn
         // 
         this.mNewBtn.AcceptButton = true;
         this.mNewBtn.AccessibleDescription = resources.GetString("mNewBtn.AccessibleDescription");
         this.mNewBtn.AccessibleName = resources.GetString("mNewBtn.AccessibleName");
         this.mNewBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mNewBtn.Anchor")));
         this.mNewBtn.AntiAliasedText = false;
         this.mNewBtn.AutoArrange = true;
         this.mNewBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mNewBtn.BackgroundImage")));
         this.mNewBtn.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("mNewBtn.BackgroundImageEx")));
         this.mNewBtn.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNewBtn.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.OPTION_TEXTONLY;
         this.mNewBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mNewBtn.Dock")));
         this.mNewBtn.DownArrowImage = null;
         this.mNewBtn.DownStateColor = System.Drawing.SystemColors.Control;
         this.mNewBtn.DropDownHitTestAll = false;
         this.mNewBtn.DXRgn = 0;
         this.mNewBtn.Enabled = ((bool)(resources.GetObject("mNewBtn.Enabled")));
         this.mNewBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mNewBtn.FlatStyle")));
         this.mNewBtn.Font = ((System.Drawing.Font)(resources.GetObject("mNewBtn.Font")));
         this.mNewBtn.GapBorder = 2;
         this.mNewBtn.GapEx = 0;
         this.mNewBtn.GapParent = 0;
         this.mNewBtn.GroupID = 1;
         this.mNewBtn.HasBorder = true;
         this.mNewBtn.HasRaisedBorder = false;
         this.mNewBtn.HasSeparator = false;
         this.mNewBtn.HasText = true;
         this.mNewBtn.ID = "New";
         this.mNewBtn.Image = ((System.Drawing.Image)(resources.GetObject("mNewBtn.Image")));
         this.mNewBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mNewBtn.ImageAlign")));
         this.mNewBtn.ImageCount = 0;
         this.mNewBtn.ImageIndex = ((int)(resources.GetObject("mNewBtn.ImageIndex")));
         this.mNewBtn.ImageResid = null;
         this.mNewBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mNewBtn.ImeMode")));
         this.mNewBtn.Location = ((System.Drawing.Point)(resources.GetObject("mNewBtn.Location")));
         this.mNewBtn.Name = "mNewBtn";
         this.mNewBtn.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.mNewBtn.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.RgnNormal;
         this.mNewBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mNewBtn.RightToLeft")));
         this.mNewBtn.Size = ((System.Drawing.Size)(resources.GetObject("mNewBtn.Size")));
         this.mNewBtn.State = EvteTo.CustomControls.ButtonState.Normal;
         this.mNewBtn.Style = EvteTo.CustomControls.ButtonStyle.CommandButton;
         this.mNewBtn.StyleEx = 0;
         this.mNewBtn.TabIndex = ((int)(resources.GetObject("mNewBtn.TabIndex")));
         this.mNewBtn.TabStyleButton = false;
         this.mNewBtn.Text = resources.GetString("mNewBtn.Text");
         this.mNewBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mNewBtn.TextAlign")));
         this.mNewBtn.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.mNewBtn.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.mNewBtn.TextOnRight = false;
         this.mNewBtn.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.mNewBtn.Tooltip = "";
         this.mNewBtn.TransparentColor = System.Drawing.Color.Cyan;
         this.mNewBtn.UseAlphaOnMouseOver = false;
         this.mNewBtn.Visible = ((bool)(resources.GetObject("mNewBtn.Visible")));
         // 
         // mImportBtn
         // 
         this.mImportBtn.AcceptButton = true;
         this.mImportBtn.AccessibleDescription = resources.GetString("mImportBtn.AccessibleDescription");
         this.mImportBtn.AccessibleName = resources.GetString("mImportBtn.AccessibleName");
         this.mImportBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mImportBtn.Anchor")));
         this.mImportBtn.AntiAliasedText = false;
         this.mImportBtn.AutoArrange = true;
         this.mImportBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mImportBtn.BackgroundImage")));
         this.mImportBtn.BackgroundImageEx = ((System.Drawing.Bitmap)(resources.GetObject("mImportBtn.BackgroundImageEx")));
         this.mImportBtn.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mImportBtn.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.OPTION_TEXTONLY;
         this.mImportBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mImportBtn.Dock")));
         this.mImportBtn.DownArrowImage = null;
         this.mImportBtn.DownStateColor = System.Drawing.SystemColors.Control;
         this.mImportBtn.DropDownHitTestAll = false;
         this.mImportBtn.DXRgn = 0;
         this.mImportBtn.Enabled = ((bool)(resources.GetObject("mImportBtn.Enabled")));
         this.mImportBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mImportBtn.FlatStyle")));
         this.mImportBtn.Font = ((System.Drawing.Font)(resources.GetObject("mImportBtn.Font")));
         this.mImportBtn.GapBorder = 2;
         this.mImportBtn.GapEx = 0;
         this.mImportBtn.GapParent = 0;
         this.mImportBtn.GroupID = 1;
         this.mImportBtn.HasBorder = true;
         this.mImportBtn.HasRaisedBorder = false;
         this.mImportBtn.HasSeparator = false;
         this.mImportBtn.HasText = true;
         this.mImportBtn.ID = "Import";
         this.mImportBtn.Image = ((System.Drawing.Image)(resources.GetObject("mImportBtn.Image")));
         this.mImportBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mImportBtn.ImageAlign")));
         this.mImportBtn.ImageCount = 0;
         this.mImportBtn.ImageIndex = ((int)(resources.GetObject("mImportBtn.ImageIndex")));
         this.mImportBtn.ImageResid = null;
         this.mImportBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mImportBtn.ImeMode")));
         this.mImportBtn.Location = ((System.Drawing.Point)(resources.GetObject("mImportBtn.Location")));
         this.mImportBtn.Name = "mImportBtn";
         this.mImportBtn.NormalStateColor = System.Drawing.SystemColors.ControlDark;
         this.mImportBtn.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.RgnNormal;
         this.mImportBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mImportBtn.RightToLeft")));
         this.mImportBtn.Size = ((System.Drawing.Size)(resources.GetObject("mImportBtn.Size")));
         this.mImportBtn.State = EvteTo.CustomControls.ButtonState.Normal;
         this.mImportBtn.Style = EvteTo.CustomControls.ButtonStyle.CommandButton;
         this.mImportBtn.StyleEx = 0;
         this.mImportBtn.TabIndex = ((int)(resources.GetObject("mImportBtn.TabIndex")));
         this.mImportBtn.TabStyleButton = false;
         this.mImportBtn.Text = resources.GetString("mImportBtn.Text");
         this.mImportBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mImportBtn.TextAlign")));
         this.mImportBtn.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.mImportBtn.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.mImportBtn.TextOnRight = false;
         this.mImportBtn.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.mImportBtn.Tooltip = "";
         this.mImportBtn.TransparentColor = System.Drawing.Color.Cyan;
         this.mImportBtn.UseAlphaOnMouseOver = false;
         this.mImportBtn.Visible = ((bool)(resources.GetObject("mImportBtn.Visible")));
         // 
         // mViewList
         // 
         this.mViewList.AccessibleDescription = resources.GetString("mViewList.AccessibleDescription");
         this.mViewList.AccessibleName = resources.GetString("mViewList.AccessibleName");
         this.mViewList.Active = true;
         this.mViewList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mViewList.Anchor")));
         this.mViewList.AutoArrangeButtons = true;
         this.mViewList.AutoScroll = ((bool)(resources.GetObject("mViewList.AutoScroll")));
         this.mViewList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mViewList.AutoScrollMargin")));
         this.mViewList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mViewList.AutoScrollMinSize")));
         this.mViewList.BackColor = System.Drawing.SystemColors.Control;
         this.mViewList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mViewList.BackgroundImage")));
         this.mViewList.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mViewList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mViewList.BottomSeparator = false;
         this.mViewList.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mViewList.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.OPTION_SHOWTEXTLABELS;
         this.mViewList.CanHideToolbar = false;
         this.mViewList.CanShowButtonsTextOptions = false;
         this.mViewList.ControlIndex = 0;
         this.mViewList.Controls.Add(this.mList);
         this.mViewList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mViewList.Dock")));
         this.mViewList.DockPaddingExtend = 6;
         this.mViewList.Enabled = ((bool)(resources.GetObject("mViewList.Enabled")));
         this.mViewList.Font = ((System.Drawing.Font)(resources.GetObject("mViewList.Font")));
         this.mViewList.GapBetweenButtons = 4;
         this.mViewList.HasBorder = false;
         this.mViewList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mViewList.ImeMode")));
         this.mViewList.InsertControl = false;
         this.mViewList.LeftSeparator = false;
         this.mViewList.Location = ((System.Drawing.Point)(resources.GetObject("mViewList.Location")));
         this.mViewList.Name = "mViewList";
         this.mViewList.RightSeparator = false;
         this.mViewList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mViewList.RightToLeft")));
         this.mViewList.Size = ((System.Drawing.Size)(resources.GetObject("mViewList.Size")));
         this.mViewList.SlidingBtnText = "";
         this.mViewList.StyleEx = 0;
         this.mViewList.TabIndex = ((int)(resources.GetObject("mViewList.TabIndex")));
         this.mViewList.TabStyleButtons = false;
         this.mViewList.ToolbarProp = "";
         this.mViewList.TopSeparator = false;
         this.mViewList.ViewID = EvteTo.CustomControls.ViewID.Right;
         this.mViewList.ViewType = EvteTo.CustomControls.ViewType.TopToolBar;
         this.mViewList.Visible = ((bool)(resources.GetObject("mViewList.Visible")));
         // 
         // mList
         // 
         this.mList.AccessibleDescription = resources.GetString("mList.AccessibleDescription");
         this.mList.AccessibleName = resources.GetString("mList.AccessibleName");
         this.mList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mList.Alignment")));
         this.mList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mList.Anchor")));
         this.mList.AntiAliasedText = false;
         this.mList.AutoResizeVertical = false;
         this.mList.AutoSize = false;
         this.mList.BackColor = System.Drawing.Color.White;
         this.mList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mList.BackgroundImage")));
         this.mList.CacheFilteredItems = false;
         this.mList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mList.CenterDraw = true;
         this.mList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                 this.mName,
                                                                                 this.mType,
                                                                                 this.mDesc,
                                                                                 this.mDate});
         this.mList.ColumnsEx.Add(this.mName);
         this.mList.ColumnsEx.Add(this.mType);
         this.mList.ColumnsEx.Add(this.mDesc);
         this.mList.ColumnsEx.Add(this.mDate);
         this.mList.DefaultFilterColumns = null;
         this.mList.DefaultShowFiltering = false;
         this.mList.DesignProp = true;
         this.mList.DisplayMessage = "";
         this.mList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mList.Dock")));
         this.mList.DoubleBuffer = true;
         this.mList.DrawGrid = false;
         this.mList.EnableContextMenu = true;
         this.mList.Enabled = ((bool)(resources.GetObject("mList.Enabled")));
         this.mList.EnableDelete = false;
         this.mList.EnableDrag = true;
         this.mList.EnableRename = true;
         this.mList.EnableSetRedraw = true;
         this.mList.EnableSubitemSelection = true;
         this.mList.EndDrag = false;
         this.mList.EndTrack = false;
         this.mList.EscapeEdit = false;
         this.mList.Font = ((System.Drawing.Font)(resources.GetObject("mList.Font")));
         this.mList.FullRowSelect = true;
         this.mList.HeaderColumnsWidthProp = "";
         this.mList.HeaderControlHeight = 17;
         this.mList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mList.ImeMode")));
         this.mList.InsertItems = false;
         this.mList.IntegralHeight = false;
         this.mList.ItemHeight = 17;
         this.mList.LabelWrap = ((bool)(resources.GetObject("mList.LabelWrap")));
         this.mList.Loading = false;
         this.mList.Location = ((System.Drawing.Point)(resources.GetObject("mList.Location")));
         this.mList.MaxLengthInlineEditing = 255;
         this.mList.Name = "mList";
         this.mList.OwnerDraw = false;
         this.mList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mList.RightToLeft")));
         this.mList.SavePropWhenDestroyed = false;
         this.mList.SavePropWhenModified = true;
         this.mList.Size = ((System.Drawing.Size)(resources.GetObject("mList.Size")));
         this.mList.SortedColumnProp = "";
         this.mList.SubitemSelectionIndex = -1;
         this.mList.TabIndex = ((int)(resources.GetObject("mList.TabIndex")));
         this.mList.Text = resources.GetString("mList.Text");
         this.mList.UseHeaderFont = true;
         this.mList.View = System.Windows.Forms.View.Details;
         this.mList.Visible = ((bool)(resources.GetObject("mList.Visible")));
         this.mList.DoubleClick += new System.EventHandler(this.mList_DoubleClick);
         this.mList.SelectedIndexChanged += new System.EventHandler(this.mList_SelectedIndexChanged);
         this.mList.DisplayMsg += new EvteTo.CustomControls.DisplayMessageEventHandler(this.mList_DisplayMsg);
         // 
         // mName
         // 
         this.mName.AllowDuplicateText = false;
         this.mName.AntiAliasedText = false;
         this.mName.CanDrag = true;
         this.mName.CanEdit = true;
         this.mName.CanResize = true;
         this.mName.CanSort = true;
         this.mName.ColumnImage = null;
         this.mName.ColumnImageCount = 1;
         this.mName.ColumnImageCountEx = 1;
         this.mName.ColumnImageEx = null;
         this.mName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mName.Custom = false;
         this.mName.Disabled = false;
         this.mName.HeaderImage = null;
         this.mName.Hidden = false;
         this.mName.ImageOffset = 4;
         this.mName.IntegralHeight = false;
         this.mName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mName.LinkColor = System.Drawing.Color.Blue;
         this.mName.LinkLabel = false;
         this.mName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mName.Tag = null;
         this.mName.Text = resources.GetString("mName.Text");
         this.mName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mName.TextAlign")));
         this.mName.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mName.TransparentColor = System.Drawing.Color.Empty;
         this.mName.ValidateValue = false;
         this.mName.Width = ((int)(resources.GetObject("mName.Width")));
         this.mName.WidthEx = 200;
         // 
         // mType
         // 
         this.mType.AllowDuplicateText = false;
         this.mType.AntiAliasedText = false;
         this.mType.CanDrag = true;
         this.mType.CanEdit = false;
         this.mType.CanResize = true;
         this.mType.CanSort = true;
         this.mType.ColumnImage = null;
         this.mType.ColumnImageCount = 1;
         this.mType.ColumnImageCountEx = 1;
         this.mType.ColumnImageEx = null;
         this.mType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mType.Custom = false;
         this.mType.Disabled = false;
         this.mType.HeaderImage = null;
         this.mType.Hidden = false;
         this.mType.ImageOffset = 4;
         this.mType.IntegralHeight = false;
         this.mType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mType.LinkColor = System.Drawing.Color.Blue;
         this.mType.LinkLabel = false;
         this.mType.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mType.Tag = null;
         this.mType.Text = resources.GetString("mType.Text");
         this.mType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mType.TextAlign")));
         this.mType.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mType.TransparentColor = System.Drawing.Color.Empty;
         this.mType.ValidateValue = false;
         this.mType.Width = ((int)(resources.GetObject("mType.Width")));
         this.mType.WidthEx = 200;
         // 
         // mDesc
         // 
         this.mDesc.AllowDuplicateText = false;
         this.mDesc.AntiAliasedText = false;
         this.mDesc.CanDrag = true;
         this.mDesc.CanEdit = false;
         this.mDesc.CanResize = true;
         this.mDesc.CanSort = true;
         this.mDesc.ColumnImage = null;
         this.mDesc.ColumnImageCount = 1;
         this.mDesc.ColumnImageCountEx = 1;
         this.mDesc.ColumnImageEx = null;
         this.mDesc.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mDesc.Custom = false;
         this.mDesc.Disabled = false;
         this.mDesc.HeaderImage = null;
         this.mDesc.Hidden = false;
         this.mDesc.ImageOffset = 4;
         this.mDesc.IntegralHeight = false;
         this.mDesc.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mDesc.LinkColor = System.Drawing.Color.Blue;
         this.mDesc.LinkLabel = false;
         this.mDesc.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDesc.Tag = null;
         this.mDesc.Text = resources.GetString("mDesc.Text");
         this.mDesc.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mDesc.TextAlign")));
         this.mDesc.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mDesc.TransparentColor = System.Drawing.Color.Empty;
         this.mDesc.ValidateValue = false;
         this.mDesc.Width = ((int)(resources.GetObject("mDesc.Width")));
         this.mDesc.WidthEx = 200;
         // 
         // mDate
         // 
         this.mDate.AllowDuplicateText = false;
         this.mDate.AntiAliasedText = false;
         this.mDate.CanDrag = true;
         this.mDate.CanEdit = false;
         this.mDate.CanResize = true;
         this.mDate.CanSort = true;
         this.mDate.ColumnImage = null;
         this.mDate.ColumnImageCount = 1;
         this.mDate.ColumnImageCountEx = 1;
         this.mDate.ColumnImageEx = null;
         this.mDate.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DateTime;
         this.mDate.Custom = false;
         this.mDate.Disabled = false;
         this.mDate.HeaderImage = null;
         this.mDate.Hidden = false;
         this.mDate.ImageOffset = 4;
         this.mDate.IntegralHeight = false;
         this.mDate.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mDate.LinkColor = System.Drawing.Color.Blue;
         this.mDate.LinkLabel = false;
         this.mDate.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDate.Tag = null;
         this.mDate.Text = resources.GetString("mDate.Text");
         this.mDate.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mDate.TextAlign")));
         this.mDate.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.mDate.TransparentColor = System.Drawing.Color.Empty;
         this.mDate.ValidateValue = false;
         this.mDate.Width = ((int)(resources.GetObject("mDate.Width")));
         this.mDate.WidthEx = 200;
         // 
         // CustomizationSpecificationManager
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Buttons.Add(this.mNewBtn);
         this.Buttons.Add(this.mImportBtn);
         this.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.OPTION_TEXTONLY;
         this.CanHideToolbar = false;
         this.Controls.Add(this.mNewBtn);
         this.Controls.Add(this.mImportBtn);
         this.Controls.Add(this.mViewList);
         this.DockPadding.Top = 28;
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.GapBetweenButtons = 0;
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "CustomizationSpecificationManager";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.Views.Add(this.mViewList);
         this.mViewList.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion

      #region Control event handlers
      /// <summary>
      /// Double-clicking a row opens the edit wizard for the first selected row, but only when the
      /// user holds ModifyCustSpecs on the inventory root.
      /// </summary>
      private void mList_DoubleClick(object sender, System.EventArgs e)
      {
         Vmomi.ManagedEntity vpx = (Vmomi.ManagedEntity) mVimContext.Service.Inventory.Root.ManagedObject;
         
         // Without the privilege, a double-click does nothing.
         if ( Helper.CheckPrivilegeOnEntity(vpx, VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.ModifyCustSpecs))
         {
            EditSpecification();
         }
      }

      private void mList_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Selection state is checked again on every change. With zero or several rows selected,
         // mSelectedSpecification keeps its previous value.
         EnableButtons(mList.SelectedItems.Count == 1);
         if (mList.SelectedItems.Count == 1)
         {
            // FillInList builds each row from item.Name, so this text is the spec's name.
            mSelectedSpecification = mList.SelectedItems[0].Text;
         }
      }

      /// <summary>
      /// Sets the New and Import buttons from the ModifyCustSpecs check on the inventory root. The
      /// other actions work from the selected rows.
      /// </summary>
      public void EnableButtons(bool bValidSelection)
      {
         Vmomi.ManagedEntity vpx = (Vmomi.ManagedEntity) mVimContext.Service.Inventory.Root.ManagedObject;
         
         // New and Import need the ModifyCustSpecs privilege on the inventory root. Neither needs
         // a selection.
         ButtonState nonROstate = GetButtonState(Helper.CheckPrivilegeOnEntity(vpx,
            VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.ModifyCustSpecs));
         mNewBtn.State = nonROstate;
         mImportBtn.State = nonROstate;
      }

      /// <summary>
      /// Maps true to Normal and false to Disabled.
      /// </summary>
      protected ButtonState GetButtonState(bool enabled)
      {
         ButtonState st = enabled ? ButtonState.Normal : ButtonState.Disabled;
         return st;
      }
      #endregion

      #region Convenience routines for fetching items from the inventory
      /// <summary>
      /// Rebuilds every row with one GetInfo call. Any previous selection is lost, and FillInList
      /// resets the buttons at the end.
      /// </summary>
      public void FillInList()
      {
         // Clears the old rows first so that deleted or renamed specs do not stay on screen.
         mList.RemoveItems(true);
         Vmomi.CustomizationSpecInfoArray specMgrInfo = mSpecMgr.GetInfo();

         foreach (Vmomi.CustomizationSpecInfo item in specMgrInfo)
         {
            // The Tag holds the spec info. The action methods read it back to get the server-side
            // name.
            ListViewItem newItem = new ListViewItem(item.Name, 0);
            // The actions read this Tag back with an "as" cast to get the spec's name.
            newItem.Tag = item;
            // Only the name column uses AddTextSubItem. This matches mName being the only column
            // that can be edited inline.
            mList.AddTextSubItem(newItem, "name", 0, item.Name);
            mList.AddSimpleTextSubItem(newItem, "type", 1, item.Type);
            // Newlines become spaces so a multi-line description fits in one row.
            mList.AddSimpleTextSubItem(newItem, "description", 2, item.Description.Replace("\n", " "));
            // Shows empty text when there is no update time. The nullable value is still passed,
            // to go with the DateTime style of the date column.
            mList.AddSubItemEx(newItem, item.LastUpdateTime.HasValue ? 
               item.LastUpdateTime.ToString() : "", item.LastUpdateTime, -1);
            mList.Items.Add(newItem);
         }
         // After the rebuild no row is selected, so the buttons are reset.
         EnableButtons(false);
      }
      #endregion

      #region Control Events
      /// <summary>
      /// Opens the properties dialog for the first selected row. On OK it renames the spec if the
      /// trimmed name changed, overwrites the description if it changed, and refreshes the list.
      /// </summary>
      public void Properties()
      {
         // Precondition: at least one row must be selected, or SelectedItems[0] throws.
         Vmomi.CustomizationSpecInfo info = mList.SelectedItems[0].Tag as Vmomi.CustomizationSpecInfo;

         try
         {
            string oldName = info.Name;
            string oldDesc = info.Description;

            string newName = null;
            string newDesc = null;
            Vmomi.CustomizationSpecItem specItem = null;

            // The dialog receives both the row's info and the manager.
            using (CutomizationSpecProperties dlg = new CutomizationSpecProperties(info, mSpecMgr))
            {
               if (dlg.ShowDialog(this) != DialogResult.OK)
               {
                  return;
               }

               // The item is fetched after the dialog closes, so the overwrite carries the
               // server's current change version.
               specItem = mSpecMgr.Get(info.Name);
               // Trimming means a name typed as "  Base  " counts as "Base". If the old name was
               // "Base", no rename happens.
               newName = dlg.NameProperty.Trim();
               newDesc = dlg.DescriptionProperty.Trim();

               // The name is compared after trimming. The unique name can differ from what was
               // typed.
               if (oldName != newName)
               {
                  newName = Utilities.CustomizationSpecUniqueName(mSpecMgr, newName, true);
                  // The rename runs before the description overwrite. If the overwrite fails
                  // later, the new name stays on the server.
                  mSpecMgr.Rename(oldName, newName);

                  // update specItem after the rename occurs
                  specItem = mSpecMgr.Get(newName);
               }
            }

            // The old description is not trimmed. An old value of "Desc " with the text left
            // unchanged comes back as "Desc", so an overwrite still runs.
            if (oldDesc != newDesc)
            {
               try
               {
                  // specItem was fetched under the name that is current now, the old one or the
                  // renamed one.
                  specItem.Info.Description = newDesc;
                  mSpecMgr.Overwrite(specItem);
               }
               catch (Vmomi.Fault.ConcurrentAccess cae)
               {
                  Helper.ConsumeException(cae);
                  // ConcurrentAccess means the spec changed after it was read. The default button
                  // is No, which keeps the server copy. Yes overwrites it anyway.
                  if (DialogResult.Yes == Dialogs.ShowWarning(Res.GetString(ResourcePrefix + "OverwriteWarning"),
                     Res.GetString(ResourcePrefix + "ErrorCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                  {
                     // change to null to get an auto match overwrite
                     specItem.Info.ChangeVersion = null;
                     // This second Overwrite is outside the inner try, so a failure here goes to
                     // the outer catches.
                     mSpecMgr.Overwrite(specItem);
                  }
               }
            }

            // Runs after every OK, even when nothing changed.
            FillInList();
         }
         catch (Vmomi.Fault.NotFound)
         {
            // The message uses the name taken from the row, which is the name before any rename.
            ShowNotFoundError(info);
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e, Res.GetString(ResourcePrefix + "ErrorCaption"));
         }
       }

       private void CreateSpec(Vmomi.CustomizationSpecItem specItem)
       {
          // Retries until Create succeeds, adding a counter to the original name each time:
          // "Base", then "Base (1)", then "Base (2)". Faults other than AlreadyExists go to the
          // caller.
          int copyIndex = 1;
          string originalName = specItem.Info.Name;
          while (true)
          {
             try
             {
                // When Create succeeds, the break below ends the loop.
                mSpecMgr.Create(specItem);
             }
             catch (Vmomi.Fault.AlreadyExists)
             {
                // The suffix is always added to originalName, so attempts are "Base (1)", then
                // "Base (2)", and never "Base (1) (2)".
                specItem.Info.Name = originalName + " (" + copyIndex + ")";
                copyIndex++;
                continue;
             }
             break;
          }
       }

       /// <summary>
       /// Builds an empty item and hands it to the wizard. The same specItem object is then passed
       /// to CreateSpec. There is no try block, so a fault other than AlreadyExists leaves the
       /// method.
       /// </summary>
       public void NewSpecification()
       {
          Vmomi.Vm.Customization.Specification spec = new Vmomi.Vm.Customization.Specification();

          Vmomi.CustomizationSpecInfo info = new Vmomi.CustomizationSpecInfo();
          Vmomi.CustomizationSpecItem specItem = new Vmomi.CustomizationSpecItem();
          specItem.Info = info;
          // Starts with empty fields. Only a successful wizard run leads to a create.
          info.Name = "";
          info.Description = "";
          info.Type = "";
          specItem.Spec = spec;

          using (WzCustomize dlg = new WzCustomize(specItem))
          {
             // The wizard receives the context before Run.
             dlg.VimContext = mVimContext;
             if (dlg.Run(this.ParentForm))
             {
                CreateSpec( specItem );
                FillInList();
             }
          }
       }

       /// <summary>
       /// Edits the first selected row in the wizard. It works on a fresh copy from the server,
       /// checks the public key, overwrites the spec when the wizard finishes and refreshes the
       /// list.
       /// </summary>
       public void EditSpecification()
       {
          Vmomi.CustomizationSpecInfo info = mList.SelectedItems[0].Tag as Vmomi.CustomizationSpecInfo;

          try
          {
             // The Tag holds only the info. Get returns the full item, with its Spec and the
             // server's current change version, for the wizard to edit.
             Vmomi.CustomizationSpecItem moSpecItem = mSpecMgr.Get(info.Name);

             // If the public key check fails, the user decides whether the wizard still opens.
             bool publicKeyCheckResult = Utilities.CheckPublicKey(mSpecMgr, moSpecItem);
             bool wizardContinue = true;
             if (!publicKeyCheckResult)
                wizardContinue = Utilities.DisplayPublicKeyError();

             if (wizardContinue)
             {
                using (WzCustomize dlg = new WzCustomize(moSpecItem))
                {
                   dlg.VimContext = mVimContext;
                   if (dlg.Run(this.ParentForm))
                   {
                      try
                      {
                         mSpecMgr.Overwrite(moSpecItem);
                      }
                      catch (Vmomi.Fault.ConcurrentAccess cae)
                      {
                         Helper.ConsumeException(cae);
                         // Same conflict handling as in Properties. No is the default and keeps
                         // the server copy.
                         if (DialogResult.Yes == Dialogs.ShowWarning(Res.GetString(ResourcePrefix + "OverwriteWarning"),
                            Res.GetString(ResourcePrefix + "ErrorCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                         {
                            // change to null to get an auto match overwrite
                            moSpecItem.Info.ChangeVersion = null;
                            mSpecMgr.Overwrite(moSpecItem);
                         }
                      }
                      // Refreshes after a successful overwrite and also after a ConcurrentAccess,
                      // whichever answer was chosen.
                      FillInList();
                   }
                }
             }
          }
          catch (Vmomi.Fault.NotFound)
          {
             ShowNotFoundError(info);
          }
          catch (Exception e)
          {
             Dialogs.ShowException(e, Res.GetString(ResourcePrefix + "ErrorCaption"));
          }
       }

       /// <summary>
       /// Duplicates the first selected spec under a generated name. For a spec named Base, {0} in
       /// the CopyName resource becomes Base, and the result is then made unique.
       /// </summary>
       public void CopySpecification()
       {
          Vmomi.CustomizationSpecInfo info = mList.SelectedItems[0].Tag as Vmomi.CustomizationSpecInfo;

          try
          {
             // The resource is a format string that takes the source name as {0}. The unique name
             // is worked out before Duplicate.
             string copyName = Res.GetString(ResourcePrefix + "CopyName");
             copyName = string.Format(copyName, info.Name);
             copyName = Utilities.CustomizationSpecUniqueName(mSpecMgr, copyName, false);
             // The copy is made on the server. A source spec that is already gone raises NotFound.
             mSpecMgr.Duplicate(info.Name, copyName);
             FillInList();
          }
          catch (Vmomi.Fault.NotFound)
          {
             ShowNotFoundError(info);
		  }
          catch (Exception e)
          {
             Dialogs.ShowException(e, Res.GetString(ResourcePrefix + "ErrorCaption"));
          }
       }

       /// <summary>
       /// Deletes every selected row, unlike the other actions, which use only the first one. No is
       /// the default answer.
       /// </summary>
       public void DeleteSpecification()
       {
		    if (DialogResult.Yes == Dialogs.ShowWarning(Res.GetString(ResourcePrefix + "DeleteWarning"),
 			   Res.GetString(ResourcePrefix + "ErrorCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
		    {
	          try
	          {
                // One confirmation covers every selected row. A spec that is already gone is only
                // logged and the loop goes on. Any other fault stops the remaining deletes and
                // skips the refresh.
                foreach (ListViewItem lvItem in mList.SelectedItems)
                {
                   Vmomi.CustomizationSpecInfo info = lvItem.Tag as Vmomi.CustomizationSpecInfo;
                   try
                   {
		                // Deletes by the name stored in the row's Tag, not by the row text.
		                mSpecMgr.Delete(info.Name);
                   }
                   catch (Vmomi.Fault.NotFound nfe)
                   {
                      Log.Trace(nfe);
                   }
                }
		          // Skipped if a fault other than NotFound ends the loop early.
		          FillInList();
             }
             catch (Exception e)
             {
                Dialogs.ShowException(e, Res.GetString(ResourcePrefix + "ErrorCaption"));
             }
          }
       }

       /// <summary>
       /// Returns false when no spec info is attached, the name is empty, or the rename fails. A
       /// NotFound fault is reported through the list. Any other failure is only traced.
       /// </summary>
       public bool RenameSpecification(string newName)
       {
          // Reads the first selected row.
          Vmomi.CustomizationSpecInfo info = mList.SelectedItems[0].Tag as Vmomi.CustomizationSpecInfo;
          if (info == null || string.IsNullOrEmpty(newName))
          {
             return false;
          }

          bool result = false;
          try
          {
             // If newName is already taken, fitName is a different, unique name.
             string fitName = Utilities.CustomizationSpecUniqueName(mSpecMgr, newName, false);
             mSpecMgr.Rename(info.Name, fitName);

             // The server name was made unique and so differs from the requested one. The user is
             // told both names.
             if (fitName != newName)
             {
                // inform user that current name is not suitable
                string msg = Res.GetString(ResourcePrefix + "RenameWarning");
                msg = string.Format(msg, newName, fitName);
                // The message is handed to the list rather than shown here. MessageType tells
                // mList_DisplayMsg to use the warning caption.
                ShowPostponedMessage(msg, MessageType.RenameWarning);
             }
             FillInList();
             // True even when the server name differs from the requested one.
             result = true;
          }
          catch (Vmomi.Fault.NotFound)
          {
             ShowPostponedMessage(GetNotFoundMessage(info), MessageType.NotFoundError);
          }
          catch (Exception e)
          {
             // Other failures show no dialog. The method returns false.
             Log.Trace(e);
          }
          return result;
       }

       #region Import/Export
       /// <summary>
       /// The values are stored as int Ids on the Import menu items and cast back in
       /// ImportMenuOnClick.
       /// </summary>
       protected enum ImportMode
       {
          LocalMachine,
          ImageLibrary
       };

       /// <summary>
       /// Lets the user pick an XML file, reads it whole and passes the text to
       /// Utilities.CreateCustomizationSpec.
       /// </summary>
       public void ImportSpecificationFromLocalMachine()
       {
          try
          {
             string path = null;
             using (OpenFileDialog fileDlg = new OpenFileDialog())
             {
                fileDlg.DefaultExt = "xml";
                fileDlg.Filter = Res.GetString("ImageCustomization.Utilities.XmlFile");
                if (fileDlg.ShowDialog(this) != DialogResult.OK)
                {
                      return;
                }
                // The file name is lowercased before the comparison, so the extension resource
                // matches only if it is lower case.
                string extension = Res.GetString("ImageCustomization.Utilities.XMLFileExtension");
                // The check ignores case and surrounding spaces. A file with another extension is
                // rejected before it is read.
                if ( !fileDlg.FileName.Trim().ToLower().EndsWith(extension) )
                {
                   string errMsg = Res.GetString("ImageCustomization.Utilities.NonXMLFileErr");
                   Dialogs.ShowError(errMsg, Res.GetString("ImageCustomization.Utilities.ImportErrorCaption"));
                      return;
                }
                path = fileDlg.FileName;
             }

             string xml = null;
             using (System.IO.StreamReader reader = new System.IO.StreamReader(path))
             {
                // The whole file is read into one string before the create runs.
                xml = reader.ReadToEnd();
             }

             // The context and parent form are passed along with the XML text.
             Utilities.CreateCustomizationSpec(mSpecMgr, xml, mVimContext, this.ParentForm);

          }
          catch (Exception e)
          {
             Dialogs.ShowException(e, Res.GetString("ImageCustomization.Utilities.ImportErrorCaption"));
          }
          // The list refreshes even after a failed import. A cancelled or rejected file returns
          // before this line.
          FillInList();
       }

       /// <summary>
       /// There is no try block, so any exception from the library call leaves the method before
       /// the refresh.
       /// </summary>
       public void ImportSpecificationFromImageLibrary()
       {
          VpxClient.Common.UiCommands.ImageLibrary.AddCustomizationSpecToVC(mVimContext.Service);
          FillInList();
       }
       
       /// <summary>
       /// Asks for a target file, then writes the first selected spec's server-side XML to it.
       /// </summary>
       public void ExportSpecificationToLocalMachine()
       {
          Vmomi.CustomizationSpecInfo info = mList.SelectedItems[0].Tag as Vmomi.CustomizationSpecInfo;

          try
          {
             using (SaveFileDialog fileDlg = new SaveFileDialog())
             {
                fileDlg.DefaultExt = "xml";
                fileDlg.Filter = Res.GetString("ImageCustomization.Utilities.XmlFile");

                if (fileDlg.ShowDialog(this) != DialogResult.OK)
                {
                      return;
                }

                // Fetched after the save dialog, so the file holds the server's state at that
                // moment.
                Vmomi.CustomizationSpecItem customizationSpecItem = mSpecMgr.Get(info.Name);
                // The server turns the item into XML, and the text is written as it is.
                string xml = mSpecMgr.SpecItemToXml(customizationSpecItem);

                // FileMode.Create replaces an existing file. FileShare.None blocks other access
                // while writing. Disposing the writer closes the stream.
                System.IO.FileStream fs = new System.IO.FileStream(fileDlg.FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(fs))
                {
                   writer.Write(xml);
                }
             }
          }
          catch (Vmomi.Fault.NotFound)
          {
             ShowNotFoundError(info);
          }
          catch (Exception e)
          {
             Dialogs.ShowException(e, Res.GetString("ImageCustomization.Utilities.ExportErrorCaption"));
          }
       }

       /// <summary>
       /// Fetches the first selected spec by name and passes the full item to the image library.
       /// NotFound gets the usual message.
       /// </summary>
       public void ExportSpecificationToImageLibrary()
       {
          Vmomi.CustomizationSpecInfo info = mList.SelectedItems[0].Tag as Vmomi.CustomizationSpecInfo;

          try
          {
             Vmomi.CustomizationSpecItem customizationSpecItem = mSpecMgr.Get(info.Name);
             VpxClient.Common.UiCommands.ImageLibrary.ImportCustomizationSpecFromVC(mVimContext.Service, customizationSpecItem);
          }
          catch (Vmomi.Fault.NotFound)
          {
             ShowNotFoundError(info);
          }
          catch (Exception e)
          {
             Dialogs.ShowException(e, Res.GetString("ImageCustomization.Utilities.ExportErrorCaption"));
          }
       }
       #endregion

       /// <summary>
       /// Chooses which dialog mList_DisplayMsg shows: a warning, an error, or the default info
       /// dialog.
       /// </summary>
       protected enum MessageType
       {
          Info,
          RenameWarning,
          NotFoundError
       }

       #region ButtonClicked event handlers
       /// <summary>
       /// The base handler runs first. Only the IDs "New" and "Import", set in InitializeComponent,
       /// are handled here. Any other ID is left to the base class.
       /// </summary>
       public override void OnButtonClicked(ButtonEx button)
       {
          base.OnButtonClicked(button);
          switch(button.ID)
          {
          case "New":
             NewSpecification();
             break;

          case "Import":
             // The choice menu appears only when the library is available. Otherwise Import goes
             // straight to the local file dialog.
             if (VpxClient.ImageLibrary.LibraryManager.Instance.LibraryAvailable)
             {
                button.State = ButtonState.Normal;
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();
                EventHandler eventHandler = new EventHandler(ImportMenuOnClick);
                // The last argument stores the ImportMode as the item's Id.
                ToolStripMenuItemEx menuItem = new ToolStripMenuItemEx(Res.GetString(
                      ResourcePrefix + "Import.LocalMachine"), null, eventHandler, (int)ImportMode.LocalMachine);
                contextMenuStrip.Items.Add(menuItem);
                menuItem = new ToolStripMenuItemEx(Res.GetString(
                      ResourcePrefix + "Import.ImageLibrary"), null, eventHandler, (int)ImportMode.ImageLibrary);
                contextMenuStrip.Items.Add(menuItem);
                Point buttonLocation = button.Location;
                // Puts the menu under the button's bottom-left corner. A button at (4, 6) with
                // height 23 opens the menu at (4, 29).
                Point importButtonPosition = new Point(buttonLocation.X, button.Location.Y+button.Size.Height);
                // Shown relative to this panel, using the button's own location.
                contextMenuStrip.Show(this, importButtonPosition);
             }
             else
             {
                ImportSpecificationFromLocalMachine();
             }
             break;
          }
      }

       private void ImportMenuOnClick(object sender, EventArgs e)
       {
          ToolStripMenuItemEx menuItem = sender as ToolStripMenuItemEx;
          // Checks that the sender is a ToolStripMenuItemEx.
          VpxDebug.Assert(menuItem != null);
          // An Id that matches neither value does nothing.
          switch((ImportMode)menuItem.Id)
          {
          case ImportMode.LocalMachine:
             ImportSpecificationFromLocalMachine();
             break;
          case ImportMode.ImageLibrary:
             ImportSpecificationFromImageLibrary();
             break;
          }
       }

       /// <summary>
       /// Handles the list's DisplayMsg event. e.Text is the text given to DoDisplayMessage.
       /// </summary>
       private void mList_DisplayMsg(object sender, DisplayMessageEventArgs e)
       {
          // The caption depends on the type that the last ShowPostponedMessage call stored.
          switch (mMessageType)
          {
          case MessageType.RenameWarning:
             Dialogs.ShowWarning(e.Text, Res.GetString(ResourcePrefix + "RenameWarning.Caption"));
             break;
          case MessageType.NotFoundError:
             Dialogs.ShowError(e.Text, Res.GetString(ResourcePrefix + "SpecNotFound.Caption"));
             break;
          default:
             Dialogs.ShowInfo(e.Text, Res.GetString(ResourcePrefix));
             break;
          }
       }

       private string GetNotFoundMessage(Vmomi.CustomizationSpecInfo info)
       {
          // The SpecNotFound resource is a format string. For a spec named Base, {0} becomes Base.
          return string.Format(Res.GetString(ResourcePrefix + "SpecNotFound"), info.Name);
       }

       /// <summary>
       /// Shows the dialog at once, unlike the route through ShowPostponedMessage that
       /// RenameSpecification uses.
       /// </summary>
       private void ShowNotFoundError(Vmomi.CustomizationSpecInfo info)
       {
          Dialogs.ShowError(GetNotFoundMessage(info), Res.GetString(ResourcePrefix + "SpecNotFound.Caption"));
       }

       private void ShowPostponedMessage(string text, MessageType type)
       {
          // The type must be stored before DoDisplayMessage, because mList_DisplayMsg reads it to
          // choose the dialog. It stays set until the next call.
          mMessageType = type;
          mList.DoDisplayMessage(text);
       }

       #endregion
    }
    #endregion
}
