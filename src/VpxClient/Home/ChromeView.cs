using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

using EvteTo.Vim.Ui.Framework;
using QuabeVia.Utils;
using QuabeVia;

using VpxClient.Common;
using VpxClientCommon;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

using VpxClientCommon.Util;
using EvteTo.CustomControls;
using VpxClient.Toolbars;
using VimSearchUI.Controllers;
using VimSearchUI.Views;
using VimSearchUI.SimpleSearch;
using Resources = VimSearchUI.Resources;
using VmomiSupport;
using VimSearchUI.Result;
using VpxClient.Search;
using EvteTo.SearchControls;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;
using VpxClient.Plugins;
using VpxClient.ImageLibrary;
using ExtensionPoints = EvteTo.VIClient.Plugins2.ExtensionPoints;
using VpxClient.SolutionManager;

namespace VpxClient.Home {
   /// <summary>
   /// Hosts the home page and at most one overlay view stacked above it. mOverlayControl always
   /// tracks whichever of these was last put in front, and the search results window, when present,
   /// is kept above both.
   /// </summary>
   public class ChromeView : UserControl, VimChromeView, ISimpleSearchView {


      /// <summary>
      /// The search widget gets a quarter of the width left after the history buttons;
      /// ResizeNavigationBar shows the arithmetic.
      /// </summary>
      private const double SEARCH_WIDTH_RATIO = 0.25;
      /// <summary>
      /// Holds the Id of the last opened shortcut. An empty value is written for the home page and
      /// read back as the home page.
      /// </summary>
      private const string KEY_STARTUP_ID = "StartupID";
      private const int SEARCH_RESULT_BORDER = 40;
      private const int SEARCH_WIDGET_BORDER = 3;
      private const int SEARCH_RESULT_Y_OFFSET = 2;
      private const int NAV_BORDER = 2;
      private const int HISTORY_NAV_SPACER = 5; // pixels between back-nav buttons and path toolbar
      private const int NAV_SEARCH_SPACER = 5; // pixels between path toolbar and search widget

      /// <summary>
      /// Together with SRM_VERSION this picks out the plug-in whose views need a constructed
      /// topology before they are shown; see IsSRMPluginVersion4_0.
      /// </summary>
      private const string SRM_KEY = "com.evteto.vcDr";
      private const string SRM_VERSION = "4.0";

      private VimContext mVimContext;
      private VimComponent mOwner;
      private HomeView mHomeView;
      private LibraryView mLibraryView;
      private Control mOverlayControl;
      private HomeShortcut mOverlayShortcut; // A reference to the shortcut for the overlay control (if it exists)   
      /// <summary>
      /// Controls created by AddChromeControl, keyed by name, so navigating back to a view reuses
      /// the same instance instead of building a new one.
      /// </summary>
      private Hashtable mInitializedControls;
      private NoPrivilegeView mNoPrivilegeView;
      private InventoryView mInventoryView;
      private bool mFirstVimContext = true;
      private bool mInventoryInitialized;
      private EvalModeHelper mEvalModeHelper;

      // View Registry
      private Dictionary<ViewID, VimComponent> mViewIDToViewDictionary;

      // Search
      private SimpleSearchController mSearchController;
      private SimpleSearchResultControl mSearchResults;

      //Have one instance of SolutionManagerView
      private SolutionManagerView mSolutionManagerView;
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private NavigationControl mNavControl;
      private EvteTo.SearchControls.SearchWidgetControl mSimpleSearchWidget;
      private VpxClient.Toolbars.HistoryNavToolbar mHistoryNavToolbar;
      private VpxClient.Toolbars.ToolbarContainer mNavigationContainer;
      private Button button1;

      /// <summary>
      /// These events are static, so they fire for every ChromeView instance and subscribers
      /// receive null event args.
      /// </summary>
      public static event EventHandler ChromeViewInitializedCompleted;
      public static event EventHandler InventoryViewInitializedCompleted;

      #region EvteTo.Vim.Ui.Framework Custom Controls Overrides

      /// <summary>
      /// Content is always this control; assignments are ignored.
      /// </summary>
      public object Content {
         get {
            return this;
         }
         set {

         }
      }

      /// <summary>
      /// The navigation control gets the new context before it is stored here and published to the
      /// application. Only the first assignment builds the view.
      /// </summary>
      public VimContext VimContext {
         get { return mVimContext; }
         set {
            mNavControl.SetVimContext(value);
            mVimContext = value;
            VpxClient.Common.Globals.TheApp.VimContext = value;

            // The flag is cleared before initialization so that a context set again during
            // InitializeChromeView cannot start a second initialization.
            if (mFirstVimContext) {
               mFirstVimContext = false;
               OnFirstVimContext();
            }
         }
      }

      public DynamicPropertySpec VimContextSpec {
         get {
            return new DynamicPropertySpecImpl();
         }
      }

      public void BeforeAdded(ManagedVimComponent parent) {

      }

      public VimComponent Owner {
         get { return mOwner; }
         set { mOwner = value; }
      }
      public bool AdmitsSubComponents {
         get {
            return false;
         }
      }

      /// <summary>
      /// A new list is built on every call. It holds only the home view, and it is empty before the
      /// first context arrives.
      /// </summary>
      public List<VimComponent> SubComponents {
         get {
            List<VimComponent> subComponents = new List<VimComponent>();
            if (mHomeView != null) {
               subComponents.Add(mHomeView);
            }
            return subComponents;
         }

      }

      public string Id {
         get {
            return "ChromeView";
         }
      }

      public DynamicPropertySpec ExpectedChildCustomizations {
         get {
            return new DynamicPropertySetImpl();
         }
      }

      public HomeView HomeView {
         get { return mHomeView; }
      }

      public LibraryView LibraryView {
         get { return mLibraryView; }
      }

      public NavigationControl NavigationControl {
         get { return mNavControl; }
      }
      #endregion

      /// <summary>
      /// Null until the first VimContext has been assigned.
      /// </summary>
      public Dictionary<ViewID, VimComponent> ViewIDToViewDictionary {
         get {
            return mViewIDToViewDictionary;
         }
      }

      /// <summary>
      /// For internal plug-in use only
      /// </summary>
      public VimInventoryView InventoryView {
         // The result is cached once found. It stays null until an InventoryView has been added to
         // Controls.
         get {
            if (mInventoryView == null) {
               foreach (Control component in Controls) {
                  if (component is InventoryView) {
                     mInventoryView = component as InventoryView;
                  }
               }
            }
            return mInventoryView;

         }
      }

      public SolutionManagerView SolutionManagerView {
         get {
            if (mSolutionManagerView == null) {
               foreach (Control component in Controls) {
                  if (component is SolutionManagerView) {
                     mSolutionManagerView = (SolutionManagerView)component;
                     break;
                  }
               }
            }
            return mSolutionManagerView;
         }
      }
      public VimHistoryNavToolbar HistoryNavToolbar {
         get {
            return mHistoryNavToolbar;
         }
      }


      /// <summary>
      /// The external search resource is registered here, before InitializeChromeView creates the
      /// search controller that uses it.
      /// </summary>
      public ChromeView() {
         InitializeComponent();

         mNavigationContainer.ViewType = ViewType.Toolbar;
         mNavigationContainer.TextOptionsChanged += new ButtonTextOptionsChanged(OnTextOptionsChanged);

         QuabeVia.Utils.Log.Trace("ChromeView created.");

         VimSearchUI.Registry.ObjectFactory.NewType<Resources.ExternalResource>(new VpxClient.Search.ResourcesImpl.ExternalResourceImpl());
      }

