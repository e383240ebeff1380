/*
 * Wizard page, shared by the mount and remove datastore wizards, that lists the hosts attached to
 * a datastore and lets the user tick which ones the operation applies to. On first activation it
 * reads AttachedHosts from the owning wizard and adds one row per host. Rows start checked only if
 * the host is connected and holds the storage configuration privilege; all other rows are greyed
 * out and disabled. The checked state is kept only as the image index of each row's checkbox cell.
 * GetSelectedHosts reads that index back to drive the Next button and the summary list, and
 * ValidateData stores the result as HostsToAdd or HostsToRemove.
 */
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.HostConfig.DatastoresAndVolumes.Common
{
   /// <summary>
   /// Summary description for SelectHostPage.
   /// </summary>
   public class SelectHostsPage : TocWzPage
   {
      /// <summary>
      /// Values are positions in the host image list that InitImages builds on columnName, so the
      /// order of the AddColumnImage calls there must match these values.
      /// </summary>
      private enum HostImageIndex
      {
         Host = 0,
         HostDisconnected,
         HostMaintanenceMode,
         HostStandby,
      }


      #region Private Constants (3) 

      /// <summary>
      /// Column positions follow the order of Columns.AddRange in InitializeComponent: host name
      /// first, then the checkbox image.
      /// </summary>
      private const int COLUMN_INDEX_HOSTNAME = 0;
      private const int COLUMN_INDEX_SELECTED = 1;

      // Checkbox button images
      private const int CHECKBOX_STATE_UNCHECKED = 0;
      /// <summary>
      /// Image indexes into the two-frame checkbox strip loaded in InitImages; GetSelectedHosts
      /// treats a row as selected only when its cell shows CHECKED.
      /// </summary>
      private const int CHECKBOX_STATE_CHECKED = 1;


      #endregion Private Constants 

      #region Private Fields (4) 

      /// <summary>
      /// Set after the first PopulateHostList so that returning to this page keeps the user's ticks
      /// instead of adding the rows a second time.
      /// </summary>
      private bool visited = false;
      private IContainer components;
      private EvteTo.CustomControls.ListViewEx mHostsList;
      private EvteTo.CustomControls.ColumnHeaderEx columnName;
      private EvteTo.CustomControls.ColumnHeaderEx columnAccess;


      #endregion Private Fields 

      #region Constructors (8) 

      /// <summary>
      /// Only builds the controls; it loads no images and sets no titles, because those need a
      /// parent wizard.
      /// </summary>
      public SelectHostsPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Summary description for SelectHostPage.
      /// </summary>
      /// <param name="parent">Parent wizard.</param>
      public SelectHostsPage( TocWizard parent )
         : base( parent )
      {
         InitializeComponent();
         // Must follow InitializeComponent because it adds images to columns that
         // InitializeComponent creates.
         InitImages();
         // Relies on mWizard being set by base(parent) to pick the mount or remove texts.
         SetDisplayParameters();
      }


      #endregion Constructors 

      #region Public Methods (3) 

      /// <summary>
      /// Override this method to add your page specific items to the given list
      /// </summary>
      public override void AddSummaryItems( System.Windows.Forms.ListView list )
      {
         // Each checked host becomes one summary row showing its inventory name.
         foreach( Vmomi.HostSystem host in GetSelectedHosts() )
         {
            string hostName = host.Service.Inventory.GetName( host );
            list.Items.Add( new ListViewItem( hostName ) );
         }
      }


      public override void OnActivate()
      {
         base.OnActivate();

         // Populate the list only once during wizard execution to avoid
         // overriding any selections made by the user
         if (visited == false)
         {
            PopulateHostList();
            visited = true;
         }

         // Next stays disabled until at least one host is checked; OnHostChecked keeps this up to
         // date after each toggle.
         mWizard.NextEnabled = GetSelectedHosts().Count > 0;
      }


      public override PageValidationResult ValidateData()
      {
         // The current selection is handed to whichever wizard owns the page; for any other wizard
         // type nothing is stored, but the page still reports Success.
         ArrayList selectedHosts = GetSelectedHosts();
         if( mWizard is MountDatastoreWizard )
         {
            MountDatastoreWizard mWizardObj = (MountDatastoreWizard)mWizard;
            mWizardObj.HostsToAdd = selectedHosts;
         }
         else if( mWizard is RemoveDatastoreWizard )
         {
            RemoveDatastoreWizard mWizardObj = (RemoveDatastoreWizard)mWizard;
            mWizardObj.HostsToRemove = selectedHosts;
         }
         return PageValidationResult.Success;
      }


      #endregion Public Methods 

      #region Private Methods (8) 
      #region UI routines

      /// <summary>
      /// Chooses the host source by wizard type; an unsupported owner only asserts and leaves the
      /// list empty.
      /// </summary>
      private void PopulateHostList()
      {
         if( mWizard is MountDatastoreWizard )
         {
            PopulateHostList( ((MountDatastoreWizard)mWizard).AttachedHosts );
         }
         else if( mWizard is RemoveDatastoreWizard )
         {
            PopulateHostList( ((RemoveDatastoreWizard)mWizard).AttachedHosts );
         }
         else
         {
            VpxDebug.Assert( false, "Unsupported wizard type!" );
         }
      }

      private void PopulateHostList( ArrayList hosts )
      {
         foreach( Vmomi.HostSystem host in hosts )
         {
            AddHostItem( host );
         }
      }

      private ListViewItem AddHostItem( Vmomi.HostSystem host )
      {
         // A host with no inventory node is skipped and no row is added; the null return is
         // ignored by PopulateHostList.
         VmomiSupport.HostSystemNode hostInfo =
            host.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>( host );
         if( hostInfo == null )
            return null;

         ListViewItem item = new ListViewItem();
         mHostsList.SetItemTag( item, host );

         TextObject tobj = (TextObject)mHostsList.AddTextSubItem( item, "", COLUMN_INDEX_HOSTNAME, hostInfo.Name );
         // The checkbox cell starts at image 0 (unchecked) and is set below once the host's
         // eligibility is known.
         ImageObject imageObj = (ImageObject)mHostsList.AddImageSubItem( item, "", COLUMN_INDEX_SELECTED, 0 );
         // CanToggle lets a click flip the cell's image; the handler then recomputes whether Next
         // is enabled.
         imageObj.CanToggle = true;
         imageObj.ImageClicked += new ImageClickedEventHandler( OnHostChecked );

         tobj.ImageIndex = GetImageIndex(hostInfo);

         // Only entities that have been connected w/o interruption, 
         // and have the proper privileges will be selectabled
         bool connected = (
            hostInfo.ConnectionState == Vmomi.HostSystem.ConnectionState.connected
         );
        
         bool haveStorageConfigPrivilege = Helper.CheckPrivilegeOnEntity(
            host, VmomiSupport.PrivilegeIds.Host.Config.Storage
         );

         // Both conditions are needed. For example, a connected host without the
         // Host.Config.Storage privilege ends up unchecked, grey, italic and disabled.
         bool canCheck = connected && haveStorageConfigPrivilege;
         if( canCheck ) 
         {
            imageObj.ImageIndex                    = CHECKBOX_STATE_CHECKED;
         }
         else 
         {
            imageObj.ImageIndex                    = CHECKBOX_STATE_UNCHECKED;
            item.ForeColor                         = SystemColors.GrayText;
            item.Font                              = new Font( this.Font, FontStyle.Italic );
            ( (ItemInfo)item.Tag ).Style           = ItemStyle.Odd;
         }

         mHostsList.EnableItem( item, canCheck );

         mHostsList.Items.Add( item );

         return item;
      }

      /// <summary>
      /// The four host icons are added in HostImageIndex order; the checkbox bitmap is split into
      /// two frames, matching CHECKBOX_STATE_UNCHECKED and CHECKBOX_STATE_CHECKED.
      /// </summary>
      private void InitImages()
      {
         // Host images
         columnName.AddColumnImage( Resource.GetImage( "icons/host" ) );
         columnName.AddColumnImage( Resource.GetImage( "icons/host-x" ) );
         columnName.AddColumnImage( Resource.GetImage( "icons/host-maintenance-mode" ) );
         columnName.AddColumnImage( Resource.GetImage( "icons/host-standby" ) );
         columnName.ColumnImageCount = 4;

         // Checkbox column targets
         columnAccess.ColumnImage = (Bitmap)Resource.GetImage( "buttons/checkboxes" );
         columnAccess.ColumnImageCount = 2;
      }

      private void SetDisplayParameters()
      {
         // Mount pages also rename the checkbox column header, setting both the Columns and
         // ColumnsEx copies; remove pages keep the header text from resources.
         mGroupDepth = 0;

         // This page is used for both mounting and unmounting.  Thus, fields
         // should be set based on what wizard owns this page
         if( mWizard is MountDatastoreWizard )
         {
            mTitle = Resource.GetString( "MountDatastoreWizard.SelectHostsPage.Title" );
            mSubtitle = Resource.GetString( "MountDatastoreWizard.SelectHostsPage.SubTitle" );
            mTocEntry = Resource.GetString( "MountDatastoreWizard.SelectHostsPage.TOCEntry" );
            mHostsList.Columns[1].Text = mHostsList.ColumnsEx[1].Text =
               Resource.GetString( "MountDatastoreWizard.SelectHostsPage.SelectHostsColumn" );
         }
         else if( mWizard is RemoveDatastoreWizard )
         {
            mTitle = Resource.GetString( "RemoveDatastoreWizard.RemoveHostPage.Title" );
            mSubtitle = Resource.GetString( "RemoveDatastoreWizard.RemoveHostPage.SubTitle" );
            mTocEntry = Resource.GetString( "RemoveDatastoreWizard.RemoveHostPage.TOCentry" );
         }
         else
         {
            VpxDebug.Assert( false, "Unsupported wizard type!" );
         }
      }


      /// <summary>
      /// Worked cases: connected and in maintenance mode gives HostMaintanenceMode; connected or
      /// disconnected while in standby gives HostStandby; any other connection state, or a null
      /// node, gives HostDisconnected.
      /// </summary>
      private int GetImageIndex( VmomiSupport.HostSystemNode node )
      {
         HostImageIndex iconIndex = HostImageIndex.HostDisconnected;

         if( node != null )
         {
            if( node.ConnectionState == Vmomi.HostSystem.ConnectionState.connected ||
                node.ConnectionState == Vmomi.HostSystem.ConnectionState.disconnected )
            {

               iconIndex = HostImageIndex.Host;

               if( node.ConnectionState == Vmomi.HostSystem.ConnectionState.connected )
               {
                  if( node.InMaintenanceMode )
                     iconIndex = HostImageIndex.HostMaintanenceMode;
               }

               if( node.PowerState == Vmomi.HostSystem.PowerState.standBy )
               {
                  iconIndex = HostImageIndex.HostStandby;
               }
            }
         }

         return (int)iconIndex;
      }

      /// <summary>
      /// Gets a list of the selected hosts
      /// </summary>
      private ArrayList GetSelectedHosts()
      {
         ArrayList selectedHosts = new ArrayList();
         // Scans every row, including disabled ones, and keeps those whose checkbox cell shows
         // CHECKED; returns an empty list when nothing is checked.
         foreach( ListViewItem item in mHostsList.Items )
         {
            ImageObject imgObj = (ImageObject)mHostsList.GetObject( item.SubItems[COLUMN_INDEX_SELECTED] );
            bool selected = imgObj.ImageIndex == CHECKBOX_STATE_CHECKED;
            if( selected )
            {
               Vmomi.HostSystem host = (Vmomi.HostSystem)mHostsList.GetItemTag( item );
               selectedHosts.Add( host );
            }
         }

         return selectedHosts;
      }
      #endregion

      #region Event Handlers
      /// <summary>
      /// Raised after a checkbox toggle; re-reads the whole selection rather than tracking a count.
      /// </summary>
      private void OnHostChecked( object sender )
      {
         mWizard.NextEnabled = GetSelectedHosts().Count > 0;
      }
      #endregion
      #endregion Private Methods 

      #region Component Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Owned components are released only on an explicit dispose; the base call runs in both
         // cases.
         if( disposing )
         {
            if( components != null )
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectHostsPage));
         this.mHostsList = new EvteTo.CustomControls.ListViewEx();
         this.columnName = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnAccess = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mHostsList
         // 
         this.mHostsList.AllowColumnReorder = true;
         this.mHostsList.AntiAliasedText = false;
         this.mHostsList.ApplyMultiSelectionChanges = false;
         this.mHostsList.AutoResizeVertical = false;
         this.mHostsList.AutoSizeColumn = false;
         this.mHostsList.AutoSizeLastCol = false;
         this.mHostsList.CacheFilteredItems = false;
         this.mHostsList.CanShowHeaderContextMenu = true;
         this.mHostsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mHostsList.CenterDraw = true;
         this.mHostsList.ChangeSelectionOnRightClick = true;
         this.mHostsList.CollapseExpandColumn = null;
         this.mHostsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnAccess});
         this.mHostsList.ColumnsEx.Add(this.columnName);
         this.mHostsList.ColumnsEx.Add(this.columnAccess);
         this.mHostsList.ComboBoxAutoSuggest = false;
         this.mHostsList.DefaultFilterColumns = null;
         this.mHostsList.DefaultImageColumn = 0;
         this.mHostsList.DefaultImageColumnIndex = -1;
         this.mHostsList.DefaultInlineEditColumnIndex = -1;
         this.mHostsList.DefaultShowFiltering = false;
         this.mHostsList.DesignProp = true;
         this.mHostsList.DisplayMessage = "";
         resources.ApplyResources(this.mHostsList, "mHostsList");
         this.mHostsList.DoubleBuffer = true;
         this.mHostsList.DrawGrid = false;
         this.mHostsList.EnableContextMenu = true;
         this.mHostsList.EnableDelete = false;
         this.mHostsList.EnableDrag = true;
         this.mHostsList.EnableRename = true;
         this.mHostsList.EnableSetRedraw = true;
         this.mHostsList.EnableShowInView = false;
         this.mHostsList.EnableShowInViewColor = false;
         this.mHostsList.EnableSubitemSelection = false;
         this.mHostsList.EndDrag = false;
         this.mHostsList.EndTrack = false;
         this.mHostsList.EscapeEdit = false;
         this.mHostsList.FullRowSelect = true;
         this.mHostsList.HasEmbeddedControls = false;
         this.mHostsList.HasFilterControl = false;
         this.mHostsList.HeaderColumnsWidthProp = "";
         this.mHostsList.HeaderControlHeight = 17;
         this.mHostsList.HeaderControlIntegral = 1;
         this.mHostsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Hb;
         this.mHostsList.InitialExpandState = true;
         this.mHostsList.InsertItems = false;
         this.mHostsList.IntegralHeight = false;
         this.mHostsList.ItemHeight = 17;
         this.mHostsList.Loading = false;
         this.mHostsList.MatrixView = false;
         this.mHostsList.MaxLengthInlineEditing = 80;
         this.mHostsList.Name = "mHostsList";
         this.mHostsList.PropagateCheckboxStates = true;
         this.mHostsList.RemoveSelectionOnClick = true;
         this.mHostsList.RemovingItems = false;
         this.mHostsList.SavePropWhenDestroyed = false;
         this.mHostsList.SavePropWhenModified = true;
         this.mHostsList.ShowLines = false;
         this.mHostsList.SortedColumnProp = "";
         this.mHostsList.SubitemSelectionIndex = -1;
         this.mHostsList.TopLevelContextMenu = true;
         this.mHostsList.UseCompatibleStateImageBehavior = false;
         this.mHostsList.UseHeaderFont = true;
         this.mHostsList.UseInitialExpandState = true;
         this.mHostsList.View = System.Windows.Forms.View.Details;
         // 
         // columnName
         // 
         this.columnName.AllowDuplicateText = true;
         this.columnName.AntiAliasedText = false;
         this.columnName.CanCollapseExpand = false;
         this.columnName.CanDrag = true;
         this.columnName.CanEdit = false;
         this.columnName.CanEditMultiSelect = false;
         this.columnName.CanResize = true;
         this.columnName.CanShowHide = true;
         this.columnName.CanSort = true;
         this.columnName.CheckBoxImage = null;
         this.columnName.CheckBoxImageCount = 5;
         this.columnName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Hidden;
         this.columnName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnName.CollapseExpandImage = null;
         this.columnName.CollapseExpandImageCount = 2;
         this.columnName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Hb;
         this.columnName.ColumnImage = null;
         this.columnName.ColumnImageCount = 1;
         this.columnName.ColumnImageCountEx = 1;
         this.columnName.ColumnImageEx = null;
         this.columnName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnName.Custom = false;
         this.columnName.Disabled = false;
         this.columnName.HasCheckBox = false;
         this.columnName.HasMultiLineText = false;
         this.columnName.HasRadioButton = false;
         this.columnName.HdrColumnImageCount = 1;
         this.columnName.HdrImageIndex = 0;
         this.columnName.HeaderImage = null;
         this.columnName.Hidden = false;
         this.columnName.ImageOffset = 4;
         this.columnName.IntegralHeight = false;
         this.columnName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnName.LinkColor = System.Drawing.Color.Blue;
         this.columnName.LinkLabel = false;
         this.columnName.RadioButtonImage = null;
         this.columnName.RadioButtonImageCount = 4;
         this.columnName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnName.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnName.TagEx = null;
         resources.ApplyResources(this.columnName, "columnName");
         this.columnName.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnName.TextEx = "";
         this.columnName.TextWrap = false;
         this.columnName.ToolTip = null;
         this.columnName.TransparentColor = System.Drawing.Color.Empty;
         this.columnName.ValidateValue = false;
         this.columnName.WidthEx = 200;
         // 
         // columnAccess
         // 
         this.columnAccess.AllowDuplicateText = true;
         this.columnAccess.AntiAliasedText = false;
         this.columnAccess.CanCollapseExpand = false;
         this.columnAccess.CanDrag = true;
         this.columnAccess.CanEdit = false;
         this.columnAccess.CanEditMultiSelect = false;
         this.columnAccess.CanResize = true;
         this.columnAccess.CanShowHide = true;
         this.columnAccess.CanSort = true;
         this.columnAccess.CheckBoxImage = null;
         this.columnAccess.CheckBoxImageCount = 5;
         this.columnAccess.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Hidden;
         this.columnAccess.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnAccess.CollapseExpandImage = null;
         this.columnAccess.CollapseExpandImageCount = 2;
         this.columnAccess.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnAccess.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Hb;
         this.columnAccess.ColumnImage = null;
         this.columnAccess.ColumnImageCount = 1;
         this.columnAccess.ColumnImageCountEx = 1;
         this.columnAccess.ColumnImageEx = null;
         this.columnAccess.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.columnAccess.Custom = false;
         this.columnAccess.Disabled = false;
         this.columnAccess.HasCheckBox = false;
         this.columnAccess.HasMultiLineText = false;
         this.columnAccess.HasRadioButton = false;
         this.columnAccess.HdrColumnImageCount = 1;
         this.columnAccess.HdrImageIndex = 0;
         this.columnAccess.HeaderImage = null;
         this.columnAccess.Hidden = false;
         this.columnAccess.ImageOffset = 4;
         this.columnAccess.IntegralHeight = false;
         this.columnAccess.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnAccess.LinkColor = System.Drawing.Color.Blue;
         this.columnAccess.LinkLabel = false;
         this.columnAccess.RadioButtonImage = null;
         this.columnAccess.RadioButtonImageCount = 4;
         this.columnAccess.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnAccess.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnAccess.TagEx = null;
         resources.ApplyResources(this.columnAccess, "columnAccess");
         this.columnAccess.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnAccess.TextEx = "";
         this.columnAccess.TextWrap = false;
         this.columnAccess.ToolTip = null;
         this.columnAccess.TransparentColor = System.Drawing.Color.Empty;
         this.columnAccess.ValidateValue = false;
         this.columnAccess.WidthEx = 100;
         // 
         // $this
         //
         this.Controls.Add( this.mHostsList );
         resources.ApplyResources(this, "$this");

         this.Name = "RemoveHostPage";
         this.ResumeLayout(false);

      }

      #endregion Component Designer generated code

   }
}
