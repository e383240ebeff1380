/*
 * Shows the permissions on the current managed object as a list and lets the user add, remove and
 * follow them. AddItems clears the rows and calls AddAclItems, which starts an asynchronous
 * RetrieveEntityPermissions call and remembers it in mOutstandingRPC. OnEntityPermissionsRetrieved
 * accepts only that latest reply and adds one row per permission, keyed by a PermissionId.
 * AddSubItems fills the principal, role and defined-in columns, and the defined-in column links to
 * the entity. Context menus, adding and deleting all hand off to the Authorization helpers,
 * passing the current object and the selection.
 */
namespace VpxClient {

    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Net;
    using System.Windows.Forms;
    using EvteTo.CustomControls;
    using EvteTo.Vim.Ui.Framework;
    using VpxClient.Common;
    using VpxClient.Common.Localization;
    using static VpxClient.Common.Util.Wizards;
    using VpxClientCommon;
    using VpxClientCommon.Util;
    using Vmomi;
    using Vmomi.Fault;
    using QuabeVia;
    using VmomiSupport;
    using VpxClient.Common.UICommands;
    using PrivilegeIds = VmomiSupport.PrivilegeIds;

    public class AclList : ListViewData {

        /// <summary>
        /// The enum order is the image index order, so User is 0 and Group is 2; reordering it
        /// changes which icons rows show.
        /// </summary>
        private enum aclIcons {

            User, Warning, Group
        }

        /// <summary>
        /// Set on each accepted reply to the viewed object, translated for host entities;
        /// AddSubItems compares permission entities against it to decide when to show "this
        /// object".
        /// </summary>
        private ManagedObject mTranslatedMo = null;
        /// <summary>
        /// Holds the latest in-flight permissions call; any reply that is not this one is dropped,
        /// and it is cleared once accepted, so a repeated reply is dropped too.
        /// </summary>
        private MethodInvocation mOutstandingRPC = null;

        public AclList() {
        }

        public override void SaveHeaderProp() {
            base.SaveHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "PermissionsHeaderColumnsProp");
        }

        public override void GetHeaderProp() {
            base.GetHeaderProp(VpxClient.Common.Util.Helper.VpxClientKey.Preferences, "UI", "PermissionsHeaderColumnsProp");
        }

        /// <summary>
        /// Returns the existing row when the tag is already present, so permissions with an equal
        /// PermissionId give one row; on an exception it shows a dialog and returns null.
        /// </summary>
        public override ListViewItem AddItem(object tag, object obj) {
            try {
                if (this.m_dictionary.Contains(tag)) {
                    return (ListViewItem) this.m_dictionary[tag];
                }
                else {
                    return base.AddItem(tag, obj);
                }
            }
            catch (Exception e) {
                Dialogs.ShowException(e);
                return null;
            }
        }

        public override void AddItems() {
            // Old rows are removed before the new request so a refresh does not mix stale and
            // fresh permissions.
            if (this.Items.Count > 0) {
                RemoveItems(true);
            }
            AddAclItems();
        }

        public void AddAclItems() {
            AuthorizationManager am = this.mVimContext.Service.ServiceInstanceContent.AuthorizationManager;
            // The cast throws if the viewed object is not a ManagedEntity; true asks for inherited
            // permissions as well, so rows can come from ancestors.
            this.mOutstandingRPC = am.RetrieveEntityPermissions((ManagedEntity) this.ManagedObject, true, new MethodInvocationReturnHandler(this.OnEntityPermissionsRetrieved));
        }

        void OnEntityPermissionsRetrieved(MethodInvocation mi) {
            // A reply from a superseded request has its error only traced, never shown.
            if (mi != this.mOutstandingRPC) {
                if (mi.Error != null) {
                    Log.Trace(mi.Error, "MovingOn");
                }
                return;
            }
            this.mOutstandingRPC = null;
            // can't use local return, or local exception handling here.
            if (mi.ReturnValue is AuthorizationManager.PermissionArray) {
                AuthorizationManager.PermissionArray pa = (AuthorizationManager.PermissionArray) mi.ReturnValue;
                // Redraw is held off while the whole batch is added and turned back on after the
                // loop.
                this.EnableSetRedraw = false;
                mTranslatedMo = this.ManagedObject;
                if (mTranslatedMo is ManagedEntity) {
                    // The translated entity, not the raw one, is what later counts as "this
                    // object".
                    mTranslatedMo = VpxClient.Common.Util.Wizards.Authorization.TranslateHostEntity(mTranslatedMo as ManagedEntity, true);
                }
                foreach (AuthorizationManager.Permission p in pa) {
                    // Skips a permission only when a virtual machine is viewed in a single-host
                    // inventory and the permission sits on a ComputeResource or the root resource
                    // pool. Example: such a VM with a permission on the root pool gets no row; the
                    // same VM in a multi-host inventory gets one.
                    if (!(this.ManagedObject is VirtualMachine) || !this.ManagedObject.Service.Inventory.IsSingleHost || !(p.Entity is ComputeResource || VpxClient.Common.Util.Helper.IsRootResourcePool(p.Entity))) {
                        // The key joins principal, role, entity and group, so permissions
                        // differing only in Group stay separate rows.
                        PermissionId pId;
                        pId.Principal = p.Principal;
                        pId.RoleId = p.RoleId;
                        pId.Entity = p.Entity;
                        pId.Group = p.Group;
                        this.AddItemEx(pId, p);
                    }
                }
                this.EnableSetRedraw = true;
            }
            // NoPermission is ignored and ManagedObjectNotFound returns quietly; any other error
            // is shown, even after rows were added.
            if (mi.Error != null && !(mi.Error is NoPermission)) {
                if (mi.Error is ManagedObjectNotFound) {
                    return; // don't show exception
                }
                Dialogs.ShowException(mi.Error);
            }
        }