      void OnTextOptionsChanged() {
         ResizeNavigationBar();
      }

      void OnFirstVimContext() {
         InitializeChromeView();
         mEvalModeHelper = new EvalModeHelper(mVimContext);
      }

      #region Initialization

      /// <summary>
      /// Runs once per ChromeView, from the first VimContext assignment. The home categories must
      /// reach the navigation control before PopulateChromeViewWithSavedItem navigates.
      /// </summary>
      void InitializeChromeView() {
         VpxDebug.AssertVSTF(229846, 3, mVimContext != null, "Cannot initialize ChromeView without a VimContext.");

         // Initialize member variables
         mInitializedControls = new Hashtable();
         mViewIDToViewDictionary = new Dictionary<ViewID, VimComponent>();

         // Create the Home View
         mHomeView = new HomeView();
         mHomeView.Dock = DockStyle.Fill;
         mHomeView.AutoScroll = true;

         mHomeView.VimContext = mVimContext;

         // Adding the home view goes through OnControlAdded, which makes it the current overlay
         // control.
         Controls.Add(mHomeView);
         mHomeView.BringToFront();

         mNavControl.HomeCategories = mHomeView.AllHomeCategories;

         // Hook up the event responders.
         mNavControl.NewVCSelected += new NavigationControl.NewVCSelectedDelegate(mNavControl_NewVCSelected);
         // Both handlers run on every destination change, in the order they are subscribed here.
         mNavControl.NewDestinationSelected += new NavigationControl.NewDestinationSelectedDelegate(mNavControl_NewDestinationSelected);
         mNavControl.NewDestinationSelected += new NavigationControl.NewDestinationSelectedDelegate(mHistoryNavToolbar.OnSelectionChanged);

         // Notify all interested parties that this view has been initialized.
         if (ChromeViewInitializedCompleted != null) {
            // This fires before the saved view is restored and before search is set up.
            ChromeViewInitializedCompleted(this, null);
         }

         // We're done constructing the chrome view, we should update it with the value of the 
         // last saved view
         PopulateChromeViewWithSavedItem();


         // A single host gets no search controller, so mSearchController stays null and the search
         // handlers are never attached.
         if (mVimContext.Service.Inventory.IsSingleHost) {
            mSimpleSearchWidget.Visible = false;
         } else { // Search Widget Hack
            mSearchController = Factory.CreateSimpleSearchController(this, VimContext.Service);
            mSimpleSearchWidget.SearchSpec = mSearchController.CreateSearchSpec();
            mSimpleSearchWidget.SearchExecuted += new EventHandler<SimpleSearchEventArgs>(SimpleSearchExecuted);
            mSimpleSearchWidget.AdvancedOptionsSelected += new EventHandler(SimpleSearchWidgetMoreOptions);
            mSimpleSearchWidget.SearchTextChanged += new EventHandler<SearchTextChangedEventArgs>(SimpleSearchTextChanged);
         }

         // Resize the navigation toolbar
         ResizeNavigationBar();

      }
      /// <summary>
      /// We typically want to open the home page -- but if this VC has only one host, we want to open that host
      /// the first time -- in subsequent connections, we want to return to what the user had open the last time
      /// around.
      /// </summary>
      void PopulateChromeViewWithSavedItem() {
         // Checks are made in this order: an empty inventory on a single service gives NullView,
         // then a saved selectedEntity is selected, and otherwise the view stored in the registry
         // is opened.
         VpxDebug.Assert(mVimContext != null);

         VmomiSupport.Service connectedService = mVimContext.Service;
         // always connected to only one service in connected vc
         VmomiSupport.MultiServiceGroup serviceGroup = VmomiSupport.ServiceManager.MultiServiceGroupFor(connectedService);
         VmomiSupport.Service[] services = serviceGroup.ParticipatingServices;

         try {
            //we are connected to a managed vc and it is the first time we connect to it.
            if (services.Length == 1 && connectedService.Inventory.Root.ChildCount == 0) {
               SetActiveView(ViewID.NullView);
               return;
            }

            // If the user options name a selected entity, navigate to that managed object
            if (connectedService.UserOptions.IsSpecified("selectedEntity")) {

               string inventoryPath = connectedService.UserOptions.GetValue("selectedEntity");
               // The saved value is a key into ManagedObjects.
               ManagedObject entry = connectedService.ManagedObjects[inventoryPath];
               if (entry != null) {
                  // Show NullView first and select entity
                  SetActiveView(ViewID.NullView);
                  VpxClient.Common.Globals.TheNavView.SelectedObject = entry;
               }
               // This returns even when the saved entity no longer resolves, so the registry view
               // is not used in that case.
               return;
            }

            // For any other cases, load saved history (can be null)
            LoadSavedViewFromRegistry();
         } catch (Exception e) {
            // Failures are shown to the user and not rethrown; whatever is already in front stays.
            Dialogs.ShowException(e);
         }
         return;
      }

