/*
 * A dialog for creating or editing a DRS group of either virtual machines or hosts: the user moves
 * entities between a left list of candidates and a right list of group members. Construction runs
 * Initialize, which loads the group's current members and the editor's DRS VMs or hosts, then
 * fills both ListViewEx controls. Add and Remove move the selected items between the lists and
 * keep mAllEntities and mAssociatedEntities in step with them. OK is enabled only while the group
 * has at least one member. On OK the name is validated, and in edit mode the members are written
 * back into the existing group. In create mode the caller must call CreateGroupInfo after the
 * dialog closes to actually add the group.
 */
namespace VpxClient.Cluster.ClusterProperties.DRS.Groups {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using VpxClient.Common.Localization;
    using EvteTo.CustomControls;
    using VpxClient.Common.Util;
    using VpxClientCommon.Util;
    using Vmomi = Vmomi;
    using QuabeVia;
    using System.Collections;
    using VpxClient.Cluster.ClusterProperties.DAS;
    public partial class FormAssociateEntityWithGroup : Form {
        #region Fields
        /// <summary>
        /// Supplies the candidate VMs and hosts, entity display names, the duplicate-name check and
        /// group creation.
        /// </summary>
        IClusterGroupsEditor mEditor;
        /// <summary>
        /// Taken from mEditor.FtEditor and may be null; every use checks for null first, and a null
        /// value means no VM is treated as an FT primary or secondary.
        /// </summary>
        IVmFaultToleranceEditor mFtEditor;
        /// <summary>
        /// The group being edited, or a blank group that carries only the requested type when the
        /// dialog creates a new group.
        /// </summary>
        DrsGroup mGroup;
        /// <summary>
        /// Working list of member entities; null when the group returned none, and created on the
        /// first Add.
        /// </summary>
        ArrayObject mAssociatedEntities;
        /// <summary>
        /// Candidate entities for the left list; it starts with every editor entity of the group's
        /// type, including ones already associated.
        /// </summary>
        ArrayObject mAllEntities;
        /// <summary>
        /// In edit mode the name box is disabled, the title and help topic change, and OK writes
        /// the members into mGroup.
        /// </summary>
        bool mEditMode;
        GroupType mType;
        #endregion

        #region Constructor
        public FormAssociateEntityWithGroup(DrsGroup groupInfo, IClusterGroupsEditor editor, bool editMode) {
            InitializeComponent();
            Initialize(groupInfo, editor, editMode);
        }

