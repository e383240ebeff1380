namespace VpxClient {
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.Drawing;
   using System.Windows.Forms;
   using QuabeVia;
   using QuabeVia.Utils;
   using EvteTo.CustomControls;
   using EvteTo.Vim.Ui.Framework;
   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClient.Home;
   using VpxClientCommon.Util;
   using MainMenus = EvteTo.VIClient.Plugins2.ExtensionPoints.Menus.Main;
   using MenuCommands = EvteTo.Vim.Ui.Framework.ComponentId.MainMenus;
   using Helper = VpxClient.Common.Util.Helper;

   /// <summary>
   /// The main window of a session: the main view (home page, inventory and the views of the other
   /// home shortcuts), the main menu and the status bar. UI creates it before the login, builds it
   /// with BuildForm1 once the login has succeeded and then hands it the session's context; from
   /// then on it is Globals.TheApp. Plug-ins add items to its menus (MainMenus extensions) through
   /// the component manager, under ComponentId.
   /// </summary>
   public class Form1 : VimForm {
      internal static string ComponentId = "Form1";

      /// <summary>
      /// Why the form closed, which tells the launcher what to do next.
      /// </summary>
      public enum ClosingReason {
         None,
         NewLogin,
         ReLogin
      }

      MainView mMainView;
      MenuStripEx mMainMenu;
      StatusStrip mStatusBar;
      ToolStripStatusLabel[] mStatusLabels;
      /// <summary>
      /// The menus plug-in items go to, by the menu id of their customizations.
      /// </summary>
      Dictionary<string, ToolStripMenuItem> mMenusById = new Dictionary<string, ToolStripMenuItem>();
      List<ManagedVimComponent> mSubComponents = new List<ManagedVimComponent>();
      List<ToolStripItem> mHomeMenuItems = new List<ToolStripItem>();
      /// <summary>
      /// The inventory views' entries each inventory menu holds now.
      /// </summary>
      Dictionary<ToolStripMenuItem, List<ToolStripItem>> mInventoryEntries = new Dictionary<ToolStripMenuItem, List<ToolStripItem>>();
      ToolStripMenuItem mBackItem;
      ToolStripMenuItem mForwardItem;

      VimContext mVimContext;
      VimComponent mOwner;
      ArrayList mCurrSelectionObject;
      string mDllPath;
      string mNewLoginURL;
      ClosingReason mReasonForClosing = ClosingReason.None;

      public override event EventHandler TaskAndEventPageSizeChangedEvent;

      public Form1() {
         Name = "Form1";
         // Three quarters of the screen's work area, centred: what the system's default bounds
         // give a new main window, where the system has no default bounds of its own.
         Rectangle area = Screen.PrimaryScreen.WorkingArea;
         Size = new Size(area.Width * 3 / 4, area.Height * 3 / 4);
         StartPosition = FormStartPosition.CenterScreen;
      }

      /// <summary>
      /// Tells the log that the main window is on screen (the start check waits for this line).
      /// </summary>
      protected override void OnShown(EventArgs e) {
         base.OnShown(e);
         Log.Trace("Main window shown", Log.TraceType.Quick);
      }

      #region Properties of the session

      /// <summary>
      /// The path of the client's program file, which FindStartUpDll gives for the session's
      /// server.
      /// </summary>
      public string DllPath {
         get { return mDllPath; }
         set { mDllPath = value; }
      }

      /// <summary>
      /// The server a new login goes to when the form closed with NewLogin.
      /// </summary>
      public string NewLoginURL {
         get { return mNewLoginURL; }
      }

      public ClosingReason ReasonForClosing {
         get { return mReasonForClosing; }
      }

      public override VimChromeView MainView {
         get { return mMainView; }
      }

      #endregion

      #region Building the form

      /// <summary>
      /// Builds the window once the login has succeeded: the main view, the menus and the status
      /// bar. The form is the application's from here on; the session's context comes next.
      /// </summary>
      public void BuildForm1() {
         Globals.TheApp = this;

         SuspendLayout();

         mMainView = new MainView();
         mMainView.Dock = DockStyle.Fill;
         mMainView.Name = "mMainView";

         BuildStatusBar();
         BuildMainMenu();

         Controls.Add(mMainView);
         Controls.Add(mStatusBar);
         Controls.Add(mMainMenu);
         MainMenuStrip = mMainMenu;

         ResumeLayout(true);

         VpxClient.Common.VimComponentManagerImpl.Instance.AddComponent("", this, null);
      }

      void BuildStatusBar() {
         mStatusBar = new StatusStrip();
         mStatusBar.Name = "mStatusBar";
         mStatusLabels = new ToolStripStatusLabel[Enum.GetValues(typeof(StatusBarIndex)).Length];
         for (int i = 0; i < mStatusLabels.Length; i++) {
            ToolStripStatusLabel label = new ToolStripStatusLabel();
            label.Name = ((StatusBarIndex)i).ToString();
            // The first slot takes the room the others leave.
            label.Spring = i == 0;
            label.TextAlign = ContentAlignment.MiddleLeft;
            mStatusLabels[i] = label;
            mStatusBar.Items.Add(label);
         }
      }

      void BuildMainMenu() {
         mMainMenu = new MenuStripEx();
         mMainMenu.Name = "mMainMenu";

         ToolStripMenuItem file = AddMenu(mMainMenu.Items, "File", MainMenus.File);
         ToolStripMenuItem fileNew = AddMenu(file.DropDownItems, "File.New", MainMenus.File_New);
         AddCommand(fileNew, "File.New.Datacenter", MenuCommands.File_New_Datacenter);
         AddCommand(fileNew, "File.New.VM", MenuCommands.File_New_VM);
         AddCommand(fileNew, "File.New.Folder", MenuCommands.File_New_Folder);
         AddCommand(fileNew, "File.New.Cluster", MenuCommands.File_New_Cluster);
         AddCommand(fileNew, "File.New.ResourcePool", MenuCommands.File_New_ResourcePool);
         AddCommand(fileNew, "File.New.Host", MenuCommands.File_New_Host);
         AddCommand(fileNew, "File.New.VApp", MenuCommands.File_New_VApp);
         AddCommand(fileNew, "File.New.Alarm", MenuCommands.File_New_Alarm);
         AddCommand(fileNew, "File.New.ScheduledTask", MenuCommands.File_New_ScheduledTask);
         AddCommand(fileNew, "File.New.Permission", MenuCommands.File_New_Permission);
         AddCommand(file, "File.DeployOvfTemplate", MenuCommands.File_DeployOvfTemplate);
         ToolStripMenuItem fileExport = AddMenu(file.DropDownItems, "File.Export", MainMenus.File_Export);
         AddCommand(fileExport, "File.Export.OvfTemplate", MenuCommands.File_Export_OvfTemplate);
         AddCommand(fileExport, "File.Export.Events", MenuCommands.File_Export_Events);
         AddCommand(fileExport, "File.Export.List", MenuCommands.File_Export_List);
         AddCommand(fileExport, "File.Export.Maps", MenuCommands.File_Export_Maps);
         AddCommand(fileExport, "File.Export.DiagnosticData", MenuCommands.File_Export_DiagnosticData);
         ToolStripMenuItem fileReport = AddMenu(file.DropDownItems, "File.Report", MainMenus.File_Report);
         AddCommand(fileReport, "File.Report.HostSummary", MenuCommands.File_Report_HostSummary);
         AddCommand(fileReport, "File.Report.Performance", MenuCommands.File_Report_Performance);
         ToolStripMenuItem filePrint = AddMenu(file.DropDownItems, "File.PrintMaps", null);
         AddCommand(filePrint, "File.PrintMaps.Preview", MenuCommands.File_Print_MapsPreview);
         AddCommand(filePrint, "File.PrintMaps.Print", MenuCommands.File_Print_Execute);
         AddCommand(file, "File.BrowseVAMarketplace", MenuCommands.File_BrowseVAMarketplace);
         file.DropDownItems.Add(new ToolStripSeparator());
         AddItem(file.DropDownItems, "File.Exit", delegate { Close(); });

         ToolStripMenuItem edit = AddMenu(mMainMenu.Items, "Edit", MainMenus.Edit);
         AddCommand(edit, "Edit.Rename", MenuCommands.Edit_Rename);
         AddCommand(edit, "Edit.Remove", MenuCommands.Edit_Remove);
         edit.DropDownItems.Add(new ToolStripSeparator());
         AddItem(edit.DropDownItems, "Edit.ClientSettings", delegate { OnClientSettings(); });

         ToolStripMenuItem view = AddMenu(mMainMenu.Items, "View", MainMenus.View);
         view.DropDownOpening += delegate { FillViewMenu(view); };
         mBackItem = AddItem(view.DropDownItems, "View.Back", delegate { ClientHistory.TheHistory.NavigateBack(); },
            Keys.Alt | Keys.Left);
         mForwardItem = AddItem(view.DropDownItems, "View.Forward", delegate { ClientHistory.TheHistory.NavigateForward(); },
            Keys.Alt | Keys.Right);
         view.DropDownItems.Add(new ToolStripSeparator());
         AddItem(view.DropDownItems, "View.Home", delegate { mMainView.SetActiveView(ViewID.HomePage); });
         AddInventoryMenu(AddMenu(view.DropDownItems, "View.Inventory", MainMenus.View_Inventory));

         AddInventoryMenu(AddMenu(mMainMenu.Items, "Inventory", MainMenus.Inventory));

         ToolStripMenuItem admin = AddMenu(mMainMenu.Items, "Administration", MainMenus.Administration);
         AddCommand(admin, "Administration.CustomAttributes", MenuCommands.Admin_CustomAttributes);
         AddCommand(admin, "Administration.VcSettings", MenuCommands.Admin_VcSettings);
         AddCommand(admin, "Administration.Diagnostics", MenuCommands.Admin_Diagnostics);
         AddCommand(admin, "Administration.TerminateSession", MenuCommands.Admin_Session_Terminate);

         ToolStripMenuItem plugins = AddMenu(mMainMenu.Items, "Plugins", MainMenus.Plugins);
         AddItem(plugins.DropDownItems, "Plugins.Manage", delegate { OnManagePlugins(); });

         ToolStripMenuItem help = AddMenu(mMainMenu.Items, "Help", MainMenus.Help);
         AddItem(help.DropDownItems, "Help.About", delegate { OnAbout(); });

         // Commands are offered only where the session's component loader has a handler for
         // them, and only while something they act on is there.
         file.DropDownOpening += delegate { EnableCommands(file); };
         edit.DropDownOpening += delegate { EnableCommands(edit); };
         admin.DropDownOpening += delegate { EnableCommands(admin); };
      }

      /// <summary>
      /// A menu, with its text read as Main.Menu.name; menuId (when given) is the extension point
      /// whose plug-in items it holds.
      /// </summary>
      ToolStripMenuItem AddMenu(ToolStripItemCollection parent, string name, string menuId) {
         ToolStripMenuItemEx menu = new ToolStripMenuItemEx();
         menu.Name = "mi" + name.Replace(".", "");
         menu.Text = Resource.GetString("Main.Menu." + name);
         parent.Add(menu);
         if (menuId != null) {
            mMenusById[menuId] = menu;
         }
         return menu;
      }

      /// <summary>
      /// An item; its shortcut keys are set before it is added, as the toolkit takes an item's
      /// shortcut when it is added to its menu.
      /// </summary>
      ToolStripMenuItem AddItem(ToolStripItemCollection parent, string name, EventHandler click, Keys shortcutKeys = Keys.None) {
         ToolStripMenuItemEx item = new ToolStripMenuItemEx();
         item.Name = "mi" + name.Replace(".", "");
         item.Text = Resource.GetString("Main.Menu." + name);
         item.ShortcutKeys = shortcutKeys;
         item.Click += click;
         parent.Add(item);
         return item;
      }

      /// <summary>
      /// An item that runs the command of that id through the session's component loader (the
      /// menu handler).
      /// </summary>
      void AddCommand(ToolStripMenuItem parent, string name, string commandId) {
         ToolStripMenuItem item = AddItem(parent.DropDownItems, name, delegate { InvokeCommand(commandId); });
         item.Tag = commandId;
      }

      void EnableCommands(ToolStripMenuItem menu) {
         VimComponentLoader loader = mVimContext == null ? null :
            Globals.ComponentLoaderManager.GetComponentLoader(mVimContext.Service);
         foreach (ToolStripItem item in menu.DropDownItems) {
            string commandId = item.Tag as string;
            if (commandId != null) {
               item.Enabled = loader != null && loader.VerifyIfMethodExists(commandId) && CanInvoke(commandId);
            }
            ToolStripMenuItem subMenu = item as ToolStripMenuItem;
            if (subMenu != null && subMenu.HasDropDownItems) {
               EnableCommands(subMenu);
            }
         }
      }

      /// <summary>
      /// Whether the command's handler can act on the selection and the view shown now: the type
      /// checks of the handler (MenuHandler) and of the context menus that offer the same command,
      /// with Helper's rules of when a command is shown.
      /// </summary>
      bool CanInvoke(string commandId) {
         object selected = GetFirstSelectedObject();
         ManagedObject mo = selected as ManagedObject;
         VimView view = GetActiveView();
         switch (commandId) {
            case MenuCommands.File_New_Datacenter:
               return FolderOf(mo, typeof(Vmomi.Datacenter)) && Helper.ShowNewDatacenterCommandInFolder(mo);
            case MenuCommands.File_New_Folder:
               return mo is Vmomi.Datacenter ? Helper.ShowNewFolderCommandInDatacenter(mo) :
                  mo is Vmomi.Folder && Helper.ShowNewFolderCommandInFolder(mo);
            case MenuCommands.File_New_Cluster:
               return mo is Vmomi.Datacenter ? Helper.ShowNewClusterCommandInDatacenter(mo) :
                  FolderOf(mo, typeof(Vmomi.ComputeResource)) && Helper.ShowNewClusterCommandInFolder(mo);
            case MenuCommands.File_New_Host:
               return mo is Vmomi.Datacenter ? Helper.ShowAddHostCommandInDatacenter(mo) :
                  mo is Vmomi.ClusterComputeResource ? Helper.ShowAddHostCommandInCluster(mo) :
                  FolderOf(mo, typeof(Vmomi.ComputeResource)) && Helper.ShowAddHostCommandInFolder(mo);
            case MenuCommands.File_New_ResourcePool:
               return Helper.GetRootResPool(mo) is Vmomi.ResourcePool;
            case MenuCommands.File_New_VM:
            case MenuCommands.File_New_VApp:
            case MenuCommands.File_New_Alarm:
            case MenuCommands.File_New_Permission:
               return mo is Vmomi.ManagedEntity;
            case MenuCommands.File_Export_OvfTemplate:
               return mo is Vmomi.VirtualMachine || mo is Vmomi.VirtualApp;
            case MenuCommands.File_Export_List:
               return view != null && view.Selectable(false) is ListViewEx;
            case MenuCommands.File_Export_Maps:
            case MenuCommands.File_Print_MapsPreview:
            case MenuCommands.File_Print_Execute:
               return view != null && (view.ViewID == ViewID.Maps || view.ViewID == ViewID.Inventory &&
                  mMainView.InventoryView.PropView.ActiveViewID == ViewID.Maps);
            case MenuCommands.File_Report_HostSummary:
               return Helper.CanEnableHostSummaryReporting(Helper.ContainedHostIfNonClusterCompRes(mo));
            case MenuCommands.File_Report_Performance:
               return Helper.CanEnablePerformanceReporting(Helper.ContainedHostIfNonClusterCompRes(mo));
            case MenuCommands.Edit_Remove:
               return view != null && selected != null && !(mo != null && Helper.IsRootNode(mo));
            case MenuCommands.Edit_Rename:
               return view != null && selected != null;
            case MenuCommands.Admin_Session_Terminate:
               return GetActiveAdminView() is VpxClient.Admin.SessionsView;
            default:
               return true;
         }
      }

      /// <summary>
      /// Whether mo is a folder that holds entities of that type.
      /// </summary>
      static bool FolderOf(ManagedObject mo, Type childType) {
         VmomiSupport.FolderNode node = mo is Vmomi.Folder ? mo.Service.Inventory.GetNode(mo) as VmomiSupport.FolderNode : null;
         return node != null && node.FolderType == childType;
      }

      void InvokeCommand(string commandId) {
         if (mVimContext == null) {
            return;
         }
         try {
            VimComponentLoader loader = Globals.ComponentLoaderManager.GetComponentLoader(mVimContext.Service);
            if (loader != null) {
               loader.InvokeMethod(commandId, mVimContext);
            }
         } catch (Exception e) {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// An inventory menu lists the inventory views (Helper.GetInventoryMenuEntries, with their
      /// shortcut keys), before the plug-ins' items; they are read again each time it opens, as
      /// their checks follow the tree. Their handler acts only in the inventory view, so an open
      /// menu offers them only there; closed, they keep their shortcut keys working.
      /// </summary>
      void AddInventoryMenu(ToolStripMenuItem menu) {
         FillInventoryMenu(menu, true);
         menu.DropDownOpening += delegate { FillInventoryMenu(menu, GetActiveView() is InventoryView); };
         menu.DropDownClosed += delegate { mInventoryEntries[menu].ForEach(item => item.Enabled = true); };
      }

      void FillInventoryMenu(ToolStripMenuItem menu, bool offered) {
         List<ToolStripItem> entries;
         if (mInventoryEntries.TryGetValue(menu, out entries)) {
            foreach (ToolStripItem item in entries) {
               menu.DropDownItems.Remove(item);
            }
         }
         entries = new List<ToolStripItem>();
         foreach (ToolStripItem item in Helper.GetInventoryMenuEntries().Items) {
            item.Enabled = offered;
            entries.Add(item);
         }
         for (int i = 0; i < entries.Count; i++) {
            menu.DropDownItems.Insert(i, entries[i]);
         }
         mInventoryEntries[menu] = entries;
      }

      /// <summary>
      /// The View menu lists the home page's destinations, as the navigation bar does, after the
      /// inventory submenu and the plug-ins' items; they are read again each time it opens.
      /// </summary>
      void FillViewMenu(ToolStripMenuItem view) {
         foreach (ToolStripItem item in mHomeMenuItems) {
            view.DropDownItems.Remove(item);
         }
         mHomeMenuItems.Clear();
         NavigationControl navigation = mMainView == null ? null : mMainView.NavigationControl;
         if (navigation == null || navigation.HomeCategories == null) {
            return;
         }
         mHomeMenuItems.Add(new ToolStripSeparator());
         mHomeMenuItems.AddRange(navigation.CreateFullContextMenu().ToArray());
         foreach (ToolStripItem item in mHomeMenuItems) {
            view.DropDownItems.Add(item);
         }
      }

      void OnClientSettings() {
         if (mVimContext == null) {
            return;
         }
         int pageSize = VpxClientCommon.Util.Helper.GetTasksEventsPageSize();
         using (ClientSettings.Form settings = new ClientSettings.Form(mVimContext.Service)) {
            if (settings.ShowDialog(this) != DialogResult.OK) {
               return;
            }
         }
         // The tasks and events lists read their page size again when it has changed.
         if (pageSize != VpxClientCommon.Util.Helper.GetTasksEventsPageSize() &&
             TaskAndEventPageSizeChangedEvent != null) {
            TaskAndEventPageSizeChangedEvent(this, EventArgs.Empty);
         }
      }

      void OnManagePlugins() {
         using (VpxClient.PluginManager.ManageExtensions manager = new VpxClient.PluginManager.ManageExtensions()) {
            manager.VimContext = mVimContext;
            manager.ShowDialog(this);
         }
      }

      void OnAbout() {
         using (FrmAbout about = new FrmAbout()) {
            about.Init(mVimContext.Service);
            about.ShowDialog(this);
         }
      }

      #endregion

      #region Closing

      /// <summary>
      /// Closes the form, telling the launcher why.
      /// </summary>
      public void Close(ClosingReason reason) {
         mReasonForClosing = reason;
         Close();
      }

      public override void CloseWithNewURL(string url) {
         mNewLoginURL = url;
         Close(ClosingReason.NewLogin);
      }

      protected override void OnFormClosed(FormClosedEventArgs e) {
         VpxClient.Common.VimComponentManagerImpl.Instance.RemoveComponent(this);
         base.OnFormClosed(e);
      }

      #endregion

      #region Keyboard

      /// <summary>
      /// Key presses on the main form (the application's message filter routes them here): the
      /// active view of the main view handles them first.
      /// </summary>
      internal void DoProcessKeyDown(ref Message m) {
         VimView view = GetActiveView();
         if (view != null) {
            view.DoProcessKeyDown(ref m);
         }
      }

      #endregion

      #region Navigation

      /// <summary>
      /// The view shown in the main view, when it is a view (the inventory, administration …).
      /// </summary>
      public override VimView GetActiveView() {
         return mMainView == null ? null : mMainView.GetActiveView() as VimView;
      }

      /// <summary>
      /// The tab shown in the administration view, when that is the active view.
      /// </summary>
      public override VimView GetActiveAdminView() {
         VimAdminView admin = GetActiveView() as VimAdminView;
         if (admin == null || admin.AdminPropView == null) {
            return null;
         }
         return ((VimView)admin.AdminPropView).GetActiveVimView();
      }

      /// <summary>
      /// The tab shown in the inventory's property view, when the inventory is the active view.
      /// </summary>
      public override VimView GetActivePropView() {
         VimInventoryView inventory = GetActiveView() as VimInventoryView;
         if (inventory == null || inventory.PropView == null || inventory.PropView.ContainedView == null) {
            return null;
         }
         return ((VimView)inventory.PropView.ContainedView).GetActiveVimView();
      }

      public override Control SetActiveView(ViewID viewID) {
         return mMainView == null ? null : mMainView.SetActiveView(viewID);
      }

      /// <summary>
      /// Shows the object in the inventory with the tab of that view id.
      /// </summary>
      public override VimView SetActiveView(ManagedObject selectionObject, ViewID viewID) {
         NavigateTo(selectionObject, viewID);
         return GetActivePropView();
      }

      /// <summary>
      /// Shows the tab of that view id in the inventory's property view.
      /// </summary>
      public override VimView SetInventoryPropViewActiveView(ViewID viewID) {
         VimInventoryView inventory = mMainView == null ? null : mMainView.InventoryView;
         if (inventory == null || inventory.PropView == null || inventory.PropView.ContainedView == null) {
            return null;
         }
         return ((VimView)inventory.PropView.ContainedView).SetActiveVimView(viewID);
      }

      public override void NavigateTo(ManagedObject entity) {
         NavigateTo(entity, ViewID.None, ViewID.None, null, false);
      }

      public override void NavigateTo(ManagedObject entity, bool changeTreeStyle) {
         NavigateTo(entity, ViewID.None, ViewID.None, null, changeTreeStyle);
      }

      public override void NavigateTo(ManagedObject managedObject, ViewID viewID) {
         NavigateTo(managedObject, viewID, ViewID.None, null, false);
      }

      public override void NavigateTo(ManagedObject entity, ViewID viewID, bool changeTreeStyle) {
         NavigateTo(entity, viewID, ViewID.None, null, changeTreeStyle);
      }

      public override void NavigateTo(ManagedObject entity, ViewID viewID, ViewID nestedViewID) {
         NavigateTo(entity, viewID, nestedViewID, null, false);
      }

      public override void NavigateTo(ManagedObject entity, ViewID viewID, object selectionObj) {
         NavigateTo(entity, viewID, ViewID.None, selectionObj, false);
      }

      public override void NavigateTo(ManagedObject entity, ViewID viewID, ViewID nestedViewID, object selectionObj) {
         NavigateTo(entity, viewID, nestedViewID, selectionObj, false);
      }

      /// <summary>
      /// Shows the entity in the inventory: the inventory view comes to the front (the hosts and
      /// clusters tree when it is not there yet, or when changeTreeStyle asks for the tree that
      /// holds the entity by its kind, or the tree shown holds none of its kind), the entity is
      /// selected in the tree, and the tab of viewID, its nested tab and the object inside it are
      /// shown when the entity's views have them.
      /// </summary>
      void NavigateTo(ManagedObject entity, ViewID viewID, ViewID nestedViewID, object selectionObj, bool changeTreeStyle) {
         if (entity == null || mMainView == null) {
            return;
         }
         try {
            // A tree that shows no entities of its kind (a host in the VMs tree) gives way too.
            VpxClientCommon.VimNavView shown = mMainView.GetActiveView() is InventoryView ?
               mMainView.InventoryView.NavView as VpxClientCommon.VimNavView : null;
            bool byKind = changeTreeStyle || shown != null && !shown.EntityTypePotentiallyBelongsInView(entity);
            if (shown == null || byKind) {
               mMainView.SetActiveView(InventoryViewFor(entity, byKind));
            }
            VimInventoryView inventory = mMainView.InventoryView;
            if (inventory == null || inventory.NavView == null) {
               return;
            }
            inventory.NavView.SelectedObject = entity;

            VimView tab = viewID == ViewID.None ? null : SetInventoryPropViewActiveView(viewID);
            if (tab != null && nestedViewID != ViewID.None) {
               VimView nested = tab.SetActiveVimView(nestedViewID);
               if (nested != null) {
                  tab = nested;
               }
            }
            if (tab != null && selectionObj != null) {
               tab.SelectObject(selectionObj);
            }
         } catch (Exception e) {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// The inventory tree an entity of that kind is shown in: the hosts and clusters tree (the
      /// tree by type), unless the tree style is to change to the one that holds the kind.
      /// </summary>
      static ViewID InventoryViewFor(ManagedObject entity, bool byKind) {
         if (byKind) {
            if (entity is Vmomi.Datastore || entity is Vmomi.StoragePod) {
               return ViewID.VI_MAIN_INVENTORY_DATASTORESONLY;
            }
            if (entity is Vmomi.Network || entity is Vmomi.DistributedVirtualSwitch) {
               return ViewID.VI_MAIN_INVENTORY_NETWORKSONLY;
            }
         }
         return ViewID.VI_MAIN_INVENTORY_VMONLY;
      }

      /// <summary>
      /// Navigates to the service's solutions manager view, in the main view's overlay.
      /// </summary>
      public void NavigateToServiceManager(VmomiSupport.Service service, string solutionKey, ViewID viewID, object selectionObj) {
         if (mMainView == null) {
            return;
         }
         if (mMainView.NavigationControl != null && service != null) {
            mMainView.NavigationControl.SelectNewVC(service, true);
         }
         Control view = mMainView.SetActiveView(ViewID.SolutionManager);
         VimView solutions = view as VimView;
         if (solutions != null && viewID != ViewID.None) {
            VimView tab = solutions.SetActiveVimView(viewID);
            if (tab != null && selectionObj != null) {
               tab.SelectObject(selectionObj);
            }
         }
      }

      /// <summary>
      /// The history toolbar calls this once it has set its buttons: the View menu's Back and
      /// Forward follow the same history.
      /// </summary>
      public override void ActivateHistoryItems() {
         if (mBackItem != null) {
            mBackItem.Enabled = ClientHistory.TheHistory.CanNavigateBack;
            mForwardItem.Enabled = ClientHistory.TheHistory.CanNavigateForward;
         }
      }

      #endregion

      #region Selection

      public override ArrayList CurrSelectionObject {
         get { return mCurrSelectionObject; }
         set { mCurrSelectionObject = value; }
      }

      /// <summary>
      /// The objects selected in the active view; when it reports none, the selection it kept
      /// last (CurrSelectionObject).
      /// </summary>
      public override ArrayList SelectedObjects {
         get {
            ArrayList selection = null;
            VpxClientCommon.ViewData view = GetActiveView() as VpxClientCommon.ViewData;
            if (view != null) {
               selection = view.GetCurrSelectionObject(false);
            }
            if (selection == null || selection.Count == 0) {
               selection = mCurrSelectionObject;
            }
            return selection ?? new ArrayList();
         }
      }

      public override object GetFirstSelectedObject() {
         ArrayList selection = SelectedObjects;
         return selection.Count > 0 ? selection[0] : null;
      }

      #endregion

      #region Status bar

      ToolStripStatusLabel StatusLabel(int index) {
         if (mStatusLabels == null || index < 0 || index >= mStatusLabels.Length) {
            return null;
         }
         return mStatusLabels[index];
      }

      public override string GetStatusBarText(int index) {
         ToolStripStatusLabel label = StatusLabel(index);
         return label == null ? string.Empty : label.Text;
      }

      public override void SetStatusBarText(string text, int index) {
         ToolStripStatusLabel label = StatusLabel(index);
         if (label != null) {
            label.Text = text;
         }
      }

      public override void SetStatusBarText(string text, int index, Color backgroundColor, Color textColor) {
         ToolStripStatusLabel label = StatusLabel(index);
         if (label != null) {
            label.Text = text;
            label.BackColor = backgroundColor;
            label.ForeColor = textColor;
         }
      }

      public override void SetStatusBarImage(string text, Image image, int index) {
         ToolStripStatusLabel label = StatusLabel(index);
         if (label != null) {
            label.Text = text;
            label.Image = image;
         }
      }

      public override void SetStatusBarClickEvent(EventHandler e, int index) {
         ToolStripStatusLabel label = StatusLabel(index);
         if (label != null) {
            label.Click += e;
         }
      }

      public override void RemoveStatusBarEvent(EventHandler e, int index) {
         ToolStripStatusLabel label = StatusLabel(index);
         if (label != null) {
            label.Click -= e;
         }
      }

      #endregion

      #region Component loading

      /// <summary>
      /// The program file whose component loader serves the service: this client's own.
      /// </summary>
      public override string FindStartUpDll(VmomiSupport.Service service) {
         return mDllPath;
      }

      #endregion

      #region ManagedVimComponent

      public override object Content {
         get { return this; }
         set { }
      }

      /// <summary>
      /// The session's context; the main view gets it too (and hands it back here when it
      /// changes the server it shows).
      /// </summary>
      public override VimContext VimContext {
         get { return mVimContext; }
         set {
            if (mVimContext == value) {
               return;
            }
            mVimContext = value;
            if (mMainView != null && mMainView.VimContext != value) {
               mMainView.VimContext = value;
            }
            if (value != null && value.Service.ConnectionInfo != null) {
               Text = value.Service.ConnectionInfo.Url.Host;
            }
         }
      }

      public override VimComponent Owner {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public override void BeforeAdded(ManagedVimComponent parent) {
      }

      /// <summary>
      /// A plug-in's menu item: its Content (a menu item) goes to the menu its "menuId"
      /// customization names.
      /// </summary>
      public override void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations) {
         ToolStripItem item = child.Content as ToolStripItem;
         if (item == null || customizations == null) {
            return;
         }
         string menuId = customizations.Properties<string>("menuId");
         ToolStripMenuItem menu;
         if (menuId == null || !mMenusById.TryGetValue(menuId, out menu)) {
            return;
         }
         menu.DropDownItems.Add(item);
         child.VimContext = mVimContext;
         mSubComponents.Add(child);
      }

      public override bool RemoveComponent(ManagedVimComponent child) {
         ToolStripItem item = child.Content as ToolStripItem;
         if (item != null && item.Owner != null) {
            item.Owner.Items.Remove(item);
         }
         return mSubComponents.Remove(child);
      }

      public override DynamicPropertySpec ExpectedChildCustomizations {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(string), "menuId");
            return spec;
         }
      }

      public override DynamicPropertySpec VimContextSpec {
         get { return new DynamicPropertySpecImpl(); }
      }

      public override bool AdmitsSubComponents {
         get { return true; }
      }

      public override string Id {
         get { return ComponentId; }
      }

      public override List<VimComponent> SubComponents {
         get { return new List<VimComponent>(mSubComponents.ToArray()); }
      }

      #endregion
   }
}