      /// <summary>
      /// Passing null stores the empty string, which LoadSavedViewFromRegistry treats as the home
      /// page. Write failures are reported and not thrown.
      /// </summary>
      void SaveViewToRegistry(HomeShortcut shortcut) {
         try {
            if (shortcut == null) {

               RegKey.SaveUIProp(KEY_STARTUP_ID, "");
            }
            else {
               RegKey.SaveUIProp(KEY_STARTUP_ID, shortcut.Id);
            }
         } catch (Exception e) {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// A missing or empty ID only records the home page in history, because the home view is
      /// already in front after initialization. An ID that matches no shortcut does nothing.
      /// </summary>
      void LoadSavedViewFromRegistry() {
         string startupID = null;

         RegKey.GetUIProp(KEY_STARTUP_ID, ref startupID);
         if (String.IsNullOrEmpty(startupID)) {
            ClientHistory.TheHistory.AddToHistory(ViewID.HomePage, null);
            return;
         }

         // Find the saved item, exclude plug-ins.
         foreach (VimComponent comp in mHomeView.SubComponents) {
            // Plug-in shortcuts, whose Ids start with "extension-", are never restored at startup.
            if (startupID == comp.Id && !startupID.StartsWith("extension-")) {
               SetActiveView(comp as HomeShortcut);
               return;
            }
         }
      }

      #endregion

      #region Event Handlers For NavigationControl

      /// <summary>
      /// Only two kinds of overlay follow a server switch: plug-in shortcuts, and views that
      /// implement ManagedVimComponent. In every other case the chrome's context is left unchanged.
      /// </summary>
      void mNavControl_NewVCSelected(VmomiSupport.Service s, bool explicitServiceChange) {

         //PluginHomeShortcut does not implement ManagedVimComponent
         if (mOverlayShortcut is PluginHomeShortcut) {
            // A fresh context is made on the new service, and the old Data is carried over so the
            // shortcut keeps its properties.
            VimContextImpl vctx = new VimContextImpl();
            vctx.Service = s;

            if (mOverlayShortcut.VimContext != null) {
               vctx.Data = mOverlayShortcut.VimContext.Data;
            }

            // Check if a new vctx is for the plugin SRM which builds its internal
            // inventory lazily. We don't want the inventory mo to not exist as the
            // result of the initial asynchronous query returns not complete instead
            // of returning the complete-yet false result (thus causing us to not get
            // a chance to remove the inventory placeholder which SRM uses in the view).
            if (!VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(s) &&
                IsSRMPluginVersion4_0(mOverlayShortcut, s)) {

               // The dialog is modal. The context switches only if it was not canceled, so after a
               // cancel the previous service stays active. The resize is done inside the callback
               // because the method returns right after.
               WaitForTopologyConstructionForm form = new WaitForTopologyConstructionForm(s,
                  Resource.GetString("Home.SRM.Loading"), delegate(bool canceled) {
                     if (!canceled) {
                        mOverlayShortcut.VimContext = vctx;
                        VimContext = vctx;

                        // Navigation Bar
                        mNavControl.SetVcName(VimContext);
                        ResizeNavigationBar();
                     }
                  });
               form.ShowDialog();
               return;
            } else {
               mOverlayShortcut.VimContext = vctx;
               VimContext = vctx;
            }

            // Navigation Bar
            ResizeNavigationBar();
         }
         // This branch works only for pages inheriting ManagedVimComponent.
         else if (mOverlayControl is ManagedVimComponent) {
            ManagedVimComponent mvc = mOverlayControl as ManagedVimComponent;

            VimContextImpl vctx = new VimContextImpl();
            vctx.Service = s;

            if (mvc.VimContext != null) {
               vctx.Data = mvc.VimContext.Data;
            }

            // If the shortcut lookup throws, navigateHomepage stays false and shortcut stays null,
            // and the current view just takes the new context.
            bool navigateHomepage = false;
            HomeShortcut shortcut = null;
            try {
               shortcut = mvc.VimContext.Data.Properties<HomeShortcut>();
               Type t = ExtractTypeFromComponent(shortcut, vctx);
               // If we are navigating I a newly selected VC, we want to go to the
               // home page if the current view is not available in the new VC.
               navigateHomepage = (t != mOverlayControl.GetType());
            }
            catch {
            }

            // Only an explicit switch touches the overlay. An implicit one updates the chrome's
            // context alone.
            if (explicitServiceChange) {
               if (navigateHomepage) {
                  // Control notifications are suspended so the context change and the rebuild do
                  // not leave focus and visibility inconsistent.
                  using (new ControlSuspender(this)) {
                     VimContext = vctx;
                     // Go to the homepage
                     NavigateToComponent(shortcut);
                  }
               }
               else {
                  mvc.VimContext = vctx;
                  VimContext = vctx;
               }
            }
            else {
               VimContext = vctx;
            }

            // Navigation Bar
            ResizeNavigationBar();
         }
      }

      /// <summary>
      /// In single-host mode the bar is not resized on destination changes.
      /// </summary>
      void mNavControl_NewDestinationSelected(VimComponent v) {
         // We don't want to resize the navigation bar when there's a host:port dropdown, but we still do resize it when
         // there's no dropdown.  This is due to the mysterious history buttons which "grow" once you search (adding new)
         // history.
         if (!mVimContext.Service.Inventory.IsSingleHost)
            ResizeNavigationBar();
      }

      #endregion

      #region Methods and properties for the HomeView.
      /// <summary>
      /// Gets the active Control on this ChromeView if it is visible.
      /// This is typically the overlay control, (e.g. the Performance tab).
      /// </summary>
      /// <returns>The ChromeView's active Control.</returns>
      public System.Windows.Forms.Control GetActiveView() {
         // Returns null while the overlay is hidden, for example behind the no-privilege page.
         if (mOverlayControl.Visible) {
            return mOverlayControl;
         }
         else {
            return null;
         }
      }


      /// <summary>
      /// Overload of SetActiveView that sets the ChromeView to actively 
      /// represent the VimComponent associated with the HomeShortcut.
      /// </summary>
      /// <param name="shortcut">The shortcut to activate.</param>
      /// <returns>The overlay control.</returns>
      public System.Windows.Forms.Control SetActiveView(HomeShortcut shortcut) {

         if (shortcut == null) {
            return null;
         }

         // The SRM 4.0 shortcut waits modally for the topology. The call returns null even when
         // navigation then happens in the callback.
         if (!VpxClientCommon.Util.Helper.IsServiceTopologyConstructed(mVimContext.Service) &&
             IsSRMPluginVersion4_0(shortcut, mVimContext.Service)) {

            // Show busy cursor when loading that particular home shortcut (bug 221900)
            WaitForTopologyConstructionForm form = new WaitForTopologyConstructionForm(
               mVimContext.Service,
               Resource.GetString("Home.SRM.Loading"),
               delegate(bool canceled) {
                  if (!canceled) {
                     SetActiveViewInternal(shortcut);
                  }
               });
            form.ShowDialog();
            return null;
         } else {
            return SetActiveViewInternal(shortcut);
         }

      }

      /// <summary>
      /// True only for a plug-in shortcut whose key contains SRM_KEY and whose extension resolves,
      /// with an installed plug-in of the same key that owns that extension and whose client
      /// version starts with "4.0", e.g. "4.0.1". Only the first PluginManager in the context data
      /// is consulted.
      /// </summary>
      private bool IsSRMPluginVersion4_0(HomeShortcut shortcut, VmomiSupport.Service service) {
         if (shortcut == null || !(shortcut is PluginHomeShortcut) && service != null) {
            return false;
         }

         // Check if key is for SRM
         HomeShortcutMapper mapper = HomeShortcutMapper.Instance;
         string appKeyPrefix = ExtensionPoints.Views.Home.Applications;
         // The Applications extension-point prefix is stripped, so the prefix followed by
         // "com.evteto.vcDr" becomes "com.evteto.vcDr".
         string extKey = mapper.GetKeyFor(shortcut).Replace (appKeyPrefix, "");
         if (extKey == null || !extKey.Contains (SRM_KEY)) {
            return false;
         }

         // check extension for the shorcut
         ExtensionImpl extension = mapper.GetExtensionFor(shortcut, service);
         if (extension == null) {
            return false;
         }

         // find the list of installed plugins
         Plugins.PluginManager pm = null;
         Plugins.PluginManager[] allInstalledPluginManagers =
            mVimContext.Data.AllProperties<Plugins.PluginManager>();
         if (allInstalledPluginManagers != null && allInstalledPluginManagers.Length > 0) {
            pm = allInstalledPluginManagers[0];
         }

         // find whether the client version is 4.x and the plugin has the extension.
         if (pm != null) {
            List<PluginInformation> installedPlugins = pm.InstalledPlugins;
            if (pm.InstalledPlugins != null) {
               foreach (PluginInformation p in installedPlugins) {
                  AssemblyServerPluginInformation currentPluginInfo = p as AssemblyServerPluginInformation;
                  if (currentPluginInfo != null &&
                      currentPluginInfo.Key == extKey &&
                      currentPluginInfo.ClientVersion.StartsWith (SRM_VERSION) &&
                      HasExtension (p, extension)) {
                     return true;
                  }
               }
            }
         }

         return false;
      }

      /// <summary>
      /// A null plug-in or null PVEs gives false. Any single PVE whose extension manager knows the
      /// extension is enough.
      /// </summary>
      private bool HasExtension(PluginInformation pluginInfo, ExtensionImpl extension) {
         // return true if pluginInfo has the extension
         if (pluginInfo == null || pluginInfo.PVEs == null) {
            return false;
         }

         foreach (PVE pve in pluginInfo.PVEs) {
            if (pve.ExtensionManager != null && pve.ExtensionManager.HasExtension(extension)) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// The shortcut must be registered in the home view's category table under its Id. An unknown
      /// shortcut returns null without navigating.
      /// </summary>
      private Control SetActiveViewInternal(HomeShortcut shortcut) {
         if (shortcut == null) {
            return null;
         }

         if (!mHomeView.SubitemToCategoryHashtable.Contains(shortcut.Id)) {
            return null;
         }         

         HomeView.HierarchyObject category =
            mHomeView.SubitemToCategoryHashtable[shortcut.Id] as HomeView.HierarchyObject;

         // Need set valid Service in shortcut, because nav control needs to use Service to
         // get Type and Component from MoRef, then create Context for shortcut.
         VimContextImpl vctx = new VimContextImpl();
         // The context always uses the chrome's current service, and keeps any Data the shortcut
         // already had.
         vctx.Service = VimContext.Service;
         if (shortcut.VimContext != null) {
            vctx.Data = shortcut.VimContext.Data;
         }
         shortcut.VimContext = vctx;

         // Release the context of a previous plug-in shortcut
         if (mOverlayShortcut != shortcut) {

            if (mOverlayShortcut is PluginHomeShortcut) {
               mOverlayShortcut.VimContext = null;
            }
            mOverlayShortcut = shortcut;
         }

         // We must suspend control notifications during the selection change in the
         // NavigationControl and NavigateToComponent, because if not the control trees
         // become inconsistent with respect to .NET's focus, visibility, and active controls.
         //
         // e.g. Search Web in a plugin, y'all.
         using (new ControlSuspender(this)) {
            // When the navigation control reports no change, the current overlay is returned as
            // is.
            bool navigated = mNavControl.NavigateToLocation(category, shortcut);

            // NavigationControl is the authority for whether we
            // are supposed to go somewhere new.
            if (navigated) {
               NavigateToComponent(shortcut);
            }
         }

         return mOverlayControl;
      }

      /// <summary>
      /// Overload of SetActiveView that sets the ChromeView to actively
      /// represent the native View identified by the given token.
      /// </summary>
      /// <param name="viewID">The ID of the View to represent.</param>
      /// <returns>The overlay control.</returns>
      /// 
      public Control SetActiveView(ViewID viewID) {         
         // None returns null. HomePage navigates home and clears the overlay shortcut. Other IDs
         // must be in mViewIDToViewDictionary; unregistered IDs and exceptions both return null.
         try {
            VimComponent hs = null;

            switch (viewID) {
               case ViewID.None:
                  VpxDebug.Assert(true, "You have tried to navigate to a view with no ViewID. Try navigating using the HomeShortcut instead.");
                  return null;

               case ViewID.HomePage:

                  // We must suspend control notifications during the selection change in the
                  // NavigationControl and NavigateToComponent, because if not the control trees
                  // become inconsistent with respect to .NET's focus, visibility, and active controls.
                  //
                  // e.g. Search Web in a plugin, y'all.
                  using (new ControlSuspender(this)) {
                     bool res = mNavControl.NavigateToLocation(null, null);
                     if (res) {
                        // hs is still null here, which NavigateToComponent treats as the home
                        // page.
                        NavigateToComponent(hs);
                     }
                  }

                  // The home page goes into history even when the navigation control reported no
                  // change.
                  ClientHistory.TheHistory.AddToHistory(viewID, null);
                  // Clearing this means a later server switch no longer treats the overlay as a
                  // plug-in shortcut.
                  mOverlayShortcut = null;

                  return mOverlayControl;
            }

            // Try to find it in the ViewID registry.
            if (mViewIDToViewDictionary.ContainsKey(viewID)) {
               hs = mViewIDToViewDictionary[viewID];
               // An entry that is not a HomeShortcut becomes null, and null is returned.
               return SetActiveView(hs as HomeShortcut);
            }

         } catch (Exception e) {
            Dialogs.ShowException(e);
         }

         // If we got here, we didn't find one.
         return null;
      }

      public bool NavigationToolbarVisible {
         get {
            return mNavigationContainer.Visible;
         }
         set {
            mNavigationContainer.Visible = value;
         }
      }

      /// <summary>
      /// Navigate to the appropriate HomeShortcut within the HomeView (or the HomePage, if null)
      /// </summary>
      /// <param name="v">The shortcut to navigate to.</param>
      private void NavigateToComponent(VimComponent v) {
         // Null means the home page. A null component while the home view is already in front ends
         // up doing nothing, because ExtractTypeFromComponent returns null for it.
         Cursor = Cursors.WaitCursor;
         SuspendLayout();

         if (v == null && mOverlayControl != mHomeView) {
            mHomeView.Visible = true;
            mHomeView.BringToFront();

            // Library polling runs only while the library view is in front.
            if (mLibraryView != null && mLibraryView == mOverlayControl) {
               mLibraryView.EndPolling();
            }
            ViewEx vex = mOverlayControl as ViewEx;
            if (vex != null) {
               vex.DoViewHidden();
            }

            mOverlayControl = mHomeView;

            // Saves the empty startup ID, so the next session opens on the home page.
            SaveViewToRegistry(null);

            if (mSearchResults != null) {
               mSearchResults.BringToFront();
            }
         } else { 
         // attempt to use the shortcut to identiffy
         // which control we should instantiate and what viewContext can be passed in.
            Type t = ExtractTypeFromComponent(v, mVimContext);
            // If no type can be resolved, the current view stays as it is.
            if (t != null) {
               Assembly myAssembly = t.Assembly;
               try {
                  // The cache key joins the assembly full name, module name and type name, so each
                  // view type gets one instance that is reused afterwards.
                  AddChromeControl(t.Assembly.FullName + t.Module.Name + t.Name, null, myAssembly, t, v);
               } catch (Exception e) {
                  Dialogs.ShowException(e);
               }
            }

         }

         ResumeLayout();
         Cursor = Cursors.Default;
      }

      /// <summary>
      /// Returns the .NET type of the given shortcut, taking into account
      /// the fact that VirtualInfrastructure's managed object types are
      /// sometimes silly (since we've managed to have multiple UI constructs
      /// per MobType, we need an additional layer of hinting).
      /// </summary>
      /// <param name="v">The component to examine.</param>
      /// <returns></returns>
      public static Type ExtractTypeFromComponent(VimComponent v, VimContext vimContext) {
         // Returns null for a null component, a null context or a missing ActionWrapper. Views
         // that are not multi-VC aware are looked up again through the service's component loader.
         // With no loader they fall back to NoComponentPropView, and a loader that does not know
         // the type leaves RealType in place.
         if (v == null || v.VimContext == null) {
            return null;
         }

         Type sType = null;

         HomeShortcut.ActionWrapper wrapper;
         wrapper =
             v.VimContext.Data.Properties<HomeShortcut.ActionWrapper>(HomeShortcut.KEY_ACTION_TYPE);
         if (wrapper != null && wrapper.RealType != null) {
            sType = wrapper.RealType;

            // Magic Plugin Snapin Factory For C# views
            // only do this for vc, 
            if (!NavigationControl.IsMultiVcAware(v) && vimContext != null) {
               VimComponentLoader compLoader = Globals.ComponentLoaderManager.GetComponentLoader(vimContext.Service);
               if (compLoader == null) {
                  // Fallback if no compLoader is available (i.e. the provider doesn't exist anymore)
                  sType = typeof(NoComponentPropView);
               }
               else {
                  Type loadedType = compLoader.GetComponentType(sType.FullName, null);
                  if (loadedType != null) {
                     sType = loadedType;
                  }
               }
            }
         }

         return sType;
      }
      #endregion

      #region Enable/Disable NoPrivilegeView
      /// <summary>
      /// Insert no previlege page to UI
      /// </summary>
      public void ShowNoPrivilegeView() {
         // Controls.Add would make the page the overlay through OnControlAdded, so the overlay is
         // saved before and restored after. The page covers the view without replacing it.
         if (mNoPrivilegeView == null) {
            mNoPrivilegeView = new NoPrivilegeView();
            mNoPrivilegeView.Dock = DockStyle.Fill;

            Control currentView = mOverlayControl;
            Controls.Add(mNoPrivilegeView);
            mOverlayControl = currentView;
         }
  
         using (new ControlSuspender(this)) {
            mNoPrivilegeView.Visible = true;
            mNoPrivilegeView.BringToFront();
         }


         // Search results stay above the no-privilege page.
         if (mSearchResults != null) {
            mSearchResults.BringToFront();
         }
      }

      /// <summary>
      /// Remove no previlege page from UI
      /// </summary>
      public void HideNoPrivilegeView() {
         // The page is only hidden, not removed, and the overlay is not brought back to the front
         // here.
         if (mNoPrivilegeView != null) {
            using (new ControlSuspender(this)) {
               mNoPrivilegeView.Visible = false;
            }
         }
      }
      #endregion

      #region Some old-style navigation code.
      /// Adds/replaces the control that is stacked on top of the HomeView in the ChromeView's nav stack, if appropriate.
      /// <param name="c">
      /// (Optional) A control to use directly instead of creating a new one.
      /// </param>
      /// <param name="name">
      /// (Optional) The name of the control, to be used as an uid. If this name already exists in our  
      /// hashtable of prevously initialized controls, we pull it out of that hashtable rather than creating 
      /// a new intance.
      /// </param>
      /// <param name="myAssembly">
      /// The Assembly in which the specified Type resides. This assembly will be used to 
      /// construct a new instance of the UserControl identfied by the Type. This allows us to add 
      /// internal UserControls to the ChromeView.
      /// </param>
      /// <param name="t">
      /// The type of the internally defined UserControl that should be instantiated and added to our
      /// ChromeView.
      /// </param>
      public void AddChromeControl(System.Windows.Forms.Control c, HomeShortcut v) {
         // No name is given, so a control passed in this way is not cached.
         AddChromeControl(null, c, null, null, v);
      }


      /// <summary>
      /// The steps run in this order: hide the outgoing view, pick a cached, given or new control,
      /// add it, give it a context, switch library polling, raise the inventory event, save the
      /// startup view, and raise the search results.
      /// </summary>
      void AddChromeControl(String name, System.Windows.Forms.Control c, System.Reflection.Assembly myAssembly, Type t, VimComponent v) {

         if (mOverlayControl is ViewEx) {
            (mOverlayControl as ViewEx).DoViewHidden();
         }
         else if (mOverlayControl == mHomeView) {
            // Preserve scroll position by hiding but not actually disposing the HomeView
            (mOverlayControl as HomeView).SendToBack();
            (mOverlayControl as HomeView).Visible = false;
         }

         Control oldControl = mOverlayControl;

         if (name != null && mInitializedControls.Contains(name)) {
            // We've already made one of these, serve up the cached one if we can.
            mOverlayControl = (UserControl)mInitializedControls[name];
         }
         else {
            if (c != null) {

               // We've been handed a control directly, just use it instead.
               if (c == mOverlayControl) {
                  return;
               }

               mOverlayControl = c;
            }
            else {
               VpxDebug.Assert(myAssembly != null, "Assembly is null and we don't have a control, either!");

               // Create a new internal UserControl off the given Type and Assembly.
               mOverlayControl = myAssembly.CreateInstance(t.FullName) as System.Windows.Forms.UserControl;
            }

            if (name != null) {
               // Only named controls are cached. The Contains check above keeps Add from seeing a
               // duplicate key.
               mInitializedControls.Add(name, mOverlayControl);
            }
         }


         if (oldControl != mOverlayControl) {
            if (mOverlayControl is ViewEx) {
               (mOverlayControl as ViewEx).DoViewShown();
            }

            mOverlayControl.Dock = DockStyle.Fill;

            // Adding fires OnControlAdded, which sets mOverlayControl to this same control.
            Controls.Add(mOverlayControl);
            mOverlayControl.BringToFront();

         }

         // Feed this MoRef to the new control
         ManagedVimComponent c2 = mOverlayControl as ManagedVimComponent;
         // A context is passed only when navigating with a component.
         if (c2 != null && v != null) {

            // The new context uses the current service and the shortcut's KEY_DATA set with the
            // component added to it. If reading the set fails, the error is shown and an empty set
            // is used.
            if (mNavControl.IfAtleastOneConnectedServiceExists()) {
               VimContextImpl vctx = new VimContextImpl();
               vctx.Service = mVimContext.Service;

               DynamicPropertySetImpl oldDps = null;
               try {
                  oldDps = v.VimContext.Data.Properties<DynamicPropertySetImpl>(HomeShortcut.KEY_DATA);
               } catch (System.Exception e) {
                  VpxClientCommon.Util.Dialogs.ShowException(e);
               }
               if (oldDps == null) {
                  oldDps = new DynamicPropertySetImpl();
               }
               oldDps.AddProperty(v);

               vctx.Data = oldDps;
               c2.VimContext = vctx;
            } else {
               //If there isn't at least one connected service, then we're navigating to something like a root folder when not connected.  The shortcut's context won't have been set, so we need to update
               //the history manaully using mNavControl to set the VC Name.
               mNavControl.SetVcName(c2.VimContext);
            }
         }

         // The first LibraryView that becomes the overlay is remembered for polling control.
         if (mLibraryView == null && mOverlayControl is LibraryView) {
            mLibraryView = mOverlayControl as LibraryView;
         }

         if (mLibraryView != null) {
            if (oldControl == mLibraryView && mOverlayControl != mLibraryView) {
               mLibraryView.EndPolling();
            } else if (oldControl != mLibraryView && mOverlayControl == mLibraryView) {
               mLibraryView.StartPolling();
            }
         }

         // Fires once per ChromeView, the first time an InventoryView becomes the overlay.
         if (mOverlayControl is InventoryView) {
            if (!this.mInventoryInitialized) {
               mInventoryInitialized = true;

               if (InventoryViewInitializedCompleted != null) {
                  InventoryViewInitializedCompleted(this, null);
               }
            }
         }

         // Set the startup view on the ChromeView. Only saves when a non-null 
         // component was navigated to.

         if (v != null) {
            // A component that is not a HomeShortcut saves the empty ID, which means the home page
            // on the next start.
            SaveViewToRegistry(v as HomeShortcut);
         }

         if (mSearchResults != null) {
            mSearchResults.BringToFront();
         }
      }

      /// <summary>
      /// Every added control except the search results becomes the overlay. A control that is not a
      /// UserControl leaves it null.
      /// </summary>
      protected override void OnControlAdded(ControlEventArgs e) {
         base.OnControlAdded(e);

         if (e.Control != mSearchResults) {
            mOverlayControl = e.Control as UserControl;
         }
      }
      #endregion

      #region Search Stuff

      /// <summary>
      /// The widget stays disabled until ShowStreamResult or ShowNoResult enables it again. Earlier
      /// results are destroyed before the new window is made.
      /// </summary>
      void SimpleSearchExecuted(object sender, SimpleSearchEventArgs e) {
         try {

            // We don't want any more searching to be done.
            mSimpleSearchWidget.Enabled = false;
            // Clear out any other previous results     	
            if (mSearchResults != null) {
               DestroyResultWindow();
            }

            CreateResultWindow(((SearchWidgetControl)sender).SearchCriteria);
            // The results window must exist before the search starts, because results are added to
            // mSearchResults.
            mSearchController.StartSearch();
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);

            // Clear out any other previous results     	
            if (mSearchResults != null) {
               DestroyResultWindow();
            }
         }
      }

      /// <summary>
      /// Navigation happens before the window is destroyed.
      /// </summary>
      void SimpleSearchResultsClosed(object sender, EventArgs e) {
         if (sender is SimpleSearchResultControl.NavigationWrapper) {
            Navigate(sender as SimpleSearchResultControl.NavigationWrapper);
         }

         DestroyResultWindow();
      }

      /// <summary>
      /// Clearing the search box closes the results.
      /// </summary>
      void SimpleSearchTextChanged(object sender, SearchTextChangedEventArgs e) {
         if (!e.IsCustomText && mSearchResults != null) {
            DestroyResultWindow();
         }
      }

      void SimpleSearchWidgetMoreOptions(object sender, EventArgs e) {
         SetActiveView(ViewID.Search);
      }

      void CreateResultWindow(SimpleSearchCriteria criteria) {
         SuspendLayout();
         try {

            // The window starts at the widget's width; layout stays suspended until it has been
            // added.
            mSearchResults = new SimpleSearchResultControl(mSimpleSearchWidget.Width, criteria);
            mSearchResults.Closed += new EventHandler(SimpleSearchResultsClosed);
            mSearchResults.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ResizeSimpleResultWindow();
            Controls.Add(mSearchResults);

            mSearchResults.BringToFront();
            Update();

         } finally {
            ResumeLayout();
         }
      }

      /// <summary>
      /// Right-aligns the results under the widget, clamped to the container's right edge. With
      /// widget right 900, results width 300 and container right 1000, left = 903 - 300 = 603. With
      /// widget right 998, 1001 &gt; 1000, so left = 1000 - 300 = 700. Height is capped at Height -
      /// 40 and top is widget bottom + 2.
      /// </summary>
      void ResizeSimpleResultWindow() {
         mSearchResults.SetBoundaries(mSimpleSearchWidget.Width,
                                      Height - SEARCH_RESULT_BORDER);

         mSearchResults.MinimumSize = new Size(mSimpleSearchWidget.Width, 0);

         int left;
         if (mSimpleSearchWidget.Right + SEARCH_WIDGET_BORDER > mNavigationContainer.Right) {
            left = mNavigationContainer.Right - mSearchResults.Width;
         }
         else {
            left = mSimpleSearchWidget.Right + SEARCH_WIDGET_BORDER - mSearchResults.Width;
         }

         int top = mSimpleSearchWidget.Bottom + SEARCH_RESULT_Y_OFFSET;

         mSearchResults.Location = new Point(left, top);
      }

      /// <summary>
      /// Requires mSearchResults to be non-null. A running search is canceled and the widget
      /// enabled again. The handler is detached before disposing.
      /// </summary>
      void DestroyResultWindow() {

         if (!mSearchResults.DoneSearching) {
            mSearchController.CancelSearch();
            mSimpleSearchWidget.Enabled = true;
         }

         mSearchResults.Closed -= new EventHandler(SimpleSearchResultsClosed);
         Controls.Remove(mSearchResults);
         mSearchResults.Dispose();
         mSearchResults = null;
      }

      //Navigates to the selected item, or to the advanced search view.
      private void Navigate(SimpleSearchResultControl.NavigationWrapper nWrapper) {
         // A target that is no longer in the topology shows an error instead of navigating.
         // Without a target, advanced search opens and the wrapper's flags decide whether it is
         // filled in and whether it runs.
         if (nWrapper != null) {
            if (nWrapper.TargetItem != null) {
               Vmomi.ManagedEntity me = nWrapper.TargetItem;

               if (me.Service.Inventory.Topology.Exists(me)) {
                  Globals.TheApp.NavigateTo(me);
               } else {
                  Dialogs.ShowError(Resource.GetString("Search.InventoryImpl.InventoryNavigatorService.ManagedObjectNotFound"));
               }
            } else {
               AdvancedSearchView a =
                  SetActiveView(ViewID.Search) as AdvancedSearchView;

               if (a != null) {
                  //Create a fresh AdvancedSearch (otherwise we end up duplicating the criteria).
                  AdvancedSearch as1 = Result.Factory.NewAdvancedSearch(
                      PropertyCriteriaExpression.AndExpression,
                      new List<PropertyCriterion>());

                  //Get the criteria we want to use.
                  AdvancedSearchCriteria asc = Result.Factory.NewAdvancedCriteria(
                     nWrapper.Criteria, as1);

                  if (nWrapper.PopulateAdvancedSearch) {
                     if (nWrapper.FireSearch) {
                        a.StartSearch(asc);
                     } else {
                        a.Initialize(asc);
                     }
                  }

                  a.SetFocus();
               }
            }
         }
      }

      public class ResultData {
         public SearchResultRow Row;
         public bool isIncluded;

         public SearchResultColumn NameColumn;

         public ResultData(SearchResultRow r, SearchResultColumn nameC) {
            Row = r;
            NameColumn = nameC;
            isIncluded = false;
         }
      }

      // ISimpleSearchView Impls
      public ISearchWidgetView SearchWidgetView { get { return mSimpleSearchWidget; } }
      public ISimpleResultsView ResultView { get { return mSearchResults; } }
      public SimpleSearchCriteria Criteria { get { return mSimpleSearchWidget.SearchCriteria; } }

      public void ShowResult(SearchResultSet result) {
         ShowStreamResult(result, true);
      }

      /// <summary>
      /// The widget is enabled again after every batch, not only the last one.
      /// </summary>
      public void ShowStreamResult(SearchResultSet results, bool lastBatch) {
         mSearchResults.AppendResults(results, lastBatch);
         mSimpleSearchWidget.Enabled = true;
         mSimpleSearchWidget.Focus();
      }

      public void ShowNoResult() {
         mSearchResults.ShowNoResults();
         mSimpleSearchWidget.Enabled = true;
         mSimpleSearchWidget.Focus();
      }

      #endregion

      #region GLVE Integration

      public void AddComponent(ManagedVimComponent component, DynamicPropertySet dpSet) {
      }

      public bool RemoveComponent(ManagedVimComponent child) {
         return false;
      }

      #endregion


      /// <summary>
      /// Needed to keep track of the ChromeView's size -- when we resize, the SimpleSearch button widths 
      /// need to change.
      /// </summary>
      private void ChromeView_Resize(object sender, System.EventArgs e) {
         // Nothing is resized before the first context or in single-host mode.
         if (mVimContext != null && !mVimContext.Service.Inventory.IsSingleHost) {
            ResizeNavigationBar();
         }
      }

      /// <summary>
      /// We resize the toolbar whenever the user resizes the window, the back and forward history length changes, the
      /// navigation bar text changes, etc.
      /// </summary>
      void ResizeNavigationBar() {
         // Requires mVimContext to be set. Example: container 1002 gives navWidth 1000; history 95
         // + 5 gives avail 900; search 225; path max(900 - 225 - 5, PathWidth) = 670; search left
         // 100 + 670 + 5 = 775. A wider PathWidth pushes the search widget further right.
         int navWidth = mNavigationContainer.Width - NAV_BORDER;

         int availWidth = navWidth - (mHistoryNavToolbar.Width + HISTORY_NAV_SPACER);
         int searchWidth = (int)(availWidth * SEARCH_WIDTH_RATIO);

         int remainingWidth;
         // in single host mode we don't need a search widget
         if (mVimContext.Service.Inventory.IsSingleHost) {
            // In single-host mode the path takes all the available width.
            remainingWidth = availWidth;
         } else {
            remainingWidth = Math.Max(availWidth - searchWidth - NAV_SEARCH_SPACER, mNavControl.PathWidth);
         }

         mNavControl.SuspendLayout();
         mNavControl.Width = remainingWidth;
         mNavControl.Left = mHistoryNavToolbar.Width + HISTORY_NAV_SPACER;
         mNavControl.ResumeLayout();

         mSimpleSearchWidget.SuspendLayout();
         mSimpleSearchWidget.Width = searchWidth;
         mSimpleSearchWidget.Left = mHistoryNavToolbar.Width + HISTORY_NAV_SPACER + remainingWidth + NAV_SEARCH_SPACER;
         mSimpleSearchWidget.ResumeLayout();

         if (mSearchResults != null) {
            mSearchResults.SuspendLayout();

            // Results are placed again on every resize; ResizeSimpleResultWindow recalculates
            // left.
            mSearchResults.Visible = true;

            int left;
            if (mSimpleSearchWidget.Right + SEARCH_WIDGET_BORDER > mNavigationContainer.Right) {
               left = mNavigationContainer.Right - mSearchResults.Width;
            }
            else {
               left = mSimpleSearchWidget.Right + SEARCH_WIDGET_BORDER - mSearchResults.Width;
            }

            mSearchResults.Left = left;
            ResizeSimpleResultWindow();

            mSearchResults.ResumeLayout();
         }
      }
      #region IViewEx

      public IEnumerator GetTraverser (TraverseSpec spec) {
         // A null spec gives -1 top-level cycles.
         int topCycles = spec == null ? -1 : spec.TopLevelCycles;
         return new ViewTraverser(new HomeTraverseStrategy(this, spec), topCycles);
      }

      /// <summary>
      /// Walks the top-level home views: HomePage first unless disabled, then shortcut ViewIDs in
      /// Hashtable value order, which is not defined.
      /// </summary>
      private class HomeTraverseStrategy : IViewTraverseStrategy {

         /// <summary>
         /// IDs at or above 2000 count as plug-in views.
         /// </summary>
         private const int PLUGIN_VIEW_ID_START = 2000;

         private readonly VpxClient.Home.ChromeView mOwner;
         private readonly TraverseSpec mSpec;

         private List<ViewID> mViewIDs;
         private int mCurrentViewIndex;

         public HomeTraverseStrategy(VpxClient.Home.ChromeView owner, TraverseSpec spec) {

            mOwner = owner;
            mSpec = spec;

            // Filter the top-level views from the HomeView.
            // Insert the HomePage top-level ViewID as the first element.
            mViewIDs = new List<ViewID>(FilterTopLevelViews(owner.mHomeView.AllHomeCategories, spec));
            if (!mViewIDs.Contains(ViewID.HomePage) && !IsDisabledViewID(spec, ViewID.HomePage)) {
               mViewIDs.Insert(0, ViewID.HomePage);
            }

            // Compute the initial active view index.
            ViewID? current = GetRealViewID(mOwner.mOverlayControl);
            // -1 when the overlay maps to no ViewID or is not in the list; IndexOf picks the first
            // occurrence.
            mCurrentViewIndex = (current == null) ? -1 : mViewIDs.IndexOf(current.Value);
         }

         static IEnumerable<ViewID> FilterTopLevelViews (Hashtable allCategories, TraverseSpec spec) {
            foreach (HomeView.HierarchyObject category in allCategories.Values) {
               foreach (VimComponent component in category.ChildObjects) {
                  HomeShortcut shortcut = component as HomeShortcut;
                  if (shortcut == null) {
                     continue;
                  }

                  ViewID viewID = shortcut.Customizations.Properties<ViewID>();
                  if (viewID == ViewID.None ||
                      IsDisabledViewID(spec, viewID) ||
                      (spec != null && !spec.VisitPlugInShortcuts && IsPlugInViewID(viewID))) {
                     continue;
                  }

                  yield return viewID;
               }
            }
         }

         static bool IsDisabledViewID (TraverseSpec spec, ViewID viewID) {
            return spec != null && spec.UseTopViewFilters && spec.DisabledTopViewIDs.Contains(viewID);
         }

         static bool IsPlugInViewID (ViewID viewID) {
            return (int)viewID >= PLUGIN_VIEW_ID_START;
         }

         /// <summary>
         /// Only a missing key is caught. Any other failure propagates.
         /// </summary>
         static ViewID? GetRealViewID (Control c) {

            if (c is HomeView) {
               return ViewID.HomePage;
            }

            VimComponent vimComponent = c as VimComponent;
            if (vimComponent != null) {
               try {
                  return vimComponent.VimContext.Data.Properties<HomeShortcut>().Customizations.Properties<ViewID>();
               } catch (KeyNotFoundException) {
               }
            }

            return null;
         }

         #region IViewTraverseStrategy Impls

         public int ActiveViewIndex {
            get {
               return mCurrentViewIndex;
            }
            // Navigates first, then stores the index. The value must be a valid index into
            // mViewIDs.
            set {
               mOwner.SetActiveView(mViewIDs[value]);
               mCurrentViewIndex = value;
            }
         }

         public IEnumerator GetActiveViewTraverser() {
            // Plug-in views, unknown views and non-ViewEx overlays get no nested traverser.
            if (mCurrentViewIndex == -1 || mOwner.mOverlayControl == null || IsPlugInViewID (mViewIDs[mCurrentViewIndex])) {
               return null;
            }

            if (mOwner.mOverlayControl is ViewEx) {
               return ((ViewEx)mOwner.mOverlayControl).GetTraverser(mSpec);
            } else {
               return null;
            }
         }

         public int ViewCount {
            get {
               return mViewIDs.Count;
            }
         }

         public override string ToString() {
            int index = ActiveViewIndex;
            if (index != -1) {
               return string.Format("Screen({0})", mViewIDs[index]);
            } else {

               string cName;
               if (mOwner.mOverlayControl == null) {
                  cName = "NULL";
               } else {

                  cName = mOwner.mOverlayControl.GetType().Name;

                  ViewEx vex = mOwner.mOverlayControl as ViewEx;
                  if (vex != null) {
                     cName += "(" + vex.ViewID + ")";
                  }
               }

               return "<UNKNOWN: " + cName + ">";
            }
         }

         #endregion

      }

      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChromeView));
         this.mHistoryNavToolbar = new VpxClient.Toolbars.HistoryNavToolbar();
         this.mSimpleSearchWidget = new EvteTo.SearchControls.SearchWidgetControl();
         this.mNavControl = new VpxClient.Home.NavigationControl();
         this.mNavigationContainer = new VpxClient.Toolbars.ToolbarContainer();
         this.button1 = new System.Windows.Forms.Button();
         this.mNavigationContainer.SuspendLayout();
         this.SuspendLayout();
         // 
         // mHistoryNavToolbar
         // 
         this.mHistoryNavToolbar.Active = false;
         this.mHistoryNavToolbar.AutoArrangeButtons = true;
         this.mHistoryNavToolbar.AutoSizeToFitWidth = true;
         this.mHistoryNavToolbar.BackColor = System.Drawing.SystemColors.Control;
         this.mHistoryNavToolbar.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mHistoryNavToolbar.BottomSeparator = false;
         this.mHistoryNavToolbar.ButtonsStartPosition = new System.Drawing.Point(4, 0);
         this.mHistoryNavToolbar.ButtonTextOptions = ButtonTextOptions.NoTextLabels;
         this.mHistoryNavToolbar.CanHideToolbar = false;
         this.mHistoryNavToolbar.CanShowButtonsTextOptions = true;
         this.mHistoryNavToolbar.Content = this.mHistoryNavToolbar;
         this.mHistoryNavToolbar.ControlIndex = 0;
         this.mHistoryNavToolbar.DockPaddingExtend = 6;
         this.mHistoryNavToolbar.FilterableDataList = null;
         this.mHistoryNavToolbar.FilterControl = null;
         this.mHistoryNavToolbar.GapBetweenButtons = 6;
         this.mHistoryNavToolbar.HasBorder = false;
         this.mHistoryNavToolbar.InsertControl = false;
         this.mHistoryNavToolbar.LeftSeparator = false;
         resources.ApplyResources(this.mHistoryNavToolbar, "mHistoryNavToolbar");
         this.mHistoryNavToolbar.Name = "mHistoryNavToolbar";
         this.mHistoryNavToolbar.Owner = null;
         this.mHistoryNavToolbar.RightSeparator = false;
         this.mHistoryNavToolbar.Serializable = false;
         this.mHistoryNavToolbar.SlidingBtnText = "";
         this.mHistoryNavToolbar.StyleEx = 0L;
         this.mHistoryNavToolbar.TabStyleButtons = false;
         this.mHistoryNavToolbar.ToolbarProp = "";
         this.mHistoryNavToolbar.TopSeparator = false;
         this.mHistoryNavToolbar.ViewID = ViewID.None;
         this.mHistoryNavToolbar.ViewType = ViewType.SubToolbar;
         this.mHistoryNavToolbar.VimContext = null;
         // 
         // mSimpleSearchWidget
         // 
         this.mSimpleSearchWidget.AllowSearch = false;
         resources.ApplyResources(this.mSimpleSearchWidget, "mSimpleSearchWidget");
         this.mSimpleSearchWidget.BackColor = System.Drawing.Color.White;
         this.mSimpleSearchWidget.Flat = true;
         this.mSimpleSearchWidget.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
         this.mSimpleSearchWidget.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mSimpleSearchWidget.HasMoreOptions = true;
         this.mSimpleSearchWidget.HintText = null;
         this.mSimpleSearchWidget.MaximumSize = new System.Drawing.Size(1024, 25);
         this.mSimpleSearchWidget.MinimumSize = new System.Drawing.Size(75, 25);
         this.mSimpleSearchWidget.Name = "mSimpleSearchWidget";
         this.mSimpleSearchWidget.SearchImage = ((System.Drawing.Image)(resources.GetObject("mSimpleSearchWidget.SearchImage")));
         this.mSimpleSearchWidget.ShowSearch = true;
         this.mSimpleSearchWidget.SupportAdditionalTypes = true;
         this.mSimpleSearchWidget.TextColor = System.Drawing.SystemColors.ControlText;
         this.mSimpleSearchWidget.TypeImage = null;
         // 
         // mNavControl
         // 
         resources.ApplyResources(this.mNavControl, "mNavControl");
         this.mNavControl.BackColor = System.Drawing.SystemColors.Control;
         this.mNavControl.HomeCategories = null;
         this.mNavControl.MinimumSize = new System.Drawing.Size(100, 25);
         this.mNavControl.Name = "mNavControl";
         // 
         // mNavigationContainer
         // 
         this.mNavigationContainer.Active = false;
         this.mNavigationContainer.AutoArrangeButtons = true;
         this.mNavigationContainer.BackColor = System.Drawing.SystemColors.Control;
         this.mNavigationContainer.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNavigationContainer.BottomSeparator = false;
         this.mNavigationContainer.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNavigationContainer.ButtonTextOptions = ButtonTextOptions.ShowTextLabels;
         this.mNavigationContainer.CanHideToolbar = false;
         this.mNavigationContainer.CanShowButtonsTextOptions = true;
         this.mNavigationContainer.Content = this.mNavigationContainer;
         this.mNavigationContainer.ControlIndex = 0;
         this.mNavigationContainer.Controls.Add(this.mHistoryNavToolbar);
         this.mNavigationContainer.Controls.Add(this.mNavControl);
         this.mNavigationContainer.Controls.Add(this.mSimpleSearchWidget);
         resources.ApplyResources(this.mNavigationContainer, "mNavigationContainer");
         this.mNavigationContainer.DockPaddingExtend = 6;
         this.mNavigationContainer.FilterableDataList = null;
         this.mNavigationContainer.FilterControl = null;
         this.mNavigationContainer.GapBetweenButtons = 4;
         this.mNavigationContainer.HasBorder = false;
         this.mNavigationContainer.InsertControl = false;
         this.mNavigationContainer.LeftSeparator = false;
         this.mNavigationContainer.Name = "mNavigationContainer";
         this.mNavigationContainer.Owner = null;
         this.mNavigationContainer.RightSeparator = false;
         this.mNavigationContainer.Serializable = false;
         this.mNavigationContainer.SlidingBtnText = "";
         this.mNavigationContainer.StyleEx = 0L;
         this.mNavigationContainer.TabStyleButtons = false;
         this.mNavigationContainer.ToolbarProp = "";
         this.mNavigationContainer.TopSeparator = false;
         this.mNavigationContainer.ViewID = ViewID.None;
         this.mNavigationContainer.Views.Add(this.mHistoryNavToolbar);
         this.mNavigationContainer.ViewType = ViewType.Container;
         this.mNavigationContainer.VimContext = null;
         // 
         // button1
         // 
         resources.ApplyResources(this.button1, "button1");
         this.button1.Name = "button1";
         this.button1.UseVisualStyleBackColor = true;
         // 
         // ChromeView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mNavigationContainer);
         this.Name = "ChromeView";
         this.Resize += new System.EventHandler(this.ChromeView_Resize);
         this.mNavigationContainer.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
   }
}
