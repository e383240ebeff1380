/*
 * Runs a modal dialog that either builds a new DRS rule or edits an existing DrsRule in place,
 * from a name, an affinity or anti-affinity type, and a list of machines. The caller calls Attach,
 * optionally EditRule, and then shows the form. OnLoad builds a VirtualMachineTable from mDrsRule
 * and mRulesEditor and fills the list box from the table's marked items. Add and Remove change
 * that shared table and list together. OK checks the name and the anti-affinity machine count,
 * then writes edits straight into mDrsRule. For a new rule, the caller calls CreateRuleInfo
 * afterwards to have mRulesEditor add it.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.Util;

using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
    /// <summary>
    /// Dialog that creates a new rule or edits an existing one in place. Call Attach, and EditRule
    /// when editing, before the form loads, because OnLoad builds the machine table from
    /// mRulesEditor and mDrsRule.
    /// </summary>
    internal class ClusterDrsRuleEditControl : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by Attach. It is used to build the machine table and, for new rules, to add the rule
        /// in CreateRuleInfo.
        /// </summary>
        private IClusterRulesEditor mRulesEditor = null;
        /// <summary>
        /// Null means a new rule is being created. Every create-or-edit branch in this class tests
        /// this field.
        /// </summary>
        private DrsRule mDrsRule = null;
        /// <summary>
        /// Holds the same collection object the caller passed to EditRule. When EditRule was never
        /// called it stays null, and ConflictsExisingRuleName then reports no conflict.
        /// </summary>
        private StringCollection mExistingRuleNames = null;
        /// <summary>
        /// Null until EditRule or OnLoad runs. Its marked items are what the list box shows.
        /// </summary>
        private VirtualMachineTable mVirtualMachineTable = null;

        public ClusterDrsRuleEditControl()
        {
            InitializeComponent();

            InitDialog.Hookup(this, new EventHandler(OnInitDialog));
            // Runs after InitializeComponent because it fills mComboBoxRuleType, which
            // InitializeComponent creates.
            InitializeSelf();
        }

        void OnInitDialog(object source, EventArgs args)
        {
            mTextBoxRuleName.Focus();
            // Puts the caret after any prefilled name.
            mTextBoxRuleName.SelectionStart = mTextBoxRuleName.Text.Length;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        public void Attach(IClusterRulesEditor rulesEditor)
        {
            // A null editor only trips the debug assert and is still stored. mButtonAdd_Click then
            // skips the add dialog.
            VpxDebug.Assert(null != rulesEditor);
            mRulesEditor = rulesEditor;
        }

        private void RebuildVirtualMachineTable()
        {
            // Each call replaces the table with a new one built from the current rule and editor,
            // so the previous table object is no longer referenced.
            mVirtualMachineTable = new VirtualMachineTable(mDrsRule, mRulesEditor);
        }

        /// <summary>
        /// Passing null creates a new rule. Otherwise the rule's own name is removed from the
        /// caller's collection so that keeping the same name does not count as a conflict.
        /// </summary>
        public void EditRule(DrsRule drsRule, StringCollection existingNames)
        {
            // This is kept by reference, so the removal below is also visible to
            // ConflictsExisingRuleName.
            mExistingRuleNames = existingNames;

            if (null != drsRule)
            {
                mDrsRule = drsRule;
                
                // Remove the name of the rule being edited
                //   from the list of existing names.
                existingNames.Remove(mDrsRule.GetRuleName());

                // Setting Text raises TextChanged, which re-evaluates the OK button.
                mTextBoxRuleName.Text = mDrsRule.GetRuleName();

                // Changing a ruleset back and forth could cause the editor
                //   to wipe out all the ruleset - do not allow the control
                //   to be changed when editing a ruleset
                mComboBoxRuleType.Enabled = false;

                RebuildVirtualMachineTable();

                PopulateListBoxMachines();

                if (drsRule.GetAffinity())
                {
                    // Index 0 is the affinity item and index 1 the anti-affinity item, as added in
                    // InitializeSelf.
                    mComboBoxRuleType.SelectedItem = mComboBoxRuleType.Items[0];
                }
                else
                {
                    mComboBoxRuleType.SelectedItem = mComboBoxRuleType.Items[1];
                }

                // Changing a ruleset back and forth could cause the editor
                //   to wipe out all the ruleset - do not allow the control
                //   to be changed when editing a ruleset
                mComboBoxRuleType.Enabled = false;
            }
        }

        private void InitializeSelf()
        {
            // EditRule and the default selection rely on this order.
            mComboBoxRuleType.Items.Add(new AffinityRuleItem());
            mComboBoxRuleType.Items.Add(new AntiAffinityRuleItem());

            // A new rule starts as affinity, so the add dialog has no two-machine cap until the
            // user picks anti-affinity.
            mComboBoxRuleType.SelectedItem = mComboBoxRuleType.Items[0];
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event before the table and list are built.
            base.OnLoad (e);

            // For an edit this rebuilds the table EditRule already built. For a new rule mDrsRule
            // is null here.
            RebuildVirtualMachineTable();

            PopulateListBoxMachines();

            // Both buttons are set from the list just filled. With fewer than two machines, OK
            // starts disabled.
            UpdateRemoveButtonEnabled();
            UpdateButtonOKEnabled();
        }

        /// <summary>
        /// The list box always mirrors the table's marked items, so any change to the machines must
        /// go through the Marked flags.
        /// </summary>
        private void PopulateListBoxMachines()
        {
            ICollection markedItems = mVirtualMachineTable.GetMarkedItems();
            // Clearing first means items that are no longer marked drop out. The list box is
            // Sorted, so items show in text order, not table order.
            mListBoxMachines.Items.Clear();
            foreach (object obj in markedItems)
            {
                mListBoxMachines.Items.Add(obj);
            }
            
            UpdateRemoveButtonEnabled();
        }

        /// <summary>
        /// Entries that are not VirtualMachineItem, or have no DrsMachine, are left out of the
        /// rule.
        /// </summary>
        private ICollection GetDrsMachines()
        {
            // For a new rule the machines come from the list box, not from the table.
            ArrayList drsMachines = new ArrayList();
            foreach (object obj in mListBoxMachines.Items)
            {
                VirtualMachineItem item = obj as VirtualMachineItem;
                if (null != item)
                {
                    DrsMachine drsMachine = item.DrsMachine;
                    if (null != drsMachine)
                    {
                        drsMachines.Add(drsMachine);
                    }
                }
            }
            return drsMachines;
        }

        /// <summary>
        /// Only for new rules. It returns null unless the dialog closed with OK, and it passes the
        /// trimmed name that the conflict check used.
        /// </summary>
        public DrsRule CreateRuleInfo()
        {
            if (DialogResult.OK == DialogResult)
            {
                VpxDebug.Assert(null == mDrsRule);

                ICollection drsMachines = GetDrsMachines();

                // The trimmed name is the same one ConflictsExisingRuleName checked on OK.
                string name = mTextBoxRuleName.Text.Trim();

                // For a new rule the combo box is enabled, so its selection decides the type.
                bool affinity = (mComboBoxRuleType.SelectedItem is AffinityRuleItem);

                // The result is whatever the rules editor returns for this machine list, name and
                // type.
                return mRulesEditor.AddRule(drsMachines, true, name, affinity);
            }

            return null;
        }

        /// <summary>
        /// An existing rule's affinity wins over the combo box, which is disabled while editing.
        /// </summary>
        private bool GetRuleAffinity()
        {
            if (null != mDrsRule)
            {
                return mDrsRule.GetAffinity();
            }

            return (mComboBoxRuleType.SelectedItem is AffinityRuleItem);
        }

        /// <summary>
        /// This changes the existing rule object directly, so Cancel must not reach this path.
        /// </summary>
        private void ApplyRuleInfo()
        {
            VpxDebug.Assert(null != mDrsRule);

            if (null != mDrsRule)
            {
                // The name is trimmed the same way it was for the conflict check.
                mDrsRule.SetRuleName(mTextBoxRuleName.Text.Trim());
                // For an existing rule the machines are handled through the table, while
                // GetDrsMachines serves only new rules.
                mVirtualMachineTable.UpdateDrsRuleMachines();
            }
        }

        /// <summary>
        /// Returns the Vm array of an affinity or anti-affinity spec.
        /// </summary>
        private Vmomi.VirtualMachineArray GetVirtualMachineArray(Vmomi.Cluster.RuleInfo ruleInfo)
        {
            Vmomi.VirtualMachineArray array = null;

            // Any other rule type yields null.
            if (ruleInfo is Vmomi.Cluster.AffinityRuleSpec)
            {
                Vmomi.Cluster.AffinityRuleSpec affinity = ruleInfo as Vmomi.Cluster.AffinityRuleSpec;
                array = affinity.Vm;
            }
            else if (ruleInfo is Vmomi.Cluster.AntiAffinityRuleSpec)
            {
                Vmomi.Cluster.AntiAffinityRuleSpec antiAffinity = ruleInfo as Vmomi.Cluster.AntiAffinityRuleSpec;
                array = antiAffinity.Vm;
            }

            return array;
        }

        private void UpdateRemoveButtonEnabled()
        {
            // Clearing the list box drops its selection, which is why PopulateListBoxMachines
            // calls this after every refill.
            mButtonRemove.Enabled = 0 != mListBoxMachines.SelectedItems.Count;
        }

        /// <summary>
        /// The trimmed name is compared, so a name that differs only by surrounding spaces still
        /// conflicts. The match is case-sensitive.
        /// </summary>
        private bool ConflictsExisingRuleName()
        {
            if (null != mExistingRuleNames)
            {
                string ruleName = mTextBoxRuleName.Text.Trim();

                // For example, with names {"web", "db"}, " db " trims to "db" and conflicts, while
                // "DB" does not.
                return mExistingRuleNames.Contains(ruleName);
            }

            return false;
        }

        private void UpdateButtonOKEnabled()
        {
            mButtonOK.Enabled = ValidateUserData();
        }

        private bool ValidateUserData()
        {
            String text = mTextBoxRuleName.Text.Trim();
            // For example, a name of three spaces trims to empty, so OK stays disabled whatever
            // else is set.
            bool nameEnabled = string.Empty != text;
            bool typeEnabled = (null != mComboBoxRuleType.SelectedItem);
            // This needs at least two machines. With one machine in the list, OK stays disabled.
            bool machinesEnabled = (mListBoxMachines.Items.Count > 1);

            return nameEnabled && typeEnabled && machinesEnabled;
        }

        private void mButtonAdd_Click(object sender, EventArgs e)
        {
            VpxDebug.Assert(null != mRulesEditor);
            // With no editor attached, the click changes nothing.
            if (null != mRulesEditor)
            {
                ShowDialog_SelectMachines();
                // The add dialog may have changed the machine count, so the two-machine minimum is
                // checked again.
                UpdateButtonOKEnabled();
            }
        }

        private void ShowDialog_SelectMachines()
        {
            using (ClusterDrsRuleAddVmForm addVmDialog = new ClusterDrsRuleAddVmForm())
            {
                // The add dialog works on the table's collection. The list box is refilled from
                // the table afterwards.
                addVmDialog.AttachVirtualMachineList(mVirtualMachineTable.GetCollection());
                // The minimum of 2 matches ValidateUserData. Anti-affinity rules are capped at 2
                // machines, while affinity rules pass -1.
                addVmDialog.MinimumCheckedCount = 2;
                if (GetRuleAffinity())
                {
                    addVmDialog.MaximumCheckedCount = -1;
                }
                else
                {
                    addVmDialog.MaximumCheckedCount = 2;
                }

                addVmDialog.ShowDialog();

                // The list is rebuilt from the table however the dialog was closed.
                PopulateListBoxMachines();
            }
        }

        private void ShowAntiAffinityWarning()
        {
            string text = Resource.GetString("Rules.ClusterDrsRuleEditControl.IncludeTwoMachines");
            string title = Resource.GetString("Rules.ClusterDrsRuleEditControl.AddVM");
            // The only button is OK, so the returned result is not needed.
            Dialogs.ShowWarning(text, title, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
        }

        private void mButtonRemove_Click(object sender, EventArgs e)
        {
            string title = Resource.GetString("ClusterProperties.DRS.RemoveVMCaption");
            string text = Resource.GetString("ClusterProperties.DRS.RemoveVMWarning");
            // Only Yes removes anything. No leaves both the list and the table unchanged.
            if (DialogResult.Yes == Dialogs.ShowWarning(text, title, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
            {
                RemoveSelectedMachines();
                // Removing can drop the list below two machines. For example, with 2 machines and
                // 1 removed, the count is 1 and OK is disabled.
                UpdateButtonOKEnabled();
            }
        }

        private void RemoveSelectedMachines()
        {
            // With nothing selected the Remove button is disabled, so this guard mostly covers
            // direct calls.
            if (mListBoxMachines.SelectedItems.Count != 0)
            {
                // Copy the selection first, because removing from Items changes SelectedItems
                // during the loop.
                ArrayList selectedItems = new ArrayList(mListBoxMachines.SelectedItems);
                foreach (VirtualMachineItem item in selectedItems)
                {
                    mListBoxMachines.Items.Remove(item);
                    // Unmarking keeps the table in step, so a later PopulateListBoxMachines does
                    // not bring the machine back.
                    item.Marked = false;
                }
            }
        }

        private void mButtonOK_Click(object sender, EventArgs e)
        {
            // The name conflict is checked only on OK, not while OK is being enabled, so the user
            // sees an error instead of a disabled button.
            if (ConflictsExisingRuleName())
            {
                string warningMessage = Resource.GetString("Rules.ClusterDrsRuleEditControl.RuleNameExists");
                // Returning without setting DialogResult keeps the dialog open so the name can be
                // changed.
                Dialogs.ShowError(warningMessage, Text);
                return;
            }

            // Only a new rule can change its type after its machines were added.
            if (null == mDrsRule && !GetRuleAffinity() && mListBoxMachines.Items.Count > 2)
            {
                // For example, a new anti-affinity rule with 3 machines stops here, and the dialog
                // stays open. An edited rule skips this check whatever its count.
                ShowAntiAffinityWarning();
                return;
            }

            // Changes to an existing rule are written here. New rules are built afterwards by the
            // caller through CreateRuleInfo.
            if (null != mDrsRule)
            {
                ApplyRuleInfo();
            }
            // CreateRuleInfo reads this value, so a new rule is built only after this line has
            // run.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mListBoxMachines_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection change can enable or disable Remove.
            UpdateRemoveButtonEnabled();
            UpdateButtonOKEnabled();
        }

        private void mTextBoxRuleName_TextChanged(object sender, EventArgs e)
        {
            // Each keystroke re-checks the name, type and machine count.
            UpdateButtonOKEnabled();
        }

        #region Local Private Data Types

        /// <summary>
        /// ToString gives the combo box text, while the item's class, tested with "is", carries the
        /// rule type.
        /// </summary>
        class AffinityRuleItem
        {
            public override string ToString()
            {
                return mDisplayName;
            }

            /// <summary>
            /// The display text is read from resources when the item is created in InitializeSelf.
            /// </summary>
            string mDisplayName = Resource.GetString("Cluster.AffinityRule");
        }

        /// <summary>
        /// This mirrors AffinityRuleItem. A selected item of this class is what makes
        /// GetRuleAffinity and CreateRuleInfo produce false.
        /// </summary>
        class AntiAffinityRuleItem
        {
            public override string ToString()
            {
                return mDisplayName;
            }

            string mDisplayName = Resource.GetString("Cluster.AntiAffinityRule");
        }

        #endregion


        #region Windows Form Designer generated code
        private System.Windows.Forms.GroupBox staticGroupBoxRuleName;
        private System.Windows.Forms.TextBox mTextBoxRuleName;
        private System.Windows.Forms.GroupBox staticGroupBoxRuleType;
        private System.Windows.Forms.ComboBox mComboBoxRuleType;
        /// <summary>
        /// The list box allows extended multi-selection, which is why RemoveSelectedMachines copies
        /// SelectedItems before changing Items.
        /// </summary>
        private System.Windows.Forms.ListBox mListBoxMachines;
        private System.Windows.Forms.GroupBox staticGroupBoxVirtualMachines;
        /// <summary>
        /// This button has DialogResult Cancel and is the form's CancelButton, so Cancel and Escape
        /// close the dialog without reaching ApplyRuleInfo.
        /// </summary>
        private System.Windows.Forms.Button mButtonCancel;
        /// <summary>
        /// This button is the form's AcceptButton, so Enter runs mButtonOK_Click only while the
        /// button is enabled.
        /// </summary>
        private System.Windows.Forms.Button mButtonOK;
        private System.Windows.Forms.Label staticLabelTitle;
        private System.Windows.Forms.ErrorProvider mRuleNameErrorProvider;
        private EvteTo.CustomControls.PanelEx panelEx1;
        private System.Windows.Forms.Button mButtonRemove;
        private System.Windows.Forms.Button mButtonAdd;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClusterDrsRuleEditControl));
            this.staticGroupBoxRuleName = new System.Windows.Forms.GroupBox();
            this.mTextBoxRuleName = new System.Windows.Forms.TextBox();
            this.staticGroupBoxVirtualMachines = new System.Windows.Forms.GroupBox();
            this.mListBoxMachines = new System.Windows.Forms.ListBox();
            this.mButtonRemove = new System.Windows.Forms.Button();
            this.mButtonAdd = new System.Windows.Forms.Button();
            this.staticGroupBoxRuleType = new System.Windows.Forms.GroupBox();
            this.mComboBoxRuleType = new System.Windows.Forms.ComboBox();
            this.mButtonCancel = new System.Windows.Forms.Button();
            this.mButtonOK = new System.Windows.Forms.Button();
            this.staticLabelTitle = new System.Windows.Forms.Label();
            this.mRuleNameErrorProvider = new System.Windows.Forms.ErrorProvider();
            this.panelEx1 = new EvteTo.CustomControls.PanelEx();
            this.staticGroupBoxRuleName.SuspendLayout();
            this.staticGroupBoxVirtualMachines.SuspendLayout();
            this.staticGroupBoxRuleType.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // staticGroupBoxRuleName
            // 
            this.staticGroupBoxRuleName.AccessibleDescription = resources.GetString("staticGroupBoxRuleName.AccessibleDescription");
            this.staticGroupBoxRuleName.AccessibleName = resources.GetString("staticGroupBoxRuleName.AccessibleName");
            this.staticGroupBoxRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxRuleName.Anchor")));
            this.staticGroupBoxRuleName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxRuleName.BackgroundImage")));
            this.staticGroupBoxRuleName.Controls.Add(this.mTextBoxRuleName);
            this.staticGroupBoxRuleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxRuleName.Dock")));
            this.staticGroupBoxRuleName.Enabled = ((bool)(resources.GetObject("staticGroupBoxRuleName.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.staticGroupBoxRuleName, resources.GetString("staticGroupBoxRuleName.Error"));
            this.staticGroupBoxRuleName.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxRuleName.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.staticGroupBoxRuleName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("staticGroupBoxRuleName.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.staticGroupBoxRuleName, ((int)(resources.GetObject("staticGroupBoxRuleName.IconPadding"))));
            this.staticGroupBoxRuleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxRuleName.ImeMode")));
            this.staticGroupBoxRuleName.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxRuleName.Location")));
            this.staticGroupBoxRuleName.Name = "staticGroupBoxRuleName";
            this.staticGroupBoxRuleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxRuleName.RightToLeft")));
            this.staticGroupBoxRuleName.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxRuleName.Size")));
            this.staticGroupBoxRuleName.TabIndex = ((int)(resources.GetObject("staticGroupBoxRuleName.TabIndex")));
            this.staticGroupBoxRuleName.TabStop = false;
            this.staticGroupBoxRuleName.Text = resources.GetString("staticGroupBoxRuleName.Text");
            this.staticGroupBoxRuleName.Visible = ((bool)(resources.GetObject("staticGroupBoxRuleName.Visible")));
            // 
            // mTextBoxRuleName
            // 
            this.mTextBoxRuleName.AccessibleDescription = resources.GetString("mTextBoxRuleName.AccessibleDescription");
            this.mTextBoxRuleName.AccessibleName = resources.GetString("mTextBoxRuleName.AccessibleName");
            this.mTextBoxRuleName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTextBoxRuleName.Anchor")));
            this.mTextBoxRuleName.AutoSize = ((bool)(resources.GetObject("mTextBoxRuleName.AutoSize")));
            this.mTextBoxRuleName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mTextBoxRuleName.BackgroundImage")));
            this.mTextBoxRuleName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTextBoxRuleName.Dock")));
            this.mTextBoxRuleName.Enabled = ((bool)(resources.GetObject("mTextBoxRuleName.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.mTextBoxRuleName, resources.GetString("mTextBoxRuleName.Error"));
            this.mTextBoxRuleName.Font = ((System.Drawing.Font)(resources.GetObject("mTextBoxRuleName.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.mTextBoxRuleName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mTextBoxRuleName.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.mTextBoxRuleName, ((int)(resources.GetObject("mTextBoxRuleName.IconPadding"))));
            this.mTextBoxRuleName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTextBoxRuleName.ImeMode")));
            this.mTextBoxRuleName.Location = ((System.Drawing.Point)(resources.GetObject("mTextBoxRuleName.Location")));
            this.mTextBoxRuleName.MaxLength = ((int)(resources.GetObject("mTextBoxRuleName.MaxLength")));
            this.mTextBoxRuleName.Multiline = ((bool)(resources.GetObject("mTextBoxRuleName.Multiline")));
            this.mTextBoxRuleName.Name = "mTextBoxRuleName";
            this.mTextBoxRuleName.PasswordChar = ((char)(resources.GetObject("mTextBoxRuleName.PasswordChar")));
            this.mTextBoxRuleName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTextBoxRuleName.RightToLeft")));
            this.mTextBoxRuleName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("mTextBoxRuleName.ScrollBars")));
            this.mTextBoxRuleName.Size = ((System.Drawing.Size)(resources.GetObject("mTextBoxRuleName.Size")));
            this.mTextBoxRuleName.TabIndex = ((int)(resources.GetObject("mTextBoxRuleName.TabIndex")));
            this.mTextBoxRuleName.Text = resources.GetString("mTextBoxRuleName.Text");
            this.mTextBoxRuleName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("mTextBoxRuleName.TextAlign")));
            this.mTextBoxRuleName.Visible = ((bool)(resources.GetObject("mTextBoxRuleName.Visible")));
            this.mTextBoxRuleName.WordWrap = ((bool)(resources.GetObject("mTextBoxRuleName.WordWrap")));
            this.mTextBoxRuleName.TextChanged += new System.EventHandler(this.mTextBoxRuleName_TextChanged);
            // 
            // staticGroupBoxVirtualMachines
            // 
            this.staticGroupBoxVirtualMachines.AccessibleDescription = resources.GetString("staticGroupBoxVirtualMachines.AccessibleDescription");
            this.staticGroupBoxVirtualMachines.AccessibleName = resources.GetString("staticGroupBoxVirtualMachines.AccessibleName");
            this.staticGroupBoxVirtualMachines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxVirtualMachines.Anchor")));
            this.staticGroupBoxVirtualMachines.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxVirtualMachines.BackgroundImage")));
            this.staticGroupBoxVirtualMachines.Controls.Add(this.mListBoxMachines);
            this.staticGroupBoxVirtualMachines.Controls.Add(this.mButtonRemove);
            this.staticGroupBoxVirtualMachines.Controls.Add(this.mButtonAdd);
            this.staticGroupBoxVirtualMachines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxVirtualMachines.Dock")));
            this.staticGroupBoxVirtualMachines.Enabled = ((bool)(resources.GetObject("staticGroupBoxVirtualMachines.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.staticGroupBoxVirtualMachines, resources.GetString("staticGroupBoxVirtualMachines.Error"));
            this.staticGroupBoxVirtualMachines.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxVirtualMachines.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.staticGroupBoxVirtualMachines, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("staticGroupBoxVirtualMachines.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.staticGroupBoxVirtualMachines, ((int)(resources.GetObject("staticGroupBoxVirtualMachines.IconPadding"))));
            this.staticGroupBoxVirtualMachines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxVirtualMachines.ImeMode")));
            this.staticGroupBoxVirtualMachines.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxVirtualMachines.Location")));
            this.staticGroupBoxVirtualMachines.Name = "staticGroupBoxVirtualMachines";
            this.staticGroupBoxVirtualMachines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxVirtualMachines.RightToLeft")));
            this.staticGroupBoxVirtualMachines.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxVirtualMachines.Size")));
            this.staticGroupBoxVirtualMachines.TabIndex = ((int)(resources.GetObject("staticGroupBoxVirtualMachines.TabIndex")));
            this.staticGroupBoxVirtualMachines.TabStop = false;
            this.staticGroupBoxVirtualMachines.Text = resources.GetString("staticGroupBoxVirtualMachines.Text");
            this.staticGroupBoxVirtualMachines.Visible = ((bool)(resources.GetObject("staticGroupBoxVirtualMachines.Visible")));
            // 
            // mListBoxMachines
            // 
            this.mListBoxMachines.AccessibleDescription = resources.GetString("mListBoxMachines.AccessibleDescription");
            this.mListBoxMachines.AccessibleName = resources.GetString("mListBoxMachines.AccessibleName");
            this.mListBoxMachines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListBoxMachines.Anchor")));
            this.mListBoxMachines.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListBoxMachines.BackgroundImage")));
            this.mListBoxMachines.ColumnWidth = ((int)(resources.GetObject("mListBoxMachines.ColumnWidth")));
            this.mListBoxMachines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListBoxMachines.Dock")));
            this.mListBoxMachines.Enabled = ((bool)(resources.GetObject("mListBoxMachines.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.mListBoxMachines, resources.GetString("mListBoxMachines.Error"));
            this.mListBoxMachines.Font = ((System.Drawing.Font)(resources.GetObject("mListBoxMachines.Font")));
            this.mListBoxMachines.HorizontalExtent = ((int)(resources.GetObject("mListBoxMachines.HorizontalExtent")));
            this.mListBoxMachines.HorizontalScrollbar = ((bool)(resources.GetObject("mListBoxMachines.HorizontalScrollbar")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.mListBoxMachines, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mListBoxMachines.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.mListBoxMachines, ((int)(resources.GetObject("mListBoxMachines.IconPadding"))));
            this.mListBoxMachines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListBoxMachines.ImeMode")));
            this.mListBoxMachines.IntegralHeight = ((bool)(resources.GetObject("mListBoxMachines.IntegralHeight")));
            this.mListBoxMachines.ItemHeight = ((int)(resources.GetObject("mListBoxMachines.ItemHeight")));
            this.mListBoxMachines.Location = ((System.Drawing.Point)(resources.GetObject("mListBoxMachines.Location")));
            this.mListBoxMachines.Name = "mListBoxMachines";
            this.mListBoxMachines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListBoxMachines.RightToLeft")));
            this.mListBoxMachines.ScrollAlwaysVisible = ((bool)(resources.GetObject("mListBoxMachines.ScrollAlwaysVisible")));
            this.mListBoxMachines.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.mListBoxMachines.Size = ((System.Drawing.Size)(resources.GetObject("mListBoxMachines.Size")));
            this.mListBoxMachines.Sorted = true;
            this.mListBoxMachines.TabIndex = ((int)(resources.GetObject("mListBoxMachines.TabIndex")));
            this.mListBoxMachines.Visible = ((bool)(resources.GetObject("mListBoxMachines.Visible")));
            this.mListBoxMachines.SelectedIndexChanged += new System.EventHandler(this.mListBoxMachines_SelectedIndexChanged);
            // 
            // mButtonRemove
            // 
            this.mButtonRemove.AccessibleDescription = resources.GetString("mButtonRemove.AccessibleDescription");
            this.mButtonRemove.AccessibleName = resources.GetString("mButtonRemove.AccessibleName");
            this.mButtonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonRemove.Anchor")));
            this.mButtonRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonRemove.BackgroundImage")));
            this.mButtonRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonRemove.Dock")));
            this.mButtonRemove.Enabled = ((bool)(resources.GetObject("mButtonRemove.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.mButtonRemove, resources.GetString("mButtonRemove.Error"));
            this.mButtonRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonRemove.FlatStyle")));
            this.mButtonRemove.Font = ((System.Drawing.Font)(resources.GetObject("mButtonRemove.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.mButtonRemove, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mButtonRemove.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.mButtonRemove, ((int)(resources.GetObject("mButtonRemove.IconPadding"))));
            this.mButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("mButtonRemove.Image")));
            this.mButtonRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonRemove.ImageAlign")));
            this.mButtonRemove.ImageIndex = ((int)(resources.GetObject("mButtonRemove.ImageIndex")));
            this.mButtonRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonRemove.ImeMode")));
            this.mButtonRemove.Location = ((System.Drawing.Point)(resources.GetObject("mButtonRemove.Location")));
            this.mButtonRemove.Name = "mButtonRemove";
            this.mButtonRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonRemove.RightToLeft")));
            this.mButtonRemove.Size = ((System.Drawing.Size)(resources.GetObject("mButtonRemove.Size")));
            this.mButtonRemove.TabIndex = ((int)(resources.GetObject("mButtonRemove.TabIndex")));
            this.mButtonRemove.Text = resources.GetString("mButtonRemove.Text");
            this.mButtonRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonRemove.TextAlign")));
            this.mButtonRemove.Visible = ((bool)(resources.GetObject("mButtonRemove.Visible")));
            this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
            // 
            // mButtonAdd
            // 
            this.mButtonAdd.AccessibleDescription = resources.GetString("mButtonAdd.AccessibleDescription");
            this.mButtonAdd.AccessibleName = resources.GetString("mButtonAdd.AccessibleName");
            this.mButtonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonAdd.Anchor")));
            this.mButtonAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonAdd.BackgroundImage")));
            this.mButtonAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonAdd.Dock")));
            this.mButtonAdd.Enabled = ((bool)(resources.GetObject("mButtonAdd.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.mButtonAdd, resources.GetString("mButtonAdd.Error"));
            this.mButtonAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonAdd.FlatStyle")));
            this.mButtonAdd.Font = ((System.Drawing.Font)(resources.GetObject("mButtonAdd.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.mButtonAdd, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mButtonAdd.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.mButtonAdd, ((int)(resources.GetObject("mButtonAdd.IconPadding"))));
            this.mButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("mButtonAdd.Image")));
            this.mButtonAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonAdd.ImageAlign")));
            this.mButtonAdd.ImageIndex = ((int)(resources.GetObject("mButtonAdd.ImageIndex")));
            this.mButtonAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonAdd.ImeMode")));
            this.mButtonAdd.Location = ((System.Drawing.Point)(resources.GetObject("mButtonAdd.Location")));
            this.mButtonAdd.Name = "mButtonAdd";
            this.mButtonAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonAdd.RightToLeft")));
            this.mButtonAdd.Size = ((System.Drawing.Size)(resources.GetObject("mButtonAdd.Size")));
            this.mButtonAdd.TabIndex = ((int)(resources.GetObject("mButtonAdd.TabIndex")));
            this.mButtonAdd.Text = resources.GetString("mButtonAdd.Text");
            this.mButtonAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonAdd.TextAlign")));
            this.mButtonAdd.Visible = ((bool)(resources.GetObject("mButtonAdd.Visible")));
            this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
            // 
            // staticGroupBoxRuleType
            // 
            this.staticGroupBoxRuleType.AccessibleDescription = resources.GetString("staticGroupBoxRuleType.AccessibleDescription");
            this.staticGroupBoxRuleType.AccessibleName = resources.GetString("staticGroupBoxRuleType.AccessibleName");
            this.staticGroupBoxRuleType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxRuleType.Anchor")));
            this.staticGroupBoxRuleType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxRuleType.BackgroundImage")));
            this.staticGroupBoxRuleType.Controls.Add(this.mComboBoxRuleType);
            this.staticGroupBoxRuleType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxRuleType.Dock")));
            this.staticGroupBoxRuleType.Enabled = ((bool)(resources.GetObject("staticGroupBoxRuleType.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.staticGroupBoxRuleType, resources.GetString("staticGroupBoxRuleType.Error"));
            this.staticGroupBoxRuleType.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxRuleType.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.staticGroupBoxRuleType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("staticGroupBoxRuleType.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.staticGroupBoxRuleType, ((int)(resources.GetObject("staticGroupBoxRuleType.IconPadding"))));
            this.staticGroupBoxRuleType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxRuleType.ImeMode")));
            this.staticGroupBoxRuleType.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxRuleType.Location")));
            this.staticGroupBoxRuleType.Name = "staticGroupBoxRuleType";
            this.staticGroupBoxRuleType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxRuleType.RightToLeft")));
            this.staticGroupBoxRuleType.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxRuleType.Size")));
            this.staticGroupBoxRuleType.TabIndex = ((int)(resources.GetObject("staticGroupBoxRuleType.TabIndex")));
            this.staticGroupBoxRuleType.TabStop = false;
            this.staticGroupBoxRuleType.Text = resources.GetString("staticGroupBoxRuleType.Text");
            this.staticGroupBoxRuleType.Visible = ((bool)(resources.GetObject("staticGroupBoxRuleType.Visible")));
            // 
            // mComboBoxRuleType
            // 
            this.mComboBoxRuleType.AccessibleDescription = resources.GetString("mComboBoxRuleType.AccessibleDescription");
            this.mComboBoxRuleType.AccessibleName = resources.GetString("mComboBoxRuleType.AccessibleName");
            this.mComboBoxRuleType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mComboBoxRuleType.Anchor")));
            this.mComboBoxRuleType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mComboBoxRuleType.BackgroundImage")));
            this.mComboBoxRuleType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mComboBoxRuleType.Dock")));
            this.mComboBoxRuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboBoxRuleType.Enabled = ((bool)(resources.GetObject("mComboBoxRuleType.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.mComboBoxRuleType, resources.GetString("mComboBoxRuleType.Error"));
            this.mComboBoxRuleType.Font = ((System.Drawing.Font)(resources.GetObject("mComboBoxRuleType.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.mComboBoxRuleType, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mComboBoxRuleType.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.mComboBoxRuleType, ((int)(resources.GetObject("mComboBoxRuleType.IconPadding"))));
            this.mComboBoxRuleType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mComboBoxRuleType.ImeMode")));
            this.mComboBoxRuleType.IntegralHeight = ((bool)(resources.GetObject("mComboBoxRuleType.IntegralHeight")));
            this.mComboBoxRuleType.ItemHeight = ((int)(resources.GetObject("mComboBoxRuleType.ItemHeight")));
            this.mComboBoxRuleType.Location = ((System.Drawing.Point)(resources.GetObject("mComboBoxRuleType.Location")));
            this.mComboBoxRuleType.MaxDropDownItems = ((int)(resources.GetObject("mComboBoxRuleType.MaxDropDownItems")));
            this.mComboBoxRuleType.MaxLength = ((int)(resources.GetObject("mComboBoxRuleType.MaxLength")));
            this.mComboBoxRuleType.Name = "mComboBoxRuleType";
            this.mComboBoxRuleType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mComboBoxRuleType.RightToLeft")));
            this.mComboBoxRuleType.Size = ((System.Drawing.Size)(resources.GetObject("mComboBoxRuleType.Size")));
            this.mComboBoxRuleType.TabIndex = ((int)(resources.GetObject("mComboBoxRuleType.TabIndex")));
            this.mComboBoxRuleType.Text = resources.GetString("mComboBoxRuleType.Text");
            this.mComboBoxRuleType.Visible = ((bool)(resources.GetObject("mComboBoxRuleType.Visible")));
            // 
            // mButtonCancel
            // 
            this.mButtonCancel.AccessibleDescription = resources.GetString("mButtonCancel.AccessibleDescription");
            this.mButtonCancel.AccessibleName = resources.GetString("mButtonCancel.AccessibleName");
            this.mButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonCancel.Anchor")));
            this.mButtonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.BackgroundImage")));
            this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonCancel.Dock")));
            this.mButtonCancel.Enabled = ((bool)(resources.GetObject("mButtonCancel.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.mButtonCancel, resources.GetString("mButtonCancel.Error"));
            this.mButtonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonCancel.FlatStyle")));
            this.mButtonCancel.Font = ((System.Drawing.Font)(resources.GetObject("mButtonCancel.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.mButtonCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mButtonCancel.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.mButtonCancel, ((int)(resources.GetObject("mButtonCancel.IconPadding"))));
            this.mButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.Image")));
            this.mButtonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.ImageAlign")));
            this.mButtonCancel.ImageIndex = ((int)(resources.GetObject("mButtonCancel.ImageIndex")));
            this.mButtonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonCancel.ImeMode")));
            this.mButtonCancel.Location = ((System.Drawing.Point)(resources.GetObject("mButtonCancel.Location")));
            this.mButtonCancel.Name = "mButtonCancel";
            this.mButtonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonCancel.RightToLeft")));
            this.mButtonCancel.Size = ((System.Drawing.Size)(resources.GetObject("mButtonCancel.Size")));
            this.mButtonCancel.TabIndex = ((int)(resources.GetObject("mButtonCancel.TabIndex")));
            this.mButtonCancel.Text = resources.GetString("mButtonCancel.Text");
            this.mButtonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.TextAlign")));
            this.mButtonCancel.Visible = ((bool)(resources.GetObject("mButtonCancel.Visible")));
            // 
            // mButtonOK
            // 
            this.mButtonOK.AccessibleDescription = resources.GetString("mButtonOK.AccessibleDescription");
            this.mButtonOK.AccessibleName = resources.GetString("mButtonOK.AccessibleName");
            this.mButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonOK.Anchor")));
            this.mButtonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonOK.BackgroundImage")));
            this.mButtonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonOK.Dock")));
            this.mButtonOK.Enabled = ((bool)(resources.GetObject("mButtonOK.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.mButtonOK, resources.GetString("mButtonOK.Error"));
            this.mButtonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonOK.FlatStyle")));
            this.mButtonOK.Font = ((System.Drawing.Font)(resources.GetObject("mButtonOK.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.mButtonOK, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mButtonOK.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.mButtonOK, ((int)(resources.GetObject("mButtonOK.IconPadding"))));
            this.mButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("mButtonOK.Image")));
            this.mButtonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.ImageAlign")));
            this.mButtonOK.ImageIndex = ((int)(resources.GetObject("mButtonOK.ImageIndex")));
            this.mButtonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonOK.ImeMode")));
            this.mButtonOK.Location = ((System.Drawing.Point)(resources.GetObject("mButtonOK.Location")));
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonOK.RightToLeft")));
            this.mButtonOK.Size = ((System.Drawing.Size)(resources.GetObject("mButtonOK.Size")));
            this.mButtonOK.TabIndex = ((int)(resources.GetObject("mButtonOK.TabIndex")));
            this.mButtonOK.Text = resources.GetString("mButtonOK.Text");
            this.mButtonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.TextAlign")));
            this.mButtonOK.Visible = ((bool)(resources.GetObject("mButtonOK.Visible")));
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // staticLabelTitle
            // 
            this.staticLabelTitle.AccessibleDescription = resources.GetString("staticLabelTitle.AccessibleDescription");
            this.staticLabelTitle.AccessibleName = resources.GetString("staticLabelTitle.AccessibleName");
            this.staticLabelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelTitle.Anchor")));
            this.staticLabelTitle.AutoSize = ((bool)(resources.GetObject("staticLabelTitle.AutoSize")));
            this.staticLabelTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelTitle.Dock")));
            this.staticLabelTitle.Enabled = ((bool)(resources.GetObject("staticLabelTitle.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.staticLabelTitle, resources.GetString("staticLabelTitle.Error"));
            this.staticLabelTitle.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelTitle.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.staticLabelTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("staticLabelTitle.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.staticLabelTitle, ((int)(resources.GetObject("staticLabelTitle.IconPadding"))));
            this.staticLabelTitle.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelTitle.Image")));
            this.staticLabelTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTitle.ImageAlign")));
            this.staticLabelTitle.ImageIndex = ((int)(resources.GetObject("staticLabelTitle.ImageIndex")));
            this.staticLabelTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelTitle.ImeMode")));
            this.staticLabelTitle.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelTitle.Location")));
            this.staticLabelTitle.Name = "staticLabelTitle";
            this.staticLabelTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelTitle.RightToLeft")));
            this.staticLabelTitle.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelTitle.Size")));
            this.staticLabelTitle.TabIndex = ((int)(resources.GetObject("staticLabelTitle.TabIndex")));
            this.staticLabelTitle.Text = resources.GetString("staticLabelTitle.Text");
            this.staticLabelTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelTitle.TextAlign")));
            this.staticLabelTitle.Visible = ((bool)(resources.GetObject("staticLabelTitle.Visible")));
            // 
            // mRuleNameErrorProvider
            // 
            this.mRuleNameErrorProvider.ContainerControl = this;
            this.mRuleNameErrorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("mRuleNameErrorProvider.Icon")));
            // 
            // panelEx1
            // 
            this.panelEx1.AccessibleDescription = resources.GetString("panelEx1.AccessibleDescription");
            this.panelEx1.AccessibleName = resources.GetString("panelEx1.AccessibleName");
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelEx1.Anchor")));
            this.panelEx1.AutoScroll = ((bool)(resources.GetObject("panelEx1.AutoScroll")));
            this.panelEx1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelEx1.AutoScrollMargin")));
            this.panelEx1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelEx1.AutoScrollMinSize")));
            this.panelEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx1.BackgroundImage")));
            this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
            this.panelEx1.Controls.Add(this.staticGroupBoxRuleName);
            this.panelEx1.Controls.Add(this.staticLabelTitle);
            this.panelEx1.Controls.Add(this.staticGroupBoxVirtualMachines);
            this.panelEx1.Controls.Add(this.staticGroupBoxRuleType);
            this.panelEx1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelEx1.Dock")));
            this.panelEx1.Enabled = ((bool)(resources.GetObject("panelEx1.Enabled")));
            this.mRuleNameErrorProvider.SetError(this.panelEx1, resources.GetString("panelEx1.Error"));
            this.panelEx1.Font = ((System.Drawing.Font)(resources.GetObject("panelEx1.Font")));
            this.mRuleNameErrorProvider.SetIconAlignment(this.panelEx1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panelEx1.IconAlignment"))));
            this.mRuleNameErrorProvider.SetIconPadding(this.panelEx1, ((int)(resources.GetObject("panelEx1.IconPadding"))));
            this.panelEx1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelEx1.ImeMode")));
            this.panelEx1.Location = ((System.Drawing.Point)(resources.GetObject("panelEx1.Location")));
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelEx1.RightToLeft")));
            this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
            this.panelEx1.Size = ((System.Drawing.Size)(resources.GetObject("panelEx1.Size")));
            this.panelEx1.TabIndex = ((int)(resources.GetObject("panelEx1.TabIndex")));
            this.panelEx1.Text = resources.GetString("panelEx1.Text");
            this.panelEx1.Visible = ((bool)(resources.GetObject("panelEx1.Visible")));
            // 
            // ClusterDrsRuleEditControl
            // 
            this.AcceptButton = this.mButtonOK;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.mButtonCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.mButtonOK);
            this.Controls.Add(this.mButtonCancel);
            this.Controls.Add(this.panelEx1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ClusterDrsRuleEditControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.staticGroupBoxRuleName.ResumeLayout(false);
            this.staticGroupBoxVirtualMachines.ResumeLayout(false);
            this.staticGroupBoxRuleType.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
