/*
 * Shows a fixed-size dialog that lists host names, one row each, all with the same host icon, in
 * sorted order. The constructor that takes an array is the working path. It builds the controls,
 * wires the two buttons and the icon list, passes the form to DialogsDisplayParams, and then fills
 * the list. The parameterless constructor only builds the layout, so its buttons do nothing and
 * its list stays empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using VmomiSupport;
using Vmomi.Host;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using QuabeVia;

namespace VpxClient.DatastoreViews
{
    /// <summary>
    /// Dialog listing the hosts that cannot use the newer datastore format. Both buttons and the
    /// Enter and Esc keys close it.
    /// </summary>
    public class FormVMFS5IncompatibleHosts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblTopNote;
        private EvteTo.CustomControls.ListViewEx listHosts;
        private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderExHost;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnClose;

        public FormVMFS5IncompatibleHosts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no hosts it sets Ignore and closes before any control exists, so callers should
        /// check DialogResult before showing it. Initialize must follow InitializeComponent because
        /// it wires handlers on controls created there.
        /// </summary>
        public FormVMFS5IncompatibleHosts( string[] incompatibleHostsList )
        {
            if( incompatibleHostsList == null || incompatibleHostsList.Length == 0 )
            {
                DialogResult = DialogResult.Ignore;
                Close();
                return;
            }
            InitializeComponent();
            Initialize();
            DialogsDisplayParams.SetDialogDisplayParams( this );
            PopulateHostList( incompatibleHostsList );
        }

        private void Initialize()
        {
            btnHelp.Click += new EventHandler(btnHelp_Click);
            btnClose.Click += new EventHandler(btnClose_Click);

            // Enter and Esc both close the dialog with OK.
            this.AcceptButton = btnClose;
            this.CancelButton = btnClose;

            listHosts.EnableClipboardCopying = true;

            // Holds a single icon at index 0, which every row added in PopulateHostList refers to.
            ImageList imageList = new ImageList();
            imageList.Images.Add(Resource.GetImage("icons/host"));
            listHosts.SmallImageList = imageList;
        }

        #region Event Handlers
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help topic by its identifier. The dialog stays open and DialogResult is
            // unchanged.
            VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_VMFS5_INCOMPATIBLE_HOSTS");
        }

        private void btnClose_Click( object sender, EventArgs e )
        {
            // The button is both AcceptButton and CancelButton, so a click, Enter and Esc all end
            // here with OK.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion Event Handlers

        #region Private Methods

        private void PopulateHostList(string[] hosts)
        {
            // Sorts the caller's array in place, in culture-sensitive string order.
            Array.Sort(hosts);
            // Duplicate names each get their own row. For example, {"b", "a"} gives row "a" and
            // then row "b".
            foreach (string host in hosts)
            {
                listHosts.Items.Add(host, 0);
            }
        }

        #endregion Private Methods

        protected override void Dispose( bool disposing )
        {
            // components is still null when the array constructor returned early for a null or
            // empty list, so this check skips it in that case.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates the controls and applies localized text and layout from resources. Initialize
        /// depends on the controls made here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormVMFS5IncompatibleHosts ) );
            this.mColumnHeaderExHost = new EvteTo.CustomControls.ColumnHeaderEx();
            this.lblTopNote = new System.Windows.Forms.Label();
            this.listHosts = new EvteTo.CustomControls.ListViewEx();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mColumnHeaderExHost
            // 
            this.mColumnHeaderExHost.AllowDuplicateText = true;
            this.mColumnHeaderExHost.AntiAliasedText = false;
            this.mColumnHeaderExHost.CanCollapseExpand = false;
            this.mColumnHeaderExHost.CanDisposeFont = true;
            this.mColumnHeaderExHost.CanDrag = true;
            this.mColumnHeaderExHost.CanEdit = false;
            this.mColumnHeaderExHost.CanEditMultiSelect = false;
            this.mColumnHeaderExHost.CanResize = true;
            this.mColumnHeaderExHost.CanShowHide = true;
            this.mColumnHeaderExHost.CanSort = true;
            this.mColumnHeaderExHost.CheckBoxImage = null;
            this.mColumnHeaderExHost.CheckBoxImageCount = 5;
            this.mColumnHeaderExHost.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderExHost.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.CollapseExpandImage = null;
            this.mColumnHeaderExHost.CollapseExpandImageCount = 2;
            this.mColumnHeaderExHost.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.mColumnHeaderExHost.ColumnImage = null;
            this.mColumnHeaderExHost.ColumnImageCount = 1;
            this.mColumnHeaderExHost.ColumnImageCountEx = 1;
            this.mColumnHeaderExHost.ColumnImageEx = null;
            this.mColumnHeaderExHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
            this.mColumnHeaderExHost.Custom = false;
            this.mColumnHeaderExHost.Disabled = false;
            this.mColumnHeaderExHost.HasCheckBox = false;
            this.mColumnHeaderExHost.HasMultiLineText = true;
            this.mColumnHeaderExHost.HasRadioButton = false;
            this.mColumnHeaderExHost.HdrColumnImageCount = 1;
            this.mColumnHeaderExHost.HdrImageIndex = 0;
            this.mColumnHeaderExHost.HeaderImage = null;
            this.mColumnHeaderExHost.Hidden = false;
            this.mColumnHeaderExHost.ImageOffset = 4;
            this.mColumnHeaderExHost.IntegralHeight = false;
            this.mColumnHeaderExHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnHeaderExHost.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderExHost.LinkLabel = false;
            this.mColumnHeaderExHost.RadioButtonImage = null;
            this.mColumnHeaderExHost.RadioButtonImageCount = 4;
            this.mColumnHeaderExHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.Selected = false;
            this.mColumnHeaderExHost.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.mColumnHeaderExHost.TagEx = null;
            resources.ApplyResources( this.mColumnHeaderExHost, "mColumnHeaderExHost" );
            this.mColumnHeaderExHost.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
            this.mColumnHeaderExHost.TextEx = "";
            this.mColumnHeaderExHost.TextWrap = false;
            this.mColumnHeaderExHost.ToolTip = null;
            this.mColumnHeaderExHost.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderExHost.ValidateValue = false;
            this.mColumnHeaderExHost.WidthEx = 250;
            // 
            // lblTopNote
            // 
            resources.ApplyResources( this.lblTopNote, "lblTopNote" );
            this.lblTopNote.Name = "lblTopNote";
            // 
            // listHosts
            // 
            ( ( System.Windows.Forms.ListView )this.listHosts ).AllowColumnReorder = true;
            this.listHosts.AlwaysFireBeforeAfterSelectEvent = false;
            resources.ApplyResources( this.listHosts, "listHosts" );
            this.listHosts.AntiAliasedText = false;
            this.listHosts.ApplyMultiSelectionChanges = false;
            this.listHosts.AutoResizeVertical = false;
            this.listHosts.AutoSizeColumn = true;
            this.listHosts.AutoSizeLastCol = false;
            this.listHosts.CacheFilteredItems = false;
            this.listHosts.CanSelectColumn = true;
            this.listHosts.CanSelectSubItem = true;
            this.listHosts.CanShowHeaderContextMenu = true;
            this.listHosts.CategoryFont = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.listHosts.CenterDraw = true;
            this.listHosts.ChangeSelectionOnRightClick = true;
            this.listHosts.CollapseExpandColumn = null;
            ( ( System.Windows.Forms.ListView )this.listHosts ).Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderExHost} );
            this.listHosts.ColumnsEx.Add( this.mColumnHeaderExHost );
            this.listHosts.ComboBoxAutoSuggest = false;
            this.listHosts.DefaultFilterColumns = null;
            this.listHosts.DefaultImageColumn = 0;
            this.listHosts.DefaultImageColumnIndex = -1;
            this.listHosts.DefaultInlineEditColumnIndex = -1;
            this.listHosts.DefaultShowFiltering = false;
            this.listHosts.DesignProp = true;
            this.listHosts.DisplayMessage = "";
            this.listHosts.DoubleBuffer = true;
            this.listHosts.DrawGrid = false;
            this.listHosts.EnableClipboardCopying = true;
            this.listHosts.EnableContextMenu = true;
            this.listHosts.EnableDelete = false;
            this.listHosts.EnableDrag = true;
            this.listHosts.EnableRename = true;
            this.listHosts.EnableSetRedraw = true;
            this.listHosts.EnableShowInView = false;
            this.listHosts.EnableShowInViewColor = false;
            this.listHosts.EnableSubitemSelection = false;
            this.listHosts.EndDrag = false;
            this.listHosts.EndTrack = false;
            this.listHosts.EscapeEdit = false;
            ( ( System.Windows.Forms.ListView )this.listHosts ).FullRowSelect = true;
            this.listHosts.HasEmbeddedControls = false;
            this.listHosts.HasFilterControl = false;
            this.listHosts.HeaderColumnsWidthProp = "";
            this.listHosts.HeaderControlHeight = 17;
            this.listHosts.HeaderControlIntegral = 1;
            this.listHosts.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
            this.listHosts.InitialExpandState = true;
            this.listHosts.InsertItems = false;
            this.listHosts.IntegralHeight = false;
            this.listHosts.ItemHeight = 17;
            this.listHosts.Loading = false;
            this.listHosts.MatrixView = false;
            this.listHosts.MaxLengthInlineEditing = 80;
            ( ( System.Windows.Forms.Control )this.listHosts ).Name = "listHosts";
            this.listHosts.PropagateCheckboxStates = true;
            this.listHosts.RemoveSelectionOnClick = true;
            this.listHosts.RemovingItems = false;
            this.listHosts.SavePropWhenDestroyed = false;
            this.listHosts.SavePropWhenModified = true;
            this.listHosts.ShowLines = false;
            this.listHosts.SortedColumnProp = "";
            this.listHosts.SubitemSelectionIndex = -1;
            this.listHosts.TopLevelContextMenu = true;
            ( ( System.Windows.Forms.ListView )this.listHosts ).UseCompatibleStateImageBehavior = false;
            this.listHosts.UseDefaultLinkColor = true;
            this.listHosts.UseHeaderFont = true;
            this.listHosts.UseInitialExpandState = true;
            ( ( System.Windows.Forms.ListView )this.listHosts ).View = System.Windows.Forms.View.Details;
            // 
            // btnHelp
            // 
            resources.ApplyResources( this.btnHelp, "btnHelp" );
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            resources.ApplyResources( this.btnClose, "btnClose" );
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FormVMFS5IncompatibleHosts
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.btnClose );
            this.Controls.Add( this.btnHelp );
            this.Controls.Add( this.listHosts );
            this.Controls.Add( this.lblTopNote );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVMFS5IncompatibleHosts";
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
