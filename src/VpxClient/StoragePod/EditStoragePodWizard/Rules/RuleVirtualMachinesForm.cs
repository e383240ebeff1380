/*
 * Lists the virtual machines known to a storage pod's rule editor in a filterable grid and lets
 * the user pick the ones an anti-affinity rule should cover, returning them through SelectedVMs
 * and GetSelectedPodEditor. The first constructor builds a pod view around one editor. The second
 * builds a VM view over several editors with a pod combo box and an optional VM being edited.
 * InitBindingList fills mVMsBindingList, which is wrapped by a FilterableBindingList tied to the
 * name-column string filter and bound to the grid. Binding-list changes and the header check box
 * both rebuild mSelectedVMs and then re-evaluate whether OK is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Vmomi.Vm;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules {
   public partial class RuleVirtualMachinesForm : Form {
      /// <summary>
      /// Rebuilt from scratch by SetSelectedVMs from rows marked Selected, so rows whose
      /// VirtualMachine is null never appear here.
      /// </summary>
      readonly List<Vmomi.VirtualMachine> mSelectedVMs;
      readonly EvteTo.CustomControls.GridViewEx.Data.SortableBindingList<VirtualMachinePO> mVMsBindingList;
      readonly EvteTo.CustomControls.GridViewEx.Data.StringPropertyFilter mStringPropertyFilter;
      readonly EvteTo.CustomControls.GridViewEx.Data.FilterableBindingList mDataSource;

      readonly Vmomi.VirtualMachine mVMToEdit;
      readonly PodRuleType mPodRuleType;
      /// <summary>
      /// Not readonly because the combo box handler swaps it; InitBindingList always reads VMs from
      /// whichever editor this currently points at.
      /// </summary>
      IStoragePodConfigImpl mSelectedPodEditor;
      readonly List<IStoragePodConfigImpl> mPodEditors;
      readonly List<string> mStoragePodsDataSource;

      /// <summary>
      /// VM Ids whose rows start ticked; may be null, which InitBindingList checks before using it.
      /// </summary>
      readonly QuabeVia.Utils.Set<string> mPreselectedVMs;
      readonly ViewType mViewType;

      /// <summary>
      /// Only assigned by the VM-view constructor; OnCellFormatting applies it to pinned rows.
      /// </summary>
      readonly System.Drawing.Font mItalicFont;

      public List<Vmomi.VirtualMachine> SelectedVMs {
         get { return mSelectedVMs; }
      }

      /// <summary>
      /// Builds the pod view around a single editor; mSelectStoragePodPanel stays hidden and
      /// mVMToEdit stays null.
      /// </summary>
      public RuleVirtualMachinesForm(IStoragePodConfigImpl podEditor, QuabeVia.Utils.Set<String> preselectedVMs, PodRuleType ruleType) {
         InitializeComponent();

         mSelectStoragePodPanel.Visible = false;
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mPodRuleType = ruleType;
         mSelectedVMs = new List<Vmomi.VirtualMachine>();
         mVMsBindingList = new EvteTo.CustomControls.GridViewEx.Data.SortableBindingList<VirtualMachinePO>();
         mSelectedPodEditor = podEditor;
         mPreselectedVMs = preselectedVMs;
         mViewType = ViewType.Pod;

         //Initialize and bind to data source - string filter and filterable bindindg list
         mStringPropertyFilter = new EvteTo.CustomControls.GridViewEx.Data.StringPropertyFilter();
         mFilterControl.StringPropertyFilter = mStringPropertyFilter;

         //Initialize the filter control
         var filterableColumns = new System.Windows.Forms.DataGridViewColumn[] { mVMNameColumn };
         mFilterControl.SetFilterableColumns(filterableColumns);
         mFilterControl.SetActiveColumns(filterableColumns);

         //Initialize the binding source, linked to the binding list and filter
         mDataSource = new EvteTo.CustomControls.GridViewEx.Data.FilterableBindingList(mVMsBindingList);
         mDataSource.Filter = mStringPropertyFilter;
         mVMGridViewEx.DataSource = mDataSource;

         //Remove selected column
         if (ruleType == PodRuleType.IntraVMAntiAffinity) {
            mVMGridViewEx.Columns.Remove(mSelectedCheckBoxColumn);
         }
         else if (ruleType == PodRuleType.InterVMAntiAffinity) {
            mVMGridViewEx.Columns.Remove(mSelectedRadioButtonColumn);
         }

         InitBindingList();
         SetOKButtonState();
         // Hooked only after the initial InitBindingList, so that first fill does not raise this
         // handler; SetOKButtonState is called directly just above instead.
         this.mVMsBindingList.ListChanged += new ListChangedEventHandler(OnVMsBindingListListChanged);
         this.mSelectedCheckBoxColumn.HeaderCheckBoxStateChanging +=
            new EventHandler<EvteTo.CustomControls.GridViewEx.Columns.CheckBoxStateChangingEventArgs>(OnAllVMsCheckBoxStateChanging);
      }

      /// <summary>
      /// Chains to the pod-view constructor with podEditors[0], so the list must hold at least one
      /// editor. That chained call fills the grid while mVMToEdit is still null and mViewType is
      /// still Pod. The VM-view rows, with the edited VM moved first or an extra current-VM row,
      /// only appear once InitBindingList runs again, as the combo box handler does.
      /// </summary>
      public RuleVirtualMachinesForm(Vmomi.VirtualMachine selectedVM, List<IStoragePodConfigImpl> podEditors, QuabeVia.Utils.Set<String> preselectedVMs, PodRuleType ruleType)
         : this(podEditors[0], preselectedVMs, ruleType) {
         mSelectStoragePodPanel.Visible = true;
         mVMToEdit = selectedVM;
         var font = mVMGridViewEx.DefaultCellStyle.Font;
         mItalicFont = CreateItalicFont(font.FontFamily, font.Size);

         mPodEditors = podEditors;
         mViewType = ViewType.VM;

         mStoragePodsDataSource = new List<String>();
         // Names are added in editor order, so a combo box index also indexes mPodEditors.
         foreach (var podEditor in podEditors) {
            var storagePod = podEditor.StoragePod;
            mStoragePodsDataSource.Add(storagePod.Service.Inventory.GetName(storagePod));
         }
         mStoragePodComboBox.DataSource = mStoragePodsDataSource;
      }

      public IStoragePodConfigImpl GetSelectedPodEditor() {
         return mSelectedPodEditor;
      }

      #region Private Methods

      /// <summary>
      /// Under a Japanese UI culture ("ja") the style falls back to Regular; every other culture
      /// gets Italic.
      /// </summary>
      static System.Drawing.Font CreateItalicFont(System.Drawing.FontFamily family, float size) {
         System.Drawing.FontStyle style = System.Drawing.FontStyle.Italic;
         if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToLower().Equals("ja")) {
            style = System.Drawing.FontStyle.Regular;
         }
         return new System.Drawing.Font(family, size, style);
      }

      /// <summary>
      /// Clears and refills the rows from the current editor's collection. A preselected Id marks
      /// its row Selected, and the row matching mVMToEdit is inserted at index 0 so that it is
      /// shown first.
      /// </summary>
      void InitBindingList() {
         mVMsBindingList.Clear();
         var vmsBindingDictionary = mSelectedPodEditor.StorageRuleEditor.GetVirtualMachinesCollection();
         foreach (var entry in vmsBindingDictionary) {
            var vm = new VirtualMachinePO(entry.Key, entry.Value);

            if (mPreselectedVMs != null && mPreselectedVMs.Contains(entry.Key.Id)) {
               vm.Selected = true;
            }
            if (mVMToEdit != null && mVMToEdit.Id == entry.Key.Id) {
               mVMsBindingList.Insert(0, vm);
            }
            else {
               mVMsBindingList.Add(vm);
            }
         }

         //If the user has opened this form from the vm rule section, add the vm name to the list as the first row
         if (mViewType == ViewType.VM && mVMToEdit == null) {
            var currentVm = new VirtualMachinePO(null, mSelectedPodEditor.StorageRuleEditor.VmName);
            currentVm.Selected = true;
            mVMsBindingList.Insert(0, currentVm);
         }

         SetSelectedVMs();
      }

      /// <summary>
      /// Example: for an inter-VM rule in VM view with no VM to edit and one ticked VM, 1 + 1 = 2
      /// &gt; 1, so OK is enabled. The same tick in pod view gives 1, which leaves OK disabled.
      /// Rule types other than the two checked here never enable it.
      /// </summary>
      void SetOKButtonState() {
         int numVMsToExclude = 0;
         if (mViewType == ViewType.VM && mVMToEdit == null)
            numVMsToExclude = 1;

         numVMsToExclude += mSelectedVMs.Count;

         //IntraVM rules require at least one VM, while Inter VM rules require at least two VMs
         mOKButtton.Enabled = ((mPodRuleType == PodRuleType.IntraVMAntiAffinity) && (numVMsToExclude > 0)) ||
                              ((mPodRuleType == PodRuleType.InterVMAntiAffinity) && (numVMsToExclude > 1));
      }

      void SetSelectedVMs() {
         mSelectedVMs.Clear();
         foreach (VirtualMachinePO virtualMachinePO in mVMsBindingList) {
            if (virtualMachinePO.Selected && virtualMachinePO.VirtualMachine != null) {
               mSelectedVMs.Add(virtualMachinePO.VirtualMachine);
            }
         }
      }
      #endregion

      #region Events
      /// <summary>
      /// Only ItemChanged events rebuild the selection; adds, removals and resets only re-evaluate
      /// the OK button.
      /// </summary>
      void OnVMsBindingListListChanged(object sender, ListChangedEventArgs e) {
         if (e.ListChangedType.Equals(ListChangedType.ItemChanged)) {
            SetSelectedVMs();
         }
         SetOKButtonState();
      }

      /// <summary>
      /// Pinned rows (no VM, or the VM being edited) are drawn italic and dark grey. Only their
      /// check-box cell is made read-only, so the user cannot untick them there.
      /// </summary>
      void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
         VirtualMachinePO clusterRuleVmPo = (VirtualMachinePO)mVMGridViewEx.Rows[e.RowIndex].DataBoundItem;

         // VM name in italics and "check box" is un selectable if the row has no VM or is the VM being edited
         if ((clusterRuleVmPo.VirtualMachine == null) ||
            ((mVMToEdit != null) && clusterRuleVmPo.VirtualMachine.Id.Equals(mVMToEdit.Id))) {
            e.CellStyle.Font = mItalicFont;
            e.CellStyle.ForeColor = System.Drawing.SystemColors.ControlDarkDark;

            // "check box" in column 1 shows a tick and is un selectable for the current VM being edited.
            // or the current vm row in "vm rule" section.
            if (e.ColumnIndex == mSelectedCheckBoxColumn.Index) {
               EvteTo.CustomControls.GridViewEx.Columns.GridViewExCheckBoxCell cell =
                  (EvteTo.CustomControls.GridViewEx.Columns.GridViewExCheckBoxCell)mVMGridViewEx.Rows[e.RowIndex].Cells[e.ColumnIndex];
               cell.ReadOnly = true;
            }
         }
      }


      void OnStoragePodComboBoxSelectedIndexChanged(object sender, EventArgs e) {
         // Relies on mStoragePodsDataSource having been built in the same order as mPodEditors;
         // the rows are rebuilt for the newly chosen pod.
         this.mSelectedPodEditor = this.mPodEditors[mStoragePodComboBox.SelectedIndex];
         InitBindingList();
         SetOKButtonState();
      }

      /// <summary>
      /// Cancels the header's own state change and applies it to each row by hand. Only
      /// CheckedNormal counts as selecting, and any other new state clears the rows. The selection
      /// and the OK state are then recomputed once at the end.
      /// </summary>
      void OnAllVMsCheckBoxStateChanging(object sender, EvteTo.CustomControls.GridViewEx.Columns.CheckBoxStateChangingEventArgs e) {
         e.Cancel = true;

         //Remove the event handlers to avoid infinite loop
         mVMsBindingList.ListChanged -= OnVMsBindingListListChanged;

         bool areVMsSelected = false;
         if (e.NewState == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal) {
            areVMsSelected = true;
         }

         foreach (VirtualMachinePO clusterRuleVmPO in mVMsBindingList) {
            // The row without a VM and the VM being edited always stay selected
            if ((clusterRuleVmPO.VirtualMachine == null) || mVMToEdit != null &&
               (clusterRuleVmPO.VirtualMachine.Id.Equals(mVMToEdit.Id))) {
               clusterRuleVmPO.Selected = true;
            }
            else {
               clusterRuleVmPO.Selected = areVMsSelected;
            }
         }

         //Restore the event handlers
         mVMsBindingList.ListChanged += OnVMsBindingListListChanged;

         SetSelectedVMs();
         SetOKButtonState();
      }

      #endregion
   }
}