        /// <summary>
        /// Shows an exception for one permission and returns, so the loop goes on with the rest.
        /// </summary>
        private void AddItemEx(PermissionId pId, AuthorizationManager.Permission p) {
            try {
                this.AddItem(pId, p);
            }
            catch (Exception e) {
                Dialogs.ShowException(e);
            }
        }

        /// <summary>
        /// Matches the principal column case-insensitively and returns the entity of the first
        /// matching row in list order, or null if none match.
        /// </summary>
        public ManagedEntity GetUser(string username) {
            foreach (ListViewItem item in this.Items) {
                if (String.Compare(item.Text, username, true) == 0) {
                    return ((AuthorizationManager.Permission) ((ItemInfo) item.Tag).Tag).Entity;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores the permission in the row's ItemInfo tag, which GetUser reads back, then fills
        /// three columns; any exception is only traced and the method returns false.
        /// </summary>
        public override bool AddSubItems(ListViewItem item, object obj) {
            try {
                AuthorizationManager.Permission p = (AuthorizationManager.Permission) obj;
                ((ItemInfo) item.Tag).Tag = obj;
                TextObject textObj = AddTextSubItem(item, "", 0, "");
                textObj.TextList[0] = p.Principal;
                // Group principals get the group icon, all others the user icon.
                if (p.Group) {
                    textObj.ImageIndex = (int) aclIcons.Group;
                }
                else {
                    textObj.ImageIndex = (int) aclIcons.User;
                }
                item.SubItems[0].Text = textObj.TextList[0];

                textObj = AddTextSubItem(item, "", 1, "");
                textObj.TextList[0] = VpxClient.Common.UICommands.Authorization.FindRole(p.RoleId, mVimContext.Service).Info.Label;
                item.SubItems[1].Text = textObj.TextList[0];

                // The "definedIn" id is what OnLinkLabelClicked checks before navigating.
                textObj = AddTextSubItem(item, "definedIn", 2, "");
                ManagedEntity globalRoot;
                string definedIn = "";
                // On a single host a permission on the service root folder is shown and linked as
                // the inventory root instead.
                if (VimContext.Service.Inventory.IsSingleHost && p.Entity == VimContext.Service.ServiceInstanceContent.RootFolder) {
                    globalRoot = VimContext.Service.Inventory.Root.ManagedObject as ManagedEntity;
                    definedIn = Helper.GetRootDisplayableName(globalRoot);
                }
                else {
                    globalRoot = p.Entity;
                    definedIn = VimContext.Service.Inventory.GetName(globalRoot);
                }

                // With an empty name the column keeps its blank text and gets no link.
                if (definedIn.Length > 0) {
                    // special case for multi host case since we don't have nav views
                    // is the entity a root
                    if (!VimContext.Service.Inventory.IsSingleHost && VpxClient.Common.Util.Helper.IsRootNode(globalRoot)) {
                        // get the name of the root node in the nav view
                        // if no navview open a tab just use empty string
                        if (Globals.TheNavView != null) {
                            definedIn = Helper.GetRootDisplayableName(globalRoot);
                        }
                        else {
                            definedIn = "";
                        }
                    }
                    else if (VimContext.Service.Inventory.IsSingleHost) {
                        // defined in change for vc to esx connects
                        if (mTranslatedMo is HostSystem && p.Entity is Folder) {
                            definedIn = Resource.GetString("vpxClient.AlarmDefinitionList.ThisObject");
                        }
                        if (VpxClient.Common.Util.Helper.IsRootResourcePool(p.Entity)) {
                            definedIn = Helper.GetRootDisplayableName(globalRoot);
                        }
                    }
                    // the located at should be set to "this object" if the mo is the same as the definedIn
                    if (mTranslatedMo == p.Entity) {
                        definedIn = Resource.GetString("vpxClient.AlarmDefinitionList.ThisObject");
                    }
                    // Rows defined on the viewed object stay plain text; every other row links to
                    // the entity.
                    if (definedIn != Resource.GetString("vpxClient.AlarmDefinitionList.ThisObject")) {
                        ((LinkObject) textObj).LinkLabelText = globalRoot.Suid;
                        ((LinkObject) textObj).LinkData = globalRoot;
                    }
                    textObj.TextList[0] = definedIn;
                    item.SubItems[2].Text = textObj.TextList[0];
                    // Clears the icon for this column.
                    textObj.ImageIndex = -1;
                }

                return true;
            }
            catch (Exception e) {
                Log.Trace(e, "listerror");
            }
            return false;
        }

        protected override void OnLinkLabelClicked(LinkObject linkObject) {
            // Without the application or a ManagedObject in the link there is nowhere to navigate.
            if (Globals.TheApp == null || (!(linkObject.LinkData is ManagedObject))) {
                return;
            }

            ManagedObject moToNavigateTo = (ManagedObject) linkObject.LinkData;

            if (moToNavigateTo != null) {
                string id = (string) ((ColumnHeaderEx) linkObject.Tag).Tag;
                if (id == "definedIn") {
                    // onlyExtraNodes is true when a nav view exists and may hold this entity type;
                    // NavigateTo receives its negation.
                    bool onlyExtraNodes = Globals.TheNavView != null && Globals.TheNavView.EntityTypePotentiallyBelongsInView(moToNavigateTo);
                    Globals.TheApp.NavigateTo(moToNavigateTo, ViewID.Permissions, !onlyExtraNodes);
                }
            }
        }

        // add permission for the current object
        public void AddAcl() {
            // Passes this list along with the entity and service to the wizard.
            VpxClient.Common.Util.Wizards.Authorization.AddAcl(this, (ManagedEntity) this.ManagedObject, mVimContext.Service);
        }

        /// <summary>
        /// Builds a context holding the service plus a property set with the viewed object and the
        /// selection, each added only when not null.
        /// </summary>
        private VimContext ConstructVimContextFrom(ArrayList selection) {
            VimContextImpl context = new VimContextImpl();
            context.Service = this.VimContext.Service;
            DynamicPropertySetImpl data = new DynamicPropertySetImpl();
            if (this.ManagedObject != null) {
                data.AddProperty(this.ManagedObject);
            }
            if (selection != null) {
                data.AddProperty(selection);
            }
            context.Data = data as DynamicPropertySet;
            return (VimContext) context;
        }

        public override void DoContextMenu(ListViewItem item, System.Drawing.Point pt) {
            ArrayList selection = GetSelection();
            if (selection == null) {
                return;
            }
            InventoryContextMenus ctxMenus = InventoryContextMenus.Instance;
            // The handler is on a static event, so it is added only for this menu and removed
            // right after; left attached, the event would keep this list referenced. Removing via
            // a new delegate works because delegates compare by target and method.
            InventoryContextMenus.BeforeShowingContextMenu += 
              new InventoryContextMenus.BeforeShowingContextMenuDelegate(this.OnBeforeShowingContextMenu);
            ctxMenus.VimContext = this.ConstructVimContextFrom(selection);
            ctxMenus.ShowPermissionMenu(pt);
            InventoryContextMenus.BeforeShowingContextMenu -=
              new InventoryContextMenus.BeforeShowingContextMenuDelegate(this.OnBeforeShowingContextMenu);
        }

        public override void DoDefaultContextMenu(System.Drawing.Point pt) {
            ContextMenuStrip menu = new ContextMenuStripEx();
            EventHandler click = new EventHandler(this.MenuOnClick);
            ToolStripMenuItemEx item;
            // This id is what MenuOnClick switches on.
            int index = 1;

            item = new ToolStripMenuItemEx(Resource.GetString("vpxclient.AclList.AddPermission"), null, click, index);

            ManagedEntity entity = (ManagedEntity) this.ManagedObject;

            // Adding is enabled only when the user holds ModifyPermissions on the entity.
            item.Enabled = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(entity, PrivilegeIds.Authorization.ModifyPermissions);
            menu.Items.Add(item);

            menu.Items.Add(new ToolStripSeparator());

            base.AddDefaultContextMenu(menu);
            
            menu.Show(this, pt);
        }
        
        /// <summary>
        /// Hides the base handler; only id 1 does anything here.
        /// </summary>
        new public void MenuOnClick(object sender, EventArgs e) {
            ToolStripMenuItemEx item = (ToolStripMenuItemEx) sender;
            int index = item.Id;
            switch (index) {
                case 1:
                    this.AddAcl();
                    break;
            }
        }

        public bool CanRemove() {
            return VpxClient.Common.Util.Wizards.Authorization.CanRemoveAcl(this.ManagedObject as ManagedEntity, GetSelection());
        }

        /// <summary>
        /// The check is repeated because the selection or rights may have changed since the command
        /// was enabled; it returns false after deleting as well.
        /// </summary>
        public override bool DoDelete() {
            // just in case we were disabled, the patrol routine got us, or the default has changed
            if (!VpxClient.Common.Util.Wizards.Authorization.CanRemoveAcl(this.ManagedObject as ManagedEntity, GetSelection())) {
                return false;
            }
            
            VpxClient.Common.Util.Wizards.Authorization.DeleteAclMulti(this.ManagedObject as ManagedEntity, GetSelection());
            return false;
        }
    }
}
