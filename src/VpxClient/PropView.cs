/*
 * Hosts one property view at a time for the object selected in an associated navigation tree,
 * switching and caching views and restoring per-entity tab state as the selection changes. A tree
 * selection builds a context that carries the object. The VimContext setter hands the first
 * managed object it finds to OnNewManagedObject, which picks or recycles a view, swaps it in
 * through SwitchViews, then reapplies the tab and sub-selection saved for that entity. Objects not
 * yet in the inventory get a loading placeholder until an inventory event reruns the selection.
 * Cached views are keyed by instance with a last-access time, and a five-minute timer clears the
 * context of idle cached views other than the current one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Collections.Generic;
using System.Text;
using Timer = System.Timers.Timer;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

using QuabeVia;
using VmomiSupport;
using Client = VpxClientCommon;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient {
   public class PropView : Client.ViewData, VimPropView {

      /// <summary>
      /// Serves both as the timer period and as the idle threshold in IsViewFlushable, so a view
      /// can stay unflushed for up to two periods.
      /// </summary>
      const int mFlushPropViewInterval = 300000; // 5 minutes in milliseconds.

      /// <summary>
      /// The single prop view currently docked in this control; null before the first selection or
      /// after SwitchViews(null), which the forwarding members check for.
      /// </summary>
      VimPropViewBase m_view;
      /// <summary>
      /// Object last chosen in the tree; it is set even before the object enters the inventory, so
      /// it can differ from ManagedObject while the loading view shows.
      /// </summary>
      private ManagedObject mCurrentSelectedObject;
      private Client.NavView mAssociatedNavView;
      /// <summary>
      /// Cache of created views with their last access time. This class never removes entries;
      /// flushing only clears a view's context, so a flushed view can be reused later.
      /// </summary>
      private Dictionary<VimPropViewBase, RecycleableViewInfo> mRecycleableViews =
             new Dictionary<VimPropViewBase, RecycleableViewInfo>(8);
      /// <summary>
      /// Views that still hold a real context and are therefore candidates for flushing; a reused
      /// view is added back here.
      /// </summary>
      private List<VimPropViewBase> mActiveViewsList = new List<VimPropViewBase>(8);
      /// <summary>
      /// Saved tab, expansion and sub-selection state per entity; any change to it is routed to
      /// Apply.
      /// </summary>
      private VpxClient.Common.EntityViewSettingsCollection _entitySettings;
      private Timer mPropViewFlushTimer;
      /// <summary>
      /// Only decides whether SetupViewForNewObject asserts that an InventoryView parent exists.
      /// </summary>
      private bool mInInventoryView = true;

      public PropView() {
         InitializeComponent();
         _entitySettings = new VpxClient.Common.EntityViewSettingsCollection();
         _entitySettings.ChangeListeners += OnEntityViewSettingsChanged;

         mPropViewFlushTimer = new Timer(mFlushPropViewInterval);
         mPropViewFlushTimer.Elapsed += mPropViewFlushTimer_Elapsed;
         mPropViewFlushTimer.AutoReset = true;
         // The Elapsed handler is marshalled onto this control's thread through
         // SynchronizingObject, so it runs on the same thread as the view switching that touches
         // these lists.
         mPropViewFlushTimer.SynchronizingObject = this;
         mPropViewFlushTimer.Start();

         // Lets this control record the tab a child view activates; see PropView_ContentChanged.
         ContentChanged += PropView_ContentChanged;
      }

      /// <summary>
      /// Walks the list backwards so removing a flushed view does not skip the next entry. A
      /// flushed view gets an empty context holding only the current service, which drops its
      /// object data, but it stays cached for reuse.
      /// </summary>
      void mPropViewFlushTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
         for (int i = mActiveViewsList.Count - 1; i >= 0; i--) {
            VimPropViewBase view = mActiveViewsList[i];
            if (IsViewFlushable(view)) {
               VimContextImpl context = new VimContextImpl();
               context.Service = VimContext.Service;
               Log.Trace("Setting empty context on: " + view.GetType().ToString());
               ((ManagedVimComponent)view).VimContext = context;
               mActiveViewsList.Remove(view);
            }
         }

         // With at most one active view there is nothing worth flushing, so the timer stops until
         // StartFlushTimerIfNecessary sees a second one.
         if (mActiveViewsList.Count <= 1)
            mPropViewFlushTimer.Stop();
      }

      /// <summary>
      /// A view is flushable only if it is not the current view, is cached, and was last accessed
      /// more than mFlushPropViewInterval ago. Example: a view accessed 1 second after a tick has
      /// 299 seconds idle at the next tick and survives, then is flushed at the following tick with
      /// 599.
      /// </summary>
      private bool IsViewFlushable(VimPropViewBase view) {
         if (view == m_view) return false; // Don't flush the current view;

         // Check time
         if (mRecycleableViews.ContainsKey(view)) {
            RecycleableViewInfo viewInfo = mRecycleableViews[view];
            TimeSpan elapsed = DateTime.Now.Subtract(viewInfo.LastAccessedTime);
            if (elapsed.TotalMilliseconds > mFlushPropViewInterval)
               return true;
         }

         return false;
      }

      /// <summary>
      /// Runs when a child reports "viewActivated". For the entity behind the selected tree node,
      /// it stores the node's expanded state and, only when the sender is a direct child control of
      /// the current prop view, the sender's ViewID as the tab to restore.
      /// </summary>
      void PropView_ContentChanged(object sender, object reason) {
         if (reason is string && (string)reason == "viewActivated"
            && mAssociatedNavView != null) {
            TreeNode node = mAssociatedNavView.GetNode(mCurrentSelectedObject);
            // Nothing is recorded when the selected object has no node in the tree.
            if (node == null)
               return;

            Client.NodeInfo info = node.Tag as Client.NodeInfo;
            ManagedObject mor = info.Node.Entity;
            VimView view = sender as VimView;

            VpxClient.Common.EntityViewSettings settings = _entitySettings[mor];
            settings.IsExpanded = node.IsExpanded;
            Control parent = m_view as Control;
            Control child = view as Control;
            if (parent != null && child != null && parent.Controls.Contains(child)) {
               settings.ActiveViewID = view.ViewID;
            }
         }
      }

      /// <summary>
      /// Passes a tree style change to each cached view that has a header label, then reapplies the
      /// header label style on the current view. That call sits inside the loop, so it runs once
      /// per such view and not at all when none has a label.
      /// </summary>
      private void OnNavViewTreeStyleChanged(object sender, System.EventArgs e) {
         foreach (VimPropViewBase prevView in mRecycleableViews.Keys) {
            if (prevView == null || !prevView.HasHeaderLabel)
               continue;

            prevView.OnNavViewTreeStyleChanged();

            //The current view is probably already in the mRecycleableViews collection
            //but we check again here to make sure
            if (m_view != null) {
               m_view.OnSetHeaderLabelToGivenTreeStyle();
            }
         }
      }

      private void OnEntityViewSettingsChanged(VpxClient.Common.EntityViewSettings settings) {
         Apply(settings);
      }

      /// <summary>
      /// Restores saved state only while that entity is the selected one and a view is shown. The
      /// tab is activated first; the sub-selection and the nested view's tab and sub-selection are
      /// then applied once and cleared, so a later Apply for the same entity only reactivates the
      /// tab.
      /// </summary>
      private void Apply(VpxClient.Common.EntityViewSettings settings) {
         if (m_view == null || mCurrentSelectedObject != settings.Entity)
            return ;

         VimView childView = ActivateChildView(settings.ActiveViewID);
         // Stops if no child view can be activated, leaving the sub-selections in place for a
         // later Apply.
         if (childView == null)
            return;

         object selItem = settings.SubSelection;
         if (selItem != null) {
            childView.SelectObject(selItem);
            settings.SubSelection = null;
         }

         //Apply any settings for the nested view
         //for example host and network tab inside pg summary page
         if (settings.NestedViewSettings != null) {
            ViewID nestedViewID = settings.NestedViewSettings.ActiveViewID;
            VimView inspItem = null;
            // Idle means no nested tab was saved; inspItem then stays null, so the nested
            // sub-selection is skipped too.
            if (nestedViewID != ViewID.Idle) {
               inspItem = childView.SetActiveVimView(nestedViewID);
            }
            object selisp = settings.NestedViewSettings.SubSelection;
            if (selisp != null && inspItem != null) {
               inspItem.SelectObject(selisp);
            }
            settings.NestedViewSettings.ActiveViewID = ViewID.Idle;
            settings.NestedViewSettings.SubSelection = null;
         }
      }


      [Browsable(false)]
      public List<VimPropViewBase> PropViewBases {
         // Returns a copy of the cache keys, so callers can enumerate it while this class adds
         // views.
         get { return new List<VimPropViewBase>(mRecycleableViews.Keys); }
      }

      [Browsable(false)]
      public Client.NavView AssociatedNavView {
         get { return mAssociatedNavView; }
         // Unhooks the previous nav view before hooking the new one, so only one tree drives
         // selection and style changes; assigning null just detaches.
         set {
            if (mAssociatedNavView != null) {
               mAssociatedNavView.TreeStyleChanged -= OnNavViewTreeStyleChanged;
               mAssociatedNavView.SelectionChanged -= OnSelectionChanged;
            }

            mAssociatedNavView = value;

            if (mAssociatedNavView != null) {
               mAssociatedNavView.TreeStyleChanged += OnNavViewTreeStyleChanged;
               mAssociatedNavView.SelectionChanged += OnSelectionChanged;
            }
         }
      }

      public bool InInventoryView {
         set { mInInventoryView = value; }
      }

      [Browsable(false)]
      internal VpxClient.Common.EntityViewSettingsCollection EntitySettings {
         get { return _entitySettings; }
      }

      /// <summary>
      /// Loads layout and appearance values from this type's resources under "$this." keys; the
      /// name and view type are set directly.
      /// </summary>
      private void InitializeComponent() {
         ResourceManager resources =
            new ResourceManager(typeof(PropView));
         this.AccessibleDescription =
            ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName =
            ((string)(resources.GetObject("$this.AccessibleName")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin =
            ((Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize =
            ((Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage =
            ((Image)(resources.GetObject("$this.BackgroundImage")));
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((Font)(resources.GetObject("$this.Font")));
         this.ImeMode =
            ((ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((Point)(resources.GetObject("$this.Location")));
         this.Name = "PropView";
         this.RightToLeft =
            ((RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((Size)(resources.GetObject("$this.Size")));
         this.ViewType = EvteTo.CustomControls.ViewType.AddIn;
      }

      public override void Init(Form main, Control parent, long styleEx) {
         base.Init(main, parent, styleEx);
      }

      /// <summary>
      /// Declares that this view consumes a ManagedObject from its context; a new spec is built on
      /// each read.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(ManagedObject));
            return spec;
         }
      }

      public override VimContext VimContext {
         get { return mVimContext;}
         // Assignments equivalent to the current context are ignored, so reselecting the same
         // object does not rebuild the view. The first ManagedObject among the data values becomes
         // the new object, or null if there is none. The service event handler moves from the old
         // context's service to the new one, whose Service is read unconditionally, so a context
         // assigned here must carry a service.
         set {
            // Perform a light-weight comparison of DynamicPropertySets to detect whether an actual
            // change is occurring.
            if (AreVimContextsEquivalent(mVimContext, value))
               return;
            
            ManagedObject newManagedObject = null;
            if (value != null && value.Data != null) {
               foreach (object obj in (object[])value.Data.Values) {
                  if (obj is ManagedObject) {
                     newManagedObject = obj as ManagedObject;
                     break;
                  }
               }
            }

            if (mVimContext != null)
               mVimContext.Service.EventListeners -= this.OnVimContextServiceEvent;
            mVimContext = value;
            mVimContext.Service.EventListeners += this.OnVimContextServiceEvent; 
            OnNewManagedObject(newManagedObject);
         }
      }

      /// <summary>
      /// Rebuilds the display for a new object: clears the old object's data, sets the object,
      /// picks and shows a view, then restores the entity's saved tab and redraws. For a null
      /// object it returns right after SetObject, with the cursor untouched and no settings
      /// applied. Exceptions during setup are only logged, and the later steps still run with
      /// whatever viewIdx was reached, Idle if none.
      /// </summary>
      private void OnNewManagedObject(ManagedObject newManagedObject) {
         // First save the current cursor, then set it to wait until work is
         // done to prevent the views for rendering prematurely.
         Cursor cursor = Cursor.Current;
         ViewID viewIdx = ViewID.Idle;
         try {
            CleanupManagedObjectRelatedData();

            //Clear the VimContext of Current view
            if (m_view != null && m_view.VimContext != null
               && !m_view.VimContext.Service.Inventory.Topology.Exists(ManagedObject as Vmomi.ManagedEntity)) {
               VimContextImpl context = new VimContextImpl();
               context.Service = VimContext.Service;
               m_view.VimContext = context;
            }

            SetObject(newManagedObject);
            if (newManagedObject == null)
               return;

            Cursor.Current = Cursors.WaitCursor;
            viewIdx = SetupViewForNewObject();
            SetContextOnChildren();
         } catch (Exception e) {
            Log.Trace(e);
         }

         // The tab chosen by SetupViewForNewObject is stored as the entity's active tab before
         // Apply, so Apply activates exactly that tab.
         VpxClient.Common.EntityViewSettings viewSettings = _entitySettings[newManagedObject];
         viewSettings.ActiveViewID = viewIdx;
         Apply(viewSettings);

         Control ctrl = m_view as Control;
         if (ctrl != null) {
            m_view.DoViewShown();
            // Resumes drawing suspended by SetRedraw(0) in SetupViewForNewObject, then forces an
            // immediate repaint of the whole view tree.
            m_view.SetRedraw(1);
            ctrl.Invalidate(true);
            ctrl.Update();
         }

         // Now restore the cursor once the work has been done.
         Cursor.Current = cursor;
         RefreshManagedObjectRelatedData();
         FocusOnNavView();
      }

      /// <summary>
      /// Scans and prints the propview
      /// </summary>
      private void DumpChildPropViews() {
         // Builds one trace line listing every child control that is a prop view, prefixed by the
         // current object. Nothing is logged when there are none, and failures are only traced.
         try {
            StringBuilder sb = null;
            foreach (Control c in base.Controls) {
               if (c is VimPropViewBase){
                  if (sb == null) {
                     sb = new StringBuilder(string.Format("Current MO is {0}", ManagedObject));
                     sb.Append(". PropView contains : ");
                  } else {
                     sb.Append(", ");
                  }
                  sb.Append(c.ToString());
               }
            }
            if (sb != null)
               Log.Trace(sb.ToString());
         } catch (Exception e) {
            Log.Trace(e);
         }
      }
      /// <summary>
      /// Disconnect-related and branding events rerun OnNewManagedObject for the same object,
      /// bypassing the setter's equivalence check. While disconnected, CreateOrRecyclePropViewFor
      /// returns null, so SwitchViews(null) removes the current view. A connection status change
      /// only refreshes the root header text.
      /// </summary>
      protected override void OnVimContextServiceEvent(ServiceEventArgs args) {
         // There's just one PropView per VimContextService a.k.a connection.
         // Hence, we don't need the detailed entity-type comparison.
         if (args.EventType == ServiceEventType.Disconnect ||
            args.EventType == ServiceEventType.BrandingInfoChange ||
            args.EventType == ServiceEventType.PredisconnectOperation ||
            args.EventType == ServiceEventType.PostdisconnectOperation) {
            OnNewManagedObject(ManagedObject);
         } else if (args.EventType == ServiceEventType.ConnectionStatusChange) {
            OnNeedHeaderText();
         }
         base.OnVimContextServiceEvent(args);
      }

      /// <summary>
      /// This returns null when the connection is down. A placeholder panel is built fresh for a
      /// missing loader, and the missing-permission placeholder is reused once cached. Otherwise
      /// the first cached panel of the loader's
      /// type is reused and marked as accessed.
      /// </summary>
      private VimPropViewBase CreateOrRecyclePropViewFor(ManagedObject propProvider) {
         // A null result here makes SetupViewForNewObject switch to no view at all.
         if (!propProvider.Service.Connected)
            return null;

         Type viewType = null;
         if (propProvider is Vmomi.ManagedEntity) {
            Vmomi.ManagedEntity entity = propProvider as Vmomi.ManagedEntity;
            // An entity other than a folder or datacenter, on which the user has View but not Read
            // privilege, gets the no-permission view; so does a folder or compute resource in a
            // single-host inventory whose SingleHost is null. Example: a virtual machine with only
            // View passes all three checks and maps to NoPermissionPropView.
            if (!(entity is Vmomi.Folder) && !(entity is Vmomi.Datacenter)
               && VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(entity, PrivilegeIds.System.View)
               && !VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(entity, PrivilegeIds.System.Read))
               viewType = typeof(NoPermissionPropView);
            else if ((propProvider is Vmomi.Folder || propProvider is Vmomi.ComputeResource)
               && propProvider.Service.Inventory.IsSingleHost
               && propProvider.Service.Inventory.SingleHost == null)
               viewType = typeof(NoPermissionPropView);
         }

         VimComponentLoader loader =
            VpxClient.Common.Globals.ComponentLoaderManager.GetComponentLoader(propProvider.Service);

         // Without a loader for this service, a fresh no-component view is built and cached, ahead
         // of any permission choice.
         if (loader == null) {
            VimPropViewBase noLoaderView = new NoComponentPropView();
            InitializeNewPropView(noLoaderView);
            return noLoaderView;
         }

         // The no-permission view is shared: the first cached instance is refreshed and
         // reactivated, and a new one is built only when none is cached.
         if (viewType == typeof(NoPermissionPropView)) {
            foreach (VimPropViewBase cachedView in mRecycleableViews.Keys) {
               if (cachedView.GetType() == viewType) {
                  mRecycleableViews[cachedView].LastAccessedTime = DateTime.Now;
                  if (!mActiveViewsList.Contains(cachedView)) {
                     mActiveViewsList.Add(cachedView);
                  }
                  StartFlushTimerIfNecessary();
                  return cachedView;
               }
            }
            VimPropViewBase noPermView = new NoPermissionPropView();
            InitializeNewPropView(noPermView);
            return noPermView;
         }

         // The loader picks the view type for the object. A cached view is reused only when its
         // runtime type matches exactly, and reuse refreshes its access time, returns it to the
         // active list and may restart the flush timer.
         viewType = loader.GetComponentType("PropView", propProvider);
         foreach (VimPropViewBase view in mRecycleableViews.Keys) {
            if (view.GetType() == viewType) {
               mRecycleableViews[view].LastAccessedTime = DateTime.Now;
               if (!mActiveViewsList.Contains(view)) {
                  mActiveViewsList.Add(view);
               }
               StartFlushTimerIfNecessary();
               return view; // retrieve from list of available property views.
            }
         }

         // A new view is created only when no cached one matches; a null component leaves the
         // object with no view.
         VimPropViewBase viewToReturn = loader.GetComponent<VimPropViewBase>("PropView", propProvider);
         if (null == viewToReturn)
            return null;

         InitializeNewPropView(viewToReturn);
         return viewToReturn;
      }

      /// <summary>
      /// Hooks header text requests, initializes the view with this control as parent, and
      /// registers it in both the cache and the active list. The cache uses Add, so the view must
      /// not already be a key.
      /// </summary>
      private void InitializeNewPropView(VimPropViewBase view) {
         view.NeedHeaderText += OnNeedHeaderText;
         view.Init(null, this, 0);
         // Create entry for recycled list.
         RecycleableViewInfo viewInfo = new RecycleableViewInfo();
         viewInfo.LastAccessedTime = DateTime.Now;
         mRecycleableViews.Add(view, viewInfo);
         mActiveViewsList.Add(view);
         StartFlushTimerIfNecessary();
      }

      private void StartFlushTimerIfNecessary() {
         // Active Views List has error or no_permission control added by default
         if (mActiveViewsList.Count > 1 && !mPropViewFlushTimer.Enabled) {
            // Only restarts a stopped timer; the threshold of two active views mirrors the stop
            // rule in the Elapsed handler.
            mPropViewFlushTimer.Start();
         }
      }

      /// <summary>
      /// Maps an object's inventory type to a prop view type. A datacenter folder maps to
      /// GroupPropView only when it is the inventory root, hosts and standalone compute resources
      /// share HostPropView, and any other type yields null.
      /// </summary>
      private Type PropViewTypeFor(ManagedObject entity) {
         switch (Client.Util.Inventory.GetType(entity)) {
            case Client.Util.Inventory.Types.Cluster:
               return typeof(VpxClient.Cluster.ClusterPropView);
            case Client.Util.Inventory.Types.ComputeResourceFolder:
               return typeof(FarmPropView);
            case Client.Util.Inventory.Types.StoragePod:
               return typeof(VpxClient.StoragePod.StoragePodPropView);
            case Client.Util.Inventory.Types.Datacenter:
               return typeof(DatacenterPropView);
            case Client.Util.Inventory.Types.DatacenterFolder:
               if (mVimContext.Service.Inventory.RootFolder == entity)
                  return typeof(GroupPropView);
               else
                  return typeof(FolderGroupPropView);
            case Client.Util.Inventory.Types.DatastoreFolder:
               return typeof(DSGroupPropView);
            case Client.Util.Inventory.Types.NetworkFolder:
               return typeof(NWGroupPropView);
            case Client.Util.Inventory.Types.Datastore:
               return typeof(DatastorePropView);
            case Client.Util.Inventory.Types.HostSystem:
               return typeof(HostPropView);
            case Client.Util.Inventory.Types.Network:
               return typeof(NetworkPropView);
            case Client.Util.Inventory.Types.ResourcePool:
               return typeof(ResourceGroupPropView);
            case Client.Util.Inventory.Types.VirtualApp:
               return typeof(VpxClient.Voe.VAppPropView);
            case Client.Util.Inventory.Types.StandAloneComputeResource:
               return typeof(HostPropView);
            case Client.Util.Inventory.Types.Template:
               return typeof(TemplatePropView);
            case Client.Util.Inventory.Types.VirtualMachine:
               return typeof(VMPropView);
            case Client.Util.Inventory.Types.VirtualMachineFolder:
               return typeof(VmGroupPropView);
            case Client.Util.Inventory.Types.DistributedVirtualSwitch:
               return typeof(VpxClient.DVS.DVSPropView);
            case Client.Util.Inventory.Types.DVPortGroup:
               return typeof(VpxClient.DVS.DVPortgroupPropView);
         }
         return null;
      }

      /// <summary>
      /// Chooses or recycles the view for ManagedObject, picks the tab it should open on, docks it,
      /// and makes it current through SwitchViews. The returned ID is Idle when there is no view,
      /// the view is the no-permission one, or no InventoryView parent is found.
      /// </summary>
      private ViewID SetupViewForNewObject() {
         ViewID viewIdx = ViewID.Idle;

         VimPropViewBase viewToActivate = CreateOrRecyclePropViewFor(ManagedObject);
         string newText = viewToActivate != null ? viewToActivate.ToString() : "blank view";
         Log.Trace(string.Format("Setting up {0} for {1}",
            newText, ManagedObject.ToString()));

         try {
            if (viewToActivate != null) {
               if (!(viewToActivate is NoPermissionPropView)) {
                  // Drawing stays suspended until OnNewManagedObject calls SetRedraw(1); the
                  // no-permission view is never suspended.
                  viewToActivate.SetRedraw(0);
                  // Only initially set the child views visibility to match the parents.
                  InventoryView invCtrl = EvteTo.CustomControls.Util.ViewA.GetParent(this) as InventoryView;
                  if (mInInventoryView)
                     VimContext.Service.VIDebug.Assert(invCtrl != null);   // MUST always be true -- we hope!

                  if (invCtrl != null) {
                     //Any settings saved for the entity, apply it to new view
                     viewIdx = _entitySettings[ManagedObject].ActiveViewID;

                     //Patch: If the mor settings specify inherited tab for pg summary page,
                     //then it needs override
                     bool forceReset = false;
                     // The saved tab is replaced by the view's first tab when nothing was saved,
                     // when the view has no button for the saved ID, or when it is the network
                     // properties tab and that tab is disabled in the registry. Example: if the
                     // saved ID has no button on the new view, GetButton gives null and the tab
                     // resets to GetViewID(0, 0). Views that are not Client.PropViewBase keep the
                     // saved ID.
                     if (viewIdx == ViewID.Idle) {
                        forceReset = true;
                     } else {
                        Client.PropViewBase propView = viewToActivate as Client.PropViewBase;
                        if (propView != null) {
                           ButtonEx button = propView.GetButton(viewIdx);
                           if (button != null) {
                              forceReset = (viewIdx == ViewID.ViewNetworkProperties)
                                  && propView.TabDisabledInRegistry(button.ID);  
                           } else {
                              forceReset = true;
                           }
                        }
                     }
                     if (forceReset) {
                        viewIdx = viewToActivate.GetViewID(0, 0);
                     }

                     // The old view's active child is hidden unless both the prop view and the tab
                     // stay the same, so the visible tab is left alone only when neither changes.
                     if (m_view != null) {
                        VimView activeView = m_view.GetActiveVimView();
                        Control activeViewVimControl = activeView as Control;
                        if (activeViewVimControl != null) {
                           if (m_view != viewToActivate || activeView.ViewID != viewIdx) {
                              activeViewVimControl.Hide();
                           }
                        }
                     }
                  }
               }
               Control viewToActivateControl = viewToActivate as Control;
               if (viewToActivateControl != null) {
                  // Now insert view to PropView
                  viewToActivateControl.Dock = DockStyle.Fill;
                  // A view that is already current is not re-added. A new one is added, given the
                  // object's topology name as its header when it has none, and shown.
                  if (m_view != viewToActivate) {
                     Controls.Add(viewToActivateControl);
                     if (string.IsNullOrEmpty(viewToActivate.HeaderText)) {
                        viewToActivate.HeaderText = ManagedObject.Service.Inventory
                           .Topology.NameOf(ManagedObject as Vmomi.ManagedEntity);
                     }
                     viewToActivate.ShowView(true);
                  }
               }
            }
         } catch (Exception e) {
            Log.Trace(e);
         }

         // Runs even after an exception or with a null view, so a differing old view control is
         // still removed.
         SwitchViews(viewToActivate);
         OnNeedHeaderText();
         return viewIdx;
      }

      /// <summary>
      /// Hides, notifies and removes the previous view control when the new view differs, leaving
      /// one hosted prop view. Passing null clears m_view when the old one is a control; passing
      /// the current view does nothing.
      /// </summary>
      private void SwitchViews(VimPropViewBase view) {
         string newText = view != null ? view.ToString() : "blank view";
         string oldText = m_view != null ? m_view.ToString() : "old blank view";
         Log.Trace(string.Format("Replacing {0} by {1}", oldText, newText));

         Control ctrl = m_view as Control;
         // Purge now, we just want one active prop view per update session.
         if (ctrl != null && m_view != view) {
            ctrl.Hide();
            m_view.DoViewHidden();
            Controls.Remove(ctrl);
            m_view = null;
         }
         if (view != null) {
            m_view = view;
         }
      }

      private void FocusOnNavView() {
         if (mAssociatedNavView != null) {
            mAssociatedNavView.Focus();
         }
      }

      /// <summary>
      /// Returns the current child if it already has viewId. Otherwise it requests viewId, and when
      /// the previously active child was missing or not hosted directly by the prop view, it
      /// switches to the first view from GetViewID(0, 0) instead. Returns null when no prop view
      /// control is shown.
      /// </summary>
      private VimView ActivateChildView(ViewID viewId) {
         Control parent = m_view as Control;
         if (parent == null)
            return null;

         VimView currentActiveView = m_view.GetActiveVimView();
         Control currentActiveViewVimControl = currentActiveView as Control;

         if (currentActiveView != null && currentActiveView.ViewID == viewId) {
            return currentActiveView;
         }

         VimView activeView = m_view.SetActiveVimView(viewId);
         if (currentActiveViewVimControl == null || !parent.Controls.Contains(currentActiveViewVimControl)) {
            ViewID idleViewId = m_view.GetViewID(0, 0);
            activeView = m_view.SetActiveVimView(idleViewId);
         }

         return activeView;
      }

      /// <summary>
      /// Only when the shown view has a header label and displays the inventory root is its header
      /// replaced with a summary of the connected system; other views keep their text.
      /// </summary>
      public void OnNeedHeaderText() {
         // If it's VirtualCenter, update the text with details of the VirtualCenter system.
         if (m_view != null && m_view.HasHeaderLabel && m_view.ManagedObject == VimContext.Service.Inventory.Root.ManagedObject) {
            m_view.HeaderText = Client.Util.Helper.GetVirtualCenterSummary(m_view.ManagedObject.Service);
         }
      }

      /// <summary>
      /// Adds or removes the inventory change handler and, for InventoryData2 inventories, the
      /// ancestral availability handler, so the two are always paired.
      /// </summary>
      private void SetInventoryChangeSubscribtion(InventoryData inventory, bool subscribe) {
         if (subscribe) {
            inventory.InventoryChangeListeners += OnInventoryChanged;
            InventoryData2 inventory2 = inventory as InventoryData2;
            if (inventory2 != null)
               inventory2.PriorAncestrallyAvailable += OnPriorAncestrallyAvailable;
         } else {
            inventory.InventoryChangeListeners -= OnInventoryChanged;
            InventoryData2 inventory2 = inventory as InventoryData2;
            if (inventory2 != null)
               inventory2.PriorAncestrallyAvailable -= OnPriorAncestrallyAvailable;
         }
      }

      /// <summary>
      /// An object already in its inventory is wrapped in a context under the "focus" property and
      /// assigned to VimContext, which rebuilds the view. Otherwise the inventory is watched and a
      /// loading view is shown until OnInventoryChanged or OnPriorAncestrallyAvailable calls back
      /// here. Any watch on the previous object's inventory is dropped first, so a watch lasts only
      /// while one object waits.
      /// </summary>
      private void OnSelectionChanged(Client.VimNavView sender) {
         TreeNode node = sender.SelectedNode;
         if (node == null) {
            Log.Trace("VimNavView.SelectedNode is null", QuabeVia.Utils.Log.TraceType.Info);
            return;
         }

         if (mCurrentSelectedObject != null)
            SetInventoryChangeSubscribtion(mCurrentSelectedObject.Service.Inventory, false);
         mCurrentSelectedObject = Client.NavViewUtils.ToManagedObject(node);
         if (mCurrentSelectedObject.Service.Inventory.Contains(mCurrentSelectedObject)) {
            //Set VimContext to trigger PropertyChange on observing VimContext
            VimContextImpl context = new VimContextImpl();
            context.Service = mCurrentSelectedObject.Service;
            DynamicPropertySetImpl properties = new DynamicPropertySetImpl();
            properties.AddProperty(mCurrentSelectedObject, "focus");
            context.Data = properties;

            VimContext = context;
         } else {
            SetInventoryChangeSubscribtion(mCurrentSelectedObject.Service.Inventory, true);
            Client.LoadingPropView vpv = null;
            // See if one exists in the hashmap, and tell it to be "active".
            foreach (VimPropViewBase view in mRecycleableViews.Keys) {
               // Cherry pick just the LoadingPropView type.
               if (view.GetType() == typeof(Client.LoadingPropView)) {
                  mRecycleableViews[view].LastAccessedTime = DateTime.Now;
                  if (!mActiveViewsList.Contains(view)) {
                     mActiveViewsList.Add(view);
                  }
                  vpv = view as Client.LoadingPropView;
                  break;
               }
            }
            // A new loading view is cached through the indexer but, unlike in
            // InitializeNewPropView, is neither initialized nor put in the active list, so the
            // flush timer does not consider it.
            if (vpv == null) {
               RecycleableViewInfo viewInfo = new RecycleableViewInfo();
               viewInfo.LastAccessedTime = DateTime.Now;

               vpv = new Client.LoadingPropView();
               mRecycleableViews[vpv] = viewInfo;
            }
            vpv.Dock = DockStyle.Fill;
            if (m_view != vpv) {
               // Differs from super.AddView because it doesn't hide the version pane.
               Controls.Add(vpv);
               ShowView(vpv, true);
            }
            SwitchViews(vpv);
            vpv.HeaderText = mCurrentSelectedObject.Service.Inventory.Topology.NameOf(mCurrentSelectedObject as Vmomi.ManagedEntity);
            FocusOnNavView();
         }
      }

      /// <summary>
      /// Only the object currently waiting triggers a retry; other objects are ignored.
      /// </summary>
      private void OnPriorAncestrallyAvailable(ManagedObject args) {
         if (args == mCurrentSelectedObject) {
            OnSelectionChanged(mAssociatedNavView);
         }
      }

      /// <summary>
      /// Any change is enough once the inventory holds the waiting object; rerunning selection
      /// takes the in-inventory path and drops the watch.
      /// </summary>
      private void OnInventoryChanged(InventoryData inventory, InventoryTreeNode[] changedNodes,
         InventoryTreeNode[] removedNodes) {
         if (inventory.Contains(mCurrentSelectedObject)) {
            OnSelectionChanged(mAssociatedNavView);
         }
      }

      // Methods and overrides for dispatching data, modifying actions, and selection.
      public override ArrayList GetCurrSelectionObject(bool ignoreFocus) {
         if (m_view != null)
            return m_view.GetCurrSelectionObject(ignoreFocus);
         return null;
      }

      public override VimView SetActiveVimView(ViewID viewID) {
         if (m_view != null)
            return m_view.SetActiveVimView(viewID);
         return null;
      }

      public override bool DoRename() {
         return m_view == null ? false : m_view.DoRename();
      }

      public override bool DoRemove() {
         return m_view == null ? false : m_view.DoRemove();
      }

      public override bool CanRemove() {
         return m_view == null ? false : m_view.CanRemove();
      }

      /// <summary>
      /// The tab ID of the current view's active child, or Idle when there is no view or no active
      /// child.
      /// </summary>
      public ViewID ActiveViewID {
         get {
            if (m_view != null) {
               VimView activeView = m_view.GetActiveVimView();
               if (activeView != null)
                  return activeView.ViewID;
            }
            return ViewID.Idle;
         }
      }

      public VimPropViewBase ContainedView {
         get { return m_view; }
      }

      public override Control Selectable(bool ignoreCount) {
         if (m_view != null)
            return m_view.Selectable(ignoreCount);

         return null;
      }

      public override bool FilteringVisible() {
         return m_view == null ? false : m_view.FilteringVisible();
      }

      public override void ShowFiltering() {
         if (m_view != null)
            m_view.ShowFiltering();
      }

      public override bool CanFilter() {
         return m_view == null ? false : m_view.CanFilter();
      }

      public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest) {
         if (m_view != null) {
            m_view.SetHitTestSizing(hitTest);
         }
      }

      /// <summary>
      /// Detaches from the entity settings and the service, then stops and disposes the flush
      /// timer.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            _entitySettings.Dispose();
            if (mVimContext != null)
               mVimContext.Service.EventListeners -= this.OnVimContextServiceEvent; 

            // Stop Timer
            mPropViewFlushTimer.Stop();
            mPropViewFlushTimer.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Traverser Iterator Support

      /// <summary>
      /// While the loading view is shown and the caller gave no spec or asked to wait for slow
      /// views, a proxy is returned that waits for the real view. Otherwise the current view's own
      /// traverser is used, or null when it is not a ViewEx.
      /// </summary>
      public override IEnumerator GetTraverser(TraverseSpec spec) {
         if (m_view == null)
            return null;

         if (spec == null || spec.WaitSlowPropViews) {
            if (m_view is Client.LoadingPropView)
               return new PropViewProxyIterator(this, spec);
         }

         ViewEx view = m_view as ViewEx;
         if (view != null)
            return view.GetTraverser(spec);

         return null;
      }

      /// <summary>
      /// Stands in for a view that is still loading. It keeps reporting progress until the owner
      /// swaps the loading view out, then delegates to the new view's traverser; Current yields a
      /// text description of its state, not an item.
      /// </summary>
      class PropViewProxyIterator : IEnumerator, IDisposable {
         private readonly PropView mOwner;
         private readonly TraverseSpec mSpec;
         private IEnumerator mSubIterator;
         private bool mSubiteratorInitialized;

         public PropViewProxyIterator(PropView owner, TraverseSpec spec) {
            mOwner = owner;
            mSpec = spec;
         }

         #region IEnumerator Members
         public object Current {
            get { return ToString(); }
         }

         /// <summary>
         /// While the owner still shows the loading view, this returns true without advancing so a
         /// caller can keep polling. Once the view changes, the sub-iterator is created once and
         /// the recursive call takes the first branch. Example: a first call while loading gives
         /// true with Current "Proxy(WAITING)"; after a swap to a ViewEx view it returns the
         /// sub-iterator's MoveNext; a non-ViewEx view ends iteration with false.
         /// </summary>
         public bool MoveNext() {
            if (mSubiteratorInitialized)
               return mSubIterator != null && mSubIterator.MoveNext();

            if (mOwner.m_view is Client.LoadingPropView)
               return true; // not iterating inside null propview already

            mSubiteratorInitialized = true;

            ViewEx view = mOwner.m_view as ViewEx;
            if (view != null)
               mSubIterator = view.GetTraverser(mSpec);
            return MoveNext();
         }

         /// <summary>
         /// Reset is not supported, so restarting needs a new traverser.
         /// </summary>
         public void Reset() {
            throw new NotSupportedException();
         }
         #endregion


         #region IDisposable Members
         /// <summary>
         /// Disposes the sub-iterator when it supports it and drops it, after which an initialized
         /// proxy returns false from MoveNext.
         /// </summary>
         public void Dispose() {
            IDisposable disp = mSubIterator as IDisposable;
            if (disp != null)
               disp.Dispose();
            mSubIterator = null;
         }
         #endregion

         public override string ToString() {
            if (!mSubiteratorInitialized)
               return "Proxy(WAITING)";
            if (mSubIterator == null)
               return "Proxy(EMPTY)";
            object current = mSubIterator.Current;
            return "Proxy:" + (current == null ? "" : current.ToString());
         }
      }

      #endregion
   }
}
