/*
 * Edits cluster HA restart and isolation settings: two cluster-wide combo boxes are bound through
 * a ControlBinder to the cluster DAS editor, and a list view shows one row per listed VM with
 * inline combo cells for its own restart priority and isolation response. Calls must come in
 * order: EditExistingCluster is set first, then Attach stores both editors, binds the combos and
 * shows or hides the VM group, and OnLoad initializes the VM editor and fills the list. Inline
 * combo commits go to OnCBSelectedChangedCommited, which writes the chosen value to the VM editor
 * for every selected row and updates each cell through UpdateSubItem. Fault-tolerant VMs are
 * treated differently throughout: secondary VMs get no row, primary VMs cannot pick disabled and
 * keep a fixed isolation response, and multi-row changes pass over FT VMs where noted. Choosing
 * disabled, either for the cluster or for VMs, first asks for confirmation in a Yes/No dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.Util;

using EvteTo.CustomControls;

using VpxClient.Common.ControlBinding;
using VpxClientCommon;
using VpxClient.Common.Util;
using System.Collections.Specialized;


namespace VpxClient.Cluster.ClusterProperties.DAS {
   internal class ClusterDasPerVmControl : System.Windows.Forms.UserControl {

      /// <summary>
      /// Keeps the cluster-wide restart priority and isolation response combos tied to the DAS
      /// editor's values once Attach has bound them.
      /// </summary>
      ControlBinder mControlBinder = new ControlBinder();
      /// <summary>
      /// Starts true, so the per-VM group is shown unless a caller switches to new-cluster mode
      /// before Attach.
      /// </summary>
      private bool mEditExistingCluster = true;

      public ClusterDasPerVmControl() {
         InitializeComponent();

         // Remove the snapshot column
         mListViewVmOptions.RemoveColumn(mColumnHeaderSnapshot);

         mColumnHeaderVm.AddColumnImage(Common.Localization.Resource.GetImage("icons/virtualMachine"));
         mColumnHeaderVm.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mColumnHeaderVm.AddColumnImage(Common.Localization.Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         // The image indexes follow FtType: normal VM, primary FT, secondary FT, in the order
         // added above.
         mColumnHeaderVm.ColumnImageCount = (int)FtType.count;

         this.mListViewVmOptions.GotFocus += new System.EventHandler(this.mListViewVmOptions_GotFocus);
         mListViewVmOptions.EndEdit += new ListViewEditEventHandler(OnEndEdit);
         mListViewVmOptions.CBSelectedChangedCommited += new CBSelectedChangedCommitedEventHandler(OnCBSelectedChangedCommited);

         mComboBoxRestartPriority.SelectionChangeCommitted += new EventHandler(OnRPSelectionChangeCommitted);
      }

      [Description("Whether editing an existing or new cluster."), Category("Behavior")]
      public bool EditExistingCluster {
         get {
            return mEditExistingCluster;
         }
         set {
            // The mode must be set before Attach, because Attach hides or shows the per-VM group
            // from this flag.
            VpxDebug.Assert(mVmEditor == null, "Too late to change mode.");
            mEditExistingCluster = value;
         }
      }

      /// <summary>
      /// Attach the controls to the DAS editors.
      /// </summary>
      public void Attach(IVmAvailabilityEditor editor, IClusterDasEditor clusterDasEditor) {
         // Attach runs once; later calls keep the first editors and bindings.
         if (mDasEditor != null) {
            return;
         }

         // Only the cluster editor is asserted; a null VM editor is allowed, and then OnLoad skips
         // initialization and PopulateVMList adds no rows.
         VpxDebug.Assert(clusterDasEditor != null);
         mDasEditor = clusterDasEditor;
         mVmEditor = editor;

         mControlBinder.Bind(mDasEditor.RestartPriority, this.mComboBoxRestartPriority);
         mControlBinder.Bind(mDasEditor.IsolationResponse, this.mComboBoxIsoResponse);

         // Runs after the editors are stored, so the VM group's visibility matches the mode in
         // force at attach time.
         EnableDisableControls();
      }

      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);
         // Load the data.
         if (mVmEditor != null) {
            // The VM editor is initialized here, not in Attach, so its data loads only when the
            // control is first shown.
            mVmEditor.Initialize();
         }
         PopulateVMList();
      }

      private void PopulateVMList() {
         // A new cluster has no VMs to list; the VM group box is hidden in that mode too.
         if (!mEditExistingCluster || mVmEditor == null) {
            // Returning before RemoveItems leaves the list untouched in new-cluster mode or when
            // no VM editor was attached.
            return;
         }
         // The list is cleared and rebuilt from the editor each time the control loads, so edits
         // live only in the editor.
         mListViewVmOptions.RemoveItems(false);
         mListViewVmOptions.BeginUpdate();

         // One variable serves every combo cell; it is reassigned for the priority cell and again
         // for the isolation cell of each row.
         int selectedIndex = -1;
         for (int index = 0; index < mVmEditor.Count; index++) {
            VpxDebug.Assert(mVmEditor.FtEditor != null, "Null reference of FtEditor");
            // Secondary FT VMs get no row, so a list index can differ from the editor index; each
            // row carries its editor index in its ItemInfo tag.
            if (mVmEditor.FtEditor.IsSecondaryVm(mVmEditor.GetVirtualMachine(index)) == false) {
               ListViewItem item = new ListViewItem();
               item.Tag = new EvteTo.CustomControls.ItemInfo(index);

               // update vm name
               string vmName = mVmEditor.GetMachineName(index);
               bool isPrimary = mVmEditor.FtEditor.IsPrimaryVm(mVmEditor.GetVirtualMachine(index));
               // The chosen type is the image index into the icons added in the constructor, so a
               // primary FT VM shows the primary icon and every other listed VM the normal one.
               int type = isPrimary ? (int)FtType.PrimaryVm : (int)FtType.NormalVm;
               TextObject vmTextObj = 
                  mListViewVmOptions.AddTextSubItem(item, "", 0, vmName);
               vmTextObj.ImageIndex = type;

               // update restart priority
               string priority = mVmEditor.GetRestartPriority(index);
               // A fresh collection per row is needed because a primary VM's list has the disabled
               // entry removed while a normal VM's list keeps it.
               StringCollection priorities = new StringCollection();
               priorities.AddRange(DasPrioritiesLookup.Priorities.ValuesArray());
               if(isPrimary) {
                  // A primary FT VM must not offer "disabled", so its priority list is one entry
                  // shorter than for a normal VM.
                  priorities.Remove(DasPrioritiesLookup.Priorities.Val(Vmomi.Cluster.DasVmSettings.RestartPriority.disabled));
               }
               if (priority == null) {
                  priority = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasVmSettings.RestartPriority.clusterRestartPriority);
               }
               // The stored priority is a server enum name; VcVal maps it to the display text the
               // combo list holds. A null priority is treated as the cluster default.
               selectedIndex = Common.Util.Helper.IndexOf(priorities, DasPrioritiesLookup.Priorities.VcVal(priority));
               VpxDebug.Assert(selectedIndex != -1);
               // An unknown value falls back to the first list entry instead of leaving the combo
               // with no selection.
               if (selectedIndex == -1) {
                  selectedIndex = 0;
               }
               mListViewVmOptions.AddTextSubItem(item, priorities, selectedIndex, PRIORITY_COLUMN,
                     (int)PerVmColumnIndex.PRIORITY);

               // update isolation response
               string response = mVmEditor.GetIsolationResponse(index);
               // The same collection is reused for the isolation column; clearing it also clears
               // the priority list just handed over, unless AddTextSubItem keeps its own copy.
               priorities.Clear();
               if (isPrimary) {
                  // A primary FT VM shows a single fixed response, and the cell is disabled below
                  // so it cannot be changed.
                  priorities.Add(Common.Localization.Resource.GetString("vpxClient.Cluster.EnsureFT"));
                  selectedIndex = 0;
               } else {
                  priorities.AddRange(DasResponseLookup.Response.ValuesArray());
                  if (response == null) {
                     response = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Cluster.DasVmSettings.IsolationResponse.clusterIsolationResponse);
                  }
                  selectedIndex = Common.Util.Helper.IndexOf(priorities, DasResponseLookup.Response.VcVal(response));
                  VpxDebug.Assert(selectedIndex != -1);
                  if (selectedIndex == -1) {
                     selectedIndex = 0;
                  }
               }
               TextObject isoResponseTxtObj = 
                  mListViewVmOptions.AddTextSubItem(item, priorities, selectedIndex, ISOLATION_COLUMN,
                     (int)PerVmColumnIndex.ISOLATION);
               // Primary rows get a read-only isolation cell; every other row is set editable
               // again explicitly.
               if (isPrimary) {
                  isoResponseTxtObj.Disabled = true;
               } else {
                  isoResponseTxtObj.Disabled = false;
               }

               // The row is added only after all its sub items exist; BeginUpdate and EndUpdate
               // around the loop avoid a repaint for each row.
               mListViewVmOptions.Items.Add(item);
            }
         }
         mListViewVmOptions.EndUpdate();
      }

      private DialogResult ShowWarningDialog() {
         String msg = Common.Localization.Resource.GetString("Cluster.Das.PerVmControl.DisableWarning");
         String title = Common.Localization.Resource.GetString("Cluster.Das.PerVmControl.DisableWarning.Title");
         // The second button, No, is the default, so pressing Enter declines and disabling restart
         // needs an explicit Yes.
         DialogResult result = VpxClientCommon.Util.DialogBox.ShowDialog(MessageBoxIcon.Exclamation, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, msg, title);
         return result;
      }


      /// <summary>
      /// Selects a value in one combo cell by text: MultiLineIndex picks the entry in the cell's
      /// list, the sub item text is set to match, and Invalidate repaints the cell.
      /// </summary>
      private void UpdateSubItem(ListViewItem item, int subItemIndex, string value) {
         TextObject textObj = mListViewVmOptions.GetObject(item.SubItems[subItemIndex]) as TextObject;
         if (textObj != null) {
            // A value missing from the cell's own list is ignored, so a primary FT row never shows
            // "disabled".
            int index = textObj.TextList.IndexOf(value);
            if (index != -1) {
               textObj.MultiLineIndex = index;
               item.SubItems[subItemIndex].Text = value;
               textObj.Invalidate();
            }
         }
      }

      /// <summary>
      /// Returns false when there is no FT editor, so without FT data every VM is treated as not
      /// fault tolerant and can be changed.
      /// </summary>
      private bool IsFtVm(int vmIndex) {
         if(mVmEditor.FtEditor != null && mVmEditor.FtEditor.IsFtVm( mVmEditor.GetVirtualMachine(vmIndex)) ) {
            return true;
         }
         return false;
      }

      /// <summary>
      /// The check compares the combo's display text with the display text of disabled, not with a
      /// server enum name.
      /// </summary>
      private void OnRPSelectionChangeCommitted(object sender, System.EventArgs e) {
         // Picking "disabled" for the cluster asks for confirmation; declining puts the combo back
         // to the editor's current selection.
         if (((ComboBox)sender).Text == DasPrioritiesLookup.Priorities.Val(Vmomi.Cluster.DasVmSettings.RestartPriority.disabled)) {
            DialogResult result = ShowWarningDialog();
            if (result != DialogResult.Yes) {
               ((ComboBox)sender).Text = mDasEditor.RestartPriority.SelectedItem.ToString();
            }
         }
      }

      void OnEndEdit(object sender, LabelEditEventArgsEx e) {
         // Every inline label edit is cancelled, so VM names and cells can change only through the
         // combo boxes.
         e.CancelEdit = true;
      }

      void OnCBSelectedChangedCommited(object sender, CBSelectedChangedCommitedEventArgsEx e) {
         VpxDebug.Assert(sender is ComboBoxEx);
         string tag = (string)e.Tag;
         string label = (string)e.Label;
         // The column tag tells which combo committed; the chosen label applies to every selected
         // row, not only the one edited.
         if (tag == ISOLATION_COLUMN) {
            foreach (ListViewItem item in mListViewVmOptions.SelectedItems) {
               // The tag holds the VM editor index stored by PopulateVMList, which is what the
               // editor setters below need.
               int vmIndex = (int)((EvteTo.CustomControls.ItemInfo)item.Tag).Tag;
               // A fault-tolerant VM keeps its fixed isolation response.
               if (IsFtVm(vmIndex)) {
                  continue;
               }
               // VcKey turns the display label back into the server enum name that the editor
               // stores.
               string response = (string)DasResponseLookup.Response.VcKey(label);
               // The cell is updated with the display label while the editor receives the server
               // name from VcKey, so list and editor stay in step.
               UpdateSubItem(item, (int)PerVmColumnIndex.ISOLATION, label);
               mVmEditor.SetIsolationResponse(vmIndex, response);
            }
         } else if (tag == PRIORITY_COLUMN) {
            bool disableRestart = ( label == DasPrioritiesLookup.Priorities.Val(Vmomi.Cluster.DasVmSettings.RestartPriority.disabled));
            if(disableRestart) {
               // One confirmation covers the whole multi-selection; answering No leaves every row
               // unchanged.
               DialogResult result = ShowWarningDialog();
               if(result != DialogResult.Yes) {
                  return;
               }
            }

            // When the label is not disabled the condition below holds for every row, so FT VMs
            // change too; for example three selected rows, one of them FT, all get a new
            // non-disabled priority.
            foreach (ListViewItem item in mListViewVmOptions.SelectedItems) {
               int vmIndex = (int)((EvteTo.CustomControls.ItemInfo)item.Tag).Tag;
               // Disabling restart skips fault-tolerant VMs, so an FT VM in a multi-selection
               // keeps its priority while the others change.
               if ( (!disableRestart || !IsFtVm(vmIndex)) ) {
                  string priority = (string)DasPrioritiesLookup.Priorities.VcKey(label);
                  UpdateSubItem(item, (int)PerVmColumnIndex.PRIORITY, label);
                  mVmEditor.SetRestartPriority(vmIndex, priority);
               }
            }
         }
      }

      private void mListViewVmOptions_GotFocus(object sender, EventArgs e) {
         // Selecting the first row on focus gives keyboard users a current row to edit.
         if (mListViewVmOptions.SelectedItems.Count == 0 && mListViewVmOptions.Items.Count > 0) {
            mListViewVmOptions.Items[0].Selected = true;
         }
      }

      protected override bool ProcessDialogKey(Keys keyData) {
         // Keys the list view handles itself, such as inside an inline combo, are not passed on as
         // dialog keys, so Enter or Escape will not close the owning dialog.
         if (mListViewVmOptions.DoProcessKey(keyData)) {
            // Returning false reports the key as not handled as a dialog key, so the base class
            // and parent form do not act on it.
            return false;
         }
         return base.ProcessDialogKey(keyData);
      }

      protected override void Dispose(bool disposing) {
         if (disposing) {
            // Removing a new delegate instance works because delegate equality compares target and
            // method.
            mListViewVmOptions.EndEdit -= new ListViewEditEventHandler(OnEndEdit);
            mListViewVmOptions.CBSelectedChangedCommited -= new CBSelectedChangedCommitedEventHandler(OnCBSelectedChangedCommited);

            mComboBoxRestartPriority.SelectionChangeCommitted -= new EventHandler(OnRPSelectionChangeCommitted);
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Null until Attach runs; a non-null value is the guard that makes later Attach calls return
      /// early.
      /// </summary>
      private IClusterDasEditor mDasEditor;
      /// <summary>
      /// Set in Attach and may be null; EditExistingCluster asserts it is still null to catch a
      /// mode change after attaching.
      /// </summary>
      private IVmAvailabilityEditor mVmEditor;

      private void EnableDisableControls() {
         // Only the VM group depends on the mode; the host failures group with the cluster-wide
         // combos stays visible in both.
         mVmOptionsGroupBox.Visible = mEditExistingCluster;
      }

      #region [ Private UI code ]
      private System.Windows.Forms.Label staticLabelTitle;

      private EvteTo.CustomControls.ListViewEx mListViewVmOptions;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderVm;
      /// <summary>
      /// Tag strings passed to AddTextSubItem for the priority and isolation cells and compared
      /// with e.Tag in OnCBSelectedChangedCommited to tell the two columns apart.
      /// </summary>
      private const string PRIORITY_COLUMN = "priority";
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderRestartPriority;
      private System.ComponentModel.IContainer components;

      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderIsolationResponse;
      private const string ISOLATION_COLUMN = "isolation";
      private System.Windows.Forms.GroupBox mHostFailuresGroupBox;
      private System.Windows.Forms.ComboBox mComboBoxIsoResponse;
      private System.Windows.Forms.ComboBox mComboBoxRestartPriority;
      private System.Windows.Forms.Label mStaticIsolationResponse;
      private System.Windows.Forms.Label mStaticRestartPriority;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHeaderSnapshot;  // Not used
      private const string SNAPSHOT_COLUMN = "snapshot";                   // Not used
      private System.Windows.Forms.GroupBox mVmOptionsGroupBox;
      private Label StaticClusterSettingLabel;
      private TableLayoutPanel mBaseTableLayoutPanel;
      private TableLayoutPanel mVmListViewtableLayoutPanel;

      /// <summary>
      /// Builds the layout: the base table puts the title in row 0, the host failures group in row
      /// 1 and the VM options group in row 2. The list view gets its columns in the order VM,
      /// restart priority, isolation response, snapshot, and the constructor removes the snapshot
      /// column after this runs. The priority and isolation headers use ComboBox text boxes with
      /// CanEdit and CanEditMultiSelect set, matching the per-cell lists that PopulateVMList
      /// builds, while the VM name column has CanEdit false.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDasPerVmControl));
         this.staticLabelTitle = new System.Windows.Forms.Label();
         this.mListViewVmOptions = new EvteTo.CustomControls.ListViewEx();
         this.mColumnHeaderVm = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderRestartPriority = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderIsolationResponse = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHeaderSnapshot = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mHostFailuresGroupBox = new System.Windows.Forms.GroupBox();
         this.mComboBoxIsoResponse = new System.Windows.Forms.ComboBox();
         this.mComboBoxRestartPriority = new System.Windows.Forms.ComboBox();
         this.mStaticIsolationResponse = new System.Windows.Forms.Label();
         this.mStaticRestartPriority = new System.Windows.Forms.Label();
         this.mVmOptionsGroupBox = new System.Windows.Forms.GroupBox();
         this.mVmListViewtableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.StaticClusterSettingLabel = new System.Windows.Forms.Label();
         this.mBaseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mHostFailuresGroupBox.SuspendLayout();
         this.mVmOptionsGroupBox.SuspendLayout();
         this.mVmListViewtableLayoutPanel.SuspendLayout();
         this.mBaseTableLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticLabelTitle
         // 
         resources.ApplyResources(this.staticLabelTitle, "staticLabelTitle");
         this.staticLabelTitle.Name = "staticLabelTitle";
         this.staticLabelTitle.Click += new System.EventHandler(this.staticLabelTitle_Click);
         // 
         // mListViewVmOptions
         // 
         this.mListViewVmOptions.AllowColumnReorder = true;
         this.mListViewVmOptions.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListViewVmOptions.AntiAliasedText = false;
         this.mListViewVmOptions.ApplyMultiSelectionChanges = false;
         this.mListViewVmOptions.AutoResizeVertical = false;
         this.mListViewVmOptions.AutoSizeColumn = false;
         this.mListViewVmOptions.AutoSizeLastCol = false;
         this.mListViewVmOptions.BackColor = System.Drawing.Color.White;
         this.mListViewVmOptions.CacheFilteredItems = false;
         this.mListViewVmOptions.CanSelectColumn = true;
         this.mListViewVmOptions.CanSelectSubItem = true;
         this.mListViewVmOptions.CanShowHeaderContextMenu = true;
         this.mListViewVmOptions.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewVmOptions.CenterDraw = true;
         this.mListViewVmOptions.ChangeSelectionOnRightClick = true;
         this.mListViewVmOptions.CollapseExpandColumn = null;
         this.mListViewVmOptions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHeaderVm,
            this.mColumnHeaderRestartPriority,
            this.mColumnHeaderIsolationResponse,
            this.mColumnHeaderSnapshot});
         this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderVm);
         this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderRestartPriority);
         this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderIsolationResponse);
         this.mListViewVmOptions.ColumnsEx.Add(this.mColumnHeaderSnapshot);
         this.mListViewVmOptions.ComboBoxAutoSuggest = false;
         this.mListViewVmOptions.DefaultFilterColumns = null;
         this.mListViewVmOptions.DefaultImageColumn = 0;
         this.mListViewVmOptions.DefaultImageColumnIndex = -1;
         this.mListViewVmOptions.DefaultInlineEditColumnIndex = -1;
         this.mListViewVmOptions.DefaultShowFiltering = false;
         this.mListViewVmOptions.DesignProp = true;
         this.mListViewVmOptions.DisplayMessage = "";
         resources.ApplyResources(this.mListViewVmOptions, "mListViewVmOptions");
         this.mListViewVmOptions.DoubleBuffer = true;
         this.mListViewVmOptions.DrawGrid = false;
         this.mListViewVmOptions.EnableClipboardCopying = true;
         this.mListViewVmOptions.EnableContextMenu = true;
         this.mListViewVmOptions.EnableDelete = false;
         this.mListViewVmOptions.EnableDrag = true;
         this.mListViewVmOptions.EnableRename = true;
         this.mListViewVmOptions.EnableSetRedraw = true;
         this.mListViewVmOptions.EnableShowInView = false;
         this.mListViewVmOptions.EnableShowInViewColor = false;
         this.mListViewVmOptions.EnableSubitemSelection = true;
         this.mListViewVmOptions.EndDrag = false;
         this.mListViewVmOptions.EndTrack = true;
         this.mListViewVmOptions.EscapeEdit = false;
         this.mListViewVmOptions.FullRowSelect = true;
         this.mListViewVmOptions.HasEmbeddedControls = false;
         this.mListViewVmOptions.HasFilterControl = false;
         this.mListViewVmOptions.HeaderColumnsWidthProp = "";
         this.mListViewVmOptions.HeaderControlHeight = 17;
         this.mListViewVmOptions.HeaderControlIntegral = 1;
         this.mListViewVmOptions.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListViewVmOptions.InitialExpandState = true;
         this.mListViewVmOptions.InsertItems = false;
         this.mListViewVmOptions.IntegralHeight = false;
         this.mListViewVmOptions.ItemHeight = 17;
         this.mListViewVmOptions.Loading = false;
         this.mListViewVmOptions.MatrixView = false;
         this.mListViewVmOptions.MaxLengthInlineEditing = 80;
         this.mListViewVmOptions.Name = "mListViewVmOptions";
         this.mListViewVmOptions.PropagateCheckboxStates = true;
         this.mListViewVmOptions.RemoveSelectionOnClick = true;
         this.mListViewVmOptions.RemovingItems = false;
         this.mListViewVmOptions.SavePropWhenDestroyed = false;
         this.mListViewVmOptions.SavePropWhenModified = true;
         this.mListViewVmOptions.ShowLines = false;
         this.mListViewVmOptions.SortedColumnProp = "";
         this.mListViewVmOptions.SubitemSelectionIndex = -1;
         this.mListViewVmOptions.TopLevelContextMenu = true;
         this.mListViewVmOptions.UseCompatibleStateImageBehavior = false;
         this.mListViewVmOptions.UseDefaultLinkColor = true;
         this.mListViewVmOptions.UseHeaderFont = true;
         this.mListViewVmOptions.UseInitialExpandState = true;
         this.mListViewVmOptions.View = System.Windows.Forms.View.Details;
         // 
         // mColumnHeaderVm
         // 
         this.mColumnHeaderVm.AllowDuplicateText = true;
         this.mColumnHeaderVm.AntiAliasedText = false;
         this.mColumnHeaderVm.CanCollapseExpand = false;
         this.mColumnHeaderVm.CanDisposeFont = true;
         this.mColumnHeaderVm.CanDrag = true;
         this.mColumnHeaderVm.CanEdit = false;
         this.mColumnHeaderVm.CanEditMultiSelect = false;
         this.mColumnHeaderVm.CanResize = true;
         this.mColumnHeaderVm.CanShowHide = true;
         this.mColumnHeaderVm.CanSort = true;
         this.mColumnHeaderVm.CheckBoxImage = null;
         this.mColumnHeaderVm.CheckBoxImageCount = 5;
         this.mColumnHeaderVm.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
         this.mColumnHeaderVm.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.CollapseExpandImage = null;
         this.mColumnHeaderVm.CollapseExpandImageCount = 2;
         this.mColumnHeaderVm.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnHeaderVm.ColumnImage = null;
         this.mColumnHeaderVm.ColumnImageCount = 1;
         this.mColumnHeaderVm.ColumnImageCountEx = 1;
         this.mColumnHeaderVm.ColumnImageEx = null;
         this.mColumnHeaderVm.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
         this.mColumnHeaderVm.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mColumnHeaderVm.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderVm.LinkLabel = false;
         this.mColumnHeaderVm.RadioButtonImage = null;
         this.mColumnHeaderVm.RadioButtonImageCount = 4;
         this.mColumnHeaderVm.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.Selected = false;
         this.mColumnHeaderVm.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderVm.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderVm, "mColumnHeaderVm");
         this.mColumnHeaderVm.TextBoxType = EvteTo.CustomControls.TextBoxType.Regular;
         this.mColumnHeaderVm.TextEx = "";
         this.mColumnHeaderVm.TextWrap = false;
         this.mColumnHeaderVm.ToolTip = null;
         this.mColumnHeaderVm.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderVm.ValidateValue = false;
         this.mColumnHeaderVm.WidthEx = 120;
         // 
         // mColumnHeaderRestartPriority
         // 
         this.mColumnHeaderRestartPriority.AllowDuplicateText = true;
         this.mColumnHeaderRestartPriority.AntiAliasedText = false;
         this.mColumnHeaderRestartPriority.CanCollapseExpand = false;
         this.mColumnHeaderRestartPriority.CanDisposeFont = true;
         this.mColumnHeaderRestartPriority.CanDrag = true;
         this.mColumnHeaderRestartPriority.CanEdit = true;
         this.mColumnHeaderRestartPriority.CanEditMultiSelect = true;
         this.mColumnHeaderRestartPriority.CanResize = true;
         this.mColumnHeaderRestartPriority.CanShowHide = true;
         this.mColumnHeaderRestartPriority.CanSort = true;
         this.mColumnHeaderRestartPriority.CheckBoxImage = null;
         this.mColumnHeaderRestartPriority.CheckBoxImageCount = 5;
         this.mColumnHeaderRestartPriority.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
         this.mColumnHeaderRestartPriority.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderRestartPriority.CollapseExpandImage = null;
         this.mColumnHeaderRestartPriority.CollapseExpandImageCount = 2;
         this.mColumnHeaderRestartPriority.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderRestartPriority.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnHeaderRestartPriority.ColumnImage = null;
         this.mColumnHeaderRestartPriority.ColumnImageCount = 1;
         this.mColumnHeaderRestartPriority.ColumnImageCountEx = 1;
         this.mColumnHeaderRestartPriority.ColumnImageEx = null;
         this.mColumnHeaderRestartPriority.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
         this.mColumnHeaderRestartPriority.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mColumnHeaderRestartPriority.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderRestartPriority.LinkLabel = false;
         this.mColumnHeaderRestartPriority.RadioButtonImage = null;
         this.mColumnHeaderRestartPriority.RadioButtonImageCount = 4;
         this.mColumnHeaderRestartPriority.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderRestartPriority.Selected = false;
         this.mColumnHeaderRestartPriority.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderRestartPriority.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderRestartPriority, "mColumnHeaderRestartPriority");
         this.mColumnHeaderRestartPriority.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnHeaderRestartPriority.TextEx = "";
         this.mColumnHeaderRestartPriority.TextWrap = false;
         this.mColumnHeaderRestartPriority.ToolTip = null;
         this.mColumnHeaderRestartPriority.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderRestartPriority.ValidateValue = false;
         this.mColumnHeaderRestartPriority.WidthEx = 90;
         // 
         // mColumnHeaderIsolationResponse
         // 
         this.mColumnHeaderIsolationResponse.AllowDuplicateText = true;
         this.mColumnHeaderIsolationResponse.AntiAliasedText = false;
         this.mColumnHeaderIsolationResponse.CanCollapseExpand = false;
         this.mColumnHeaderIsolationResponse.CanDisposeFont = true;
         this.mColumnHeaderIsolationResponse.CanDrag = true;
         this.mColumnHeaderIsolationResponse.CanEdit = true;
         this.mColumnHeaderIsolationResponse.CanEditMultiSelect = true;
         this.mColumnHeaderIsolationResponse.CanResize = true;
         this.mColumnHeaderIsolationResponse.CanShowHide = true;
         this.mColumnHeaderIsolationResponse.CanSort = true;
         this.mColumnHeaderIsolationResponse.CheckBoxImage = null;
         this.mColumnHeaderIsolationResponse.CheckBoxImageCount = 5;
         this.mColumnHeaderIsolationResponse.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
         this.mColumnHeaderIsolationResponse.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIsolationResponse.CollapseExpandImage = null;
         this.mColumnHeaderIsolationResponse.CollapseExpandImageCount = 2;
         this.mColumnHeaderIsolationResponse.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIsolationResponse.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnHeaderIsolationResponse.ColumnImage = null;
         this.mColumnHeaderIsolationResponse.ColumnImageCount = 1;
         this.mColumnHeaderIsolationResponse.ColumnImageCountEx = 1;
         this.mColumnHeaderIsolationResponse.ColumnImageEx = null;
         this.mColumnHeaderIsolationResponse.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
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
         this.mColumnHeaderIsolationResponse.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mColumnHeaderIsolationResponse.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderIsolationResponse.LinkLabel = false;
         this.mColumnHeaderIsolationResponse.RadioButtonImage = null;
         this.mColumnHeaderIsolationResponse.RadioButtonImageCount = 4;
         this.mColumnHeaderIsolationResponse.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIsolationResponse.Selected = false;
         this.mColumnHeaderIsolationResponse.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderIsolationResponse.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderIsolationResponse, "mColumnHeaderIsolationResponse");
         this.mColumnHeaderIsolationResponse.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnHeaderIsolationResponse.TextEx = "";
         this.mColumnHeaderIsolationResponse.TextWrap = false;
         this.mColumnHeaderIsolationResponse.ToolTip = null;
         this.mColumnHeaderIsolationResponse.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderIsolationResponse.ValidateValue = false;
         this.mColumnHeaderIsolationResponse.WidthEx = 100;
         // 
         // mColumnHeaderSnapshot
         // 
         this.mColumnHeaderSnapshot.AllowDuplicateText = true;
         this.mColumnHeaderSnapshot.AntiAliasedText = false;
         this.mColumnHeaderSnapshot.CanCollapseExpand = false;
         this.mColumnHeaderSnapshot.CanDisposeFont = true;
         this.mColumnHeaderSnapshot.CanDrag = true;
         this.mColumnHeaderSnapshot.CanEdit = true;
         this.mColumnHeaderSnapshot.CanEditMultiSelect = true;
         this.mColumnHeaderSnapshot.CanResize = true;
         this.mColumnHeaderSnapshot.CanShowHide = true;
         this.mColumnHeaderSnapshot.CanSort = true;
         this.mColumnHeaderSnapshot.CheckBoxImage = null;
         this.mColumnHeaderSnapshot.CheckBoxImageCount = 5;
         this.mColumnHeaderSnapshot.CheckBoxState = EvteTo.CustomControls.CheckBoxState.NoCheckBox;
         this.mColumnHeaderSnapshot.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderSnapshot.CollapseExpandImage = null;
         this.mColumnHeaderSnapshot.CollapseExpandImageCount = 2;
         this.mColumnHeaderSnapshot.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderSnapshot.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnHeaderSnapshot.ColumnImage = null;
         this.mColumnHeaderSnapshot.ColumnImageCount = 1;
         this.mColumnHeaderSnapshot.ColumnImageCountEx = 1;
         this.mColumnHeaderSnapshot.ColumnImageEx = null;
         this.mColumnHeaderSnapshot.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHeaderSnapshot.Custom = false;
         this.mColumnHeaderSnapshot.Disabled = false;
         this.mColumnHeaderSnapshot.HasCheckBox = false;
         this.mColumnHeaderSnapshot.HasMultiLineText = false;
         this.mColumnHeaderSnapshot.HasRadioButton = false;
         this.mColumnHeaderSnapshot.HdrColumnImageCount = 1;
         this.mColumnHeaderSnapshot.HdrImageIndex = 0;
         this.mColumnHeaderSnapshot.HeaderImage = null;
         this.mColumnHeaderSnapshot.Hidden = false;
         this.mColumnHeaderSnapshot.ImageOffset = 4;
         this.mColumnHeaderSnapshot.IntegralHeight = false;
         this.mColumnHeaderSnapshot.LinkBehavior = EvteTo.CustomControls.LinkBehavior.AlwaysUnderline;
         this.mColumnHeaderSnapshot.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHeaderSnapshot.LinkLabel = false;
         this.mColumnHeaderSnapshot.RadioButtonImage = null;
         this.mColumnHeaderSnapshot.RadioButtonImageCount = 4;
         this.mColumnHeaderSnapshot.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderSnapshot.Selected = false;
         this.mColumnHeaderSnapshot.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHeaderSnapshot.TagEx = null;
         resources.ApplyResources(this.mColumnHeaderSnapshot, "mColumnHeaderSnapshot");
         this.mColumnHeaderSnapshot.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnHeaderSnapshot.TextEx = "";
         this.mColumnHeaderSnapshot.TextWrap = false;
         this.mColumnHeaderSnapshot.ToolTip = null;
         this.mColumnHeaderSnapshot.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHeaderSnapshot.ValidateValue = false;
         this.mColumnHeaderSnapshot.WidthEx = 100;
         // 
         // mHostFailuresGroupBox
         // 
         this.mHostFailuresGroupBox.Controls.Add(this.mComboBoxIsoResponse);
         this.mHostFailuresGroupBox.Controls.Add(this.mComboBoxRestartPriority);
         this.mHostFailuresGroupBox.Controls.Add(this.mStaticIsolationResponse);
         this.mHostFailuresGroupBox.Controls.Add(this.mStaticRestartPriority);
         resources.ApplyResources(this.mHostFailuresGroupBox, "mHostFailuresGroupBox");
         this.mHostFailuresGroupBox.Name = "mHostFailuresGroupBox";
         this.mHostFailuresGroupBox.TabStop = false;
         // 
         // mComboBoxIsoResponse
         // 
         this.mComboBoxIsoResponse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxIsoResponse.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxIsoResponse, "mComboBoxIsoResponse");
         this.mComboBoxIsoResponse.Name = "mComboBoxIsoResponse";
         // 
         // mComboBoxRestartPriority
         // 
         this.mComboBoxRestartPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxRestartPriority.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxRestartPriority, "mComboBoxRestartPriority");
         this.mComboBoxRestartPriority.Name = "mComboBoxRestartPriority";
         // 
         // mStaticIsolationResponse
         // 
         resources.ApplyResources(this.mStaticIsolationResponse, "mStaticIsolationResponse");
         this.mStaticIsolationResponse.Name = "mStaticIsolationResponse";
         // 
         // mStaticRestartPriority
         // 
         resources.ApplyResources(this.mStaticRestartPriority, "mStaticRestartPriority");
         this.mStaticRestartPriority.Name = "mStaticRestartPriority";
         // 
         // mVmOptionsGroupBox
         // 
         this.mVmOptionsGroupBox.Controls.Add(this.mVmListViewtableLayoutPanel);
         resources.ApplyResources(this.mVmOptionsGroupBox, "mVmOptionsGroupBox");
         this.mVmOptionsGroupBox.Name = "mVmOptionsGroupBox";
         this.mVmOptionsGroupBox.TabStop = false;
         // 
         // mVmListViewtableLayoutPanel
         // 
         resources.ApplyResources(this.mVmListViewtableLayoutPanel, "mVmListViewtableLayoutPanel");
         this.mVmListViewtableLayoutPanel.Controls.Add(this.StaticClusterSettingLabel, 0, 0);
         this.mVmListViewtableLayoutPanel.Controls.Add(this.mListViewVmOptions, 0, 1);
         this.mVmListViewtableLayoutPanel.Name = "mVmListViewtableLayoutPanel";
         // 
         // StaticClusterSettingLabel
         // 
         resources.ApplyResources(this.StaticClusterSettingLabel, "StaticClusterSettingLabel");
         this.StaticClusterSettingLabel.Name = "StaticClusterSettingLabel";
         // 
         // mBaseTableLayoutPanel
         // 
         resources.ApplyResources(this.mBaseTableLayoutPanel, "mBaseTableLayoutPanel");
         this.mBaseTableLayoutPanel.Controls.Add(this.staticLabelTitle, 0, 0);
         this.mBaseTableLayoutPanel.Controls.Add(this.mVmOptionsGroupBox, 0, 2);
         this.mBaseTableLayoutPanel.Controls.Add(this.mHostFailuresGroupBox, 0, 1);
         this.mBaseTableLayoutPanel.Name = "mBaseTableLayoutPanel";
         // 
         // ClusterDasPerVmControl
         // 
         this.Controls.Add(this.mBaseTableLayoutPanel);
         resources.ApplyResources(this, "$this");
         this.Name = "ClusterDasPerVmControl";
         this.mHostFailuresGroupBox.ResumeLayout(false);
         this.mHostFailuresGroupBox.PerformLayout();
         this.mVmOptionsGroupBox.ResumeLayout(false);
         this.mVmListViewtableLayoutPanel.ResumeLayout(false);
         this.mVmListViewtableLayoutPanel.PerformLayout();
         this.mBaseTableLayoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      private void staticLabelTitle_Click(object sender, EventArgs e) {

      }
   }
}
