/*
 * Shows one list row per VM held by an IVmAvailabilityEditor, with the VM name and icon, its HA
 * restart priority and its isolation response. Attach stores the editor, and OnLoad builds the
 * rows from it by index. Each row's Tag keeps that index. Cells show display strings from the
 * lookup tables. When an edit ends, OnEndEdit turns the chosen display string back into a server
 * value and writes it to the editor. The control itself sends nothing to the server.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon.Util;
using EvteTo.CustomControls;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
    /// <summary>
    /// Holds no VM data of its own: rows are read from the attached editor by index, and every edit
    /// goes back through the editor's Set methods.
    /// </summary>
    internal class ClusterDasPerVmControl : UserControl
    {
        /// <summary>
        /// Set only by Attach, and read by PopulateListView and OnEndEdit.
        /// </summary>
        IVmAvailabilityEditor   mEditor;
        System.Windows.Forms.Label staticLabelTitle;
        EvteTo.CustomControls.ListViewEx mListViewVmOptions;
        EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderVm;
        EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderRestartPriority;
        private System.ComponentModel.IContainer components;
        EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderIsolationResponse;

        public ClusterDasPerVmControl()
        {
            InitializeComponent();
            mColumnHeaderVm.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
            mColumnHeaderVm.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
            mColumnHeaderVm.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
            // Must equal the number of images added above, or the FT icons at index 1 and 2 are
            // not used.
            mColumnHeaderVm.ColumnImageCount = 3;
            // Committed combo edits reach the editor only through this handler.
            mListViewVmOptions.EndEdit += new ListViewEditEventHandler(OnEndEdit);
        }

        /// <summary>
        /// Only stores the reference and does not rebuild the rows, so an Attach made after the
        /// control has loaded does not change the list.
        /// </summary>
        public void Attach(IVmAvailabilityEditor editor)
        {
            mEditor = editor;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Rows are built on load, so Attach must already have been called. A null editor
            // throws at mEditor.Count.
            PopulateListView();
        }

        void PopulateListView()
        {
            // Clears rows from an earlier load so VMs are not listed twice.
            mListViewVmOptions.RemoveItems(false);
            mListViewVmOptions.BeginUpdate();

            // index is set again for each column before it is used; imageIndex and both FT flags
            // are overwritten on every row.
            int     index = -1;
            int     imageIndex = 0;
            String  machineName;
            bool    isPrimaryVm = false;
            bool    isSecondaryVm = false;

            // Row i is built from the editor's i-th VM, for i from 0 to Count - 1. With a Count of
            // 0 the list stays empty.
            for (int i = 0 ; i < mEditor.Count; ++i) {
                ListViewItem item = new ListViewItem();

                // Wraps the loop counter i, which OnEndEdit reads back to find the editor entry.
                item.Tag = new ItemInfo(i);

                machineName = mEditor.GetMachineName(i);
                // If both tests were true, the primary branch below wins because it is tested
                // first.
                isPrimaryVm = VmHelper.IsPrimaryVm(mEditor.GetVirtualMachine(i));
                isSecondaryVm = VmHelper.IsSecondaryVm(mEditor.GetVirtualMachine(i));

                // These image indices follow the order the images were added in the constructor: 0
                // is a plain VM, 1 is the FT primary and 2 is the FT secondary.
                if (isPrimaryVm) {
                    imageIndex = 1;
                }
                else if (isSecondaryVm) {
                    imageIndex = 2;
                    // Only secondaries get the suffix, so a primary and its secondary with the
                    // same name can be told apart.
                    machineName += Resource.GetString("vpxClient.VMList.Secondary");
                }
                else
                {
                    imageIndex = 0;
                }

                // Column 0 shows the name, with the icon chosen above.
                mListViewVmOptions.AddTextSubItem(item, "", 0, machineName).ImageIndex = imageIndex;

                String priorityValue = mEditor.GetRestartPriority(i);
                StringCollection coll = new StringCollection();

                // A fresh collection is filled for each row in the lookup's order; the selected
                // index is a position in that order.
                coll.AddRange(DasPrioritiesLookup.Priorities.ValuesArray());

                // A null value means the VM has no setting of its own, so it follows the
                // cluster-wide restart priority.
                if (priorityValue == null) {
                    priorityValue = QuabeVia.Utils.TypeOps.ServerGivenEnumName(
                        Vmomi.Cluster.DasVmSettings.RestartPriority.clusterRestartPriority);
                }

                // VcVal turns the server value into its display string, because the list holds
                // display strings. VcKey in OnEndEdit maps it back.
                index = Helper.IndexOf(coll, DasPrioritiesLookup.Priorities.VcVal(priorityValue));

                //
                // Assert in DEBUG, but if priority string not found just set it to the first one
                // in the list since knowing UI is brown is not as good as knowing that VC gave an error.
                //
                VpxDebug.Assert(index != -1);
                if (index == -1) {
                    index = 0;
                }

                mListViewVmOptions.AddTextSubItem(item, coll, index, "priority", 1);

                // Read before the FT check, although FT rows never use this value.
                String responseValue = mEditor.GetIsolationResponse(i);

                // The same collection is reused for the isolation list. Clearing it keeps the
                // priority values out of that list.
                coll.Clear();

                // Fault-tolerant primaries and secondaries get a one-entry list at index 0, and
                // the cell is disabled below. Their isolation response therefore cannot be changed
                // from here.
                if (isPrimaryVm || isSecondaryVm) {
                    coll.Add(Resource.GetString("vpxClient.Cluster.EnsureFT"));
                    // Selects the single FT entry.
                    index = 0;
                }
                else {
                    coll.AddRange(DasResponseLookup.Response.ValuesArray());

                    // A null value means the VM has no setting of its own, so it follows the
                    // cluster-wide isolation response.
                    if (responseValue == null) {
                        responseValue = QuabeVia.Utils.TypeOps.ServerGivenEnumName(
                            Vmomi.Cluster.DasVmSettings.IsolationResponse.clusterIsolationResponse);
                    }

                    // Example: a server value whose display string is third in the lookup gives
                    // index 2, so that entry is preselected in the combo.
                    index = Helper.IndexOf(coll, DasResponseLookup.Response.VcVal(responseValue));

                    //
                    // Assert in DEBUG, but if response string not found just set it to the first one
                    // in the list since knowing UI is brown is not as good as knowing that VC gave an error.
                    //
                    VpxDebug.Assert(index != -1);
                    if (index == -1) {
                        index = 0;
                    }
                }

                // Column 2 is tagged "isolation"; the returned TextObject is kept so its Disabled
                // flag can be set per row.
                TextObject textObject = mListViewVmOptions.AddTextSubItem(item, coll, index, "isolation", 2);

                // Disabled is set in both branches, so every row gets an explicit state for this
                // cell.
                if (isPrimaryVm || isSecondaryVm) {
                    textObject.Disabled = true;
                }
                else {
                    textObject.Disabled = false;
                }

                
                // Added between BeginUpdate and EndUpdate, so the list redraws once at the end and
                // not once per row.
                mListViewVmOptions.Items.Add(item);
            }

            mListViewVmOptions.EndUpdate();
        }

        /// <summary>
        /// e.Label is the display text picked in the combo. The editor is always given the VcKey
        /// result, never the display text itself.
        /// </summary>
        void OnEndEdit(object sender, LabelEditEventArgsEx e)
        {
            // Tag holds the editor's own VM index, not the row position. Sorting is enabled on the
            // columns, so the row order can differ from the editor's order.
            int index = (int)((ItemInfo)e.Item.Tag).Tag;

            // e.Tag is the sub-item tag passed to AddTextSubItem in PopulateListView. These
            // strings must match "priority" and "isolation" exactly, or the edit is silently
            // dropped.
            switch ((string)e.Tag) {
                case "priority":
                    mEditor.SetRestartPriority(index, (string)DasPrioritiesLookup.Priorities.VcKey(e.Label));
                    break;

                case "isolation":
                    mEditor.SetIsolationResponse(index, (string)DasResponseLookup.Response.VcKey(e.Label));
                    break;
            }
        }

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            // When the list view takes the key, it is kept from the base dialog key handling.
            if (mListViewVmOptions.DoProcessKey(keyData)) {
                return false;
            }

            return base.ProcessDialogKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // Unsubscribing runs only when disposing is true, that is, on an explicit Dispose and
            // not from a finalizer.
            if (disposing) {
                // Undoes the subscription made in the constructor.
                mListViewVmOptions.EndEdit -= new ListViewEditEventHandler(OnEndEdit);
            }

            // The base call runs whether disposing is true or false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the VM column is an Editbox with CanEdit false, while the priority and
        /// isolation columns have CanEdit true and use Combo text boxes. Because of this, only
        /// those two columns produce the "priority" and "isolation" edits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDasPerVmControl));
            this.staticLabelTitle = new System.Windows.Forms.Label();
            this.mListViewVmOptions = new EvteTo.CustomControls.ListViewEx();
            this.mColumnHeaderVm = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnHeaderRestartPriority = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnHeaderIsolationResponse = new EvteTo.CustomControls.ColumnHeaderEx();
            this.SuspendLayout();
            // 
            // staticLabelTitle
            // 
            resources.ApplyResources(this.staticLabelTitle, "staticLabelTitle");
            this.staticLabelTitle.Name = "staticLabelTitle";
            // 
            // mListViewVmOptions
            // 
            resources.ApplyResources(this.mListViewVmOptions, "mListViewVmOptions");
            this.mListViewVmOptions.AntiAliasedText = false;
            this.mListViewVmOptions.ApplyMultiSelectionChanges = false;
            this.mListViewVmOptions.AutoResizeVertical = false;
            this.mListViewVmOptions.AutoSizeLastCol = false;
            this.mListViewVmOptions.BackColor = System.Drawing.Color.White;
            this.mListViewVmOptions.CacheFilteredItems = false;
            this.mListViewVmOptions.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListViewVmOptions.CenterDraw = true;
            this.mListViewVmOptions.ChangeSelectionOnRightClick = true;
            this.mListViewVmOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderVm,
            this.mColumnHeaderRestartPriority,
            this.mColumnHeaderIsolationResponse});
            this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderVm);
            this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderRestartPriority);
            this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderIsolationResponse);
            this.mListViewVmOptions.DefaultFilterColumns = null;
            this.mListViewVmOptions.DefaultImageColumn = 0;
            this.mListViewVmOptions.DefaultImageColumnIndex = -1;
            this.mListViewVmOptions.DefaultInlineEditColumnIndex = -1;
            this.mListViewVmOptions.DefaultShowFiltering = false;
            this.mListViewVmOptions.DesignProp = true;
            this.mListViewVmOptions.DisplayMessage = "";
            this.mListViewVmOptions.DoubleBuffer = true;
            this.mListViewVmOptions.DrawGrid = false;
            this.mListViewVmOptions.EnableContextMenu = true;
            this.mListViewVmOptions.EnableDelete = false;
            this.mListViewVmOptions.EnableDrag = true;
            this.mListViewVmOptions.EnableRename = true;
            this.mListViewVmOptions.EnableSetRedraw = true;
            this.mListViewVmOptions.EnableShowInView = false;
            this.mListViewVmOptions.EnableShowInViewColor = false;
            this.mListViewVmOptions.EnableSubitemSelection = true;
            this.mListViewVmOptions.EndDrag = false;
            this.mListViewVmOptions.EndTrack = false;
            this.mListViewVmOptions.EscapeEdit = false;
            this.mListViewVmOptions.FullRowSelect = true;
            this.mListViewVmOptions.HasEmbeddedControls = false;
            this.mListViewVmOptions.HeaderColumnsWidthProp = "";
            this.mListViewVmOptions.HeaderControlHeight = 17;
            this.mListViewVmOptions.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mListViewVmOptions.InitialExpandState = true;
            this.mListViewVmOptions.InsertItems = false;
            this.mListViewVmOptions.IntegralHeight = false;
            this.mListViewVmOptions.ItemHeight = 17;
            this.mListViewVmOptions.Loading = false;
            this.mListViewVmOptions.MaxLengthInlineEditing = 80;
            this.mListViewVmOptions.Name = "mListViewVmOptions";
            this.mListViewVmOptions.PropagateCheckboxStates = true;
            this.mListViewVmOptions.RemovingItems = false;
            this.mListViewVmOptions.SavePropWhenDestroyed = false;
            this.mListViewVmOptions.SavePropWhenModified = true;
            this.mListViewVmOptions.ShowLines = false;
            this.mListViewVmOptions.SortedColumnProp = "";
            this.mListViewVmOptions.SubitemSelectionIndex = -1;
            this.mListViewVmOptions.UseCompatibleStateImageBehavior = false;
            this.mListViewVmOptions.UseHeaderFont = true;
            this.mListViewVmOptions.UseInitialExpandState = true;
            this.mListViewVmOptions.View = System.Windows.Forms.View.Details;
            // 
            // mColumnHeaderVm
            // 
            this.mColumnHeaderVm.AllowDuplicateText = true;
            this.mColumnHeaderVm.AntiAliasedText = false;
            this.mColumnHeaderVm.CanCollapseExpand = false;
            this.mColumnHeaderVm.CanDrag = true;
            this.mColumnHeaderVm.CanEdit = false;
            this.mColumnHeaderVm.CanResize = true;
            this.mColumnHeaderVm.CanSort = true;
            this.mColumnHeaderVm.CheckBoxImage = null;
            this.mColumnHeaderVm.CheckBoxImageCount = 5;
            this.mColumnHeaderVm.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderVm.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderVm.CollapseExpandImage = null;
            this.mColumnHeaderVm.CollapseExpandImageCount = 2;
            this.mColumnHeaderVm.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderVm.ColumnImage = null;
            this.mColumnHeaderVm.ColumnImageCount = 1;
            this.mColumnHeaderVm.ColumnImageCountEx = 1;
            this.mColumnHeaderVm.ColumnImageEx = null;
            this.mColumnHeaderVm.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mColumnHeaderVm.Custom = false;
            this.mColumnHeaderVm.Disabled = false;
            this.mColumnHeaderVm.HasCheckBox = false;
            this.mColumnHeaderVm.HasMultiLineText = false;
            this.mColumnHeaderVm.HasRadioButton = false;
            this.mColumnHeaderVm.HdrColumnImageCount = 1;
            this.mColumnHeaderVm.HdrImageIndex = 0;
            this.mColumnHeaderVm.HeaderImage = null;
            this.mColumnHeaderVm.Hidden = false;
            this.mColumnHeaderVm.ImageOffset = 4;
            this.mColumnHeaderVm.IntegralHeight = false;
            this.mColumnHeaderVm.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnHeaderVm.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderVm.LinkLabel = false;
            this.mColumnHeaderVm.RadioButtonImage = null;
            this.mColumnHeaderVm.RadioButtonImageCount = 4;
            this.mColumnHeaderVm.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderVm.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mColumnHeaderVm, "mColumnHeaderVm");
            this.mColumnHeaderVm.TextBoxType = EvteTo.CustomControls.TextBoxType.Editbox;
            this.mColumnHeaderVm.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderVm.ValidateValue = false;
            this.mColumnHeaderVm.WidthEx = 140;
            // 
            // mColumnHeaderRestartPriority
            // 
            this.mColumnHeaderRestartPriority.AllowDuplicateText = true;
            this.mColumnHeaderRestartPriority.AntiAliasedText = false;
            this.mColumnHeaderRestartPriority.CanCollapseExpand = false;
            this.mColumnHeaderRestartPriority.CanDrag = true;
            this.mColumnHeaderRestartPriority.CanEdit = true;
            this.mColumnHeaderRestartPriority.CanResize = true;
            this.mColumnHeaderRestartPriority.CanSort = true;
            this.mColumnHeaderRestartPriority.CheckBoxImage = null;
            this.mColumnHeaderRestartPriority.CheckBoxImageCount = 5;
            this.mColumnHeaderRestartPriority.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderRestartPriority.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderRestartPriority.CollapseExpandImage = null;
            this.mColumnHeaderRestartPriority.CollapseExpandImageCount = 2;
            this.mColumnHeaderRestartPriority.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderRestartPriority.ColumnImage = null;
            this.mColumnHeaderRestartPriority.ColumnImageCount = 1;
            this.mColumnHeaderRestartPriority.ColumnImageCountEx = 1;
            this.mColumnHeaderRestartPriority.ColumnImageEx = null;
            this.mColumnHeaderRestartPriority.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mColumnHeaderRestartPriority.Custom = false;
            this.mColumnHeaderRestartPriority.Disabled = false;
            this.mColumnHeaderRestartPriority.HasCheckBox = false;
            this.mColumnHeaderRestartPriority.HasMultiLineText = false;
            this.mColumnHeaderRestartPriority.HasRadioButton = false;
            this.mColumnHeaderRestartPriority.HdrColumnImageCount = 1;
            this.mColumnHeaderRestartPriority.HdrImageIndex = 0;
            this.mColumnHeaderRestartPriority.HeaderImage = null;
            this.mColumnHeaderRestartPriority.Hidden = false;
            this.mColumnHeaderRestartPriority.ImageOffset = 4;
            this.mColumnHeaderRestartPriority.IntegralHeight = false;
            this.mColumnHeaderRestartPriority.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnHeaderRestartPriority.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderRestartPriority.LinkLabel = false;
            this.mColumnHeaderRestartPriority.RadioButtonImage = null;
            this.mColumnHeaderRestartPriority.RadioButtonImageCount = 4;
            this.mColumnHeaderRestartPriority.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderRestartPriority.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mColumnHeaderRestartPriority, "mColumnHeaderRestartPriority");
            this.mColumnHeaderRestartPriority.TextBoxType = EvteTo.CustomControls.TextBoxType.Combo;
            this.mColumnHeaderRestartPriority.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderRestartPriority.ValidateValue = false;
            this.mColumnHeaderRestartPriority.WidthEx = 120;
            // 
            // mColumnHeaderIsolationResponse
            // 
            this.mColumnHeaderIsolationResponse.AllowDuplicateText = true;
            this.mColumnHeaderIsolationResponse.AntiAliasedText = false;
            this.mColumnHeaderIsolationResponse.CanCollapseExpand = false;
            this.mColumnHeaderIsolationResponse.CanDrag = true;
            this.mColumnHeaderIsolationResponse.CanEdit = true;
            this.mColumnHeaderIsolationResponse.CanResize = true;
            this.mColumnHeaderIsolationResponse.CanSort = true;
            this.mColumnHeaderIsolationResponse.CheckBoxImage = null;
            this.mColumnHeaderIsolationResponse.CheckBoxImageCount = 5;
            this.mColumnHeaderIsolationResponse.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnHeaderIsolationResponse.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderIsolationResponse.CollapseExpandImage = null;
            this.mColumnHeaderIsolationResponse.CollapseExpandImageCount = 2;
            this.mColumnHeaderIsolationResponse.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderIsolationResponse.ColumnImage = null;
            this.mColumnHeaderIsolationResponse.ColumnImageCount = 1;
            this.mColumnHeaderIsolationResponse.ColumnImageCountEx = 1;
            this.mColumnHeaderIsolationResponse.ColumnImageEx = null;
            this.mColumnHeaderIsolationResponse.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Default;
            this.mColumnHeaderIsolationResponse.Custom = false;
            this.mColumnHeaderIsolationResponse.Disabled = false;
            this.mColumnHeaderIsolationResponse.HasCheckBox = false;
            this.mColumnHeaderIsolationResponse.HasMultiLineText = false;
            this.mColumnHeaderIsolationResponse.HasRadioButton = false;
            this.mColumnHeaderIsolationResponse.HdrColumnImageCount = 1;
            this.mColumnHeaderIsolationResponse.HdrImageIndex = 0;
            this.mColumnHeaderIsolationResponse.HeaderImage = null;
            this.mColumnHeaderIsolationResponse.Hidden = false;
            this.mColumnHeaderIsolationResponse.ImageOffset = 4;
            this.mColumnHeaderIsolationResponse.IntegralHeight = false;
            this.mColumnHeaderIsolationResponse.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnHeaderIsolationResponse.LinkColor = System.Drawing.Color.Blue;
            this.mColumnHeaderIsolationResponse.LinkLabel = false;
            this.mColumnHeaderIsolationResponse.RadioButtonImage = null;
            this.mColumnHeaderIsolationResponse.RadioButtonImageCount = 4;
            this.mColumnHeaderIsolationResponse.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderIsolationResponse.SortOrder = System.Windows.Forms.SortOrder.None;
            resources.ApplyResources(this.mColumnHeaderIsolationResponse, "mColumnHeaderIsolationResponse");
            this.mColumnHeaderIsolationResponse.TextBoxType = EvteTo.CustomControls.TextBoxType.Combo;
            this.mColumnHeaderIsolationResponse.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnHeaderIsolationResponse.ValidateValue = false;
            this.mColumnHeaderIsolationResponse.WidthEx = 2000;
            // 
            // ClusterDasPerVmControl
            // 
            this.Controls.Add(this.mListViewVmOptions);
            this.Controls.Add(this.staticLabelTitle);
            resources.ApplyResources(this, "$this");
            this.Name = "ClusterDasPerVmControl";
            this.ResumeLayout(false);

        }
    }
}
