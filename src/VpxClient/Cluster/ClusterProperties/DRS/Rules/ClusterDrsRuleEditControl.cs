/*
 * Runs a modal dialog that creates or edits one cluster DRS rule: either a VM-to-VM affinity or
 * anti-affinity rule built from a list of chosen machines, or a VM-to-host rule built from a VM
 * group, a host group, a group option and, for the split options, an extra FT host group. The
 * caller first calls Attach to supply the rules and groups editors, may call EditRule to load an
 * existing rule, then shows the form. A new rule is built afterwards through CreateRuleInfo, while
 * an edited rule is updated in place when OK is pressed. OnLoad fills both the machine list and
 * the group combo boxes, and each input change revalidates the form to enable OK. Groups created
 * on the groups tab reach this dialog through OnGroupAdded, which extends the cached group arrays
 * and the combo boxes.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Cluster.ClusterProperties.DRS.Groups;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   #region ClusterDrsRuleEditControl

   class ClusterDrsRuleEditControl : Form
   {
      #region Private DrsGroupOptionItem

      /// <summary>
      /// Entry of the group option combo box; the constructor maps each DrsGroupOptions value to
      /// the mandatory and affinity flags that are later handed to the rules editor.
      /// </summary>
      private class DrsGroupOptionItem
      {
         /// <summary>
         /// Leaves the option at its default value MustRunOn (0), with both flags true from the
         /// field initializers.
         /// </summary>
         public DrsGroupOptionItem()
         {
         }
         public DrsGroupOptionItem(DrsGroupOptions option)
         {
            mOption = option;

            // Must options set mandatory and Should options clear it. The two split-FT options
            // keep affinity true like the run-on pair, and only the NotRunOn pair gives affinity
            // false; a value outside the six keeps the initializer defaults (true, true).
            switch (option)
            {
               case DrsGroupOptions.MustRunOn:
                  mMandatory = true;
                  mAffinity = true;
                  break;
               case DrsGroupOptions.ShouldRunOn:
                  mMandatory = false;
                  mAffinity = true;
                  break;
               case DrsGroupOptions.MustSplitFtVms:
                  mMandatory = true;
                  mAffinity = true;
                  break;
               case DrsGroupOptions.ShouldSplitFtVms:
                  mMandatory = false;
                  mAffinity = true;
                  break;
               case DrsGroupOptions.MustNotRunOn:
                  mMandatory = true;
                  mAffinity = false;
                  break;
               case DrsGroupOptions.ShouldNotRunOn:
                  mMandatory = false;
                  mAffinity = false;
                  break;
            }
         }

         public bool Mandatory
         {
            get
            {
               return mMandatory;
            }
         }
         public bool Affinity
         {
            get
            {
               return mAffinity;
            }
         }
         public DrsGroupOptions Option
         {
            get
            {
               return mOption;
            }
         }
         /// <summary>
         /// This text is what the combo box shows and what GetSelectedGroupName returns for the
         /// option, so PopulateVmToHostRuleInfo places it in the info sentence; an unlisted option
         /// shows as an empty string.
         /// </summary>
         public override string ToString()
         {
            string display = string.Empty;
            switch (Option)
            {
               case DrsGroupOptions.MustRunOn:
                  // No format arguments are supplied, so the resource text is used as it stands
                  // and must not hold placeholders.
                  display = String.Format(Localization.Resource.GetString("Cluster.Properties.DrsGroupOptions.MustRunOn"));
                  break;
               case DrsGroupOptions.ShouldRunOn:
                  display = String.Format(Localization.Resource.GetString("Cluster.Properties.DrsGroupOptions.ShouldRunOn"));
                  break;
               case DrsGroupOptions.MustSplitFtVms:
                  display = String.Format(Localization.Resource.GetString("Cluster.Properties.DrsGroupOptions.MustSplitFtVms"));
                  break;
               case DrsGroupOptions.ShouldSplitFtVms:
                  display = String.Format(Localization.Resource.GetString("Cluster.Properties.DrsGroupOptions.ShouldSplitFtVms"));
                  break;
               case DrsGroupOptions.MustNotRunOn:
                  display = String.Format(Localization.Resource.GetString("Cluster.Properties.DrsGroupOptions.MustNotRunOn"));
                  break;
               case DrsGroupOptions.ShouldNotRunOn:
                  display = String.Format(Localization.Resource.GetString("Cluster.Properties.DrsGroupOptions.ShouldNotRunOn"));
                  break;
            }
            return display;
         }

         private DrsGroupOptions mOption;
         /// <summary>
         /// Defaults used when the parameterless constructor runs or the option is unlisted.
         /// </summary>
         private bool mMandatory = true;
         private bool mAffinity = true;
      }

      #endregion

      /// <summary>
      /// The value order matches the order in which PopulateGroupOptionsComboBox adds the items for
      /// a new rule when the FT feature is on, so index 0 of that list is MustRunOn.
      /// </summary>
      public enum DrsGroupOptions
      {
         MustRunOn = 0,
         ShouldRunOn = 1,
         MustSplitFtVms = 2,
         ShouldSplitFtVms = 3,
         MustNotRunOn = 4,
         ShouldNotRunOn = 5,
      }

      #region Constructor

      #region AffinityRuleItem

      /// <summary>
      /// Rule-type combo entry that only carries a localized display name; the dialog tells rule
      /// types apart by testing the entry's class with is, never by its text.
      /// </summary>
      private class AffinityRuleItem
      {
         public AffinityRuleItem()
         {
         }
         public override string ToString()
         {
            return mDisplayName;
         }
         private string mDisplayName = VpxClient.Common.Localization.Resource.GetString("Cluster.AffinityRule");
      }

      #endregion

      #region AntiAffinityRuleItem

      /// <summary>
      /// Second rule-type entry; choosing it gives a VM-to-VM rule with the affinity flag false in
      /// CreateRuleInfo.
      /// </summary>
      private class AntiAffinityRuleItem
      {
         public AntiAffinityRuleItem()
         {
         }
         public override string ToString()
         {
            return mDisplayName;
         }
         private string mDisplayName = VpxClient.Common.Localization.Resource.GetString("Cluster.AntiAffinityRule");
      }

      #endregion

      #region VmHostRuleItem

      /// <summary>
      /// Third rule-type entry; choosing it switches the dialog to the group-based VM-to-host
      /// panel.
      /// </summary>
      private class VmHostRuleItem
      {
         public VmHostRuleItem()
         {
         }
         public override string ToString()
         {
            return mDisplayName;
         }
         private string mDisplayName = VpxClient.Common.Localization.Resource.GetString("Cluster.VmHostRule");
      }

      #endregion

      /// <summary>
      /// Controls must exist before InitializeSelf selects the first rule type, because that
      /// selection raises mComboBoxRuleType_SelectedIndexChanged, which shows the VM panel and
      /// revalidates the form.
      /// </summary>
      public ClusterDrsRuleEditControl()
      {
         InitializeComponent();
         // OnInitDialog puts the caret at the end of the rule name once the dialog is initialized.
         InitDialog.Hookup(this, new EventHandler( this.OnInitDialog ));
         InitializeSelf();
         mInfoPictureBox.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletInfo");

         // Groups created on the groups tab are pushed into this dialog's group arrays and combo
         // boxes.
         mGroupsManagerControl.GroupAdded += OnGroupAdded;

         // Move the info widgets up into the place of the ft host group widgets.
         if (!ReleaseFeatures.DrsFtAffinityRules)
         {
            // With the FT feature off the FT widgets stay hidden, so the info icon and label move
            // up to 5 pixels below the top of the FT label to fill the gap.
            int controlBase = this.staticFtHostGroupLabel.Location.Y + 5;
            mInfoLabel.Location = new Point(mInfoLabel.Location.X, controlBase);
            mInfoPictureBox.Location = new Point(mInfoPictureBox.Location.X, controlBase);
         }
      }

      #endregion

      #region Public Methods

      #region Attach

      /// <summary>
      /// Must run before the form loads: OnLoad, EditRule, the Add button, CreateRuleInfo and
      /// ApplyRuleInfo all read mRulesEditor or mGroupsEditor. The asserts only flag nulls; the
      /// values are stored either way.
      /// </summary>
      public void Attach(
         IClusterRulesEditor rulesEditor,
         IClusterGroupsEditor groupEditor )
      {
         VpxDebug.Assert( null != rulesEditor );
         VpxDebug.Assert( null != groupEditor );

         mRulesEditor = rulesEditor;
         mGroupsEditor = groupEditor;

         // The groups tab gets the same editors, so groups it creates land in the same groups
         // editor this dialog reads from.
         this.mGroupsManagerControl.Attach(rulesEditor, mGroupsEditor);
      }

      #endregion

      #region CreateRuleInfo

      /// <summary>
      /// Called after the dialog closes to build a new rule; it returns null unless the dialog
      /// closed with OK. For a VM-to-host rule it sends the selected group names, with an empty
      /// string where nothing is selected, and the option flags, which stay false when no option is
      /// selected. For a VM-to-VM rule it sends the machines in the list box and whether the
      /// affinity type was chosen. Each result is cast to the rule type that matches the chosen
      /// path.
      /// </summary>
      public DrsRule CreateRuleInfo()
      {
         if ( DialogResult.OK == this.DialogResult )
         {
            // In edit mode OK has already written the changes into the existing rule through
            // ApplyRuleInfo, so no rule must be created here.
            VpxDebug.Assert( null == mDrsRule );

            // Trimmed the same way as in validation and in the duplicate-name check, so "  web  "
            // and "web" count as one name.
            string drsRuleName = mTextBoxRuleName.Text.Trim();
            
            if( mComboBoxRuleType.SelectedItem is VmHostRuleItem)
            {
               string vmGroupName = GetSelectedGroupName(mVmGroupsComboBox.SelectedItem);
               string hostAffinityGroupName = GetSelectedGroupName(mHostGroupsComboBox.SelectedItem);
               // The FT host group name is passed whatever the option; it is the FT combo's
               // current entry, or empty when nothing is selected.
               string ftHostGroupName = GetSelectedGroupName(mFtHostGroupsComboBox.SelectedItem);
               bool mandatory = false;
               bool affinity = false;
               bool ftVmHostRule = false;

               DrsGroupOptionItem currentSelectedItem = mGroupOptionsComboBox.SelectedItem as DrsGroupOptionItem;
               if (currentSelectedItem != null)
               {
                  affinity = currentSelectedItem.Affinity;
                  mandatory = currentSelectedItem.Mandatory;
                  ftVmHostRule = IsFtVmHostRule();
               }

               DrsRuleVmHost localInfo = (DrsRuleVmHost)mRulesEditor.AddRule(vmGroupName, hostAffinityGroupName, ftHostGroupName, true, mandatory, affinity, ftVmHostRule, drsRuleName);
               return localInfo;
            }
            else
            {
               ICollection vmHostDrsMachines = GetDrsMachines();
               // Every non VM-to-host type lands here; affinity is true only for AffinityRuleItem,
               // so AntiAffinityRuleItem sends false.
               bool isAffinity = (mComboBoxRuleType.SelectedItem is AffinityRuleItem);
               DrsRuleVm rule = (DrsRuleVm)mRulesEditor.AddRule(vmHostDrsMachines, true, drsRuleName, isAffinity );
               return rule;
            }
         }
         else
         {
            return null;
         }
      }

      #endregion

      #region EditRule

      /// <summary>
      /// Loads an existing rule into the controls and locks the rule type; with a null rule the
      /// dialog stays in create mode but still uses existingNames for the duplicate check. It needs
      /// Attach to have run, since the table and group rebuilds read both editors.
      /// </summary>
      public void EditRule(
         DrsRule drsRule,
         StringCollection existingNames )
      {
         mExistingRuleNames = existingNames;

         if ( null != drsRule )
         {
            mDrsRule = drsRule;

            // Removes the edited rule's own name so saving it unchanged is not a conflict; this
            // changes the caller's collection.
            existingNames.Remove( mDrsRule.GetRuleName() );
            mTextBoxRuleName.Text = mDrsRule.GetRuleName();
            mComboBoxRuleType.Enabled = false;
            bool vmRuleType = true;
            // Affinity is tested before anti-affinity, and a rule reporting neither is taken as
            // VM-to-host; indices 0, 1 and 2 rely on the order set in InitializeSelf.
            if ( drsRule.GetAffinity() )
            {
               mComboBoxRuleType.SelectedItem = mComboBoxRuleType.Items[0];
            }
            else if ( drsRule.GetAntiAffinity() )
            {
               mComboBoxRuleType.SelectedItem = mComboBoxRuleType.Items[1];
            }
            else
            {
               vmRuleType = false;
               mComboBoxRuleType.SelectedItem = mComboBoxRuleType.Items[2];
            }

            // Only the panel for the rule's type is filled here; OnLoad later fills both.
            if( vmRuleType )
            {
               RebuildVirtualMachineTable();
               PopulateListBoxMachines();
            }
            else
            {
               PopulateVmToHostRuleData();
            }
         }
      }

      #endregion

      #endregion

      #region IsFt

      /// <summary>
      /// True only for MustSplitFtVms and ShouldSplitFtVms, and false when no option is selected;
      /// this decides whether the FT host group is enabled and required.
      /// </summary>
      private bool IsFtVmHostRule()
      {
         DrsGroupOptionItem currentSelectedItem = mGroupOptionsComboBox.SelectedItem as DrsGroupOptionItem;
         if (currentSelectedItem == null)
         {
            return false;
         }
         return currentSelectedItem.Option.Equals(DrsGroupOptions.MustSplitFtVms) ||
            currentSelectedItem.Option.Equals(DrsGroupOptions.ShouldSplitFtVms);
      }

      #endregion

      #region Private Methods

      #region OnInitDialog

      /// <summary>
      /// Focuses the name box with the caret after the existing text, so an edited name can be
      /// extended without first clearing a selection.
      /// </summary>
      private void OnInitDialog(
         object source,
         EventArgs args )
      {
         mTextBoxRuleName.Focus();
         mTextBoxRuleName.SelectionStart = mTextBoxRuleName.Text.Length;
      }

      #endregion

      #region GetSelectedGroupName

      /// <summary>
      /// Group combos hold plain name strings and the option combo holds DrsGroupOptionItem
      /// objects, so ToString gives either the group name or the option's display text; a null
      /// selection becomes an empty string, which callers treat as no group.
      /// </summary>
      private string GetSelectedGroupName(object selectedGroupItem)
      {
         if (selectedGroupItem == null)
         {
            return string.Empty;
         }
         return selectedGroupItem.ToString();
      }

      #endregion

      #region InitializeSelf

      /// <summary>
      /// The add order fixes the indices 0, 1 and 2 that EditRule selects by, and selecting index 0
      /// makes affinity the default type for a new rule.
      /// </summary>
      private void InitializeSelf()
      {
         mComboBoxRuleType.Items.Add(new AffinityRuleItem());
         mComboBoxRuleType.Items.Add(new AntiAffinityRuleItem());
         mComboBoxRuleType.Items.Add(new VmHostRuleItem());
         mComboBoxRuleType.SelectedItem = mComboBoxRuleType.Items[0];
      }

      #endregion

      #region RebuildVirtualMachineTable

      private void RebuildVirtualMachineTable()
      {
         // The as-cast passes null when creating a rule or when the edited rule is VM-to-host.
         mVirtualMachineTable = new VirtualMachineTable( mDrsRule as DrsRuleVm, mRulesEditor );
      }

      #endregion

      #region RebuildGroupInfoArrays

      /// <summary>
      /// Rebuilds both arrays from scratch out of the groups editor's current collections; the VM,
      /// host and FT combo boxes are filled from these arrays.
      /// </summary>
      private void RebuildGroupInfoArrays()
      {
         mVmGroups = new Vmomi.Cluster.VmGroupArray();
         foreach(DrsGroup vmGroup in mGroupsEditor.VmGroupsCollection)
         {
            mVmGroups.Append(vmGroup.GetGroupInfo() as Vmomi.Cluster.VmGroup);
         }         

         mHostGroups = new Vmomi.Cluster.HostGroupArray();
         foreach(DrsGroup hostGroup in mGroupsEditor.HostGroupsCollection)
         {
            mHostGroups.Append(hostGroup.GetGroupInfo() as Vmomi.Cluster.HostGroup);
         }         
      }

      #endregion

      #region PopulateListBoxMachines

      /// <summary>
      /// Rebuilds the list box from the machines marked in the table. Clearing drops any selection,
      /// so the Remove button is updated afterwards, and the list box is sorted, so entries follow
      /// their display text.
      /// </summary>
      private void PopulateListBoxMachines()
      {
         ICollection markedItems = mVirtualMachineTable.GetMarkedItems();
         mListBoxMachines.Items.Clear();
         foreach (object o in markedItems )
         {
            mListBoxMachines.Items.Add( o );
         }

         UpdateRemoveButtonEnabled();
      }

      #endregion

      #region GetDrsMachines

      /// <summary>
      /// Collects the DrsMachine behind each list entry, skipping entries that are not
      /// VirtualMachineItem and items with no machine, so the result can be shorter than the list.
      /// </summary>
      private ICollection GetDrsMachines()
      {
         ArrayList drsMachines = new ArrayList();
         DrsMachine drsMachine;
         VirtualMachineItem vmItem;
         foreach (object o in mListBoxMachines.Items)
         {
            vmItem = o as VirtualMachineItem;
            if (vmItem != null)
            {
               drsMachine = vmItem.DrsMachine;
               if (drsMachine != null)
               {
                  drsMachines.Add(drsMachine);
               }
            }
         }

         return drsMachines;
      }

      #endregion

      #region PopulateGroupOptionsComboBox
      /// <summary>
      /// Editing a VM-to-host rule lists four options, without the split-FT pair, and selects one
      /// from the rule's flags: for example Affinity false and Mandatory true selects MustNotRunOn.
      /// Every other case, including a new rule and an edited VM-to-VM rule, lists all options,
      /// adds the split-FT pair only when the feature is on, and selects index 0, MustRunOn.
      /// </summary>
      private void PopulateGroupOptionsComboBox()
      {
         // Clearing first keeps repeated loads from piling up duplicate options; each selection
         // change below runs the option handler, which sets the FT widgets and the info label.
         mGroupOptionsComboBox.Items.Clear();

         DrsGroupOptionItem mustRunOnLimitItem = new DrsGroupOptionItem(DrsGroupOptions.MustRunOn);
         DrsGroupOptionItem shouldRunOnItem = new DrsGroupOptionItem(DrsGroupOptions.ShouldRunOn);
         DrsGroupOptionItem mustSplitFtVmsItem = new DrsGroupOptionItem(DrsGroupOptions.MustSplitFtVms);
         DrsGroupOptionItem shouldSplitFtVmsItem = new DrsGroupOptionItem(DrsGroupOptions.ShouldSplitFtVms);
         DrsGroupOptionItem mustNotRunOnItem = new DrsGroupOptionItem(DrsGroupOptions.MustNotRunOn);
         DrsGroupOptionItem shouldNotRunOnItem = new DrsGroupOptionItem(DrsGroupOptions.ShouldNotRunOn);

         if (mDrsRule != null && mDrsRule is DrsRuleVmHost)
         {
            DrsRuleVmHost vmHostDrsRule = mDrsRule as DrsRuleVmHost;
            bool mandatoryRule = vmHostDrsRule.Mandatory == true;
            bool isAffinityRule = vmHostDrsRule.Affinity;

            Vmomi.Cluster.RuleInfo info = mDrsRule.GetRuleInfo();
            // If the rule info is not a VmHostRuleInfo, the combo stays empty with no selection,
            // so the info label stays blank.
            if (info is Vmomi.Cluster.VmHostRuleInfo)
            {
               mGroupOptionsComboBox.Items.Add(mustRunOnLimitItem);
               mGroupOptionsComboBox.Items.Add(shouldRunOnItem);
               mGroupOptionsComboBox.Items.Add(mustNotRunOnItem);
               mGroupOptionsComboBox.Items.Add(shouldNotRunOnItem);

               // When we load the form we will select the correct item to display based on the group option.
               //
               if (isAffinityRule)
               {
                  mGroupOptionsComboBox.SelectedItem = mandatoryRule ? mustRunOnLimitItem : shouldRunOnItem;
               }
               else // Anti-affinity rule
               {
                  mGroupOptionsComboBox.SelectedItem = mandatoryRule ? mustNotRunOnItem : shouldNotRunOnItem;
               }
            }
         }
         else // New Rule
         {
            mGroupOptionsComboBox.Items.Add(mustRunOnLimitItem);
            mGroupOptionsComboBox.Items.Add(shouldRunOnItem);
            if (ReleaseFeatures.DrsFtAffinityRules)
            {
               mGroupOptionsComboBox.Items.Add(mustSplitFtVmsItem);
               mGroupOptionsComboBox.Items.Add(shouldSplitFtVmsItem);
            }
            mGroupOptionsComboBox.Items.Add(mustNotRunOnItem);
            mGroupOptionsComboBox.Items.Add(shouldNotRunOnItem);
            mGroupOptionsComboBox.SelectedIndex = 0;
         }
      }
      #endregion

      #region PopulateVmGroupsComboBox

      /// <summary>
      /// Fills the VM group names, selects the first one, and in edit mode then selects the rule's
      /// VM group by name. mVmGroups must be built first, which RebuildGroupInfoArrays does in
      /// PopulateVmToHostRuleData.
      /// </summary>
      private void PopulateVmGroupsComboBox()
      {
         mVmGroupsComboBox.Items.Clear();
         foreach(Vmomi.Cluster.VmGroup group in mVmGroups)
         {
            mVmGroupsComboBox.Items.Add(group.Name);
         }

         if (mVmGroupsComboBox.Items != null && mVmGroupsComboBox.Items.Count > 0)
         {
            mVmGroupsComboBox.SelectedIndex = 0;
         }

         if (mDrsRule != null)
         {
            DrsRuleVmHost vmHostRuleInfo = mDrsRule as DrsRuleVmHost;
            if (vmHostRuleInfo != null)
            {
               mVmGroupsComboBox.SelectedItem = vmHostRuleInfo.VmGroupName;
            }
         }
      }
      #endregion

      #region PopulateVmToHostRuleInfo

      /// <summary>
      /// Sets the info label. With no option selected it is empty; otherwise it prompts for what is
      /// missing, checked in order: VM groups, host groups, then the FT host group for split
      /// options. When nothing is missing it fills a sentence with the VM group, option text and
      /// host group, plus the FT group for split options. For example, VM group "web", option
      /// MustRunOn and host group "rack1" fill the three arguments of the Info text.
      /// </summary>
      private void PopulateVmToHostRuleInfo()
      {
         DrsGroupOptionItem currentSelectedItem = mGroupOptionsComboBox.SelectedItem as DrsGroupOptionItem;
         if (currentSelectedItem == null)
         {
            mInfoLabel.Text =string.Empty;
            return;
         }

         // Only an empty list triggers the prompt here; the VM and host combos select their first
         // entry whenever they have one.
         if (mVmGroupsComboBox.Items == null || mVmGroupsComboBox.Items.Count == 0)
         {
            mInfoLabel.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("Cluster.Properties.DrsVmToHostRules.SelectVmGroup"));
            return;
         }

         if (mHostGroupsComboBox.Items == null || mHostGroupsComboBox.Items.Count == 0)
         {
            mInfoLabel.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("Cluster.Properties.DrsVmToHostRules.SelectHostGroup"));
            return;
         }

         if (IsFtVmHostRule())
         {
            // The FT combo has no default selection, so a split option also needs an FT group
            // picked before the full sentence appears.
            if (mFtHostGroupsComboBox.Items == null || mFtHostGroupsComboBox.Items.Count == 0 ||
               mFtHostGroupsComboBox.SelectedItem == null)
            {
               mInfoLabel.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("Cluster.Properties.DrsVmToHostRules.SelectFtHostGroup"));
               return;
            }
            mInfoLabel.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("Cluster.Properties.DrsVmToHostRules.InfoFt"),
               GetSelectedGroupName(mVmGroupsComboBox.SelectedItem),
               GetSelectedGroupName(mGroupOptionsComboBox.SelectedItem),
               GetSelectedGroupName(mHostGroupsComboBox.SelectedItem),
               GetSelectedGroupName(mFtHostGroupsComboBox.SelectedItem));
            return;
         }

         mInfoLabel.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("Cluster.Properties.DrsVmToHostRules.Info"),
            GetSelectedGroupName(mVmGroupsComboBox.SelectedItem),
            GetSelectedGroupName(mGroupOptionsComboBox.SelectedItem),
            GetSelectedGroupName(mHostGroupsComboBox.SelectedItem));
      }

      #endregion
      #region PopulateHostGroupsComboBox

      /// <summary>
      /// Fills the host group names and selects the first one. In edit mode it then selects the
      /// rule's affinity or anti-affinity host group, depending on the rule's Affinity flag.
      /// </summary>
      private void PopulateHostGroupsComboBox()
      {
         mHostGroupsComboBox.Items.Clear();
         foreach(Vmomi.Cluster.HostGroup group in mHostGroups)
         {
            mHostGroupsComboBox.Items.Add(group.Name);
         }

         if (mHostGroupsComboBox.Items != null && mHostGroupsComboBox.Items.Count > 0)
         {
            mHostGroupsComboBox.SelectedIndex = 0;
         }

         if (mDrsRule != null)
         {
            DrsRuleVmHost vmHostRuleInfo = mDrsRule as DrsRuleVmHost;
            if (vmHostRuleInfo != null)
            {
               if (vmHostRuleInfo.Affinity)
               {
                  mHostGroupsComboBox.SelectedItem = vmHostRuleInfo.AffinityHostGroupName;
               }
               else
               {
                  mHostGroupsComboBox.SelectedItem = vmHostRuleInfo.AntiAffinityHostGroupName;
               }
            }
         }

         // Records the final selection as the group kept out of the FT list. The selection changes
         // above also ran mHostGroupsComboBox_SelectedIndexChanged, which edited the FT list along
         // the way.
         if (mHostGroupsComboBox.SelectedIndex != -1)
         {
            mCurrentHostGroupSelected = GetSelectedGroupName(mHostGroupsComboBox.SelectedItem);
         }
      }

      #endregion

      #region PopulateFtHostGroupsComboBox

      /// <summary>
      /// The FT list is every host group except the one selected in the host combo, compared by
      /// exact case-sensitive string equality; for groups A, B and C with B selected it holds A and
      /// C. Only edit mode selects an FT group here, so a new rule starts with none.
      /// </summary>
      private void PopulateFtHostGroupsComboBox()
      {
         mFtHostGroupsComboBox.Items.Clear();

         string excludeGroup = GetSelectedGroupName(mHostGroupsComboBox.SelectedItem);
         foreach (Vmomi.Cluster.HostGroup group in mHostGroups)
         {
            string groupName = group.Name;
            if (!String.Equals(excludeGroup, groupName))
            {
               mFtHostGroupsComboBox.Items.Add(group.Name);
            }
         }

         if (mDrsRule != null)
         {
            DrsRuleVmHost vmHostRuleInfo = mDrsRule as DrsRuleVmHost;
            if (vmHostRuleInfo != null)
            {
               mFtHostGroupsComboBox.SelectedItem = vmHostRuleInfo.FtHostGroupName;
            }
         }
      }

      #endregion
      #region PopulateVmToHostRuleData

      /// <summary>
      /// The order matters. The arrays are built first. Options come before host groups, so the FT
      /// enabled state is set when the host handler checks it. Host groups come before the FT list,
      /// so the exclusion uses the final host selection and the rebuild replaces the handler's
      /// step-by-step edits. The info label comes last, once every selection exists.
      /// </summary>
      private void PopulateVmToHostRuleData()
      {
         RebuildGroupInfoArrays();
         PopulateVmGroupsComboBox();
         PopulateGroupOptionsComboBox();
         PopulateHostGroupsComboBox();
         PopulateFtHostGroupsComboBox();
         PopulateVmToHostRuleInfo();
      }

      #endregion

      #region UpdateRemoveButtonEnabled

      private void UpdateRemoveButtonEnabled()
      {
		 // Remove is enabled only while at least one list entry is selected.
		 this.mButtonRemove.Enabled = (0 != mListBoxMachines.SelectedItems.Count);

      }

      #endregion

      #region UpdateButtonOKEnabled

      private void UpdateButtonOKEnabled()
      {
         // Called after every input change, so OK follows the current validation result.
         this.mButtonOK.Enabled = ValidateUserData();
      }

      #endregion

      #region ConflictsExisingRuleName

      /// <summary>
      /// StringCollection.Contains compares exactly, so "Rule1" and "rule1" do not conflict. The
      /// collection is null, and nothing conflicts, when EditRule was never called.
      /// </summary>
      private bool ConflictsExisingRuleName()
      {
         if (mExistingRuleNames != null)
         {
            string drsRuleName = mTextBoxRuleName.Text.Trim();
            return mExistingRuleNames.Contains(drsRuleName);
         }
         return false;
      }

      #endregion

      #region ApplyRuleInfo

      /// <summary>
      /// Edit-mode counterpart of CreateRuleInfo: it writes the dialog values into the rule loaded
      /// by EditRule. For a VM-to-host rule the FT flag is true whenever the FT combo has a
      /// selection, whatever option is chosen.
      /// </summary>
      private void ApplyRuleInfo()
      {
         VpxDebug.Assert( null != mDrsRule );
         if ( null != mDrsRule )
         {
            string drsRuleName = mTextBoxRuleName.Text.Trim();
            if( mComboBoxRuleType.SelectedItem is VmHostRuleItem)
            {
               DrsRuleVmHost vmHostDrsRule = mDrsRule as DrsRuleVmHost;
               if (vmHostDrsRule != null)
               {
                  string vmGroupName = GetSelectedGroupName(mVmGroupsComboBox.SelectedItem);
                  string ftHostGroupName = GetSelectedGroupName(mFtHostGroupsComboBox.SelectedItem);
                  bool ftVmHostRule = ftHostGroupName != null && ftHostGroupName.Length != 0;
                  string hostAffinityGroupName = GetSelectedGroupName(mHostGroupsComboBox.SelectedItem);
                  DrsGroupOptionItem currentSelectedItem = mGroupOptionsComboBox.SelectedItem as DrsGroupOptionItem;
                  // Assumes an option is selected; the flags are read straight from the selected
                  // item.
                  bool mandatory = currentSelectedItem.Mandatory;
                  bool affinity = currentSelectedItem.Affinity;
                  vmHostDrsRule.UpdateRuleData(drsRuleName, vmGroupName, hostAffinityGroupName, ftHostGroupName, mandatory, affinity, ftVmHostRule);
               }
            }
            else
            {
               // For a VM-to-VM rule the name is set first, then the table writes its marked
               // machines into the rule.
               mDrsRule.SetRuleName( drsRuleName );
               mVirtualMachineTable.UpdateDrsRuleMachines();
            }
         }
      }

      #endregion

      #region ValidateUserData

      /// <summary>
      /// The form is valid when the trimmed name is not empty, a type is selected, and the members
      /// are complete. A VM-to-host rule needs a VM group and a host group selected, plus an FT
      /// group for split options. A VM-to-VM rule needs at least two machines in the list. In edit
      /// mode the type comes from the rule itself rather than from the combo. For example, a name
      /// of "   " trims to empty and keeps OK disabled.
      /// </summary>
      private bool ValidateUserData()
      {
         string drsRuleName = mTextBoxRuleName.Text.Trim();

         bool hasRuleName = string.Empty != drsRuleName;
         bool ruleTypeSelected = (null != mComboBoxRuleType.SelectedItem);
         bool membersOrGroupsSelected = false;

         bool vmHostRuleType = false;
         if (mDrsRule != null)
         {
            vmHostRuleType = mDrsRule.GetVmHostRule();
         }
         else
         {
            vmHostRuleType = (mComboBoxRuleType.SelectedItem is VmHostRuleItem);
         }

         if (vmHostRuleType)
         {
            membersOrGroupsSelected = mVmGroupsComboBox.SelectedItem != null && mHostGroupsComboBox.SelectedItem != null;
            if (IsFtVmHostRule())
            {
               membersOrGroupsSelected &= (mFtHostGroupsComboBox.SelectedItem != null);
            }
         }
         else
         {
            // DRS supports modifying rules with only one VM in the rule, but it won't let you create such a rule.
            // Enforce this by requiring there be at least 2 items in the listbox when creating a rule.
            membersOrGroupsSelected = (mListBoxMachines.Items.Count > 1);
         }

         return hasRuleName && ruleTypeSelected && membersOrGroupsSelected;
      }

      #endregion
      #endregion

      #region Events

      #region mButtonAdd_Click

      /// <summary>
      /// Opens the machine picker and then revalidates; nothing happens when no rules editor is
      /// attached.
      /// </summary>
      private void mButtonAdd_Click(object sender, System.EventArgs e)
      {
         VpxDebug.Assert( null != mRulesEditor );

         if ( null != mRulesEditor )
         {
            ShowDialog_SelectMachines();

            UpdateButtonOKEnabled();
         }
      }

      #endregion

      #region ShowDialog_SelectMachines

      /// <summary>
      /// The picker works on the table's own collection and marks the chosen machines. The list box
      /// is rebuilt from the marked items after the picker closes, whatever its result, and the
      /// using block disposes the picker.
      /// </summary>
      private void ShowDialog_SelectMachines()
      {
         using ( ClusterDrsRuleAddVmForm addVmForm = new ClusterDrsRuleAddVmForm( mRulesEditor.FtEditor ) )
         {
            addVmForm.AttachVirtualMachineList( mVirtualMachineTable.GetCollection() );
            // Because the 'DRS pairs' API doesn't validate restrictions on the number of concurrent affinity and/or
            // anti-affinity rules, for data integrity we need to enforce it in the GUI.
            addVmForm.MinimumCheckedCount = 2;
            addVmForm.MaximumCheckedCount = -1;

            addVmForm.ShowDialog();
            PopulateListBoxMachines();
         }
      }

      #endregion

      #region mButtonRemove_Click

      /// <summary>
      /// Asks for confirmation first; only Yes removes the selected entries and revalidates.
      /// </summary>
      private void mButtonRemove_Click(object sender, System.EventArgs e)
      {
         String title   = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveVMCaption");
         String message = VpxClient.Common.Localization.Resource.GetString("ClusterProperties.DRS.RemoveVMWarning");

         if (VpxClientCommon.Util.Dialogs.ShowWarning(message, title, MessageBoxButtons.YesNo,
                                                      MessageBoxDefaultButton.Button1)
             == DialogResult.Yes)
         {
            RemoveSelectedMachines();
            UpdateButtonOKEnabled();
         }
      }

      #endregion
      #region RemoveSelectedMachines

      /// <summary>
      /// The selection is copied before the loop because removing items from the list box changes
      /// SelectedItems. Clearing Marked takes each machine out of the table's marked set, so a
      /// later PopulateListBoxMachines does not bring it back.
      /// </summary>
      private void RemoveSelectedMachines()
      {
         if( 0 != mListBoxMachines.SelectedItems.Count )
         {
            ArrayList unselectedItems = new ArrayList(mListBoxMachines.SelectedItems);

            foreach (VirtualMachineItem item in unselectedItems)
            {
               mListBoxMachines.Items.Remove(item);
               item.Marked = false;
            }
         }
      }
      #endregion

      #region mButtonOK_Click

      /// <summary>
      /// A duplicate name shows an error and keeps the dialog open. Otherwise edit mode applies the
      /// changes before closing, while create mode leaves building the rule to CreateRuleInfo after
      /// the close. The OK button has no DialogResult of its own, so the result is set here.
      /// </summary>
      private void mButtonOK_Click(object sender, System.EventArgs e)
      {
         if ( ConflictsExisingRuleName() )
         {
            string message = VpxClient.Common.Localization.Resource.GetString( "Rules.ClusterDrsRuleEditControl.RuleNameExists" );
            VpxClientCommon.Util.Dialogs.ShowError( message, Text);
         }
         else
         {
            if ( null != mDrsRule )
            {
               ApplyRuleInfo();
            }
            this.DialogResult = DialogResult.OK;
            Close();
         }
      }

      #endregion

      #region mListBoxMachines_SelectedIndexChanged

      /// <summary>
      /// Selection changes affect both the Remove button and validation.
      /// </summary>
      private void mListBoxMachines_SelectedIndexChanged(
         object sender,
         EventArgs e )
      {
         UpdateRemoveButtonEnabled();
         UpdateButtonOKEnabled();
      }

      #endregion

      #region mTextBoxRuleName_TextChanged

      /// <summary>
      /// Each keystroke revalidates, since an empty trimmed name disables OK.
      /// </summary>
      private void mTextBoxRuleName_TextChanged(object sender, EventArgs e)
      {
         UpdateButtonOKEnabled();
      }

      #endregion

      #region mVmGroupsComboBox_SelectedIndexChanged

      /// <summary>
      /// The VM group appears in the info sentence and is required for a VM-to-host rule.
      /// </summary>
      private void mVmGroupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         PopulateVmToHostRuleInfo();
         UpdateButtonOKEnabled();
      }
      #endregion
      #region mGroupOptionsComboBox_SelectedIndexChanged

      /// <summary>
      /// With the FT feature on, the FT widgets are shown and enabled only for split options; with
      /// it off, they stay hidden and disabled. The info label and validation follow, since split
      /// options add the FT requirement.
      /// </summary>
      private void mGroupOptionsComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         bool showFtHosts = false;
         bool enableFtHosts = false;

         if (ReleaseFeatures.DrsFtAffinityRules)
         {
            showFtHosts = true;
            enableFtHosts = IsFtVmHostRule();
         }

         ShowFtHostGroups(showFtHosts);
         EnableFtHostGroups(enableFtHosts);
         PopulateVmToHostRuleInfo();
         UpdateButtonOKEnabled();
      }

      #endregion

      #region EnableFtHostGroups
      /// <summary>
      /// Enables or disables the FT combo together with its two labels.
      /// </summary>
      void EnableFtHostGroups(bool enable)
      {
         mFtHostGroupsComboBox.Enabled = enable;
         staticFtHostGroupLabel.Enabled = enable;
         staticFtHostGroupInfoLabel.Enabled = enable;
      }
      #endregion
      #region ShowFtHostGroups
      /// <summary>
      /// Shows or hides the FT combo together with its two labels.
      /// </summary>
      void ShowFtHostGroups(bool show)
      {
         mFtHostGroupsComboBox.Visible = show;
         staticFtHostGroupLabel.Visible = show;
         staticFtHostGroupInfoLabel.Visible = show;
      }
      #endregion
      #region mHostGroupsComboBox_SelectedIndexChanged

      /// <summary>
      /// The FT combo list is kept as all host groups minus the selected one.
      /// The previous host group is added back at the end, and the new one is removed.
      /// </summary>
      private void mHostGroupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Example of the list upkeep: with FT list A, C and B tracked as selected, choosing C
         // adds B back and removes C, leaving A, B; an enabled FT combo then selects A.
         PopulateVmToHostRuleInfo();
         {
            // Readd previously selected host so, it's available for ft.
            if (!string.IsNullOrEmpty(mCurrentHostGroupSelected))
            {
               mFtHostGroupsComboBox.Items.Add(mCurrentHostGroupSelected);
            }
            string newHostGroupSelected = GetSelectedGroupName(mHostGroupsComboBox.SelectedItem);
            // Don't allow host group selected to share ft. Remove this host from the selection list.
            if (!String.Equals(newHostGroupSelected, mCurrentHostGroupSelected))
            {
               mFtHostGroupsComboBox.Items.Remove(newHostGroupSelected);
            }
            // A disabled FT combo keeps whatever selection it had.
            if (mFtHostGroupsComboBox.Enabled && mFtHostGroupsComboBox.Items.Count > 0)
            {
               // While enabled, every host change resets the FT selection to the first entry.
               mFtHostGroupsComboBox.SelectedIndex = 0;
            }
            // The new host group becomes the name to add back on the next change.
            mCurrentHostGroupSelected = newHostGroupSelected;
         }
         UpdateButtonOKEnabled();
      }

      #endregion

      #region mFtHostGroupsComboBox_SelectedIndexChanged

      private void mFtHostGroupsComboBox_SelectedIndexChanged(object sender, EventArgs e)
      {
         PopulateVmToHostRuleInfo();
         UpdateButtonOKEnabled();
      }
      #endregion

      #region mComboBoxRuleType_SelectedIndexChanged

      /// <summary>
      /// Shows the panel for the chosen type at the same spot, (4, 150), so the two panels overlap,
      /// and revalidates because each type has different requirements.
      /// </summary>
      private void mComboBoxRuleType_SelectedIndexChanged(object sender, EventArgs e)
      {
         ComboBox comboBox = sender as ComboBox;
         if (comboBox == null)
         {
            return;
         }

         object itemSelected = comboBox.SelectedItem;
         if (itemSelected is AffinityRuleItem || itemSelected is AntiAffinityRuleItem)
         {
            mVmHostRulePanel.Visible = false;
            mVmRulePanel.Visible = true;
            mVmRulePanel.Location = new System.Drawing.Point(4, 150);
         }
         else if(itemSelected is VmHostRuleItem)
         {
            mVmRulePanel.Visible = false;
            mVmHostRulePanel.Visible = true;
            mVmHostRulePanel.Location = new System.Drawing.Point(4, 150);
         }
         UpdateButtonOKEnabled();
      }
      #endregion
      #region OnGroupAdded

      /// <summary>
      /// Called when the groups tab creates a group. It appends the group to the matching array,
      /// creating the array if needed, and adds its name to the matching combo, which selects the
      /// first entry if nothing was selected. A new host group joins the FT list only when more
      /// than one host group exists and the FT combo is enabled.
      /// </summary>
      public void OnGroupAdded(Vmomi.Cluster.GroupInfo group)
      {
         if (group is Vmomi.Cluster.VmGroup)
         {
            if (mVmGroups == null)
            {
               mVmGroups = new Vmomi.Cluster.VmGroupArray(1);
            }
            mVmGroups.Append((Vmomi.Cluster.VmGroup)group);
            AddDrsGroupComboBoxItem(mVmGroupsComboBox, group.Name);
         }
         else if (group is Vmomi.Cluster.HostGroup)
         {
            if (mHostGroups == null)
            {
               mHostGroups = new Vmomi.Cluster.HostGroupArray(1);
            }
            mHostGroups.Append((Vmomi.Cluster.HostGroup)group);
            AddDrsGroupComboBoxItem(mHostGroupsComboBox, group.Name);

            if (mHostGroups.Count > 1)
            {
               if (mFtHostGroupsComboBox.Enabled)
               {
                  AddDrsGroupComboBoxItem(mFtHostGroupsComboBox, group.Name);
               }
            }
         }
      }
      #endregion
      #region OnGroupEdited

      /// <summary>
      /// Updates a renamed or edited group: it swaps the old group for the new one in the matching
      /// array and renames the entry in the combos, keeping its position. It does nothing if the
      /// array has not been built yet.
      /// </summary>
      public void OnGroupEdited(Vmomi.Cluster.GroupInfo newGroup, Vmomi.Cluster.GroupInfo oldTGroup)
      {
         if (newGroup is Vmomi.Cluster.VmGroup)
         {
            if (mVmGroups == null)
            {
               return;
            }
            mVmGroups.Remove((Vmomi.Cluster.VmGroup)oldTGroup);
            mVmGroups.Append((Vmomi.Cluster.VmGroup)newGroup);
            ReplaceDrsGroupComboBoxItem(mVmGroupsComboBox, oldTGroup.Name, newGroup.Name);
         }
         else if (newGroup is Vmomi.Cluster.HostGroup) 
         {
            if (mHostGroups == null)
            {
               return;
            }
            mHostGroups.Remove((Vmomi.Cluster.HostGroup)oldTGroup);
            mHostGroups.Append((Vmomi.Cluster.HostGroup)newGroup);
            ReplaceDrsGroupComboBoxItem(mHostGroupsComboBox, oldTGroup.Name, newGroup.Name);
            ReplaceDrsGroupComboBoxItem(mFtHostGroupsComboBox, oldTGroup.Name, newGroup.Name);
         }
      }
      #endregion
      #region ReplaceDrsGroupComboBoxItem

      /// <summary>
      /// Renames an entry in place. For example, with items A, B, C and index 2 selected, renaming
      /// B to D gives A, D, C with index 2 still selected. The selection is restored because
      /// removing the entry shifts it, and when nothing was selected the first entry is selected.
      /// Nothing happens when the old name is not in the list.
      /// </summary>
      private void ReplaceDrsGroupComboBoxItem(ComboBox combo, string oldGroupNameItem, string newGroupNameItem)
      {
         int selectedIndex = combo.SelectedIndex;
         int currentIndex = combo.Items.IndexOf(oldGroupNameItem);
         if (currentIndex == -1)
         {
            return;
         }
         if (selectedIndex == -1)
         {
            selectedIndex = 0;
         }
         combo.Items.RemoveAt(currentIndex);
         combo.Items.Insert(currentIndex, newGroupNameItem);
         combo.SelectedIndex = selectedIndex;
      }
      #endregion

      #region AddDrsGroupComboBoxItem

      /// <summary>
      /// Appends the name at the end, so existing indices do not move, and selects the first entry
      /// only when nothing was selected.
      /// </summary>
      private void AddDrsGroupComboBoxItem(ComboBox combo, string groupNameItem)
      {
         combo.Items.Add(groupNameItem);
         int selectedIndex = combo.SelectedIndex;
         if (selectedIndex == -1)
         {
            selectedIndex = 0;
         }
         combo.SelectedIndex = selectedIndex;
      }
      #endregion
      #region OnLoad

      /// <summary>
      /// Runs after EditRule and needs Attach. base.OnLoad goes first so Load handlers run, then
      /// both panels are filled whatever the type, so switching type in create mode finds the other
      /// panel ready.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         RebuildVirtualMachineTable();
         PopulateListBoxMachines();
         UpdateRemoveButtonEnabled();
         PopulateVmToHostRuleData();
         UpdateButtonOKEnabled();
      }

      #endregion

      #endregion

      #region Dispose

      /// <summary>
      /// Disposes the designer's component container on an explicit dispose, then the form itself.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && (components != null) )
         {
            components.Dispose();
         }

         base.Dispose( disposing );
      }

      #endregion

      #region InitializeComponent

      /// <summary>
      /// Designer-built layout; text, sizes and positions come from the form's resources. The
      /// Cancel button closes with Cancel, while the OK button leaves the result to
      /// mButtonOK_Click. The machine list is sorted and allows extended multi-selection, and the
      /// group and option combos are drop-down lists that accept only their own entries.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsRuleEditControl));
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mRuleNameErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mRuleTabPage = new System.Windows.Forms.TabPage();
         this.mVmHostRulePanel = new System.Windows.Forms.Panel();
         this.mTagsGroupBox = new System.Windows.Forms.GroupBox();
         this.mInfoPictureBox = new System.Windows.Forms.PictureBox();
         this.mInfoLabel = new System.Windows.Forms.Label();
         this.mGroupOptionsComboBox = new System.Windows.Forms.ComboBox();
         this.staticFtHostGroupInfoLabel = new System.Windows.Forms.Label();
         this.mFtHostGroupsComboBox = new System.Windows.Forms.ComboBox();
         this.staticFtHostGroupLabel = new System.Windows.Forms.Label();
         this.mHostGroupsComboBox = new System.Windows.Forms.ComboBox();
         this.staticHostGroupLabel = new System.Windows.Forms.Label();
         this.mVmGroupsComboBox = new System.Windows.Forms.ComboBox();
         this.staticVmGroupLabel = new System.Windows.Forms.Label();
         this.mVmRulePanel = new System.Windows.Forms.Panel();
         this.staticGroupBoxVirtualMachines = new System.Windows.Forms.GroupBox();
         this.mListBoxMachines = new System.Windows.Forms.ListBox();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.staticGroupBoxRuleName = new System.Windows.Forms.GroupBox();
         this.mTextBoxRuleName = new System.Windows.Forms.TextBox();
         this.staticLabelTitle = new System.Windows.Forms.Label();
         this.staticGroupBoxRuleType = new System.Windows.Forms.GroupBox();
         this.mComboBoxRuleType = new System.Windows.Forms.ComboBox();
         this.mTagsManagerTabPage = new System.Windows.Forms.TabPage();
         this.mGroupsManagerControl = new ClusterDrsGroupsManagerControl();
         ((System.ComponentModel.ISupportInitialize)(this.mRuleNameErrorProvider)).BeginInit();
         this.mTabControl.SuspendLayout();
         this.mRuleTabPage.SuspendLayout();
         this.mVmHostRulePanel.SuspendLayout();
         this.mTagsGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).BeginInit();
         this.mVmRulePanel.SuspendLayout();
         this.staticGroupBoxVirtualMachines.SuspendLayout();
         this.staticGroupBoxRuleName.SuspendLayout();
         this.staticGroupBoxRuleType.SuspendLayout();
         this.mTagsManagerTabPage.SuspendLayout();
         this.SuspendLayout();
         // 
         // mButtonCancel
         // 
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         // 
         // mButtonOK
         // 
         resources.ApplyResources(this.mButtonOK, "mButtonOK");
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
         // 
         // mRuleNameErrorProvider
         // 
         this.mRuleNameErrorProvider.ContainerControl = this;
         resources.ApplyResources(this.mRuleNameErrorProvider, "mRuleNameErrorProvider");
         // 
         // mTabControl
         // 
         this.mTabControl.Controls.Add(this.mRuleTabPage);
         this.mTabControl.Controls.Add(this.mTagsManagerTabPage);
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         // 
         // mRuleTabPage
         // 
         this.mRuleTabPage.Controls.Add(this.mVmHostRulePanel);
         this.mRuleTabPage.Controls.Add(this.mVmRulePanel);
         this.mRuleTabPage.Controls.Add(this.staticGroupBoxRuleName);
         this.mRuleTabPage.Controls.Add(this.staticLabelTitle);
         this.mRuleTabPage.Controls.Add(this.staticGroupBoxRuleType);
         resources.ApplyResources(this.mRuleTabPage, "mRuleTabPage");
         this.mRuleTabPage.Name = "mRuleTabPage";
         this.mRuleTabPage.UseVisualStyleBackColor = true;
         // 
         // mVmHostRulePanel
         // 
         this.mVmHostRulePanel.Controls.Add(this.mTagsGroupBox);
         resources.ApplyResources(this.mVmHostRulePanel, "mVmHostRulePanel");
         this.mVmHostRulePanel.Name = "mVmHostRulePanel";
         // 
         // mTagsGroupBox
         // 
         this.mTagsGroupBox.Controls.Add(this.mInfoPictureBox);
         this.mTagsGroupBox.Controls.Add(this.mInfoLabel);
         this.mTagsGroupBox.Controls.Add(this.mGroupOptionsComboBox);
         this.mTagsGroupBox.Controls.Add(this.staticFtHostGroupInfoLabel);
         this.mTagsGroupBox.Controls.Add(this.mFtHostGroupsComboBox);
         this.mTagsGroupBox.Controls.Add(this.staticFtHostGroupLabel);
         this.mTagsGroupBox.Controls.Add(this.mHostGroupsComboBox);
         this.mTagsGroupBox.Controls.Add(this.staticHostGroupLabel);
         this.mTagsGroupBox.Controls.Add(this.mVmGroupsComboBox);
         this.mTagsGroupBox.Controls.Add(this.staticVmGroupLabel);
         resources.ApplyResources(this.mTagsGroupBox, "mTagsGroupBox");
         this.mTagsGroupBox.Name = "mTagsGroupBox";
         this.mTagsGroupBox.TabStop = false;
         // 
         // mInfoPictureBox
         // 
         resources.ApplyResources(this.mInfoPictureBox, "mInfoPictureBox");
         this.mInfoPictureBox.Name = "mInfoPictureBox";
         this.mInfoPictureBox.TabStop = false;
         // 
         // mInfoLabel
         // 
         resources.ApplyResources(this.mInfoLabel, "mInfoLabel");
         this.mInfoLabel.Name = "mInfoLabel";
         // 
         // mGroupOptionsComboBox
         // 
         this.mGroupOptionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mGroupOptionsComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mGroupOptionsComboBox, "mGroupOptionsComboBox");
         this.mGroupOptionsComboBox.Name = "mGroupOptionsComboBox";
         this.mGroupOptionsComboBox.SelectedIndexChanged += new System.EventHandler(this.mGroupOptionsComboBox_SelectedIndexChanged);
         // 
         // staticFtHostGroupInfoLabel
         // 
         resources.ApplyResources(this.staticFtHostGroupInfoLabel, "staticFtHostGroupInfoLabel");
         this.staticFtHostGroupInfoLabel.Name = "staticFtHostGroupInfoLabel";
         // 
         // mFtHostGroupsComboBox
         // 
         this.mFtHostGroupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mFtHostGroupsComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mFtHostGroupsComboBox, "mFtHostGroupsComboBox");
         this.mFtHostGroupsComboBox.Name = "mFtHostGroupsComboBox";
         this.mFtHostGroupsComboBox.SelectedIndexChanged += new System.EventHandler(this.mFtHostGroupsComboBox_SelectedIndexChanged);
         // 
         // staticFtHostGroupLabel
         // 
         resources.ApplyResources(this.staticFtHostGroupLabel, "staticFtHostGroupLabel");
         this.staticFtHostGroupLabel.Name = "staticFtHostGroupLabel";
         // 
         // mHostGroupsComboBox
         // 
         this.mHostGroupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mHostGroupsComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mHostGroupsComboBox, "mHostGroupsComboBox");
         this.mHostGroupsComboBox.Name = "mHostGroupsComboBox";
         this.mHostGroupsComboBox.SelectedIndexChanged += new System.EventHandler(this.mHostGroupsComboBox_SelectedIndexChanged);
         // 
         // staticHostGroupLabel
         // 
         resources.ApplyResources(this.staticHostGroupLabel, "staticHostGroupLabel");
         this.staticHostGroupLabel.Name = "staticHostGroupLabel";
         // 
         // mVmGroupsComboBox
         // 
         this.mVmGroupsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mVmGroupsComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mVmGroupsComboBox, "mVmGroupsComboBox");
         this.mVmGroupsComboBox.Name = "mVmGroupsComboBox";
         this.mVmGroupsComboBox.SelectedIndexChanged += new System.EventHandler(this.mVmGroupsComboBox_SelectedIndexChanged);
         // 
         // staticVmGroupLabel
         // 
         resources.ApplyResources(this.staticVmGroupLabel, "staticVmGroupLabel");
         this.staticVmGroupLabel.Name = "staticVmGroupLabel";
         // 
         // mVmRulePanel
         // 
         this.mVmRulePanel.Controls.Add(this.staticGroupBoxVirtualMachines);
         resources.ApplyResources(this.mVmRulePanel, "mVmRulePanel");
         this.mVmRulePanel.Name = "mVmRulePanel";
         // 
         // staticGroupBoxVirtualMachines
         // 
         this.staticGroupBoxVirtualMachines.Controls.Add(this.mListBoxMachines);
         this.staticGroupBoxVirtualMachines.Controls.Add(this.mButtonRemove);
         this.staticGroupBoxVirtualMachines.Controls.Add(this.mButtonAdd);
         resources.ApplyResources(this.staticGroupBoxVirtualMachines, "staticGroupBoxVirtualMachines");
         this.staticGroupBoxVirtualMachines.Name = "staticGroupBoxVirtualMachines";
         this.staticGroupBoxVirtualMachines.TabStop = false;
         // 
         // mListBoxMachines
         // 
         resources.ApplyResources(this.mListBoxMachines, "mListBoxMachines");
         this.mListBoxMachines.Name = "mListBoxMachines";
         this.mListBoxMachines.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
         this.mListBoxMachines.Sorted = true;
         this.mListBoxMachines.SelectedIndexChanged += new System.EventHandler(this.mListBoxMachines_SelectedIndexChanged);
         // 
         // mButtonRemove
         // 
         resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
         // 
         // mButtonAdd
         // 
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
         // 
         // staticGroupBoxRuleName
         // 
         this.staticGroupBoxRuleName.Controls.Add(this.mTextBoxRuleName);
         resources.ApplyResources(this.staticGroupBoxRuleName, "staticGroupBoxRuleName");
         this.staticGroupBoxRuleName.Name = "staticGroupBoxRuleName";
         this.staticGroupBoxRuleName.TabStop = false;
         // 
         // mTextBoxRuleName
         // 
         resources.ApplyResources(this.mTextBoxRuleName, "mTextBoxRuleName");
         this.mTextBoxRuleName.Name = "mTextBoxRuleName";
         this.mTextBoxRuleName.TextChanged += new System.EventHandler(this.mTextBoxRuleName_TextChanged);
         // 
         // staticLabelTitle
         // 
         resources.ApplyResources(this.staticLabelTitle, "staticLabelTitle");
         this.staticLabelTitle.Name = "staticLabelTitle";
         // 
         // staticGroupBoxRuleType
         // 
         this.staticGroupBoxRuleType.Controls.Add(this.mComboBoxRuleType);
         resources.ApplyResources(this.staticGroupBoxRuleType, "staticGroupBoxRuleType");
         this.staticGroupBoxRuleType.Name = "staticGroupBoxRuleType";
         this.staticGroupBoxRuleType.TabStop = false;
         // 
         // mComboBoxRuleType
         // 
         this.mComboBoxRuleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboBoxRuleType, "mComboBoxRuleType");
         this.mComboBoxRuleType.Name = "mComboBoxRuleType";
         this.mComboBoxRuleType.SelectedIndexChanged += new System.EventHandler(this.mComboBoxRuleType_SelectedIndexChanged);
         // 
         // mTagsManagerTabPage
         // 
         this.mTagsManagerTabPage.Controls.Add(this.mGroupsManagerControl);
         resources.ApplyResources(this.mTagsManagerTabPage, "mTagsManagerTabPage");
         this.mTagsManagerTabPage.Name = "mTagsManagerTabPage";
         this.mTagsManagerTabPage.UseVisualStyleBackColor = true;
         // 
         // mGroupsManagerControl
         // 
         this.mGroupsManagerControl.AllowRomeveItems = false;
         resources.ApplyResources(this.mGroupsManagerControl, "mGroupsManagerControl");
         this.mGroupsManagerControl.Name = "mGroupsManagerControl";
         // 
         // ClusterDrsRuleEditControl
         // 
         this.AcceptButton = this.mButtonOK;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mTabControl);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonCancel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "ClusterDrsRuleEditControl";
         ((System.ComponentModel.ISupportInitialize)(this.mRuleNameErrorProvider)).EndInit();
         this.mTabControl.ResumeLayout(false);
         this.mRuleTabPage.ResumeLayout(false);
         this.mVmHostRulePanel.ResumeLayout(false);
         this.mTagsGroupBox.ResumeLayout(false);
         this.mTagsGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoPictureBox)).EndInit();
         this.mVmRulePanel.ResumeLayout(false);
         this.staticGroupBoxVirtualMachines.ResumeLayout(false);
         this.staticGroupBoxRuleName.ResumeLayout(false);
         this.staticGroupBoxRuleName.PerformLayout();
         this.staticGroupBoxRuleType.ResumeLayout(false);
         this.mTagsManagerTabPage.ResumeLayout(false);
         this.mTagsManagerTabPage.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      #region Private Members

      IClusterRulesEditor mRulesEditor;
      IClusterGroupsEditor mGroupsEditor;
      /// <summary>
      /// Null in create mode; set by EditRule to the rule being edited.
      /// </summary>
      DrsRule mDrsRule;
      /// <summary>
      /// The caller's names minus the edited rule's own name; checked when OK is pressed.
      /// </summary>
      StringCollection mExistingRuleNames;
      /// <summary>
      /// Built from the edited VM-to-VM rule, or from no rule, in EditRule and again in OnLoad.
      /// </summary>
      VirtualMachineTable mVirtualMachineTable;
      /// <summary>
      /// Cached groups that feed the VM and host combos; rebuilt on load and extended by
      /// OnGroupAdded and OnGroupEdited.
      /// </summary>
      Vmomi.Cluster.VmGroupArray mVmGroups;
      Vmomi.Cluster.HostGroupArray mHostGroups;

      #endregion

      #region Window member declarations

      private System.Windows.Forms.Label staticLabelTitle;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Button mButtonOK;
      private System.Windows.Forms.ErrorProvider mRuleNameErrorProvider;
      private System.Windows.Forms.TabControl mTabControl;      
      private System.Windows.Forms.GroupBox staticGroupBoxRuleType;
      private System.Windows.Forms.ComboBox mComboBoxRuleType;
      private System.Windows.Forms.Panel mVmRulePanel;
      private System.Windows.Forms.GroupBox staticGroupBoxRuleName;
      private System.Windows.Forms.TextBox mTextBoxRuleName;
      private System.Windows.Forms.GroupBox staticGroupBoxVirtualMachines;
      private System.Windows.Forms.ListBox mListBoxMachines;
      private System.Windows.Forms.Button mButtonRemove;
      private System.Windows.Forms.Button mButtonAdd;
      private System.Windows.Forms.TabPage mTagsManagerTabPage;
      private System.Windows.Forms.TabPage mRuleTabPage;
      private ClusterDrsGroupsManagerControl mGroupsManagerControl;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mVmHostRulePanel;
      private System.Windows.Forms.GroupBox mTagsGroupBox;
      private System.Windows.Forms.ComboBox mVmGroupsComboBox;
      private System.Windows.Forms.Label staticVmGroupLabel;
      private System.Windows.Forms.ComboBox mHostGroupsComboBox;
      private System.Windows.Forms.Label staticHostGroupLabel;
      private System.Windows.Forms.ComboBox mFtHostGroupsComboBox;
      private System.Windows.Forms.Label staticFtHostGroupLabel;
      private System.Windows.Forms.Label staticFtHostGroupInfoLabel;
      private System.Windows.Forms.ComboBox mGroupOptionsComboBox;
      private System.Windows.Forms.Label mInfoLabel;
      private System.Windows.Forms.PictureBox mInfoPictureBox;
      /// <summary>
      /// Host group name currently left out of the FT list; empty until a host group is selected.
      /// </summary>
      string mCurrentHostGroupSelected = string.Empty;
      #endregion
   }

   #endregion
}
