/*
 * Renders a breadcrumb bar with four buttons: home, category, location within the category, and
 * the current server (VC) selector. NavigateToLocation runs a destination's click action, relabels
 * and repositions the buttons, records history and raises NewDestinationSelected. The VC drop-down
 * is rebuilt from the service group of the current context, filtered by component-loader support,
 * and switches through SelectNewVC (which raises NewVCSelected) when the current service is
 * disconnected or filtered out. SetVimContext must be called before selecting a VC or populating
 * the VC menu, since both read mContext.Service unguarded. Service add/remove and disconnect
 * events force the VC menu to be rebuilt.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Globalization;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using QuabeVia;
using VmomiSupport;

using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common;
using VpxClient.Plugins;
using VpxClient.Home;

namespace VpxClient.Home
{
   public class NavigationControl : UserControl
   {
      /// <summary>
      /// Padding added after the right edge of the last visible button in PathWidth.
      /// </summary>
      private const int MARGIN = 5;

      #region Member Variables
      /// <summary>
      /// Only the Values (HierarchyObject entries) are read; must be set before
      /// CreateFullContextMenu runs, which iterates it without a null check.
      /// </summary>
      private Hashtable mHomeCategories = null;
      /// <summary>
      /// Set only by NavigateToLocation when both category and destination are non-null;
      /// CreateLocationContextMenu lists its children as peers, so it stays null until such a
      /// navigation.
      /// </summary>
      private HomeView.HierarchyObject mCurrentCategory = null;
      /// <summary>
      /// Holds the last destination passed to NavigateToLocation, even when handling failed or it
      /// was null; PopulateVCContextMenu uses it to choose between plugin and VC-type filtering.
      /// </summary>
      private VimComponent mCurrentComponent = null;
      /// <summary>
      /// Its Service is the selected VC compared in SelectNewVC, and its service group is the one
      /// subscribed for add/remove notifications.
      /// </summary>
      private VimContext mContext;

      private System.ComponentModel.IContainer components;
      private ContextMenuStripEx mCategoryContextMenu;
      private ContextMenuStripEx mCurrentPeerContextMenu;
      private ToolStripMenuItemEx toolStripMenuItem1;
      private ToolStripMenuItemEx toolStripMenuItem2;
      private ContextMenuStripEx mVCContextMenu;
      private NavigationButton mHomeButton;
      private NavigationButton mCategoryButton;
      private NavigationButton mLocationButton;
      private NavigationButton mVCButton;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
      #endregion

      #region Properties
      public Hashtable HomeCategories
      {
         get { return mHomeCategories; }
         set { mHomeCategories = value; }
      }

      /// <summary>
      /// Width of the visible path: the right edge of the last shown button plus MARGIN. For
      /// example, with the VC button hidden and the location button ending at x=300, this returns
      /// 305.
      /// </summary>
      public int PathWidth
      {
         get
         {
            return mVCButton.Visible ? mVCButton.Right + MARGIN : mLocationButton.Right + MARGIN;
         }
      }

      #endregion

      #region Events
      /// <summary>
      /// explicitServiceChange is true when the user picks from the VC menu or a service event
      /// forces a refresh; the single-argument SelectNewVC passes false.
      /// </summary>
      public delegate void NewVCSelectedDelegate(Service s, bool explicitServiceChange);
      public event NewVCSelectedDelegate NewVCSelected;

      public delegate void NewDestinationSelectedDelegate(VimComponent v);
      public event NewDestinationSelectedDelegate NewDestinationSelected;

      /// <summary>
      /// Shared image used for the VC button and for every item in the VC menu.
      /// </summary>
      readonly Image mVCImageIcon = Resource.GetImage("inventory/VirtualCenter");
      #endregion

      #region Constructor
      /// <summary>
      /// Both secondary buttons and the VC selector start hidden, so only the home button shows
      /// until NavigateToLocation is called with a category.
      /// </summary>
      public NavigationControl()
      {
         InitializeComponent();
         InitializeSettings();

         // initialize logical structures
         ShowSecondaryDestinations(false);
         ShowVCSelector(false);
      }
      #endregion

      /// <summary>
      /// Moves the add/remove subscription from the old context's service group to the new one;
      /// passing null only detaches.
      /// </summary>
      public void SetVimContext(VimContext context)
      {
         // Remove the service add/remove event handler on the old context.
         if (mContext != null)
         {
            var serviceGroup = ServiceManager.MultiServiceGroupFor(mContext.Service);
            serviceGroup.ServiceAddRemoveListeners -= OnServicesAddedOrRemoved;
         }

         // Add the service add/remove event handler on the new context.
         if (context != null)
         {
            var serviceGroup = ServiceManager.MultiServiceGroupFor(context.Service);
            serviceGroup.ServiceAddRemoveListeners += OnServicesAddedOrRemoved;
         }

         // Assigned last because the unsubscribe step above must still see the old context.
         mContext = context;
      }

      private void ShowVCSelector(bool show)
      {
         mVCButton.Visible = show;
      }

      #region Initialization
      /// <summary>
      /// Must run after InitializeComponent, because it configures buttons created there.
      /// </summary>
      private void InitializeSettings()
      {
         // Double buffering plus ResizeRedraw keep the full-size border drawn in OnPaint from
         // flickering and repaint it when Width or Height change.
         SetStyle(ControlStyles.DoubleBuffer, true);
         SetStyle(ControlStyles.ResizeRedraw, true);
         SetStyle(ControlStyles.AllPaintingInWmPaint, true);

         mHomeButton.ButtonText = VpxClient.Common.Localization.Resource.GetString("Home.NavigationControl.Home");
         // this is the first button in the left so we start there
         mCategoryButton.Left = mHomeButton.Right;
         mVCButton.Icon = mVCImageIcon;

         // Hook up the events        
         mHomeButton.Click += new EventHandler(mHomeButton_Click);
         mCategoryButton.Click += new EventHandler(mCategoryButton_Click);
         mLocationButton.Click += new EventHandler(mLocationButton_Click);
         mVCButton.Click += new EventHandler(mVCButton_Click);
      }
      #endregion

      #region Navigation Methods
      /// <summary>
      /// Convenience overload that treats the change as not explicit.
      /// </summary>
      public bool SelectNewVC(Service service)
      {
         return SelectNewVC(service, false);
      }

      /// <summary>
      /// Returns true when the service is already current or the switch event was raised, and false
      /// only for a disconnected target. The label is read from mContext.Service after the event,
      /// so it shows the new service only if a handler updated the context.
      /// </summary>
      public bool SelectNewVC(Service service, bool explicitServiceChange)
      {
         // Reference comparison; the same service object means no event is raised.
         if (service == mContext.Service)
         {
            // no change to be worried about
            return true;
         }

         if (!service.Connected)
         {
            // We can't do anything with services that aren't actually connected
            return false;
         }

         // let's make the switch
         if (NewVCSelected != null)
         {
            NewVCSelected(service, explicitServiceChange);
         }

         mVCButton.ButtonText = mContext.Service.GetRootDisplayableName();

         // the request was handled successfully
         return true;
      }

      /// <summary>
      /// A null context is ignored and the label keeps its current text.
      /// </summary>
      public void SetVcName(VimContext vimContext)
      {
         if (vimContext != null)
         {
            mVCButton.ButtonText = vimContext.Service.GetRootDisplayableName();
         }
      }

      // Change the view to a new destination, for example:
      // Navigate to: Category->Destination      
      public bool NavigateToLocation(HomeView.HierarchyObject category, VimComponent destination)
      {
         // With both arguments set, ret is true if the destination's action wrapper has a RealType
         // or its ClickEvent returns true. With either argument null, ret stays true and the bar
         // falls back to its home state.
         bool ret = true;
         HomeShortcut.ActionWrapper actionWrapper = null;

         if (category != null && destination != null)
         {
            actionWrapper = destination.VimContext.Data.Properties<HomeShortcut.ActionWrapper>(HomeShortcut.KEY_ACTION_TYPE);

            ret = (actionWrapper.RealType != null);
            if (actionWrapper.ClickEvent != null)
            {
               // OR-assignment, so a successful ClickEvent makes handling succeed even when
               // RealType is null.
               ret |= actionWrapper.ClickEvent(destination);
            }
         }

         // Stored before checking ret, so even a failed navigation changes the component that
         // PopulateVCContextMenu filters against.
         mCurrentComponent = destination;

         // handling successful?
         if (ret)
         {
            // Visibility of the category and location buttons follows only whether a category was
            // given.
            ShowSecondaryDestinations(category != null);

            if (category != null && destination != null)
            {
               // all controls are supposed to be visible all the time
               bool multiVcAware = IsMultiVcAware(destination);

               // Only destinations that are not multi-VC aware get a VC menu; it is built without
               // forcing, so an unchanged service count keeps the existing items.
               if (!multiVcAware)
               {
                  PopulateVCContextMenu(false);
               }

               ShowVCSelector(!multiVcAware);
               // The label is refreshed only when the current service survived the filtering into
               // the VC menu.
               if ((mContext != null) && IfServiceExistsInVCContextMenu(mContext.Service))
               {
                  mVCButton.ButtonText = mContext.Service.GetRootDisplayableName();
               }

               mCategoryButton.ButtonText = category.Name;
               mCategoryButton.Icon = category.Icon;
               mLocationButton.ButtonText = destination.VimContext.Data.Properties<string>(HomeShortcut.KEY_VISIBLE_NAME);
               mLocationButton.Icon = destination.VimContext.Data.Properties<Bitmap>(HomeShortcut.KEY_SHORTCUTICON);

               mCurrentCategory = category;

               // reposition the controls based on their displayable content
               SuspendLayout();

               // this is the first button in the left so we start there
               mLocationButton.Left = mCategoryButton.Right;

               // dependign on its visibility the Vc Control may serve as a spacer o be the last item
               mVCButton.Left = mLocationButton.Right;

               ResumeLayout();
            }
            else
            {
               ShowVCSelector(false);
            }

            // add page to history
            if (destination != null && destination is HomeShortcut)
            {
               var viewID = (destination as HomeShortcut).Customizations.Properties<ViewID>(HomeShortcut.KEY_VIEWID);
               ClientHistory.TheHistory.AddToHistory(viewID);
            }
            else
            {
               ClientHistory.TheHistory.AddToHistory(ViewID.Home);
            }

            // give that other control a call back to it gets notification of the switch as well
            if (NewDestinationSelected != null)
            {
               // Subscribers receive null when navigating back to the home state.
               NewDestinationSelected(destination);
            }

            // Case traced: RealType null and ClickEvent returns true gives ret true, so the UI,
            // history and event are all updated, yet the method still reports false here.
            if (actionWrapper != null && actionWrapper.RealType == null)
            {
               return false;
            }

            return true;
         }

         return false;
      }

      /// <summary>
      /// Looks for a DynamicPropertySetImpl stored under KEY_DATA and, inside it, a bool under
      /// MULTI_VC_AWARE. PropertyIds are keyed by type/name pairs, so both the type and the name
      /// must match. If either entry is missing the result is true, which hides the VC selector.
      /// </summary>
      public static bool IsMultiVcAware(VimComponent destination)
      {
         var dataKey = new KeyValuePair<Type, string>(typeof(DynamicPropertySetImpl), HomeShortcut.KEY_DATA);

         if (destination.VimContext.Data.PropertyIds.Contains(dataKey))
         {
            var data = destination.VimContext.Data.Properties<DynamicPropertySetImpl>(HomeShortcut.KEY_DATA);

            var multiVcAwareKey = new KeyValuePair<Type, string>(typeof(bool), HomeView.MULTI_VC_AWARE);
            if (data.PropertyIds.Contains(multiVcAwareKey))
            {
               return data.Properties<bool>(HomeView.MULTI_VC_AWARE);
            }
         }

         // all controls are supposed to be visible all the time
         return true;
      }

      private void ShowSecondaryDestinations(bool show)
      {
         mCategoryButton.Visible = show;
         mLocationButton.Visible = show;
      }
      #endregion

      #region Core navigation context menu 
      /// <summary>
      /// Rebuilt from scratch on every category-button click, so categories or shortcuts added
      /// since the last click appear.
      /// </summary>
      private void CreateCategoryContextMenu()
      {
         mCategoryContextMenu.Items.Clear();

         // fetch the full list of categories and their associated destinations         
         var items = CreateFullContextMenu();

         // reconstitute a context menu that contains all the catergories
         foreach (ToolStripMenuItemEx item in items)
         {
            mCategoryContextMenu.Items.Add(item);
         }
      }

      // Create a menu with all available locations from all available
      // categories
      public List<ToolStripMenuItemEx> CreateFullContextMenu()
      {
         // Builds one top-level item per category, sorted with HierarchyObjectCompare, each with a
         // drop-down entry per child shortcut. The item's Tag holds the child component so
         // ToolStripItem_Click can navigate to it.
         var items = new List<ToolStripMenuItemEx>();

         var sorted = new List<HomeView.HierarchyObject>();
         foreach (HomeView.HierarchyObject ho in mHomeCategories.Values)
         {
            sorted.Add(ho);
         }
         // Copied into a list and sorted because Hashtable enumeration order is not defined.
         sorted.Sort(new HomeView.HierarchyObjectCompare());

         foreach (HomeView.HierarchyObject ho in sorted)
         {
            var tmpItem = new ToolStripMenuItemEx(ho.Accelerator, ho.Icon);
            items.Add(tmpItem);
            foreach (VimComponent hierarchyObject in ho.ChildObjects)
            {
               var child = hierarchyObject;
               var tmp = (ToolStripMenuItem)tmpItem.DropDownItems.Add(
                  child.VimContext.Data.Properties<string>(HomeShortcut.KEY_NAVIGATE),
                  child.VimContext.Data.Properties<Bitmap>(HomeShortcut.KEY_SHORTCUTICON),
                  new EventHandler(ToolStripItem_Click));
               // Keyboard shortcuts come from the child's data, so they work while the menu is
               // attached.
               tmp.ShortcutKeys = child.VimContext.Data.Properties<Keys>(HomeShortcut.KEY_SHORTCUT);
               tmp.Tag = child;
            }
         }

         return items;
      }
      #endregion

      #region Manage current location context menu 
      /// <summary>
      /// Lists the peers of the current category with the same labels, icons, shortcuts and Tag
      /// convention as the full menu; it requires mCurrentCategory to have been set by
      /// NavigateToLocation.
      /// </summary>
      private void CreateLocationContextMenu()
      {
         mCurrentPeerContextMenu.Items.Clear();

         foreach (VimComponent hierarchyObject in mCurrentCategory.ChildObjects)
         {
            var child = hierarchyObject;
            var tmp = (ToolStripMenuItem)mCurrentPeerContextMenu.Items.Add(
                child.VimContext.Data.Properties<string>(HomeShortcut.KEY_NAVIGATE),
                child.VimContext.Data.Properties<Bitmap>(HomeShortcut.KEY_SHORTCUTICON),
                new EventHandler(ToolStripItem_Click));
            tmp.ShortcutKeys = child.VimContext.Data.Properties<Keys>(HomeShortcut.KEY_SHORTCUT);
            tmp.Tag = child;
         }
      }
      #endregion

      #region Manage list of available VCs
      internal void PopulateVCContextMenu(bool forceRefresh)
      {
         PopulateVCContextMenu(forceRefresh, false);
      }

      /// <summary>
      /// Rebuilds the VC menu from the services relevant to mCurrentComponent, disabling
      /// disconnected ones. When the current service is disconnected or absent from the menu, it
      /// switches to the first connected service in input order.
      /// </summary>
      internal void PopulateVCContextMenu(bool forceRefresh, bool explicitServiceChange)
      {
         Service[] services = null;
         // The cast yields null for a non-plugin component and for a null component, so both take
         // the VC-group branch.
         PluginHomeShortcut pluginShortcut = mCurrentComponent as PluginHomeShortcut;

         // The plugin home shortcut should be clickable as long as one of its
         // target services is connected; all other home components are restricted
         // until the VC service becomes available.
         if (pluginShortcut != null)
         {
            // The plugin branch skips the type filter and the unchanged-count check below.
            services = HomeShortcutMapper.Instance.ServicesForShortcut(pluginShortcut);

            // Since the user can click on the plugin home shortcut multiple times
            // (as it starts out as disabled, until the plugin has loaded), we
            // ensure that it doesn't reset the UI elements every time. We do
            // this by setting forceRefresh to true, forcing this method to create
            // a fresh UI.
            forceRefresh = true;
         }
         else
         {
            // We use the MultiStep API to get the full range of connected services.
            var group = ServiceManager.MultiServiceGroupFor(mContext.Service);
            // Every service in the group of the current context, connected or not.
            services = group.ParticipatingServices;

            // Finally, we prune the list to only include services that have a
            // matching component type for the selected shortcut.
            Type componentType = ChromeView.ExtractTypeFromComponent(mCurrentComponent, null);
            if (componentType != null)
            {
               var filtered = new List<Service>();
               foreach (Service service in services)
               {
                  // A service with no loader is kept; a service whose loader cannot map the
                  // component type's full name is dropped.
                  VimComponentLoader loader =
                     VpxClient.Common.Globals.ComponentLoaderManager.GetComponentLoader(service);

                  // Assume that it is truly supported unless the loader for the service
                  // can explicitly tell us otherwise (i.e. this is the normal case)
                  if (loader != null)
                  {
                     Type serviceSpecificType =
                        loader.GetComponentType(componentType.FullName, null);

                     if (serviceSpecificType == null)
                     {
                        // this service isn't supported
                        continue;
                     }
                  }

                  // Support this service
                  filtered.Add(service);
               }

               services = filtered.ToArray();
            }

            // If the count of services in the menu matches the list of participating
            // services, do nothing; we don't need to reset it. This helps to resolve
            // the case where an ESX box is managed by multiple servers, but the user
            // signs in directly against the ESX host.
            if (!forceRefresh && services.Length ==
               mVCContextMenu.Items.Count)
            {
               // Example: 2 filtered services and 2 menu items return here without rebuilding and
               // without checking whether the current service is still connected.
               return;
            }
         }

         #region Fill in list of available services
         // The menu items are added in the order of the services array.
         mVCContextMenu.Items.Clear();

         StringSorter sorter = new StringSorter(CultureInfo.CurrentCulture);
         SortedList<string, Service> sortedServices = new SortedList<string, Service>(sorter);

         var firstConnectedService = default(Service);
         
         // We use the process of building up the menu list to locate the first
         // connected service, which we will select if the user currently has
         // a disconnected service or no service at all.        
         foreach (Service service in services)
         {
            string sortKey = service.GetRootDisplayableName();

            // If the service is disconnected, note it as such.
            if (!service.Connected)
            {
               // Disconnected services get their name wrapped in a localized format so the
               // disabled item reads as disconnected.
               sortKey = string.Format(VpxClient.Common.Localization.Resource.GetString("Common.Util.DisconnectedFormat"), sortKey);
            }

            ToolStripMenuItemEx tmp = new ToolStripMenuItemEx(sortKey, null, new EventHandler(VCToolStripItem_Click));
            tmp.Tag = service;
            tmp.Image = mVCImageIcon;

            // IMPORTANT: Disable the item if the service is disconnected
            tmp.Enabled = service.Connected;
            mVCContextMenu.Items.Add(tmp);

            // Store the first available service.
            if (firstConnectedService == null && service.Connected)
            {
               firstConnectedService = service;
            }
         }

         // When no connected service exists, the current selection is left unchanged even if it is
         // disconnected.
         if (!mContext.Service.Connected || !IfServiceExistsInVCContextMenu(mContext.Service))
         {
            if (firstConnectedService != null)
            {
               SelectNewVC(firstConnectedService, explicitServiceChange);
            }
         }
         #endregion
      }

      /// <summary>
      /// Matches by reference against the Service stored in each item's Tag.
      /// </summary>
      private bool IfServiceExistsInVCContextMenu(Service service)
      {
         foreach (ToolStripItem item in mVCContextMenu.Items)
         {
            if (item.Tag == service)
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// An empty menu counts as true (not yet built, or no services to show); items whose Tag is
      /// not a Service are skipped.
      /// </summary>
      public bool IfAtleastOneConnectedServiceExists()
      {
         if (mVCContextMenu.Items.Count == 0)
         {
            return true;
         }
         
         foreach (ToolStripItem item in mVCContextMenu.Items)
         {
            Service service = item.Tag as Service;
            if ((service != null) && (service.Connected))
            {
               return true;
            }
         }
         return false;
      }
      #endregion

      /// <summary>
      /// Attaches or detaches the per-service listener for each added or removed service, then
      /// forces a rebuild that may switch away from a removed current service.
      /// </summary>
      private void OnServicesAddedOrRemoved(ServiceAddRemoveEventArgs args)
      {
         // Change listening state.
         if (args.AreServicesAdded)
         {
            foreach (var service in args.Services)
            {
               service.EventListeners += OnServiceEvent;
            }
         }
         else
         {
            foreach (var service in args.Services)
            {
               service.EventListeners -= OnServiceEvent;
            }
         }

         // Force refresh.
         PopulateVCContextMenu(true, true);
      }

      /// <summary>
      /// Disconnection and rejection events force a rebuild, which switches to another connected
      /// service if the current one went down. Other event types are ignored.
      /// </summary>
      private void OnServiceEvent(ServiceEventArgs args)
      {
         // if service was disconnected switch to another service
         if (args.EventType == ServiceEventType.ServiceDisconnectedEvent ||
            args.EventType == ServiceEventType.ConnectionRejectedEvent ||
            args.EventType == ServiceEventType.ConnectionRejectedByUserEvent ||
            args.EventType == ServiceEventType.ConnectionRejectedByServerEvent)
         {
            // force a refresh w/ changeVC set so that we change to something new
            PopulateVCContextMenu(true, true);
         }
         else if (args.EventType == ServiceEventType.ReconnectedEvent)
         {
            // For ReconnectedEvent, just update the VC drop down list 
            PopulateVCContextMenu(true, true);
            // The label is updated only when the reconnected service is the current one.
            if (mContext.Service == args.Service)
            {
               mVCButton.ButtonText = args.Service.GetRootDisplayableName();
            }

         }
      }

      #region UI Button and Context Menu events
      /// <summary>
      /// Goes through the main view rather than NavigateToLocation, and does nothing when no main
      /// view exists.
      /// </summary>
      private void mHomeButton_Click(object sender, EventArgs e)
      {
         if (Globals.TheApp.MainView != null)
         {
            Globals.TheApp.MainView.SetActiveView(ViewID.Home);
         }
      }

      /// <summary>
      /// Rebuild first, then attach the menu, so the button opens fresh content.
      /// </summary>
      private void mCategoryButton_Click(object sender, EventArgs e)
      {
         // create the menu so that we get new content on the click
         CreateCategoryContextMenu();
         mCategoryButton.Menu = mCategoryContextMenu;
      }

      private void mLocationButton_Click(object sender, EventArgs e)
      {
         // create the menu so that we get new content on the click
         CreateLocationContextMenu();
         mLocationButton.Menu = mCurrentPeerContextMenu;
      }

      /// <summary>
      /// Not rebuilt on click; its contents come from the last PopulateVCContextMenu call.
      /// </summary>
      private void mVCButton_Click(object sender, EventArgs e)
      {
         mVCButton.Menu = mVCContextMenu;
      }

      /// <summary>
      /// The Tag was set by the menu builders; a component that is not a HomeShortcut is passed on
      /// as null. Any exception from switching views is shown in a dialog instead of propagating.
      /// </summary>
      private void ToolStripItem_Click(object sender, EventArgs e)
      {
         VimComponent navigateTo = ((sender as ToolStripMenuItem).Tag as VimComponent);
         try
         {
           var chromeView = Globals.TheApp.MainView as ChromeView;
           if (chromeView != null)
           {
            chromeView.SetActiveView(navigateTo as HomeShortcut);
           }
         }
         catch (Exception exc)
         {
            Dialogs.ShowException(exc);
         }
      }

      /// <summary>
      /// Disabled (disconnected) items cannot be clicked, so the selection is treated as an
      /// explicit user change.
      /// </summary>
      private void VCToolStripItem_Click(object sender, EventArgs e)
      {
         SelectNewVC((sender as ToolStripMenuItemEx).Tag as Service, true);
      }
      #endregion

      #region Misc overrides
      /// <summary>
      /// Draws a closed rectangle inset by one pixel, fills it white and outlines it in ControlDark
      /// with rounded joins.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint(e);

         using (GraphicsPath p = new GraphicsPath(FillMode.Alternate))
         {
            p.StartFigure();
            p.AddLine(new Point(1, 1), new Point(Width - 1, 1));
            p.AddLine(new Point(Width - 1, 1), new Point(Width - 1, Height - 1));
            p.AddLine(new Point(Width - 1, Height - 1), new Point(1, Height - 1));
            p.AddLine(new Point(1, Height - 1), new Point(1, 1));

            e.Graphics.FillPath(Brushes.White, p);
            using (Pen pen = new Pen(SystemColors.ControlDark))
            {
               pen.LineJoin = LineJoin.Round;
               e.Graphics.DrawPath(pen, p);
            }
         }
      }

      /// <summary>
      /// Detaches from the context's service group and from every participating service so no
      /// callbacks reach a disposed control.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            // unhook from the callback
            var serviceGroup = mContext != null ? ServiceManager.MultiServiceGroupFor(mContext.Service) : null;
            if (serviceGroup != null)
            {
               serviceGroup.ServiceAddRemoveListeners -= OnServicesAddedOrRemoved;
               foreach (var service in serviceGroup.ParticipatingServices)
               {
                  service.EventListeners -= OnServiceEvent;
               }
            }

            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the designer layout: the four buttons sit in flowLayoutPanel1 in the order home,
      /// category, location, VC, and localized sizes come from the resource file. The designer
      /// texts are placeholders that InitializeSettings and NavigateToLocation overwrite.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationControl));
         this.mCategoryContextMenu = new ContextMenuStripEx(this.components);
         this.toolStripMenuItem1 = new ToolStripMenuItemEx();
         this.toolStripMenuItem2 = new ToolStripMenuItemEx();
         this.mCurrentPeerContextMenu = new ContextMenuStripEx(this.components);
         this.mVCContextMenu = new ContextMenuStripEx(this.components);
         this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         this.mHomeButton = new VpxClient.Home.NavigationButton();
         this.mCategoryButton = new VpxClient.Home.NavigationButton();
         this.mLocationButton = new VpxClient.Home.NavigationButton();
         this.mVCButton = new VpxClient.Home.NavigationButton();
         this.mCategoryContextMenu.SuspendLayout();
         this.flowLayoutPanel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCategoryContextMenu
         // 
         this.mCategoryContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
         this.mCategoryContextMenu.Name = "mCategoryContextMenu";
         resources.ApplyResources(this.mCategoryContextMenu, "mCategoryContextMenu");
         // 
         // toolStripMenuItem1
         // 
         this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
         this.toolStripMenuItem1.Id = -1;
         this.toolStripMenuItem1.Name = "toolStripMenuItem1";
         this.toolStripMenuItem1.Padding = new System.Windows.Forms.Padding(0);
         resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
         // 
         // toolStripMenuItem2
         // 
         this.toolStripMenuItem2.Id = -1;
         this.toolStripMenuItem2.Name = "toolStripMenuItem2";
         this.toolStripMenuItem2.Padding = new System.Windows.Forms.Padding(0);
         resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
         // 
         // mCurrentPeerContextMenu
         // 
         this.mCurrentPeerContextMenu.Name = "mCurrentPeerContextMenu";
         resources.ApplyResources(this.mCurrentPeerContextMenu, "mCurrentPeerContextMenu");
         // 
         // mVCContextMenu
         // 
         this.mVCContextMenu.Name = "mCurrentPeerContextMenu";
         resources.ApplyResources(this.mVCContextMenu, "mVCContextMenu");
         // 
         // flowLayoutPanel1
         // 
         resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
         this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
         this.flowLayoutPanel1.Controls.Add(this.mHomeButton);
         this.flowLayoutPanel1.Controls.Add(this.mCategoryButton);
         this.flowLayoutPanel1.Controls.Add(this.mLocationButton);
         this.flowLayoutPanel1.Controls.Add(this.mVCButton);
         this.flowLayoutPanel1.MinimumSize = new System.Drawing.Size(432, 17);
         this.flowLayoutPanel1.Name = "flowLayoutPanel1";
         // 
         // mHomeButton
         // 
         resources.ApplyResources(this.mHomeButton, "mHomeButton");
         this.mHomeButton.BackColor = System.Drawing.Color.White;
         this.mHomeButton.ButtonText = "Home";
         this.mHomeButton.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mHomeButton.Icon = ((System.Drawing.Image)(resources.GetObject("mHomeButton.Icon")));
         this.mHomeButton.Menu = null;
         this.mHomeButton.Name = "mHomeButton";
         this.mHomeButton.ShowCaret = false;
         // 
         // mCategoryButton
         // 
         resources.ApplyResources(this.mCategoryButton, "mCategoryButton");
         this.mCategoryButton.BackColor = System.Drawing.Color.White;
         this.mCategoryButton.ButtonText = "Category";
         this.mCategoryButton.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mCategoryButton.Icon = ((System.Drawing.Image)(resources.GetObject("mCategoryButton.Icon")));
         this.mCategoryButton.Menu = null;
         this.mCategoryButton.Name = "mCategoryButton";
         this.mCategoryButton.ShowCaret = true;
         // 
         // mLocationButton
         // 
         resources.ApplyResources(this.mLocationButton, "mLocationButton");
         this.mLocationButton.BackColor = System.Drawing.Color.White;
         this.mLocationButton.ButtonText = "Location";
         this.mLocationButton.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mLocationButton.Icon = ((System.Drawing.Image)(resources.GetObject("mLocationButton.Icon")));
         this.mLocationButton.Menu = null;
         this.mLocationButton.Name = "mLocationButton";
         this.mLocationButton.ShowCaret = true;
         // 
         // mVCButton
         // 
         resources.ApplyResources(this.mVCButton, "mVCButton");
         this.mVCButton.BackColor = System.Drawing.Color.White;
         this.mVCButton.ButtonText = "Current VC";
         this.mVCButton.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mVCButton.Icon = ((System.Drawing.Image)(resources.GetObject("mVCButton.Icon")));
         this.mVCButton.Menu = null;
         this.mVCButton.Name = "mVCButton";
         this.mVCButton.ShowCaret = true;
         // 
         // NavigationControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.Control;
         this.Controls.Add(this.flowLayoutPanel1);
         this.MinimumSize = new System.Drawing.Size(432, 17);
         this.Name = "NavigationControl";
         this.mCategoryContextMenu.ResumeLayout(false);
         this.flowLayoutPanel1.ResumeLayout(false);
         this.flowLayoutPanel1.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