        //We will edit DrgGroup info in the IClusterGroupsEditor only when OK button is pressed,
        //so default tag is empty
        public FormAssociateEntityWithGroup(IClusterGroupsEditor editor, bool editMode, GroupType type) {
            // The blank group only carries the type, so Initialize and ValidateGroupInfo have a
            // group to read from.
            InitializeComponent();
            DrsGroup drsGroup = new DrsGroup(null, false);
            drsGroup.Type = type;
            Initialize(drsGroup, editor, editMode);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns null unless the dialog was closed through OK; otherwise it passes the trimmed
        /// name and the members (or null when there are none) to mEditor.AddGroup and returns that
        /// result.
        /// </summary>
        public DrsGroup CreateGroupInfo() {
            //If the dialog was canceled - just return the null, otherwise return the new 
            //created DrsGroup
            if (DialogResult == DialogResult.OK) {
                string name = mNameTextBox.Text.Trim();
                ICollection collection = null;
                if (null != mAssociatedEntities) {
                    // ToArray hands AddGroup a snapshot rather than the working list itself.
                    collection = mAssociatedEntities.ToArray();
                }
                return mEditor.AddGroup(collection, name, mType);
            }
            return null;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Replaces the edited group's members with the working list; this runs only on OK in edit
        /// mode.
        /// </summary>
        private void EditGroupInfo() {
            mGroup.AsscoaiteEntitiesWithGroup(mAssociatedEntities);
        }

        /// <summary>
        /// Rejects an empty or whitespace-only name, and any name that another group already uses;
        /// for example, " Db " is trimmed to "Db" and fails if a different group is named "Db".
        /// </summary>
        private bool ValidateGroupInfo() {
            string name = mNameTextBox.Text.Trim();
            if (name == string.Empty) {
                Dialogs.ShowError(Resource.GetString("ClusterProperties.Drs.Groups.EmptyNameErrorText"), Resource.GetString("Common.Util.Error"));
                return false;
            } else {//Check that group with this name doesn't exist yet.
                // A match with the group's own name passes before the duplicate check, so an
                // edited group is not flagged as a duplicate of itself; the comparison is
                // case-sensitive.
                string groupName = mGroup.GetGroupInfo().Name.Trim();
                if (groupName.Equals(name)) {
                    return true;
                }
                if (mEditor.GroupNameExists(name)) {
                    Dialogs.ShowError(Resource.GetString("ClusterProperties.Drs.Groups.ExistingNameErrorText"), Resource.GetString("Common.Util.Error"));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs at start-up and after every Add or Remove, so OK tracks whether at least one member
        /// remains.
        /// </summary>
        private void EnableOkButton() {
            bool exist = (null != mAssociatedEntities) && (mAssociatedEntities.Count > 0);
            mButtonOk.Enabled = exist;
        }
        #endregion

        #region Methods - Initialization
        /// <summary>
        /// Fields must be set before PopulateData, which reads mType, mEditor and mFtEditor, and
        /// images must be loaded before items are added so their image indices resolve.
        /// </summary>
        private void Initialize(DrsGroup groupInfo, IClusterGroupsEditor editor, bool editMode) {
            mEditMode = editMode;
            mEditor = editor;
            mFtEditor = editor.FtEditor;
            mGroup = groupInfo;
            mType = groupInfo.Type;
            DialogsDisplayParams.SetDialogDisplayParams(this);

            InitializeImages();
            SetFormTitle();
            PopulateData();
            EnableOkButton();
            // With the box disabled in edit mode, the name validated on OK is the group's existing
            // one.
            mNameTextBox.Enabled = !mEditMode;
        }

        /// <summary>
        /// The order in which images are added defines the indices used by AddEntityToList: 0 is a
        /// VM, 1 is an FT primary, 2 is an FT secondary, and 3 is a host. Both columns get the same
        /// set.
        /// </summary>
        private void InitializeImages() {
            mLeftColumnNameHeaderEx.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
            mLeftColumnNameHeaderEx.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
            mLeftColumnNameHeaderEx.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
            mLeftColumnNameHeaderEx.AddColumnImage(Resource.GetImage("icons/host"));
            mLeftColumnNameHeaderEx.ColumnImageCount = 4;

            mRightColumnNameHeaderEx.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
            mRightColumnNameHeaderEx.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
            mRightColumnNameHeaderEx.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
            mRightColumnNameHeaderEx.AddColumnImage(Resource.GetImage("icons/host"));
            mRightColumnNameHeaderEx.ColumnImageCount = 4;
        }
        //Prepare related ListViewEx-s objects, usually called after InitializeImages
        private void InitializeListViewsData() {
            if (mEditMode) {
                mNameTextBox.Text = mGroup.GetGroupInfo().Name;
            }
            mAssociatedEntities = null;
            if (null != mGroup) {
                mAssociatedEntities = mGroup.GetGroupEntities();
            }

            mAllEntities = null;
            // DrsVms is keyed by VM, so the keys are copied into a list. If the editor has no VMs,
            // mAllEntities stays null and the left list stays empty.
            if (mType.Equals(GroupType.Vm) && (null != mEditor.DrsVms) && (0 < mEditor.DrsVms.Count)) {
                //mEditor.DrsVms contains tagMemberObjects, but here we need managed entities, so construct
                // a list.
                List<Vmomi.VirtualMachine> vms = new List<Vmomi.VirtualMachine>(mEditor.DrsVms.Keys);
                mAllEntities = ArrayObject.CreateInstance(vms);
            }
            // The host case works the same way over DrsHosts.
            if (mType.Equals(GroupType.Host) && (null != mEditor.DrsHosts) && (0 < mEditor.DrsHosts.Count)) {
                List<Vmomi.HostSystem> hosts = new List<Vmomi.HostSystem>(mEditor.DrsHosts.Keys);
                mAllEntities = ArrayObject.CreateInstance(hosts);
            }
        }

        private void SetFormTitle() {
            if (mEditMode) {
                this.Text = Resource.GetString("ClusterProperties.FormAssociatedEntityWithGroup.FormTitle.Edit");
            } else {
                this.Text = Resource.GetString("ClusterProperties.FormAssociatedEntityWithGroup.FormTitle.New");
            }
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // SetListViewsDescriptions
        // 
        // usually called before PopulateListViews.
        //
        ////////////////////////////////////////////////////////////////////////////////
        private void SetListViewsDescriptions() {
            // A type other than Vm or Host leaves the labels with their designer text.
            if (mType.Equals(GroupType.Vm)) {
                mAllEntitiesLabel.Text = Resource.GetString("ClusterProperties.FormAssociatedEntityWithGroup.VmEntitiesLabel");
                mAssociatedEntitiesLabel.Text = Resource.GetString("ClusterProperties.FormAssociatedEntityWithGroup.AssociatedVmEntitiesLabel");
            } else if (mType.Equals(GroupType.Host)) {
                mAllEntitiesLabel.Text = Resource.GetString("ClusterProperties.FormAssociatedEntityWithGroup.HostEntitiesLabel");
                mAssociatedEntitiesLabel.Text = Resource.GetString("ClusterProperties.FormAssociatedEntityWithGroup.AssociatedHostEntitiesLabel");
            }
        }
        #endregion

        #region Methods - Populate
        private void PopulateData() {
            ////////////////////////////////////////////////////////////////////////////////
            //
            // note Order of calling these functions is important!
            //
            ////////////////////////////////////////////////////////////////////////////////

            //Self explanatory
            ClearListViewsData();

            //Name and entity collections of a DRS group.
            InitializeListViewsData();

            //simple strings
            SetListViewsDescriptions();

            //put items inside.
            PopulateListViews();
        }

        ////////////////////////////////////////////////////////////////////////////////
        //
        // Main entry. Updates controls with the data from the entity collections
        // Peresents all vms|hosts collection in the view
        //
        ////////////////////////////////////////////////////////////////////////////////
        private void PopulateListViews() {
            PopulateAssociatedEntitesList();
            PopulateNotAssociatedEntitesList();
        }

        /// <summary>
        /// Does nothing when the group has no members, leaving the right list empty.
        /// </summary>
        private void PopulateAssociatedEntitesList() {
            if (null == mAssociatedEntities) {
                return;
            }
            mAssociatedEntitiesList.BeginUpdate();
            foreach (Vmomi.ManagedEntity entity in mAssociatedEntities) {
                AddEntityToList(entity, mAssociatedEntitiesList);
            }
            mAssociatedEntitiesList.EndUpdate();
            mAssociatedEntitiesList.SelectedIndexChanged += new EventHandler(mAssociatedEntitiesList_SelectedIndexChanged);
            mAssociatedEntitiesList.DoubleClick += new System.EventHandler(this.mAssociatedEntitiesList_DoubleClicked);
        }

        private void PopulateNotAssociatedEntitesList() {
            if (null == mAllEntities) {
                return;
            }
            mAllEntitiesList.BeginUpdate();
            foreach (Vmomi.ManagedEntity entity in mAllEntities) {
                Vmomi.VirtualMachine vm = entity as Vmomi.VirtualMachine;
                // FT secondary VMs are never offered as candidates.
                if ((null != vm) && (null != mFtEditor) && mFtEditor.IsSecondaryVm(vm)) {
                    //skip secondary VMs for DRS VM groups.
                    continue;
                }
                // Entities that are already members are skipped, so at start-up each entity
                // appears in at most one of the two lists.
                if ((null == mAssociatedEntities) || (false == mAssociatedEntities.Contains(entity))) {
                    AddEntityToList(entity, mAllEntitiesList);
                }
            }
            mAllEntitiesList.EndUpdate();

            mAllEntitiesList.SelectedIndexChanged += new EventHandler(mNotAssociatedEntitiesList_SelectedIndexChanged);
            mAllEntitiesList.DoubleClick += new System.EventHandler(this.mNotAssociatedEntitiesList_DoubleClicked);
        }

        /// <summary>
        /// Wraps the entity as the item's tag; when the tag is a ManagedEntity, its Guid becomes
        /// the item's ID.
        /// </summary>
        private ItemInfo CreateItemInfo(object tag) {
            ItemInfo info = new ItemInfo();
            info.Tag = tag;
            if (tag is Vmomi.ManagedEntity) {
                info.ID = (tag as Vmomi.ManagedEntity).Guid;
            }
            return info;
        }

        /// <summary>
        /// An entity for which the editor returns no name is left out of the list, although it
        /// stays in the underlying collection.
        /// </summary>
        private void AddEntityToList(Vmomi.ManagedEntity entity, ListViewEx list) {
            string entityName = mEditor.GetGroupEntityName(entity);
            if (string.IsNullOrEmpty(entityName)) {
                return;
            }
            // Worked cases: a host gets index 3, a plain VM gets 0, an FT primary VM gets 1, and
            // any other entity gets -1.
            int imageIndex = -1;
            if (entity is Vmomi.HostSystem) {
                imageIndex = 3; //icons/host.png
            } else if (entity is Vmomi.VirtualMachine) {
                Vmomi.VirtualMachine vm = entity as Vmomi.VirtualMachine;
                imageIndex = 0;// normal vm icon
                if ((null != mFtEditor) && mFtEditor.IsPrimaryVm(vm)) {
                    imageIndex = 1;
                }
                //Note: secondaryVms will have 2 (not used yet);
            }
            System.Windows.Forms.ListViewItem item = list.AddItem(entityName, imageIndex);
            item.Tag = CreateItemInfo(entity);
            AddListViewItemToList(item, list);
        }

        /// <summary>
        /// Every insertion in this class goes through here, so the items collection and the list's
        /// cache (via DoAddCachedItem) are always updated together.
        /// </summary>
        private void AddListViewItemToList(System.Windows.Forms.ListViewItem listItem, ListViewEx list) {
            if ((null == listItem) || (null == list)) {
                return;
            }
            list.Items.Add(listItem);
            list.DoAddCachedItem(listItem);
        }
        #endregion

        #region Methods - Cleanup
        private static void ClearSelectedItems(System.Windows.Forms.ListView list) {
            foreach (System.Windows.Forms.ListViewItem item in list.SelectedItems) {
                item.Selected = false;
            }
        }

        /// <summary>
        /// The null checks cover the first run, before either entity collection has been assigned.
        /// </summary>
        private void ClearListViewsData() {
            if (null != mAllEntitiesList && null != mAllEntitiesList.Items) {
                mAllEntitiesList.Items.Clear();
            }
            if (null != mAllEntities) {
                mAllEntities.Clear();
            }
            if (null != mAssociatedEntitiesList && null != mAssociatedEntitiesList.Items) {
                mAssociatedEntitiesList.Items.Clear();
            }
            if (null != mAssociatedEntities) {
                mAssociatedEntities.Clear();
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Selecting on the right disables Add, so only the button for the list last selected is
        /// active.
        /// </summary>
        private void mAssociatedEntitiesList_SelectedIndexChanged(object sender, EventArgs e) {
            mRemoveButton.Enabled = (0 < mAssociatedEntitiesList.SelectedItems.Count);
            mAddButton.Enabled = false;
        }

        /// <summary>
        /// Refreshes the button state first, then moves the selected items out of the group.
        /// </summary>
        private void mAssociatedEntitiesList_DoubleClicked(object sender, System.EventArgs e) {
            mAssociatedEntitiesList_SelectedIndexChanged(sender, e);
            mRemoveButton_Click(sender, e);
        }

        /// <summary>
        /// This mirrors the right-hand handler: selecting on the left disables Remove.
        /// </summary>
        private void mNotAssociatedEntitiesList_SelectedIndexChanged(object sender, EventArgs e) {
            mAddButton.Enabled = (0 < mAllEntitiesList.SelectedItems.Count);
            mRemoveButton.Enabled = false;
        }

        private void mNotAssociatedEntitiesList_DoubleClicked(object sender, System.EventArgs e) {
            mNotAssociatedEntitiesList_SelectedIndexChanged(sender, e);
            mAddButton_Click(sender, e);
        }

        /// <summary>
        /// For each selected item: clone it, read its entity, remove it from the left list and from
        /// mAllEntities, add the clone to the right list and append the entity. For example, moving
        /// two VMs into an empty group takes the member count from 0 to 2 and enables OK.
        /// </summary>
        private void mAddButton_Click(object sender, EventArgs e) {
            if (null == mAllEntitiesList) {
                return;
            }
            foreach (ListViewItem item in mAllEntitiesList.SelectedItems) {
                // The clone is taken before RemoveItem, so the copy added to the other list keeps
                // the text, image index and tag.
                ListViewItem clone = (ListViewItem)item.Clone();
                Vmomi.ManagedEntity entity = mAllEntitiesList.GetItemTag(item) as Vmomi.ManagedEntity;
                mAllEntitiesList.RemoveItem(item, true);
                mAllEntities.Remove(entity);

                AddListViewItemToList(clone, mAssociatedEntitiesList);
                // When the group started without members, the working list is created here on the
                // first Add.
                if (null == mAssociatedEntities) {
                    System.Collections.ArrayList entities = new System.Collections.ArrayList();
                    entities.Add(entity);
                    mAssociatedEntities = ArrayObject.CreateInstance(entities);
                } else {
                    // Inserting at Count appends, so members keep the order in which they were
                    // added.
                    mAssociatedEntities.Insert(mAssociatedEntities.Count, entity);
                }
            }
            //Clear selection, because we will have selected items in Associated box that was not
            //selected before
            ClearSelectedItems(mAssociatedEntitiesList);
            EnableOkButton();
        }

        /// <summary>
        /// Mirrors Add: each selected member goes back to the left list and is appended to
        /// mAllEntities.
        /// </summary>
        private void mRemoveButton_Click(object sender, EventArgs e) {
            if (null == mAssociatedEntitiesList) {
                return;
            }
            foreach (ListViewItem item in mAssociatedEntitiesList.SelectedItems) {
                ListViewItem clone = (ListViewItem)item.Clone();
                Vmomi.ManagedEntity entity = mAssociatedEntitiesList.GetItemTag(item) as Vmomi.ManagedEntity;
                mAssociatedEntitiesList.RemoveItem(item, true);
                mAssociatedEntities.Remove(entity);
                AddListViewItemToList(clone, mAllEntitiesList);

                // mAllEntities is null when the editor had no entities of this type, so it is
                // created on the first Remove.
                if (null == mAllEntities) {
                    System.Collections.ArrayList entities = new System.Collections.ArrayList();
                    entities.Add(entity);
                    mAllEntities = ArrayObject.CreateInstance(entities);
                } else {
                    mAllEntities.Insert(mAllEntities.Count, entity);
                }
            }
            //Clear selection, because we will have selected items in the all entities box that was not
            //selected before
            ClearSelectedItems(mAllEntitiesList);
            EnableOkButton();
        }

        /// <summary>
        /// Closes without setting DialogResult to OK, so CreateGroupInfo returns null.
        /// </summary>
        private void mButtonCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// A failed validation shows an error and leaves the dialog open with the user's choices
        /// intact.
        /// </summary>
        private void mButtonOk_Click(object sender, EventArgs e) {
            if (ValidateGroupInfo()) {
                if (mEditMode) {
                    EditGroupInfo();
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Edit mode picks the edit topic for either type; otherwise the topic follows the type,
        /// and the general groups topic is the fallback.
        /// </summary>
        private void mButtonHelp_Click(object sender, EventArgs e) {
            string topic = "IDH_DRS_GROUPS";
            if (mEditMode) {
                topic = "IDH_EDIT_DRS_GROUP";
            } else if (mType.Equals(GroupType.Vm)) {
                topic = "IDH_DRS_VM_GROUP";
            } else if (mType.Equals(GroupType.Host)) {
                topic = "IDH_DRS_HOST_GROUP";
            }
            VmHelp.ShowHTMLHelp(topic);
        }
        #endregion
        #region FilterList handlers
        /// <summary>
        /// The filter covers only the name column and cannot be hidden.
        /// </summary>
        private void mAllEntitiesList_FilterControlCreated(object sender) {
            mAllEntitiesList.FilterControl.CanHide = false;
            mAllEntitiesList.FilterControl.FilterColumns.Add(this.mLeftColumnNameHeaderEx);
        }

        /// <summary>
        /// The right list gets the same filter setup, on its own name column.
        /// </summary>
        private void mAssociatedEntitiesList_FilterControlCreated(object sender) {
            mAssociatedEntitiesList.FilterControl.CanHide = false;
            mAssociatedEntitiesList.FilterControl.FilterColumns.Add(this.mRightColumnNameHeaderEx);
        }
        #endregion
    }
}
