/*
 * Builds the home page of shortcuts grouped by category and keeps it in step with the component
 * manager. The constructor registers the page with the manager, and the first non-null context
 * then creates the client's own shortcuts. Those shortcuts pass through AddComponent just as
 * plug-in shortcuts do. AddComponent files each shortcut under its category, maps the shortcut's
 * id to that category, enters it in the chrome view's view-id table and rebuilds the whole page;
 * RemoveComponent undoes each of these steps. Tiles carry their shortcut in Tag, so a click can
 * hand it back to the chrome view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
using ComponentIds = EvteTo.Vim.Ui.Framework.ComponentId;

namespace VpxClient.Home
{
   /// <summary>
   /// The home page: the client's destinations as shortcuts, in categories (inventory,
   /// administration, management, and the solutions plug-ins add). The client's own shortcuts are
   /// made with the first context; plug-ins add theirs through the component manager, under
   /// ComponentId. The page shows each shortcut as a tile of its icon and name; each shortcut is
   /// registered by its view id with the chrome view, which navigates to it when its tile is
   /// clicked.
   /// </summary>
   public class HomeView : UserControl, ManagedVimComponent
   {
      /// <summary>
      /// The id this page reports through the Id property.
      /// </summary>
      public const string ComponentId = "HomeView";
      /// <summary>
      /// Key of the flag, in a shortcut's data, that its view shows any server of the group.
      /// </summary>
      public const string MULTI_VC_AWARE = "MultiVCAware";

      /// <summary>
      /// Read from resources once, when the type is first used, rather than once per instance.
      /// </summary>
      public static readonly string SOLUTIONS_STRING = Resource.GetString("Home.HomeView.Solutions");
      public static readonly string SOLUTIONS_STRING_ACCELERATOR = Resource.GetString("Home.HomeView.SolutionsAccelerator");

      private const string INVENTORY_CATEGORY = "InventoryCategory";
      private const string ADMINISTRATION_CATEGORY = "AdministrationCategory";
      private const string MANAGEMENT_CATEGORY = "ManagementCategory";
      private const string SOLUTIONS_CATEGORY = "SolutionsCategory";
      /// <summary>
      /// Every tile has this size in pixels whatever its text, so tiles in a row line up on a 110
      /// by 80 grid.
      /// </summary>
      private const int TILE_WIDTH = 110;
      private const int TILE_HEIGHT = 80;

      /// <summary>
      /// The categories in the order the page shows them; others (plug-ins') come after.
      /// </summary>
      private static readonly string[] CATEGORY_ORDER =
         { INVENTORY_CATEGORY, ADMINISTRATION_CATEGORY, MANAGEMENT_CATEGORY, SOLUTIONS_CATEGORY };

      /// <summary>
      /// A category of the page with the shortcuts it holds.
      /// </summary>
      public class HierarchyObject
      {
         private readonly string mId;
         private readonly string mName;
         private readonly string mAccelerator;
         private readonly Image mIcon;
         /// <summary>
         /// Filled and emptied by HomeView.AddComponent and RemoveComponent. The property hands out
         /// this same list, not a copy.
         /// </summary>
         private readonly List<VimComponent> mChildObjects = new List<VimComponent>();

         public HierarchyObject(string id, string name, string accelerator, Image icon)
         {
            mId = id;
            mName = name;
            mAccelerator = accelerator;
            mIcon = icon;
         }

         public string Id
         {
            get { return mId; }
         }

         public string Name
         {
            get { return mName; }
         }

         /// <summary>
         /// The name with its mnemonic, as menus show it.
         /// </summary>
         public string Accelerator
         {
            // Falls back to the plain name when no accelerator text was given: a null or empty
            // accelerator returns Name.
            get { return string.IsNullOrEmpty(mAccelerator) ? mName : mAccelerator; }
         }

         public Image Icon
         {
            get { return mIcon; }
         }

         public List<VimComponent> ChildObjects
         {
            get { return mChildObjects; }
         }

         /// <summary>
         /// The place of the category on the page.
         /// </summary>
         internal int Order
         {
            get
            {
               // Worked example: Inventory gives 0 and Solutions gives 3. Any category not in the
               // list, such as a plug-in's, gives 4, so all of those sort after the built-in ones.
               int index = Array.IndexOf(CATEGORY_ORDER, mId);
               return index < 0 ? CATEGORY_ORDER.Length : index;
            }
         }
      }

      /// <summary>
      /// Orders categories as the page shows them, then by name.
      /// </summary>
      public class HierarchyObjectCompare : IComparer<HierarchyObject>
      {
         public int Compare(HierarchyObject x, HierarchyObject y)
         {
            int result = x.Order.CompareTo(y.Order);
            // All categories outside CATEGORY_ORDER share order 4, so among them the name,
            // compared in the current culture, decides.
            return result != 0 ? result : string.Compare(x.Name, y.Name, StringComparison.CurrentCulture);
         }
      }

      /// <summary>
      /// Maps a category id to its HierarchyObject. A category is created together with its first
      /// shortcut and removed when its last one goes, so it exists only while it holds at least one
      /// shortcut.
      /// </summary>
      private readonly Hashtable mAllHomeCategories = new Hashtable();
      /// <summary>
      /// Maps a shortcut's Id to the HierarchyObject it was filed under; RemoveComponent uses it to
      /// find the category.
      /// </summary>
      private readonly Hashtable mSubitemToCategory = new Hashtable();
      /// <summary>
      /// Every shortcut on the page, in the order added; AddComponent checks it to ignore the same
      /// shortcut added twice.
      /// </summary>
      private readonly List<VimComponent> mShortcuts = new List<VimComponent>();
      private readonly FlowLayoutPanel mLayout;
      /// <summary>
      /// Null until a context is set. MakeShortcuts reads its service, so it must not run before
      /// then.
      /// </summary>
      private VimContext mVimContext;
      private VimComponent mOwner;
      /// <summary>
      /// Keeps a later context from adding the client's shortcuts a second time.
      /// </summary>
      private bool mShortcutsMade;

      public HomeView()
      {
         BackColor = Color.White;
         mLayout = new FlowLayoutPanel();
         mLayout.Name = "mLayout";
         // Headers and rows stack vertically with no wrapping, and the panel grows and shrinks to
         // fit them.
         mLayout.FlowDirection = FlowDirection.TopDown;
         mLayout.WrapContents = false;
         mLayout.AutoSize = true;
         mLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         // Leaves a 12-pixel margin from the page's top-left corner.
         mLayout.Location = new Point(12, 12);
         Controls.Add(mLayout);
         // Registers the page with the component manager as soon as it is built, passing an empty
         // string and null as the other two arguments.
         VpxClient.Common.VimComponentManagerImpl.Instance.AddComponent("", this, null);
      }

      #region Properties

      /// <summary>
      /// The categories by their ids.
      /// </summary>
      public Hashtable AllHomeCategories
      {
         get { return mAllHomeCategories; }
      }

      /// <summary>
      /// The category of each shortcut, by the shortcut's id.
      /// </summary>
      public Hashtable SubitemToCategoryHashtable
      {
         get { return mSubitemToCategory; }
      }

      #endregion

      #region The client's shortcuts

      /// <summary>
      /// The client's own destinations. A server that is a single host has no search, no
      /// administration of sessions and licences and no management views of a management server.
      /// </summary>
      private void MakeShortcuts()
      {
         // Read once, and every conditional block below depends on it. For a single host the page
         // ends up with only Hosts and Clusters, Roles, Licensing, System Logs and Events.
         bool singleHost = mVimContext.Service.Inventory.IsSingleHost;

         string inventory = Resource.GetString("Home.HomeView.Inventory");
         string inventoryAccelerator = Resource.GetString("Home.HomeView.InventoryAccelerator");
         // The category name, accelerator and icon go with every shortcut. Only the first shortcut
         // that creates the category supplies the values that are kept.
         Image inventoryImage = Resource.GetImage("HomeView/inventory_16x");
         if (!singleHost)
         {
            Add(INVENTORY_CATEGORY, inventory, inventoryAccelerator, inventoryImage, "Search",
                typeof(VpxClient.Search.AdvancedSearchView), ViewID.Search, null, Keys.None);
         }
         Add(INVENTORY_CATEGORY, inventory, inventoryAccelerator, inventoryImage, "HostsAndClusters",
             typeof(InventoryView), ViewID.VI_MAIN_INVENTORY_VMONLY,
             ViewType(InventoryView.KEY_VIEWTYPE, ViewID.VI_MAIN_INVENTORY_VMONLY), Keys.None);
         if (!singleHost)
         {
            Add(INVENTORY_CATEGORY, inventory, inventoryAccelerator, inventoryImage, "VMsAndTemplates",
                typeof(InventoryView), ViewID.VI_MAIN_INVENTORY_VMTEMPLATEONLY,
                ViewType(InventoryView.KEY_VIEWTYPE, ViewID.VI_MAIN_INVENTORY_VMTEMPLATEONLY), Keys.None);
            Add(INVENTORY_CATEGORY, inventory, inventoryAccelerator, inventoryImage, "Datastores",
                typeof(InventoryView), ViewID.VI_MAIN_INVENTORY_DATASTORESONLY,
                ViewType(InventoryView.KEY_VIEWTYPE, ViewID.VI_MAIN_INVENTORY_DATASTORESONLY), Keys.None);
            Add(INVENTORY_CATEGORY, inventory, inventoryAccelerator, inventoryImage, "Networking",
                typeof(InventoryView), ViewID.VI_MAIN_INVENTORY_NETWORKSONLY,
                ViewType(InventoryView.KEY_VIEWTYPE, ViewID.VI_MAIN_INVENTORY_NETWORKSONLY), Keys.None);
         }

         string admin = Resource.GetString("Home.HomeView.Administration");
         string adminAccelerator = Resource.GetString("Home.HomeView.AdministrationAccelerator");
         Image adminImage = Resource.GetImage("HomeView/administration_16x");
         Type adminView = typeof(VpxClient.Admin.AdminView);
         Add(ADMINISTRATION_CATEGORY, admin, adminAccelerator, adminImage, "Roles",
             adminView, ViewID.ROLES_VIEW, ViewType(VpxClient.Admin.AdminView.KEY_ADMIN_VIEW_TYPE, ViewID.ROLES_VIEW), Keys.None);
         if (!singleHost)
         {
            Add(ADMINISTRATION_CATEGORY, admin, adminAccelerator, adminImage, "Sessions",
                adminView, ViewID.SESSIONS_VIEW, ViewType(VpxClient.Admin.AdminView.KEY_ADMIN_VIEW_TYPE, ViewID.SESSIONS_VIEW), Keys.None);
         }
         Add(ADMINISTRATION_CATEGORY, admin, adminAccelerator, adminImage, "Licensing",
             adminView, ViewID.LICENSE_VIEW, ViewType(VpxClient.Admin.AdminView.KEY_ADMIN_VIEW_TYPE, ViewID.LICENSE_VIEW), Keys.None);
         Add(ADMINISTRATION_CATEGORY, admin, adminAccelerator, adminImage, "SystemLogs",
             adminView, ViewID.SYSTEMLOGS_VIEW, ViewType(VpxClient.Admin.AdminView.KEY_ADMIN_VIEW_TYPE, ViewID.SYSTEMLOGS_VIEW), Keys.None);
         if (!singleHost)
         {
            // VcSettings runs a loader command instead of opening a view, but its view id still
            // goes into the chrome view's table.
            AddCommand(ADMINISTRATION_CATEGORY, admin, adminAccelerator, adminImage, "VcSettings",
                       ComponentIds.HomeView.VcSettings, ViewID.VCENTERSERVICE);
            Add(ADMINISTRATION_CATEGORY, admin, adminAccelerator, adminImage, "SolutionsManager",
                typeof(VpxClient.SolutionManager.SolutionManagerView), ViewID.SolutionManager, null, Keys.None);
            Add(ADMINISTRATION_CATEGORY, admin, adminAccelerator, adminImage, "StorageProviders",
                adminView, ViewID.STORAGEPROVIDER_VIEW, ViewType(VpxClient.Admin.AdminView.KEY_ADMIN_VIEW_TYPE, ViewID.STORAGEPROVIDER_VIEW), Keys.None);
         }

         string management = Resource.GetString("Home.HomeView.Management");
         string managementAccelerator = Resource.GetString("Home.HomeView.ManagementAccelerator");
         Image managementImage = Resource.GetImage("HomeView/management_16x");
         if (!singleHost)
         {
            Add(MANAGEMENT_CATEGORY, management, managementAccelerator, managementImage, "ScheduledTasks",
                typeof(TasksView), ViewID.ScheduledTasks, null, Keys.None);
         }
         Add(MANAGEMENT_CATEGORY, management, managementAccelerator, managementImage, "Events",
             typeof(EventPropView), ViewID.Events, null, Keys.None);
         if (!singleHost)
         {
            Add(MANAGEMENT_CATEGORY, management, managementAccelerator, managementImage, "Maps",
                typeof(VpxClient.Maps.MapsPropView), ViewID.Maps, null, Keys.None);
            Add(MANAGEMENT_CATEGORY, management, managementAccelerator, managementImage, "HostProfiles",
                typeof(VpxClient.HostProfile.HostProfileView), ViewID.HostProfilesView, null, Keys.None);
            Add(MANAGEMENT_CATEGORY, management, managementAccelerator, managementImage, "StorageProfiles",
                typeof(VpxClient.StoragePBM.StoragePBMView), ViewID.Profiles, null, Keys.None);
            Add(MANAGEMENT_CATEGORY, management, managementAccelerator, managementImage, "CustomizationSpecs",
                typeof(VpxClient.ImageCustomization.CustomizationSpecificationManager), ViewID.CustomizationSpecView, null, Keys.None);
         }
      }

      /// <summary>
      /// Data for a shortcut whose target view is chosen by a property: the view id stored under
      /// the given key.
      /// </summary>
      private static DynamicPropertySetImpl ViewType(string key, ViewID viewType)
      {
         DynamicPropertySetImpl data = new DynamicPropertySetImpl();
         data.AddProperty(viewType, key);
         return data;
      }

      /// <summary>
      /// A shortcut to a view of that type; name gives its resource keys (Home.HomeView.name,
      /// with "Accelerator" for the name with its mnemonic) and images (HomeView/name).
      /// </summary>
      private void Add(string categoryId, string category, string categoryAccelerator, Image categoryImage,
                       string name, Type viewType, ViewID viewID, DynamicPropertySetImpl data, Keys keys)
      {
         // The text and images come from resource keys built from name. For example, Events gives
         // Home.HomeView.Events, Home.HomeView.EventsAccelerator, HomeView/Events and
         // HomeView/Events_16x, and the string Home.Events. A null data becomes an empty property
         // set.
         HomeShortcut shortcut = new HomeShortcut(category, categoryId, categoryAccelerator, keys, categoryImage,
            Resource.GetString("Home.HomeView." + name), Resource.GetString("Home.HomeView." + name + "Accelerator"),
            Resource.GetImage("HomeView/" + name), Resource.GetImage("HomeView/" + name + "_16x"),
            "Home." + name, new HomeShortcut.ActionWrapper(viewType, null), viewID, null,
            data ?? new DynamicPropertySetImpl());
         // Takes the same path as a plug-in's shortcut, so it is filed, registered and laid out
         // the same way.
         AddComponent(shortcut, shortcut.Customizations);
      }

      /// <summary>
      /// A shortcut that runs a command of the session's component loader instead of showing a
      /// view.
      /// </summary>
      private void AddCommand(string categoryId, string category, string categoryAccelerator, Image categoryImage,
                              string name, string commandId, ViewID viewID)
      {
         // The action has no view type. When run, it looks up the loader for the component's
         // service and invokes the command only if that loader has it.
         HomeShortcut.ActionWrapper action = new HomeShortcut.ActionWrapper(null, delegate(VimComponent component) {
            VimComponentLoader loader = Globals.ComponentLoaderManager.GetComponentLoader(component.VimContext.Service);
            if (loader == null || !loader.VerifyIfMethodExists(commandId))
            {
               // Returns false on this path as well as after invoking the command.
               return false;
            }
            loader.InvokeMethod(commandId, component.VimContext);
            return false;
         });
         HomeShortcut shortcut = new HomeShortcut(category, categoryId, categoryAccelerator, Keys.None, categoryImage,
            Resource.GetString("Home.HomeView." + name), Resource.GetString("Home.HomeView." + name + "Accelerator"),
            Resource.GetImage("HomeView/" + name), Resource.GetImage("HomeView/" + name + "_16x"),
            "Home." + name, action, viewID, null, new DynamicPropertySetImpl());
         AddComponent(shortcut, shortcut.Customizations);
      }

      #endregion

      #region Layout and clicks

      /// <summary>
      /// Lays the categories out again, in their order, each with its shortcuts in a row.
      /// </summary>
      private void LayoutCategories()
      {
         // Hashtable order is unspecified, so the categories are copied out and sorted on every
         // layout.
         List<HierarchyObject> categories = new List<HierarchyObject>();
         foreach (HierarchyObject category in mAllHomeCategories.Values)
         {
            categories.Add(category);
         }
         categories.Sort(new HierarchyObjectCompare());

         // Suspending layout stops the panel from reflowing after each control added below.
         // ResumeLayout(true) then lays everything out once at the end.
         mLayout.SuspendLayout();
         // The whole page is rebuilt on each add or remove, so every header and tile is created
         // anew.
         mLayout.Controls.Clear();
         foreach (HierarchyObject category in categories)
         {
            Label header = new Label();
            header.Text = category.Name;
            header.Image = category.Icon;
            header.ImageAlign = ContentAlignment.MiddleLeft;
            header.TextAlign = ContentAlignment.MiddleLeft;
            header.Padding = new Padding(20, 0, 0, 0);
            // A bold copy of the page's current font.
            header.Font = new Font(Font, FontStyle.Bold);
            header.AutoSize = true;
            // The 12 pixels above each header separate it from the previous category's row.
            header.Margin = new Padding(0, 12, 0, 4);
            mLayout.Controls.Add(header);

            FlowLayoutPanel row = new FlowLayoutPanel();
            row.AutoSize = true;
            row.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            row.WrapContents = false;
            foreach (VimComponent child in category.ChildObjects)
            {
               // Children that are not HomeShortcut get no tile.
               HomeShortcut shortcut = child as HomeShortcut;
               if (shortcut != null)
               {
                  row.Controls.Add(NewTile(shortcut));
               }
            }
            mLayout.Controls.Add(row);
         }
         mLayout.ResumeLayout(true);
      }

      /// <summary>
      /// The tile of a shortcut: its icon above its name; a click goes to its destination.
      /// </summary>
      private Control NewTile(HomeShortcut shortcut)
      {
         Button tile = new Button();
         tile.FlatStyle = FlatStyle.Flat;
         tile.FlatAppearance.BorderSize = 0;
         tile.Size = new Size(TILE_WIDTH, TILE_HEIGHT);
         // A missing name or icon gives null text or no image, through Value's default.
         tile.Text = Value<string>(shortcut, HomeShortcut.KEY_VISIBLE_NAME);
         tile.Image = Value<Bitmap>(shortcut, HomeShortcut.KEY_SHORTCUTICON);
         tile.TextImageRelation = TextImageRelation.ImageAboveText;
         tile.Name = shortcut.Id;
         // The click handler reads the shortcut back from Tag.
         tile.Tag = shortcut;
         tile.Cursor = Cursors.Hand;
         tile.Click += new EventHandler(OnShortcutClick);
         return tile;
      }

      /// <summary>
      /// A click on a shortcut's tile goes to its destination.
      /// </summary>
      private void OnShortcutClick(object sender, EventArgs e)
      {
         // Nothing happens when there is no app or its main view is not a ChromeView.
         ChromeView chromeView = Globals.TheApp == null ? null : Globals.TheApp.MainView as ChromeView;
         Control tile = sender as Control;
         if (chromeView != null && tile != null)
         {
            chromeView.SetActiveView(tile.Tag as HomeShortcut);
         }
      }

      /// <summary>
      /// The shortcut's setting under that key, or the type's default when it has none.
      /// </summary>
      private static T Value<T>(HomeShortcut shortcut, string key)
      {
         KeyValuePair<Type, string> id = new KeyValuePair<Type, string>(typeof(T), key);
         // Checks first that a property with exactly this type and key exists. A missing or
         // differently typed setting returns the default without calling Properties; for example,
         // Value<string> for an absent key returns null.
         return shortcut.Customizations.PropertyIds.Contains(id) ? shortcut.Customizations.Properties<T>(key) : default(T);
      }

      #endregion

      #region ManagedVimComponent

      public object Content
      {
         get { return this; }
         // Setting Content is ignored; the page is always its own content.
         set { }
      }

      /// <summary>
      /// The first context makes the client's own shortcuts; each context goes on to the
      /// shortcuts.
      /// </summary>
      public VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            // A null context is stored but makes no shortcuts; the next non-null one does.
            if (value == null)
            {
               return;
            }
            if (!mShortcutsMade)
            {
               mShortcutsMade = true;
               // Only the first non-null context builds them. Later contexts keep whatever set
               // that first context chose, such as the single-host set.
               MakeShortcuts();
            }
         }
      }

      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public string Id
      {
         get { return ComponentId; }
      }

      public DynamicPropertySpec VimContextSpec
      {
         // Asks for no properties, returning a new empty spec on each read.
         get { return new DynamicPropertySpecImpl(); }
      }

      public bool AdmitsSubComponents
      {
         get { return true; }
      }

      /// <summary>
      /// The shortcuts on the page.
      /// </summary>
      public List<VimComponent> SubComponents
      {
         // Returns a copy, so callers cannot change the page's list through it.
         get { return new List<VimComponent>(mShortcuts); }
      }

      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            // Children are expected to carry a ViewID under KEY_VIEWID, which AddComponent and
            // RemoveComponent read.
            spec.AddPropertyId(typeof(ViewID), HomeShortcut.KEY_VIEWID);
            return spec;
         }
      }

      public void BeforeAdded(ManagedVimComponent parent)
      {
      }

      /// <summary>
      /// A shortcut joins its category (made with its first shortcut) and is registered by its
      /// view id with the chrome view.
      /// </summary>
      public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
      {
         HomeShortcut shortcut = child as HomeShortcut;
         // A child that is not a HomeShortcut, or is already on the page, is ignored without
         // error.
         if (shortcut == null || mShortcuts.Contains(shortcut))
         {
            return;
         }
         string categoryId = Value<string>(shortcut, HomeShortcut.KEY_CATEGORY_ID);
         // The category is looked up by the shortcut's category id. When it is new, it keeps this
         // shortcut's name, accelerator and image, and later shortcuts' values for these are not
         // used.
         HierarchyObject category = mAllHomeCategories[categoryId] as HierarchyObject;
         if (category == null)
         {
            category = new HierarchyObject(categoryId, Value<string>(shortcut, HomeShortcut.KEY_CATEGORY_NAME),
                                           Value<string>(shortcut, HomeShortcut.KEY_CATEGORY_ACCELERATOR),
                                           Value<Bitmap>(shortcut, HomeShortcut.KEY_CATEGORY_IMAGE));
            mAllHomeCategories[categoryId] = category;
         }
         category.ChildObjects.Add(shortcut);
         mSubitemToCategory[shortcut.Id] = category;
         mShortcuts.Add(shortcut);
         shortcut.Owner = this;

         ViewID viewID = shortcut.Customizations.Properties<ViewID>(HomeShortcut.KEY_VIEWID);
         VimChromeView chromeView = Globals.TheApp == null ? null : Globals.TheApp.MainView;
         // ViewID.None registers nothing. A later shortcut with the same view id replaces the
         // earlier one in the table.
         if (viewID != ViewID.None && chromeView != null && chromeView.ViewIDToViewDictionary != null)
         {
            chromeView.ViewIDToViewDictionary[viewID] = shortcut;
         }
         // The whole page is rebuilt for each shortcut, so MakeShortcuts lays it out once per
         // shortcut it adds.
         LayoutCategories();
      }

      /// <summary>
      /// Takes the shortcut off the page; a category left empty goes too.
      /// </summary>
      public bool RemoveComponent(ManagedVimComponent child)
      {
         HomeShortcut shortcut = child as HomeShortcut;
         if (shortcut == null || !mShortcuts.Remove(shortcut))
         {
            return false;
         }
         HierarchyObject category = mSubitemToCategory[shortcut.Id] as HierarchyObject;
         mSubitemToCategory.Remove(shortcut.Id);
         if (category != null)
         {
            category.ChildObjects.Remove(shortcut);
            // An emptied category is dropped. If another shortcut for it comes later, the category
            // is created again from that shortcut's name and image.
            if (category.ChildObjects.Count == 0)
            {
               mAllHomeCategories.Remove(category.Id);
            }
         }
         ViewID viewID = shortcut.Customizations.Properties<ViewID>(HomeShortcut.KEY_VIEWID);
         VimChromeView chromeView = Globals.TheApp == null ? null : Globals.TheApp.MainView;
         // The entry is removed only while it still points at this shortcut, so an entry another
         // shortcut took over for the same view id stays.
         if (chromeView != null && chromeView.ViewIDToViewDictionary != null &&
             chromeView.ViewIDToViewDictionary.ContainsKey(viewID) &&
             chromeView.ViewIDToViewDictionary[viewID] == shortcut)
         {
            chromeView.ViewIDToViewDictionary.Remove(viewID);
         }
         LayoutCategories();
         // True only when the shortcut was on the page.
         return true;
      }

      #endregion
   }
}
