/*
 * Shows the static iSCSI targets configured on one iSCSI HBA in a list and lets the user add, edit
 * or remove them. Assigning the HBA through the iSCSIHba property rebuilds the list and the Add
 * button, and selection changes drive the Edit and Remove buttons. Each change is sent to the
 * storage system as an asynchronous call. WaitHandler then puts the owner into wait mode, and
 * OnStaticTargetChangeCompleted takes it out again. StorageSystem and Host should be set before
 * the user acts. AuthenticationPropertiesEx separately works out the CHAP types that apply to an
 * HBA, a static target or a send target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   /// <summary>
   /// Property page for static discovery. Click handlers ignore input while the parent's cursor is
   /// the wait cursor. That keeps a second change from being issued while one is still pending.
   /// </summary>
   public class PageiScsiStaticDiscovery : UserControl
   {
      // Fields      
      private IContainer components;
      private Label staticStaticDiscDesc;
      private Button mAddButton;
      private Button mEditButton;
      private Button mRemoveButton;
      private ListViewEx mStaticDiscList;
      private ColumnHeaderEx miScsiServerAddressCol;
      private ColumnHeaderEx mTargetNameCol;
      private PortBindWarning mWarning;
      /// <summary>
      /// Only passed on to the add/edit dialog; this page never reads it.
      /// </summary>
      private Vmomi.HostSystem mHost;
      /// <summary>
      /// Receives every add and remove call, so it must be set before any button is used.
      /// </summary>
      private Vmomi.Host.StorageSystem mStorageSystem;
      private Vmomi.Host.InternetScsiHba miScsiHba;
      /// <summary>
      /// Called with (true, false) after a change is submitted and with (false, success) when it
      /// completes. A null handler is skipped in both places.
      /// </summary>
      public FormiScsiInitiatorProps.SetWaitModeHandler WaitHandler;

      // Constructors

      public PageiScsiStaticDiscovery()
      {
         InitializeComponent();
         // Runs before any HBA is assigned, so Edit and Remove start disabled.
         SetButtonStates();
         this.mStaticDiscList.SelectedIndexChanged += new EventHandler(mStaticDiscList_SelectedIndexChanged);
         this.mStaticDiscList.KeyDown += new KeyEventHandler( mStaticDiscList_KeyDown );
         this.mAddButton.Click += new EventHandler(mAddButton_Click);
         this.mEditButton.Click += new EventHandler(mEditButton_Click);
         this.mRemoveButton.Click += new EventHandler(mRemoveButton_Click);
      }

      // Properties

      public Vmomi.HostSystem Host
      {
         set { mHost = value; }
      }

      /// <summary>
      /// Add, Edit and Remove all call methods on this object and use the HBA's Device as the key.
      /// </summary>
      public Vmomi.Host.StorageSystem StorageSystem
      {
         get { return mStorageSystem; }
         set { mStorageSystem = value; }
      }

      /// <summary>
      /// Null is allowed: the page then disables Add and skips rebuilding the list.
      /// </summary>
      public Vmomi.Host.InternetScsiHba iSCSIHba
      {
         get { return miScsiHba; }
         set
         {
            miScsiHba = value;
            // Assigning the HBA rebuilds the list and the button states.
            InitializePage();
         }
      }

      /// <summary>
      /// Reads the parent's cursor, so the page must be hosted before this is read. The handlers
      /// check it for the wait cursor to ignore clicks while a change is in flight.
      /// </summary>
      public override Cursor Cursor
      {
         get { return this.Parent.Cursor; }
      }

      // Methods
      private void InitializePage()
      {
         bool enabled = (null != miScsiHba);
         mAddButton.Enabled = enabled;
         // Edit and Remove stay off until a row is selected; SelectedIndexChanged re-enables them.
         mEditButton.Enabled = false;
         mRemoveButton.Enabled = false;
         ShowWarning(false);
         if(enabled)
         {
            Vmomi.Host.InternetScsiHba hba = miScsiHba;
            // These are the targets the host reports as configured; the list is rebuilt from them
            // on every assignment.
            Vmomi.Host.InternetScsiHba.StaticTargetArray configTargets = hba.ConfiguredStaticTarget;
            Vmomi.Host.InternetScsiHba.DiscoveryProperties discoveryProps = hba.DiscoveryProperties_;

            // If the HBA is a hardware iSCSI HBA that requires port bindings, then
            // prevent the user from adding static targets if a port binding has not
            // yet been configured.
            if (VpxClient.HostConfig.DatastoresAndVolumes.Util.IsPortBindingRequired(hba) && !VpxClient.HostConfig.DatastoresAndVolumes.Util.IsHybridHBAPortBound(hba))
            {
               ShowWarning(true);
               mAddButton.Enabled = false;
            }
            else
            {
               // When binding is not needed, Add follows the HBA's static discovery flag, so
               // static discovery must be on before targets can be added.
               mAddButton.Enabled = discoveryProps.StaticTargetDiscoveryEnabled;
            }

            // The selection is copied field by field because RemoveItems below clears the list, so
            // the selected row cannot be read afterwards. The copy is used to reselect the same
            // target after the refresh.
            Vmomi.Host.InternetScsiHba.StaticTarget selectedTarget = null;
            if (mStaticDiscList.SelectedItems.Count > 0)
            {
               // SetItemTag wraps the target, so the row's Tag holds an ItemInfo whose own Tag is
               // the StaticTarget. With several rows selected, only the first is remembered.
               ItemInfo info = mStaticDiscList.SelectedItems[0].Tag as ItemInfo;
               Vmomi.Host.InternetScsiHba.StaticTarget item = info.Tag as Vmomi.Host.InternetScsiHba.StaticTarget;
               selectedTarget = new Vmomi.Host.InternetScsiHba.StaticTarget();
               selectedTarget.Address = item.Address;
               selectedTarget.Port = item.Port;
               selectedTarget.IScsiName = item.IScsiName;
            }

            // The list has to be cleared before the loop, which appends one row per configured
            // target.
            mStaticDiscList.RemoveItems(false);
            
            // Index of the row to select afterwards. It stays 0 when nothing was selected or the
            // old target is gone, so the first row is chosen. For example, with targets A, B and C
            // and B previously selected, num ends as 1.
            int num = 0;
            ListViewItem lvi;
            foreach (Vmomi.Host.InternetScsiHba.StaticTarget target in configTargets)
            {
               lvi = new ListViewItem();
               mStaticDiscList.SetItemTag(lvi, target);

               string addrAndPort = string.Format("{0}:{1}", target.Address, target.Port);

               mStaticDiscList.AddSimpleTextSubItem(lvi, "", 0, addrAndPort);
               mStaticDiscList.AddSimpleTextSubItem(lvi, "", 1, target.IScsiName);
               // The row is added before num is computed, so Count - 1 is this row's index.
               mStaticDiscList.Items.Add(lvi);        

               // see if this is the target we were previously editing to select it
               if ((null != selectedTarget) 
                 && (target.Address == selectedTarget.Address)
                 && (target.Port == selectedTarget.Port)
                 && (target.IScsiName == selectedTarget.IScsiName))
               {
                  num = mStaticDiscList.Items.Count - 1;
               }

               // Called for every row, so the column ends wide enough for the longest address.
               mStaticDiscList.StretchColumnToTextWidth(miScsiServerAddressCol, addrAndPort);
            }
            // Selecting a row raises SelectedIndexChanged, which calls SetButtonStates and enables
            // Edit and Remove as the selection allows.
            if (mStaticDiscList.Items.Count > 0)
               mStaticDiscList.Items[num].Selected = true;
         }
      }

      /// <summary>
      /// Gives the Delete key the same effect as the Remove button, including the confirmation and
      /// the wait-cursor check.
      /// </summary>
      private void mStaticDiscList_KeyDown( object sender, KeyEventArgs e )
      {
         // Delete acts only when rows are selected, so it follows the same rule as the Remove
         // button.
         if ( ( e.KeyData == Keys.Delete ) && ( mStaticDiscList.SelectedItems.Count > 0 ) )
         {
            RemoveSelectedTargets();
            // Marks the key as consumed so the list does not process Delete itself.
            e.Handled = true;
         }
      }

      /// <summary>
      /// Standard designer disposal; the child controls are disposed by the base class through the
      /// Controls collection.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the controls and applies the texts, positions and sizes from the resources. The
      /// list goes in row 0 of a table layout and the port binding warning in row 1.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new Container();
         TableLayoutPanel layoutPanel;
         ComponentResourceManager resources = new ComponentResourceManager(typeof(PageiScsiStaticDiscovery));
         this.mStaticDiscList = new ListViewEx();
         this.miScsiServerAddressCol = new ColumnHeaderEx();
         this.mTargetNameCol = new ColumnHeaderEx();
         this.mWarning = new PortBindWarning();
         this.staticStaticDiscDesc = new Label();
         this.mAddButton = new Button();
         this.mEditButton = new Button();
         this.mRemoveButton = new Button();
         layoutPanel = new TableLayoutPanel();
         layoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // layoutPanel
         // 
         resources.ApplyResources(layoutPanel, "layoutPanel");
         layoutPanel.Controls.Add(this.mStaticDiscList, 0, 0);
         layoutPanel.Controls.Add(this.mWarning, 0, 1);
         layoutPanel.Name = "layoutPanel";
         layoutPanel.TabStop = true;
         // 
         // mStaticDiscList
         // 
         this.mStaticDiscList.AllowColumnReorder = true;
         this.mStaticDiscList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mStaticDiscList.AntiAliasedText = false;
         this.mStaticDiscList.ApplyMultiSelectionChanges = false;
         this.mStaticDiscList.AutoResizeVertical = false;
         this.mStaticDiscList.AutoSizeColumn = false;
         this.mStaticDiscList.AutoSizeLastCol = false;
         this.mStaticDiscList.BackColor = Color.White;
         this.mStaticDiscList.CacheFilteredItems = false;
         this.mStaticDiscList.CanSelectColumn = true;
         this.mStaticDiscList.CanSelectSubItem = true;
         this.mStaticDiscList.CanShowHeaderContextMenu = true;
         this.mStaticDiscList.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         this.mStaticDiscList.CenterDraw = true;
         this.mStaticDiscList.ChangeSelectionOnRightClick = true;
         this.mStaticDiscList.CollapseExpandColumn = null;
         this.mStaticDiscList.Columns.AddRange(new ColumnHeader[] {
            this.miScsiServerAddressCol,
            this.mTargetNameCol});
         this.mStaticDiscList.ColumnsEx.Add(this.miScsiServerAddressCol);
         this.mStaticDiscList.ColumnsEx.Add(this.mTargetNameCol);
         this.mStaticDiscList.ComboBoxAutoSuggest = false;
         this.mStaticDiscList.DefaultFilterColumns = null;
         this.mStaticDiscList.DefaultImageColumn = 0;
         this.mStaticDiscList.DefaultImageColumnIndex = -1;
         this.mStaticDiscList.DefaultInlineEditColumnIndex = -1;
         this.mStaticDiscList.DefaultShowFiltering = false;
         this.mStaticDiscList.DesignProp = true;
         this.mStaticDiscList.DisplayMessage = "";
         resources.ApplyResources(this.mStaticDiscList, "mStaticDiscList");
         this.mStaticDiscList.DoubleBuffer = true;
         this.mStaticDiscList.DrawGrid = false;
         this.mStaticDiscList.EnableClipboardCopying = true;
         this.mStaticDiscList.EnableContextMenu = true;
         this.mStaticDiscList.EnableDelete = false;
         this.mStaticDiscList.EnableDrag = true;
         this.mStaticDiscList.EnableRename = true;
         this.mStaticDiscList.EnableSetRedraw = true;
         this.mStaticDiscList.EnableShowInView = false;
         this.mStaticDiscList.EnableShowInViewColor = false;
         this.mStaticDiscList.EnableSubitemSelection = false;
         this.mStaticDiscList.EndDrag = false;
         this.mStaticDiscList.EndTrack = false;
         this.mStaticDiscList.EscapeEdit = false;
         this.mStaticDiscList.FullRowSelect = true;
         this.mStaticDiscList.HasEmbeddedControls = false;
         this.mStaticDiscList.HasFilterControl = false;
         this.mStaticDiscList.HeaderColumnsWidthProp = "";
         this.mStaticDiscList.HeaderControlHeight = 17;
         this.mStaticDiscList.HeaderControlIntegral = 1;
         this.mStaticDiscList.HeaderDrawStyle = HeaderDrawStyle.Normal;
         this.mStaticDiscList.InitialExpandState = true;
         this.mStaticDiscList.InsertItems = false;
         this.mStaticDiscList.IntegralHeight = false;
         this.mStaticDiscList.ItemHeight = 17;
         this.mStaticDiscList.Loading = false;
         this.mStaticDiscList.MatrixView = false;
         this.mStaticDiscList.MaxLengthInlineEditing = 80;
         this.mStaticDiscList.MultiSelect = true;
         this.mStaticDiscList.Name = "mStaticDiscList";
         this.mStaticDiscList.PropagateCheckboxStates = true;
         this.mStaticDiscList.RemoveSelectionOnClick = true;
         this.mStaticDiscList.RemovingItems = false;
         this.mStaticDiscList.SavePropWhenDestroyed = false;
         this.mStaticDiscList.SavePropWhenModified = true;
         this.mStaticDiscList.ShowLines = false;
         this.mStaticDiscList.SortedColumnProp = "";
         this.mStaticDiscList.SubitemSelectionIndex = -1;
         this.mStaticDiscList.TopLevelContextMenu = true;
         this.mStaticDiscList.UseCompatibleStateImageBehavior = false;
         this.mStaticDiscList.UseDefaultLinkColor = true;
         this.mStaticDiscList.UseHeaderFont = true;
         this.mStaticDiscList.UseInitialExpandState = true;
         this.mStaticDiscList.View = View.Details;
         // 
         // miScsiServerAddressCol
         // 
         this.miScsiServerAddressCol.AllowDuplicateText = true;
         this.miScsiServerAddressCol.AntiAliasedText = false;
         this.miScsiServerAddressCol.CanCollapseExpand = false;
         this.miScsiServerAddressCol.CanDisposeFont = true;
         this.miScsiServerAddressCol.CanDrag = true;
         this.miScsiServerAddressCol.CanEdit = false;
         this.miScsiServerAddressCol.CanEditMultiSelect = false;
         this.miScsiServerAddressCol.CanResize = true;
         this.miScsiServerAddressCol.CanShowHide = true;
         this.miScsiServerAddressCol.CanSort = true;
         this.miScsiServerAddressCol.CheckBoxImage = null;
         this.miScsiServerAddressCol.CheckBoxImageCount = 5;
         this.miScsiServerAddressCol.CheckBoxState = CheckBoxState.Unchecked;
         this.miScsiServerAddressCol.CheckBoxTransparentColor = Color.Empty;
         this.miScsiServerAddressCol.CollapseExpandImage = null;
         this.miScsiServerAddressCol.CollapseExpandImageCount = 2;
         this.miScsiServerAddressCol.CollapseExpandTransparentColor = Color.Empty;
         this.miScsiServerAddressCol.ColumnDrawStyle = HeaderDrawStyle.Normal;
         this.miScsiServerAddressCol.ColumnImage = null;
         this.miScsiServerAddressCol.ColumnImageCount = 1;
         this.miScsiServerAddressCol.ColumnImageCountEx = 1;
         this.miScsiServerAddressCol.ColumnImageEx = null;
         this.miScsiServerAddressCol.ColumnStyle = ColumnStyle.Text;
         this.miScsiServerAddressCol.Custom = false;
         this.miScsiServerAddressCol.Disabled = false;
         this.miScsiServerAddressCol.HasCheckBox = false;
         this.miScsiServerAddressCol.HasMultiLineText = false;
         this.miScsiServerAddressCol.HasRadioButton = false;
         this.miScsiServerAddressCol.HdrColumnImageCount = 1;
         this.miScsiServerAddressCol.HdrImageIndex = 0;
         this.miScsiServerAddressCol.HeaderImage = null;
         this.miScsiServerAddressCol.Hidden = false;
         this.miScsiServerAddressCol.ImageOffset = 4;
         this.miScsiServerAddressCol.IntegralHeight = false;
         this.miScsiServerAddressCol.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.miScsiServerAddressCol.LinkColor = Color.Blue;
         this.miScsiServerAddressCol.LinkLabel = false;
         this.miScsiServerAddressCol.RadioButtonImage = null;
         this.miScsiServerAddressCol.RadioButtonImageCount = 4;
         this.miScsiServerAddressCol.RadioButtonTransparentColor = Color.Empty;
         this.miScsiServerAddressCol.Selected = false;
         this.miScsiServerAddressCol.SortOrder = SortOrder.None;
         this.miScsiServerAddressCol.TagEx = null;
         resources.ApplyResources(this.miScsiServerAddressCol, "miScsiServerAddressCol");
         this.miScsiServerAddressCol.TextBoxType = TextBoxType.Normal;
         this.miScsiServerAddressCol.TextEx = "";
         this.miScsiServerAddressCol.TextWrap = false;
         this.miScsiServerAddressCol.ToolTip = null;
         this.miScsiServerAddressCol.TransparentColor = Color.Empty;
         this.miScsiServerAddressCol.ValidateValue = false;
         this.miScsiServerAddressCol.WidthEx = 168;
         // 
         // mTargetNameCol
         // 
         this.mTargetNameCol.AllowDuplicateText = true;
         this.mTargetNameCol.AntiAliasedText = false;
         this.mTargetNameCol.CanCollapseExpand = false;
         this.mTargetNameCol.CanDisposeFont = true;
         this.mTargetNameCol.CanDrag = true;
         this.mTargetNameCol.CanEdit = false;
         this.mTargetNameCol.CanEditMultiSelect = false;
         this.mTargetNameCol.CanResize = true;
         this.mTargetNameCol.CanShowHide = true;
         this.mTargetNameCol.CanSort = true;
         this.mTargetNameCol.CheckBoxImage = null;
         this.mTargetNameCol.CheckBoxImageCount = 5;
         this.mTargetNameCol.CheckBoxState = CheckBoxState.Unchecked;
         this.mTargetNameCol.CheckBoxTransparentColor = Color.Empty;
         this.mTargetNameCol.CollapseExpandImage = null;
         this.mTargetNameCol.CollapseExpandImageCount = 2;
         this.mTargetNameCol.CollapseExpandTransparentColor = Color.Empty;
         this.mTargetNameCol.ColumnDrawStyle = HeaderDrawStyle.Normal;
         this.mTargetNameCol.ColumnImage = null;
         this.mTargetNameCol.ColumnImageCount = 1;
         this.mTargetNameCol.ColumnImageCountEx = 1;
         this.mTargetNameCol.ColumnImageEx = null;
         this.mTargetNameCol.ColumnStyle = ColumnStyle.Text;
         this.mTargetNameCol.Custom = false;
         this.mTargetNameCol.Disabled = false;
         this.mTargetNameCol.HasCheckBox = false;
         this.mTargetNameCol.HasMultiLineText = false;
         this.mTargetNameCol.HasRadioButton = false;
         this.mTargetNameCol.HdrColumnImageCount = 1;
         this.mTargetNameCol.HdrImageIndex = 0;
         this.mTargetNameCol.HeaderImage = null;
         this.mTargetNameCol.Hidden = false;
         this.mTargetNameCol.ImageOffset = 4;
         this.mTargetNameCol.IntegralHeight = false;
         this.mTargetNameCol.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mTargetNameCol.LinkColor = Color.Blue;
         this.mTargetNameCol.LinkLabel = false;
         this.mTargetNameCol.RadioButtonImage = null;
         this.mTargetNameCol.RadioButtonImageCount = 4;
         this.mTargetNameCol.RadioButtonTransparentColor = Color.Empty;
         this.mTargetNameCol.Selected = false;
         this.mTargetNameCol.SortOrder = SortOrder.None;
         this.mTargetNameCol.TagEx = null;
         resources.ApplyResources(this.mTargetNameCol, "mTargetNameCol");
         this.mTargetNameCol.TextBoxType = TextBoxType.Normal;
         this.mTargetNameCol.TextEx = "";
         this.mTargetNameCol.TextWrap = false;
         this.mTargetNameCol.ToolTip = null;
         this.mTargetNameCol.TransparentColor = Color.Empty;
         this.mTargetNameCol.ValidateValue = false;
         this.mTargetNameCol.WidthEx = 260;
         // 
         // mWarning
         // 
         resources.ApplyResources(this.mWarning, "mWarning");
         this.mWarning.Name = "mWarning";
         this.mWarning.TabStop = false;
         // 
         // staticStaticDiscDesc
         // 
         resources.ApplyResources(this.staticStaticDiscDesc, "staticStaticDiscDesc");
         this.staticStaticDiscDesc.Name = "staticStaticDiscDesc";
         // 
         // mAddButton
         // 
         resources.ApplyResources(this.mAddButton, "mAddButton");
         this.mAddButton.Name = "mAddButton";
         // 
         // mEditButton
         // 
         resources.ApplyResources(this.mEditButton, "mEditButton");
         this.mEditButton.Name = "mEditButton";
         // 
         // mRemoveButton
         // 
         resources.ApplyResources(this.mRemoveButton, "mRemoveButton");
         this.mRemoveButton.Name = "mRemoveButton";
         // 
         // PageiScsiStaticDiscovery
         // 
         this.Controls.Add(layoutPanel);
         this.Controls.Add(this.mRemoveButton);
         this.Controls.Add(this.mEditButton);
         this.Controls.Add(this.mAddButton);
         this.Controls.Add(this.staticStaticDiscDesc);
         resources.ApplyResources(this, "$this");
         this.Name = "PageiScsiStaticDiscovery";
         layoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Add is not touched here; only InitializePage sets it, because it depends on the HBA rather
      /// than on the selection.
      /// </summary>
      private void SetButtonStates()
      {
         int selectedCount = this.mStaticDiscList.SelectedItems.Count;
         bool requirePortBinding = VpxClient.HostConfig.DatastoresAndVolumes.Util.IsPortBindingRequired(this.miScsiHba);
         bool hasPortBinding = (null != this.miScsiHba) && VpxClient.HostConfig.DatastoresAndVolumes.Util.IsHybridHBAPortBound(this.miScsiHba);
         // Edit needs exactly one selected row, because the edit handler reads SelectedItems[0].
         // It is also held back when a required port binding is missing. Remove accepts any number
         // of rows.
         this.mEditButton.Enabled = (1 == selectedCount) && (null != this.miScsiHba) && (!requirePortBinding || hasPortBinding);
         this.mRemoveButton.Enabled = (selectedCount > 0) && (null != this.miScsiHba);
      }

      /// <summary>
      /// Only InitializePage calls this, so the warning is refreshed each time the HBA is assigned.
      /// </summary>
      private void ShowWarning(bool show)
      {
         // Layout is suspended so the panel reflows once after the warning is shown or hidden.
         this.SuspendLayout();

         this.mWarning.Visible = show;

         this.ResumeLayout();
      }

      /// <summary>
      /// Completion callback for the asynchronous add/remove. It clears the owner's wait mode and
      /// reports whether the call failed.
      /// </summary>
      private void OnStaticTargetChangeCompleted(QuabeVia.MethodInvocation method)
      {
         bool success = true;
         // A failed call is shown to the user here, because the click handlers have already
         // returned by the time it completes.
         if (null != method.Error)
         {
            success = false;
            Dialogs.ShowException(method.Error);
         }

         // Passes the result on to the owner, which leaves wait mode and can act on success.
         if (null != WaitHandler)
            WaitHandler.Invoke(false, success);
      }

      #region Events

      private void mStaticDiscList_SelectedIndexChanged(object sender, EventArgs e)
      {
         SetButtonStates();
      }

      /// <summary>
      /// Adds a single target chosen in the dialog. The list is not changed here and is refreshed
      /// only when the HBA is assigned again.
      /// </summary>
      private void mAddButton_Click(object sender, EventArgs e)
      {
         try
         {
            if (Cursors.WaitCursor == this.Cursor)
               return;

            DialogResult result;
            Vmomi.Host.InternetScsiHba.StaticTarget addedTarget = null;
            // The dialog is disposed when the block ends, so its StaticTarget is read inside it.
            using (FormAddStaticTarget form = new FormAddStaticTarget(mStorageSystem, miScsiHba, mHost))
            {
               form.WaitHandler = this.WaitHandler;
               // A null target starts the dialog with no target loaded, unlike Edit, which passes
               // the existing one.
               form.StaticTarget = null;
               result = form.ShowDialog(this);
               addedTarget = form.StaticTarget;
            }

            if (DialogResult.OK == result)
            {
               // Processes pending window messages so the area under the closed dialog repaints
               // before the call is issued.
               Application.DoEvents();
               Vmomi.Host.InternetScsiHba.StaticTargetArray targets = new Vmomi.Host.InternetScsiHba.StaticTargetArray();
               targets.Append(addedTarget);

               // The wait cursor covers only the issuing of the call; completion is reported later
               // through the callback.
               Cursor.Current = Cursors.WaitCursor;
               mStorageSystem.AddInternetScsiStaticTargets(
                  miScsiHba.Device, targets, new QuabeVia.MethodInvocationReturnHandler(this.OnStaticTargetChangeCompleted));
               Cursor.Current = Cursors.Default;

               // Puts the owner into wait mode until OnStaticTargetChangeCompleted runs.
               if (null != WaitHandler)
                  WaitHandler.Invoke(true, false);
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Carries out an edit as a removal of the old target followed by the addition of the new
      /// one.
      /// </summary>
      private void mEditButton_Click(object sender, EventArgs e)
      {
         try
         {
            if (Cursors.WaitCursor == this.Cursor)
               return;

            DialogResult result;
            Vmomi.Host.InternetScsiHba.StaticTarget addedTarget = null;

            // Relies on exactly one row being selected, which SetButtonStates requires before Edit
            // is enabled.
            ItemInfo info = mStaticDiscList.SelectedItems[0].Tag as ItemInfo;
            if( info == null )
               return;

            FormAddStaticTarget form = new FormAddStaticTarget(mStorageSystem, miScsiHba, mHost);
            form.WaitHandler = WaitHandler;
            // The dialog is given the live target, and TargetPropChanged is used below to compare
            // it with the dialog's values.
            form.StaticTarget = info.Tag as Vmomi.Host.InternetScsiHba.StaticTarget;

            result = form.ShowDialog(this);
            // Nothing is sent when the dialog is cancelled or the target is unchanged.
            if (DialogResult.OK == result && form.TargetPropChanged())
            {
               addedTarget = form.StaticTarget;

               Application.DoEvents();
               Vmomi.Host.InternetScsiHba.StaticTargetArray targets = new Vmomi.Host.InternetScsiHba.StaticTargetArray();
               Vmomi.Host.InternetScsiHba.StaticTargetArray toBeRemovedTargets = new Vmomi.Host.InternetScsiHba.StaticTargetArray();
               targets.Append(addedTarget);
               // The old target comes from the row's tag, so it matches what the host reported
               // when the list was built.
               toBeRemovedTargets.Append(info.Tag as Vmomi.Host.InternetScsiHba.StaticTarget);

               Cursor.Current = Cursors.WaitCursor;
               //remove the original target and add in the updated one.
               mStorageSystem.RemoveInternetScsiStaticTargets(miScsiHba.Device, toBeRemovedTargets);
               mStorageSystem.AddInternetScsiStaticTargets(
                  miScsiHba.Device, targets, new QuabeVia.MethodInvocationReturnHandler(this.OnStaticTargetChangeCompleted));
               Cursor.Current = Cursors.Default;

               if (null != WaitHandler)
                  WaitHandler.Invoke(true, false);
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Shares the removal path with the Delete key.
      /// </summary>
      private void mRemoveButton_Click(object sender, EventArgs e)
      {
         RemoveSelectedTargets();
      }

      /// <summary>
      /// Builds one array from all selected rows and removes them in a single call.
      /// </summary>
      private void RemoveSelectedTargets()
      {
         try
         {
            if (Cursors.WaitCursor == this.Cursor)
               return;

            // The user must confirm first. Every selected row is removed, and rows whose tag is
            // not a static target are skipped.
            if (Util.ShowTargetRemoveWarning())
            {
               VpxDebug.Assert(0 < this.mStaticDiscList.SelectedItems.Count,
                  "Remove button should be disabled unless an item is selected in the list");

               Vmomi.Host.InternetScsiHba.StaticTargetArray toBeRemovedTargets = 
                  new Vmomi.Host.InternetScsiHba.StaticTargetArray();

               foreach (ListViewItem lvi in mStaticDiscList.SelectedItems)
               {
                  // GetItemTag returns the target stored by SetItemTag.
                  Vmomi.Host.InternetScsiHba.StaticTarget target = 
                     mStaticDiscList.GetItemTag(lvi) as Vmomi.Host.InternetScsiHba.StaticTarget;
                  if (null != target)
                  {
                     toBeRemovedTargets.Append(target);
                  }
               }

               // With no valid targets, no call is made and wait mode is not entered.
               if (toBeRemovedTargets.Count > 0)
               {
                  // The cursor and wait mode follow the same pattern as Add: the cursor is set
                  // while the call is issued, then the owner waits for the callback.
                  Cursor.Current = Cursors.WaitCursor;
                  mStorageSystem.RemoveInternetScsiStaticTargets(
                     miScsiHba.Device, toBeRemovedTargets, new QuabeVia.MethodInvocationReturnHandler(this.OnStaticTargetChangeCompleted));
                  Cursor.Current = Cursors.Default;

                  if (null != WaitHandler)
                     WaitHandler.Invoke(true, false);
               }
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }
      #endregion
   }
   
   /// <summary>
   /// Resolves which CHAP settings apply to an HBA, a static target or a send target. It gathers
   /// authentication properties from the most specific level outward.
   /// </summary>
   public class AuthenticationPropertiesEx
   {
      /// <summary>
      /// Ordered from the most specific level to the HBA, because both getters take the first entry
      /// that does not inherit.
      /// </summary>
      private Vmomi.Host.InternetScsiHba.AuthenticationPropertiesArray mAuthProps = 
         new Vmomi.Host.InternetScsiHba.AuthenticationPropertiesArray();

      // Constructors

      public AuthenticationPropertiesEx(Vmomi.Host.InternetScsiHba hba, 
         Vmomi.Host.InternetScsiHba.StaticTarget target)
      {
         // The static target overload can follow the target's Parent to a send target and then to
         // the HBA.
         CollectAuthProps(hba, target);
      }

      public AuthenticationPropertiesEx(
         Vmomi.Host.InternetScsiHba hba, 
         Vmomi.Host.InternetScsiHba.SendTarget target)
      {
         // This path collects HBA settings only. The send target's own properties are not added
         // here.
         CollectAuthProps(hba, target);
      }
      /// <summary>
      /// Both properties are worked out again from the collected list on every read.
      /// </summary>
      public String ChapAuthenticationType { get { return GetChapAuthenticationType();}}
      public String MutualChapAuthenticationType { get { return GetMutualChapAuthenticationType();}}

      /// <summary>
      /// Returns the CHAP type from the first collected entry that does not inherit. A null
      /// ChapInherited counts as not inherited. Returns null when nothing was collected or every
      /// entry inherits.
      /// </summary>
      private String GetChapAuthenticationType()
      {
          String chapType = null;
          foreach (Vmomi.Host.InternetScsiHba.AuthenticationProperties prop in mAuthProps)
          {
              if (prop != null)
              {
                  bool? inherited = prop.ChapInherited;
                  // Example: for the list [send target with ChapInherited true, HBA with
                  // ChapInherited false], the send target is skipped and the HBA's
                  // ChapAuthenticationType is returned.
                  if (inherited == false || inherited == null)
                  {
                      chapType = prop.ChapAuthenticationType;
                      break;
                  }
              }
          }
          return chapType;
      }

      /// <summary>
      /// Same rule as GetChapAuthenticationType, applied to the mutual CHAP fields.
      /// </summary>
      private String GetMutualChapAuthenticationType()
      {
          String chapType = null;
          foreach (Vmomi.Host.InternetScsiHba.AuthenticationProperties prop in mAuthProps)
          {
              if (prop != null)
              {
                  bool? inherited = prop.MutualChapInherited;
                  // A null MutualChapInherited counts as not inherited, the same as for plain
                  // CHAP.
                  if (inherited == false || inherited == null)
                  {
                      chapType = prop.MutualChapAuthenticationType;
                      break;
                  }
              }
          }
          return chapType;
      }

      /// <summary>
      /// A null HBA collects nothing. A target with an empty Parent also collects nothing, so both
      /// getters return null.
      /// </summary>
      private void CollectAuthProps(Vmomi.Host.InternetScsiHba hba, 
         Vmomi.Host.InternetScsiHba.StaticTarget target)
      {
         if (null == hba)
            return;

         if (null == target)
         {
            // the given obj is a hba
            mAuthProps.Append(hba.AuthenticationProperties_);
         }
         else if (!String.IsNullOrEmpty(target.Parent))
         {
            // Parent equal to the HBA device means the target is configured directly on the HBA,
            // so only HBA-level settings apply.
            if (target.Parent == hba.Device)
            {
               // the given obj is a static target configured on the hba
               mAuthProps.Append(hba.AuthenticationProperties_);
            }
            else
            {
               // the given obj is a dynamic target
               string addrAndPort;
               foreach (Vmomi.Host.InternetScsiHba.SendTarget sendTarget in hba.ConfiguredSendTarget)
               {
                  addrAndPort = string.Format("{0}:{1}", sendTarget.Address, sendTarget.Port);
                  if (addrAndPort == target.Parent)
                  {
                     // The send target's own settings go first. The recursive call then appends
                     // the HBA's settings behind them, so the send target wins unless it inherits.
                     mAuthProps.Append(sendTarget.AuthenticationProperties);
                     CollectAuthProps(hba, sendTarget);                   
                     // Stops at the first matching send target, so later duplicates are never
                     // appended.
                     break;
                  }
               }
            }
         }
      }

      private void CollectAuthProps(Vmomi.Host.InternetScsiHba hba, 
         Vmomi.Host.InternetScsiHba.SendTarget target)
      {
         // A non-null send target gets HBA settings only when its Parent is set. Its own
         // properties are appended by the caller, not here.
         if (null == hba)
            return;

         if (null == target)
         {
            // the given obj is a hba
            mAuthProps.Append(hba.AuthenticationProperties_);
         }
         else if (!String.IsNullOrEmpty(target.Parent))
         {
            mAuthProps.Append(hba.AuthenticationProperties_);
         }
      }
   }
}
