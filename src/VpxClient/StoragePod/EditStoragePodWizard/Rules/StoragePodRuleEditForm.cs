/*
 * Runs a modal dialog that creates a new storage pod rule or edits an existing one, for three
 * kinds of rule: intra-VM affinity, intra-VM anti-affinity over virtual disks, and inter-VM
 * anti-affinity over virtual machines. The rule-type combo sets the layout and empties the working
 * disk and VM collections. The Add and Remove buttons change those collections through picker
 * dialogs, and the grid's binding list is rebuilt from them after each change. The pod editors
 * given to Attach are read by the pickers and by rule creation, and EditRule loads a rule before
 * the form is shown for editing. On OK a validator runs, then the edited rule is updated in place
 * or a new rule is added through a pod editor, and the form closes with DialogResult.OK so the
 * caller can read Rule and SelectedPodEditor.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls.GridViewEx.Columns;
using EvteTo.CustomControls.GridViewEx.Data;
using EvteTo.CustomControls.GridViewEx.Painters;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
    internal class StoragePodRuleEditForm : Form
    {

        #region Members

        /// <summary>
        /// The rule being edited, or the one returned by AddRule for a new rule. It stays null
        /// until EditRule or CreateRuleInfo sets it, which is why RuleNameExists, ApplyRuleInfo and
        /// the disk picker test it.
        /// </summary>
        private StorageRule mRule;
        private readonly ViewType mViewType;
        /// <summary>
        /// Set only by EditRule; on OK it chooses between ApplyRuleInfo and CreateRuleInfo.
        /// </summary>
        private bool mIsInEditMode;
        private PodRuleType mSelectedRuleType;
        /// <summary>
        /// Rows shown in the grid. They are rebuilt from mRuleVirtualDisks or mRuleVirtualMachines
        /// after every change rather than edited row by row.
        /// </summary>
        private readonly SortableBindingList<BasePO> mBindingList;
        /// <summary>
        /// The VM whose disks an intra-VM rule covers. It comes from the constructor, from the
        /// first VM of an edited intra-VM anti-affinity rule, or from a picker dialog's choice.
        /// </summary>
        private Vmomi.VirtualMachine mSelectedVM;
        /// <summary>
        /// Working set of disks for an intra-VM anti-affinity rule, keyed by an int disk key. A
        /// value may be null, and the grid row is then built from the key alone.
        /// </summary>
        private Dictionary<int, Vmomi.Vm.Device.VirtualDiskId> mRuleVirtualDisks;
        private List<Vmomi.VirtualMachine> mRuleVirtualMachines;
        /// <summary>
        /// Editors of the pods the rule can live in. Attach replaces this list, and the pickers in
        /// Pod view always index its first entry.
        /// </summary>
        private List<IStoragePodConfigImpl> mPodEditors;
        /// <summary>
        /// The pod editor through which the rule is added or shown. It is set by EditRule, by a
        /// picker dialog, or by CreateRuleInfo.
        /// </summary>
        private IStoragePodConfigImpl mSelectedPodEditor;

        private IContainer components = null;
        private GroupBox mRuleNameGroupBox;
        private TextBox mRuleNameTextBox;
        private GroupBox mRuleTypeGroupBox;
        private ComboBox mRuleTypeComboBox;
        private GroupBox mVirtualDisksGroupBox;
        private Button mButtonRemove;
        private Button mButtonAdd;
        private Button mButtonOK;
        private Button mButtonCancel;
        private Panel mMainPanel;
        private Label mIntroLabel;
        private Panel mBottomPanel;
        private EvteTo.CustomControls.GridViewEx.GridViewEx mSelectedObjectsList;
        private GridViewExTextImageColumn mNameColumn;

        #endregion

        #region Types

        /// <summary>
        /// Combo box entry that pairs a rule type with its localized label; the combo shows the
        /// label through ToString.
        /// </summary>
        private class RuleItem
        {
            /// <summary>
            /// Stays null for an anti-affinity type when the view type is neither Pod nor VM, and
            /// ToString then returns null.
            /// </summary>
            private readonly string mDisplayName = null;

            private readonly PodRuleType mRuleType;

            #region Overriden routines

            public override string ToString()
            {
                return mDisplayName;
            }

            #endregion

            #region Properties

            public PodRuleType RuleType
            {
                get
                {
                    return mRuleType;
                }
            }
            #endregion

            #region Constructor

            /// <summary>
            /// Picks the label from the rule type and the view. The anti-affinity types have
            /// separate Pod and VM texts, while intra-VM affinity has only a VM text, matching
            /// InitializeRuleTypeCombo, which offers that type only in VM view.
            /// </summary>
            public RuleItem(PodRuleType ruleType, ViewType viewType)
            {
                mRuleType = ruleType;
                switch (mRuleType)
                {
                    case PodRuleType.IntraVMAffinity:
                        mDisplayName = Resource.GetString("VM.IntraVMAffinityRule");
                        break;

                    case PodRuleType.IntraVMAntiAffinity:
                        if (viewType == ViewType.Pod)
                        {
                            mDisplayName = Resource.GetString("Pod.IntraVMAntiAffinityRule");
                        }
                        else if (viewType == ViewType.VM)
                        {
                            mDisplayName = Resource.GetString("VM.IntraVMAntiAffinityRule");
                        }
                        break;
                    case PodRuleType.InterVMAntiAffinity:
                        if (viewType == ViewType.Pod)
                        {
                            mDisplayName = Resource.GetString("Pod.InterVMAntiAffinityRule");
                        }
                        else if (viewType == ViewType.VM)
                        {
                            mDisplayName = Resource.GetString("VM.InterVMAntiAffinityRule");
                        }

                        break;
                }
            }
            #endregion
        }
        #endregion

        #region Properties

        /// <summary>
        /// Names the new or edited rule must not reuse. The constructor swaps this instance for the
        /// caller's collection, so the removal done in EditRule also changes the caller's
        /// collection.
        /// </summary>
        private readonly StringCollection mExistingRuleNames = new StringCollection();

        public PodRuleType SelectedRuleType
        {
            get
            {
                return mSelectedRuleType;
            }

            // Besides storing the type, this lays out the list and manages the name box. Intra-VM
            // affinity gets a fixed, read-only name. Leaving that type clears the name only if it
            // still holds that fixed text, so a name the user typed is kept.
            private set
            {
                mSelectedRuleType = value;
                UpdateListForCorrectType();

                if (mSelectedRuleType == PodRuleType.IntraVMAffinity)
                {
                    mRuleNameTextBox.Text = Resource.GetString("VMConfig.SDRSRule.IntraVMAffinity.RuleName");
                    mRuleNameTextBox.ReadOnly = true;
                }
                else
                {
                    if (mRuleNameTextBox.Text == Resource.GetString("VMConfig.SDRSRule.IntraVMAffinity.RuleName"))
                    {
                        mRuleNameTextBox.Text = string.Empty;
                    }

                    mRuleNameTextBox.ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Pod editor tied to the rule after OK, read by callers together with Rule.
        /// </summary>
        public IStoragePodConfigImpl SelectedPodEditor
        {
            get
            {
                return mSelectedPodEditor;
            }
        }

        /// <summary>
        /// After OK, the created or edited rule; it stays null if no rule was created.
        /// </summary>
        public StorageRule Rule
        {
            get
            {
                return mRule;
            }
        }
        #endregion

        #region Constructors

        public StoragePodRuleEditForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Main constructor; the parameterless one only builds the controls and leaves the
        /// collections null.
        /// </summary>
        public StoragePodRuleEditForm(StringCollection existingNames, ViewType viewType, Vmomi.VirtualMachine vm)
            : this()
        {
            mExistingRuleNames = existingNames;
            mViewType = viewType;
            mBindingList = new SortableBindingList<BasePO>();
            mSelectedObjectsList.DataSource = mBindingList;
            mRuleVirtualDisks = new Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>();
            mRuleVirtualMachines = new List<Vmomi.VirtualMachine>();
            mPodEditors = new List<IStoragePodConfigImpl>();
            // Selecting the first combo item here runs OnRuleTypeComboBoxSelectedIndexChanged,
            // which clears the binding list and both working collections, so they are created
            // above first.
            InitializeRuleTypeCombo();
            DialogsDisplayParams.SetDialogDisplayParams(this);
            mSelectedVM = vm;
        }

        #endregion

        #region Routines

        /// <summary>
        /// Replaces the pod editor list. The pickers index its first entry and CreateRuleInfo loops
        /// over it, so it must hold the editors before the user adds items or confirms.
        /// </summary>
        public void Attach(List<IStoragePodConfigImpl> podEditors)
        {
            mPodEditors = podEditors;
        }

        /// <summary>
        /// Adds a new rule through a pod editor's StorageRuleEditor; mRule must still be null.
        /// Intra-VM affinity adds a rule with an empty disk map to every attached editor, leaving
        /// mRule and mSelectedPodEditor on the last one, or mRule null if no editors are attached.
        /// The anti-affinity types add one rule through the editor chosen in the picker dialog.
        /// </summary>
        private void CreateRuleInfo()
        {
            VpxDebug.Assert(mRule == null);
            string ruleName = mRuleNameTextBox.Text.Trim();
            switch (SelectedRuleType)
            {
                case PodRuleType.IntraVMAffinity:
                    foreach (IStoragePodConfigImpl editor in mPodEditors)
                    {
                        mRule = editor.StorageRuleEditor.AddRule(mSelectedVM, new Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>(), true, ruleName, SelectedRuleType);
                        mSelectedPodEditor = editor;
                    }
                    break;

                case PodRuleType.IntraVMAntiAffinity:
                    mRule = mSelectedPodEditor.StorageRuleEditor.AddRule(mSelectedVM, mRuleVirtualDisks, true, ruleName, SelectedRuleType);
                    break;

                case PodRuleType.InterVMAntiAffinity:
                    mRule = mSelectedPodEditor.StorageRuleEditor.AddRule(mRuleVirtualMachines, true, ruleName, SelectedRuleType);
                    break;
            }
        }

        /// <summary>
        /// Loads an existing rule into the form and locks the rule type. The combo item is selected
        /// before InitPreselectedItems because a change of selection runs the type handler, which
        /// empties the working collections. Copying the rule's items afterwards keeps them.
        /// </summary>
        public void EditRule(StorageRule rule, IStoragePodConfigImpl podEditor)
        {
            VpxDebug.Assert(rule != null);
            mIsInEditMode = true;
            mRule = rule;

            //to remove name from existing names, so it doesnt apear as duplicate
            mExistingRuleNames.Remove(mRule.RuleName);

            mRuleNameTextBox.Text = mRule.RuleName;
            mRuleTypeComboBox.Enabled = false;
            mSelectedPodEditor = podEditor;
            // For an intra-VM anti-affinity rule, the first listed VM becomes the VM whose disks
            // are offered.
            if (rule.RuleType == PodRuleType.IntraVMAntiAffinity && rule.VirtualMachines != null && rule.VirtualMachines.Count > 0)
            {
                mSelectedVM = rule.VirtualMachines[0];
            }

            foreach (var item in mRuleTypeComboBox.Items)
            {
                RuleItem checkItem = (RuleItem)item;
                if (checkItem.RuleType == mRule.RuleType)
                {
                    mRuleTypeComboBox.SelectedItem = item;
                    break;
                }
            }
            InitPreselectedItems();
            UpdateButtonOkEnabled();
        }

        /// <summary>
        /// Copies the edited rule's disks or VMs into the working collections, so Remove and the
        /// pickers change copies until ApplyRuleInfo writes them back. Intra-VM affinity has no
        /// items to copy.
        /// </summary>
        private void InitPreselectedItems()
        {
            if (mSelectedRuleType == PodRuleType.IntraVMAntiAffinity)
            {
                mRuleVirtualDisks = new Dictionary<int, Vmomi.Vm.Device.VirtualDiskId>(mRule.VirtualDisks);
                PopulateVirtualDisksList();
            }
            else if (mSelectedRuleType == PodRuleType.InterVMAntiAffinity)
            {
                mRuleVirtualMachines.Clear();
                foreach (Vmomi.VirtualMachine vm in mRule.VirtualMachines)
                {
                    mRuleVirtualMachines.Add(vm);
                }
                PopulateVirtualMachinesList();
            }
        }

        /// <summary>
        /// VM view lists intra-VM affinity first, which makes it the default there; Pod view
        /// defaults to intra-VM anti-affinity.
        /// </summary>
        private void InitializeRuleTypeCombo()
        {
            if (mViewType == ViewType.VM)
            {
                mRuleTypeComboBox.Items.Add(new RuleItem(PodRuleType.IntraVMAffinity, mViewType));
            }
            mRuleTypeComboBox.Items.Add(new RuleItem(PodRuleType.IntraVMAntiAffinity, mViewType));
            mRuleTypeComboBox.Items.Add(new RuleItem(PodRuleType.InterVMAntiAffinity, mViewType));
            mRuleTypeComboBox.SelectedItem = mRuleTypeComboBox.Items[0];
        }

        /// <summary>
        /// Rebuilds the grid from mRuleVirtualDisks, so mSelectedPodEditor must already be set.
        /// Named entries get their VM and disk names from that editor, and a null entry is shown by
        /// its key under the editor's VmName.
        /// </summary>
        private void PopulateVirtualDisksList()
        {
            mBindingList.Clear();

            foreach (KeyValuePair<int, Vmomi.Vm.Device.VirtualDiskId> pair in mRuleVirtualDisks)
            {
                VirtualDiskPO po;
                if (pair.Value != null)
                {
                    string vmName = mSelectedPodEditor.StorageRuleEditor.GetVmName(pair.Value.Vm);
                    string vdName = mSelectedPodEditor.StorageRuleEditor.GetVirtualDiskName(pair.Value);
                    po = new VirtualDiskPO(pair.Value, vdName, vmName);
                }
                else
                {
                    po = new VirtualDiskPO(pair.Key, mSelectedPodEditor.StorageRuleEditor.VmName);
                }
                mBindingList.Add(po);
            }
        }

        /// <summary>
        /// Rebuilds the grid with one row per VM in mRuleVirtualMachines, in list order.
        /// </summary>
        private void PopulateVirtualMachinesList()
        {
            mBindingList.Clear();
            foreach (Vmomi.VirtualMachine vm in mRuleVirtualMachines)
            {
                VirtualMachinePO po = new VirtualMachinePO(vm);
                mBindingList.Add(po);
            }
        }

        /// <summary>
        /// Writes the form's values onto the rule being edited. The working dictionary or list
        /// itself is assigned to the rule, not a copy, and only the collection that matches the
        /// selected type is written.
        /// </summary>
        private void ApplyRuleInfo()
        {
            //This means there is something wrong with our logic!
            VpxDebug.Assert(mRule != null);
            if (mRule != null)
            {
                mRule.RuleName = mRuleNameTextBox.Text.Trim();
                mRule.RuleType = mSelectedRuleType;
                if (mSelectedRuleType == PodRuleType.IntraVMAntiAffinity)
                {
                    mRule.VirtualDisks = mRuleVirtualDisks;
                }
                else if (mSelectedRuleType == PodRuleType.InterVMAntiAffinity)
                {
                    mRule.VirtualMachines = mRuleVirtualMachines;
                }
            }
        }

        /// <summary>
        /// Decides whether OK is enabled. The trimmed name must not be empty, and the item count
        /// must fit the type. Intra-VM affinity needs no items, and in VM view with no selected VM
        /// one item is enough; otherwise at least two are needed. For example, Pod view with one
        /// disk gives 1 &gt; 1, which is false, while two disks give true.
        /// </summary>
        private bool ValidateUserData()
        {
            bool result = mRuleNameTextBox.Text.Trim() != string.Empty;
            bool result2 = mViewType == ViewType.VM && mSelectedVM == null;
            bool result3 = mSelectedRuleType == PodRuleType.IntraVMAffinity || (result2 && mBindingList.Count >= 1) || mBindingList.Count > 1;
            if (result)
            {
                return result3;
            }
            return false;
        }

        /// <summary>
        /// Lets the user pick disks for an intra-VM anti-affinity rule, passing the keys already
        /// chosen. Pod view always uses the first pod editor and passes the current VM and
        /// existing-rule flag only when a VM is already known. VM view hands all editors to the
        /// dialog and takes back the editor it chose. On OK the dialog's VM and disk map replace
        /// the current ones; on cancel nothing changes.
        /// </summary>
        private void ShowSelectVirtualDisksDialog()
        {
            Set<int> usedKeys = new Set<int>();
            foreach (int key in mRuleVirtualDisks.Keys)
            {
                usedKeys.Add(key);
            }

            if (mViewType == ViewType.Pod)
            {
                if (mSelectedVM != null) // Existing rule
                {
                    mSelectedPodEditor = mPodEditors[0];
                    bool isExistingRule = mRule != null && mRule.ExistingRule;

                    using (VirtualDisksForm diskDialog = new VirtualDisksForm(mSelectedPodEditor, usedKeys,
                                                                              mSelectedVM, isExistingRule))
                    {
                        if (DialogResult.OK == diskDialog.ShowDialog())
                        {
                            mSelectedVM = diskDialog.SelectedVirtualMachine;
                            mRuleVirtualDisks = diskDialog.SelectedDisks;
                            PopulateVirtualDisksList();
                            UpdateButtonOkEnabled();
                        }
                    }
                }
                else
                {
                    mSelectedPodEditor = mPodEditors[0];
                    using (VirtualDisksForm diskDialog = new VirtualDisksForm(mSelectedPodEditor))
                    {
                        if (DialogResult.OK == diskDialog.ShowDialog())
                        {
                            mSelectedVM = diskDialog.SelectedVirtualMachine;
                            mRuleVirtualDisks = diskDialog.SelectedDisks;
                            PopulateVirtualDisksList();
                            UpdateButtonOkEnabled();
                        }
                    }
                }
            }
            else if (mViewType == ViewType.VM)
            {
                bool isExistingRule = mRule != null && mRule.ExistingRule;

                using (VirtualDisksForm diskDialog = new VirtualDisksForm(mPodEditors, usedKeys, mSelectedVM, isExistingRule))
                {
                    if (DialogResult.OK == diskDialog.ShowDialog())
                    {
                        mSelectedPodEditor = diskDialog.GetSelectedPodEditor();
                        mSelectedVM = diskDialog.SelectedVirtualMachine;
                        mRuleVirtualDisks = diskDialog.SelectedDisks;
                        PopulateVirtualDisksList();
                        UpdateButtonOkEnabled();
                    }
                }
            }
        }

        /// <summary>
        /// Removes the grid's selected rows from the working collection of the current type, then
        /// rebuilds the grid from that collection. Rows are cast to the object type that the
        /// matching populate method creates.
        /// </summary>
        private void RemoveSelectedItems()
        {
            object[] items = mSelectedObjectsList.GetSelectedItems();

            if (items.Length > 0)
            {
                if (mSelectedRuleType == PodRuleType.InterVMAntiAffinity)
                {
                    foreach (object item in items)
                    {
                        VirtualMachinePO vmpo = (VirtualMachinePO)item;

                        if (mRuleVirtualMachines.Contains(vmpo.VirtualMachine))
                        {
                            mRuleVirtualMachines.Remove(vmpo.VirtualMachine);
                        }
                    }
                    PopulateVirtualMachinesList();
                }
                else if (mSelectedRuleType == PodRuleType.IntraVMAntiAffinity)
                {
                    foreach (object item in items)
                    {
                        VirtualDiskPO vdpo = (VirtualDiskPO)item;
                        if (mRuleVirtualDisks.ContainsKey(vdpo.DiskId))
                        {
                            mRuleVirtualDisks.Remove(vdpo.DiskId);
                        }
                    }
                    PopulateVirtualDisksList();
                }
            }
        }

        /// <summary>
        /// Lets the user pick VMs for an inter-VM anti-affinity rule, passing the ids already in
        /// the rule plus the selected VM's id as used keys. The dialog's list replaces
        /// mRuleVirtualMachines as a whole. VM view also takes the pod editor the dialog reports,
        /// while Pod view uses the first editor.
        /// </summary>
        private void ShowSelectVirtualMachinesDialog()
        {
            Set<string> usedKeys = new Set<string>();

            foreach (Vmomi.VirtualMachine p in mRuleVirtualMachines)
            {
                usedKeys.Add(p.Id);
            }

            // The Contains check keeps the selected VM's id from being added a second time when
            // that VM is already in the rule.
            if (mSelectedVM != null && !usedKeys.Contains(mSelectedVM.Id))
            {
                usedKeys.Add(mSelectedVM.Id);
            }

            if (mViewType == ViewType.Pod)
            {
                mSelectedPodEditor = mPodEditors[0];
                using (RuleVirtualMachinesForm vmDialog = new RuleVirtualMachinesForm(mSelectedPodEditor, usedKeys, PodRuleType.InterVMAntiAffinity))
                {
                    DialogResult result = vmDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        mRuleVirtualMachines = vmDialog.SelectedVMs;
                        PopulateVirtualMachinesList();
                        UpdateButtonOkEnabled();
                    }
                }
            }
            else if (mViewType == ViewType.VM)
            {
                using (RuleVirtualMachinesForm vmDialog = new RuleVirtualMachinesForm(mSelectedVM, mPodEditors, usedKeys, PodRuleType.InterVMAntiAffinity))
                {
                    DialogResult result = vmDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        mSelectedPodEditor = vmDialog.GetSelectedPodEditor();
                        mRuleVirtualMachines = vmDialog.SelectedVMs;
                        PopulateVirtualMachinesList();
                        UpdateButtonOkEnabled();
                    }
                }
            }
        }

        /// <summary>
        /// Intra-VM affinity hides the whole item group, Add and Remove included. The other types
        /// show it and title the group and the column for disks or for VMs.
        /// </summary>
        private void UpdateListForCorrectType()
        {
            switch (SelectedRuleType)
            {
                case PodRuleType.IntraVMAffinity:
                    mVirtualDisksGroupBox.Visible = false;
                    break;
                case PodRuleType.IntraVMAntiAffinity:
                    mVirtualDisksGroupBox.Visible = true;
                    mVirtualDisksGroupBox.Text = Resource.GetString("Pod.Rule.VirtualDisks");
                    mNameColumn.HeaderText = Resource.GetString("Pod.Rule.VirtualDisks");
                    break;
                case PodRuleType.InterVMAntiAffinity:
                    mVirtualDisksGroupBox.Visible = true;
                    mVirtualDisksGroupBox.Text = Resource.GetString("Pod.Rule.VirtualMachines");
                    mNameColumn.HeaderText = Resource.GetString("Pod.Rule.VirtualMachines");
                    break;
            }
        }

        /// <summary>
        /// Remove is enabled only while at least one grid row is selected.
        /// </summary>
        private void UpdateRemoveButtonEnabled()
        {
            mButtonRemove.Enabled = mSelectedObjectsList.GetSelectedItems().Length > 0;
        }

        private void UpdateButtonOkEnabled()
        {
            mButtonOK.Enabled = ValidateUserData();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Add does nothing for intra-VM affinity, whose item group is hidden in that case.
        /// </summary>
        private void OnButtonAddClick(object sender, EventArgs e)
        {
            if (mSelectedRuleType == PodRuleType.IntraVMAntiAffinity)
            {
                ShowSelectVirtualDisksDialog();
            }
            else if (mSelectedRuleType == PodRuleType.InterVMAntiAffinity)
            {
                ShowSelectVirtualMachinesDialog();
            }
        }

        /// <summary>
        /// Asks for confirmation with a VM or a disk warning depending on the type. Only Yes
        /// removes the rows, then refreshes OK and Remove, because the item count and the selection
        /// have changed.
        /// </summary>
        private void OnButtonRemoveClick(object sender, EventArgs e)
        {
            string messageLocalized;
            string captionLocalized;
            if (SelectedRuleType == PodRuleType.InterVMAntiAffinity)
            {
                captionLocalized = Resource.GetString("ClusterProperties.DRS.RemoveVMCaption");
                messageLocalized = Resource.GetString("ClusterProperties.DRS.RemoveVMWarning");
            }
            else
            {
                captionLocalized = Resource.GetString("ClusterProperties.DRS.RemoveVMDKCaption");
                messageLocalized = Resource.GetString("ClusterProperties.DRS.RemoveVMDKWarning");
            }

            DialogResult dr = VpxClientCommon.Util.Dialogs.ShowWarning(messageLocalized, captionLocalized, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);

            if (dr == DialogResult.Yes)
            {
                RemoveSelectedItems();
                UpdateButtonOkEnabled();
                UpdateRemoveButtonEnabled();
            }
        }

        /// <summary>
        /// Creates a new rule if we are not in an edit mode!
        /// If we are in an edit mode changes are applied directly to the "mRule" object
        /// </summary>
        /// <param name="sender">Standart parameter sender</param>
        /// <param name="e">Standart parameter e</param>
        private void OnButtonOKClick(object sender, EventArgs e)
        {
            string ruleName = mRuleNameTextBox.Text.Trim();
            SDRSRuleValidator validator = new SDRSRuleValidator();

            // The validator sees the state before any rule is created or changed. If it declines,
            // nothing changes and the dialog stays open.
            bool shouldProceedWithCreatingRule = validator.ShouldProceedWithCreatingRule(mSelectedVM, mRule, mSelectedPodEditor, mPodEditors, mRuleVirtualMachines, mSelectedRuleType, mViewType);

            if (shouldProceedWithCreatingRule)
            {
                if (mIsInEditMode)
                {
                    // EditRule removed the rule's own name from the list, so keeping the name
                    // unchanged does not count as a duplicate.
                    if (RuleNameExists(ruleName))
                    {
                        return;
                    }
                    ApplyRuleInfo();
                }
                else
                {
                    //if the name is taken - don't close dialog and add no rule!
                    //(an Intra VM Affinity Rule is created under any name)
                    if (SelectedRuleType != PodRuleType.IntraVMAffinity && RuleNameExists(ruleName))
                    {
                        return;
                    }
                    CreateRuleInfo();
                }
                // Set explicitly because the OK button has DialogResult None and does not close
                // the form on its own.
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Returns true when the name is already taken, which stops OK. For an edited intra-VM
        /// affinity rule it returns true without a message; otherwise it shows an error first. When
        /// a rule is being created, mRule is null, so the error message is always shown.
        /// </summary>
        private bool RuleNameExists(string ruleName)
        {
            if (mExistingRuleNames.Contains(ruleName))
            {
                //Special case for Intra VM Affinity Rule: we use it as a default!
                //If the user tries to create a rule with this name - just create a new one!
                if (mRule != null && mRule.RuleType == PodRuleType.IntraVMAffinity)
                {
                    return true;
                }

                string rulenameExists = Resource.GetString("Rules.ClusterDrsRuleEditControl.RuleNameExists");
                VpxClientCommon.Util.Dialogs.ShowError(rulenameExists, this.Text);

                return true;
            }

            return false;
        }

        private void OnRuleNameTextBoxTextChanged(object sender, EventArgs e)
        {
            UpdateButtonOkEnabled();
        }

        /// <summary>
        /// Setting SelectedRuleType first lays out the form; then the grid and both working
        /// collections are emptied, so items picked for one type never carry over to another. After
        /// EditRule the combo is disabled, so the user cannot change the type of an edited rule.
        /// </summary>
        private void OnRuleTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedRuleType = ((RuleItem)mRuleTypeComboBox.SelectedItem).RuleType;
            mBindingList.Clear();
            mRuleVirtualMachines.Clear();
            mRuleVirtualDisks.Clear();
            UpdateButtonOkEnabled();
            UpdateRemoveButtonEnabled();
        }

        private void OnEntitiesListSelectionChanged(object sender, EventArgs e)
        {
            UpdateRemoveButtonEnabled();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the designer container's components together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls from the form's resources and wires the event handlers.
        /// The grid has one read-only column bound to each row object's Name property. OK has
        /// DialogResult None, so only OnButtonOKClick closes the form that way, while Cancel is the
        /// form's CancelButton and closes it with DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(StoragePodRuleEditForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.mRuleNameGroupBox = new GroupBox();
            this.mRuleNameTextBox = new TextBox();
            this.mRuleTypeGroupBox = new GroupBox();
            this.mRuleTypeComboBox = new ComboBox();
            this.mVirtualDisksGroupBox = new GroupBox();
            this.mSelectedObjectsList = new EvteTo.CustomControls.GridViewEx.GridViewEx();
            this.mNameColumn = new GridViewExTextImageColumn();
            this.mButtonRemove = new Button();
            this.mButtonAdd = new Button();
            this.mButtonOK = new Button();
            this.mButtonCancel = new Button();
            this.mMainPanel = new Panel();
            this.mIntroLabel = new Label();
            this.mBottomPanel = new Panel();
            this.mRuleNameGroupBox.SuspendLayout();
            this.mRuleTypeGroupBox.SuspendLayout();
            this.mVirtualDisksGroupBox.SuspendLayout();
            ((ISupportInitialize)(this.mSelectedObjectsList)).BeginInit();
            this.mMainPanel.SuspendLayout();
            this.mBottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mRuleNameGroupBox
            // 
            this.mRuleNameGroupBox.Controls.Add(this.mRuleNameTextBox);
            resources.ApplyResources(this.mRuleNameGroupBox, "mRuleNameGroupBox");
            this.mRuleNameGroupBox.Name = "mRuleNameGroupBox";
            this.mRuleNameGroupBox.TabStop = false;
            // 
            // mRuleNameTextBox
            // 
            resources.ApplyResources(this.mRuleNameTextBox, "mRuleNameTextBox");
            this.mRuleNameTextBox.Name = "mRuleNameTextBox";
            this.mRuleNameTextBox.TextChanged += new EventHandler(this.OnRuleNameTextBoxTextChanged);
            // 
            // mRuleTypeGroupBox
            // 
            this.mRuleTypeGroupBox.Controls.Add(this.mRuleTypeComboBox);
            resources.ApplyResources(this.mRuleTypeGroupBox, "mRuleTypeGroupBox");
            this.mRuleTypeGroupBox.Name = "mRuleTypeGroupBox";
            this.mRuleTypeGroupBox.TabStop = false;
            // 
            // mRuleTypeComboBox
            // 
            resources.ApplyResources(this.mRuleTypeComboBox, "mRuleTypeComboBox");
            this.mRuleTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mRuleTypeComboBox.Name = "mRuleTypeComboBox";
            this.mRuleTypeComboBox.SelectedIndexChanged += new EventHandler(this.OnRuleTypeComboBoxSelectedIndexChanged);
            // 
            // mVirtualDisksGroupBox
            // 
            this.mVirtualDisksGroupBox.Controls.Add(this.mSelectedObjectsList);
            this.mVirtualDisksGroupBox.Controls.Add(this.mButtonRemove);
            this.mVirtualDisksGroupBox.Controls.Add(this.mButtonAdd);
            resources.ApplyResources(this.mVirtualDisksGroupBox, "mVirtualDisksGroupBox");
            this.mVirtualDisksGroupBox.Name = "mVirtualDisksGroupBox";
            this.mVirtualDisksGroupBox.TabStop = false;
            // 
            // mSelectedObjectsList
            // 
            this.mSelectedObjectsList.AllowUserToAddRows = false;
            this.mSelectedObjectsList.AllowUserToDeleteRows = false;
            this.mSelectedObjectsList.AllowUserToResizeRows = false;
            this.mSelectedObjectsList.BackgroundColor = Color.White;
            this.mSelectedObjectsList.BorderStyle = BorderStyle.Fixed3D;
            this.mSelectedObjectsList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.Transparent;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.mSelectedObjectsList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.mSelectedObjectsList, "mSelectedObjectsList");
            this.mSelectedObjectsList.Columns.AddRange(new DataGridViewColumn[] {
            this.mNameColumn});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.mSelectedObjectsList.DefaultCellStyle = dataGridViewCellStyle2;
            this.mSelectedObjectsList.Name = "mSelectedObjectsList";
            this.mSelectedObjectsList.RowBackgroundColorActive = SystemColors.Window;
            this.mSelectedObjectsList.RowBackgroundColorDisabled = SystemColors.Control;
            this.mSelectedObjectsList.RowBackgroundColorInactive = SystemColors.Window;
            this.mSelectedObjectsList.RowHeadersVisible = false;
            this.mSelectedObjectsList.RowSelectedBorderColorActive = Color.FromArgb(70, 130, 180);
            this.mSelectedObjectsList.RowSelectedBorderColorInactive = Color.FromArgb(76, 134, 183);
            this.mSelectedObjectsList.RowTemplate.Height = 17;
            this.mSelectedObjectsList.SelectedCellBorderColor = Color.FromArgb(0, 0, 255);
            this.mSelectedObjectsList.SelectedRowBackgroundColorActive = Color.FromArgb(176, 196, 222);
            this.mSelectedObjectsList.SelectedRowBackgroundColorInactive = Color.FromArgb(235, 240, 247);
            this.mSelectedObjectsList.SortColumnBackgroundColor = Color.FromArgb(245, 245, 245);
            this.mSelectedObjectsList.SelectionChanged += new EventHandler(this.OnEntitiesListSelectionChanged);
            // 
            // mNameColumn
            // 
            this.mNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.mNameColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.mNameColumn, "mNameColumn");
            this.mNameColumn.ImagePosition = default(PaintPosition);
            this.mNameColumn.Name = "mNameColumn";
            this.mNameColumn.ReadOnly = true;
            this.mNameColumn.TextPosition = default(PaintPosition);
            // 
            // mButtonRemove
            // 
            resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
            this.mButtonRemove.Name = "mButtonRemove";
            this.mButtonRemove.Click += new EventHandler(this.OnButtonRemoveClick);
            // 
            // mButtonAdd
            // 
            resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
            this.mButtonAdd.Name = "mButtonAdd";
            this.mButtonAdd.Click += new EventHandler(this.OnButtonAddClick);
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = DialogResult.None;
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new EventHandler(this.OnButtonOKClick);
            // 
            // mButtonCancel
            // 
            resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
            this.mButtonCancel.DialogResult = DialogResult.Cancel;
            this.mButtonCancel.Name = "mButtonCancel";
            // 
            // mMainPanel
            // 
            this.mMainPanel.BorderStyle = BorderStyle.Fixed3D;
            this.mMainPanel.Controls.Add(this.mVirtualDisksGroupBox);
            this.mMainPanel.Controls.Add(this.mRuleTypeGroupBox);
            this.mMainPanel.Controls.Add(this.mRuleNameGroupBox);
            this.mMainPanel.Controls.Add(this.mIntroLabel);
            resources.ApplyResources(this.mMainPanel, "mMainPanel");
            this.mMainPanel.Name = "mMainPanel";
            // 
            // mIntroLabel
            // 
            resources.ApplyResources(this.mIntroLabel, "mIntroLabel");
            this.mIntroLabel.Name = "mIntroLabel";
            // 
            // mBottomPanel
            // 
            this.mBottomPanel.Controls.Add(this.mButtonOK);
            this.mBottomPanel.Controls.Add(this.mButtonCancel);
            resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
            this.mBottomPanel.Name = "mBottomPanel";
            // 
            // StoragePodRuleEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.mButtonCancel;
            this.Controls.Add(this.mMainPanel);
            this.Controls.Add(this.mBottomPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StoragePodRuleEditForm";
            this.mRuleNameGroupBox.ResumeLayout(false);
            this.mRuleNameGroupBox.PerformLayout();
            this.mRuleTypeGroupBox.ResumeLayout(false);
            this.mVirtualDisksGroupBox.ResumeLayout(false);
            ((ISupportInitialize)(this.mSelectedObjectsList)).EndInit();
            this.mMainPanel.ResumeLayout(false);
            this.mBottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
