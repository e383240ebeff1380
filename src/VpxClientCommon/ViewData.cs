using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace VpxClientCommon
{
   /// <summary>
   /// A view of the client: a ViewEx that works in a VimContext (its server connection and the
   /// data it is given) on one managed object, the first the context's data holds. Setting the
   /// context runs CleanupManagedObjectRelatedData for the object shown so far (in the old
   /// context), OnFirstVimContext the first time, SetObject for the new one, passes the context on to the nested views,
   /// and RefreshManagedObjectRelatedData when there is an object. The filters made with
   /// CreateFilter send their updates to OnUpdates, and go with the object on cleanup.
   /// A view may hold nested views (Views, tab buttons bound to them by ViewID), one of which is
   /// the active one; the first time the view is shown OnFirstActive runs, and each time
   /// ViewActivating, ViewActivated and AfterViewActivated.
   /// </summary>
   public class ViewData : ViewEx, VimViewData, ManagedVimComponent
   {
      protected VimContext mVimContext;
      protected ManagedObject mManagedObject;
      private object mContent;
      private VimComponent mOwner;
      private readonly List<VimComponent> mSubComponents = new List<VimComponent>();
      private FilterControl mFilterControl;
      private ListViewData mFilterableDataList;
      private ListViewEx mFilterableList;
      private readonly List<ViewEx> mViews = new List<ViewEx>();
      private readonly List<ViewEx> mIndirectlyNestedViews = new List<ViewEx>();
      private readonly List<FilterTicket> mFilters = new List<FilterTicket>();
      private bool mHadVimContext;
      private bool mActivatedOnce;
      private bool mInitialized;
      private bool mDataNeedsRefresh;
      private bool mIsDisposing;
      private bool mMultiServerEnabled;
      private bool mAllowContextChildOverwrite = true;
      private string mPath = string.Empty;
      private object mRawUpdatesListeners;
      private Service mListenedService;
      private Service mTopologyService;
      private ViewEx mActiveView;

      public ViewData()
      {
      }

      #region Context and object

      /// <summary>
      /// The connection the view works in and the data it shows.
      /// </summary>
      public virtual VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            // The data of the old object is cleaned up while the old context is still there.
            if (mManagedObject != null)
            {
               CleanupManagedObjectRelatedData();
            }
            mVimContext = value;
            ListenTo(value != null ? value.Service : null);
            if (!mHadVimContext && value != null && value.Service != null)
            {
               mHadVimContext = true;
               OnFirstVimContext();
            }
            SetObject(LookupPropertyProvider(value));
            SetContextOnChildren();
            if (mManagedObject != null)
            {
               RefreshManagedObjectRelatedData();
            }
         }
      }

      /// <summary>
      /// What the view wants in the data of its context; null for nothing in particular.
      /// </summary>
      public virtual DynamicPropertySpec VimContextSpec
      {
         get { return null; }
      }

      /// <summary>
      /// The object the view shows.
      /// </summary>
      public ManagedObject ManagedObject
      {
         get { return mManagedObject; }
         set { SetObject(value); }
      }

      /// <summary>
      /// The connection of the view's context.
      /// </summary>
      public Service VIService
      {
         get { return mVimContext != null ? mVimContext.Service : null; }
      }

      private int mRedrawSuspended;

      /// <summary>
      /// Suspends (0) or resumes (1) the view's layout while it changes.
      /// </summary>
      public void SetRedraw(int redraw)
      {
         if (redraw == 0)
         {
            if (mRedrawSuspended++ == 0)
            {
               SuspendLayout();
            }
         }
         else if (mRedrawSuspended > 0)
         {
            if (--mRedrawSuspended == 0)
            {
               ResumeLayout(true);
            }
         }
      }

      /// <summary>
      /// The log of the view's connection; the application's own log before the view has one.
      /// </summary>
      protected Logger Log
      {
         get { return VIService != null ? VIService.Log : Logger.Unknown; }
      }

      /// <summary>
      /// The managed object of the context's data that the view shows: the first one found.
      /// </summary>
      /// <summary>
      /// Whether two contexts are of the same connection and hold the same data.
      /// </summary>
      protected static bool AreVimContextsEquivalent(VimContext a, VimContext b)
      {
         return Util.Helper.AreEquivalent(a, b);
      }

      public static ManagedObject LookupPropertyProvider(VimContext context)
      {
         if (context == null || context.Data == null)
         {
            return null;
         }
         foreach (object value in context.Data.Values)
         {
            ManagedObject mo = value as ManagedObject;
            if (mo != null)
            {
               return mo;
            }
         }
         return null;
      }

      /// <summary>
      /// Runs once, when the view gets its first context with a connection.
      /// </summary>
      public virtual void OnFirstVimContext()
      {
      }

      protected virtual void SetObject(ManagedObject obj)
      {
         mManagedObject = obj;
      }

      /// <summary>
      /// Lets go of what the view held for its object: the filters made with CreateFilter.
      /// </summary>
      protected virtual void CleanupManagedObjectRelatedData()
      {
         FilterTicket[] filters = mFilters.ToArray();
         mFilters.Clear();
         foreach (FilterTicket filter in filters)
         {
            try
            {
               filter.Dispose();
            }
            catch (Exception e)
            {
               Log.Trace(e);
            }
         }
      }

      /// <summary>
      /// Reads what the view shows of its object; a view that waits for the inventory to be loaded
      /// is told by OnTopologyConstructed.
      /// </summary>
      protected virtual void RefreshManagedObjectRelatedData()
      {
         mDataNeedsRefresh = false;
         Service service = VIService;
         if (service != null && service.Inventory != null && service != mTopologyService)
         {
            mTopologyService = service;
            VmomiSupport.Inventory.Utils.WaitForTopologyConstruction(service, OnTopologyLoaded);
         }
      }

      /// <summary>
      /// Set when the data of the view went stale while it was hidden; RefreshDataIfNeeded reads it
      /// again.
      /// </summary>
      public bool DataNeedsRefresh
      {
         get { return mDataNeedsRefresh; }
         set { mDataNeedsRefresh = value; }
      }

      public void RefreshDataIfNeeded()
      {
         if (mDataNeedsRefresh && mManagedObject != null)
         {
            CleanupManagedObjectRelatedData();
            RefreshManagedObjectRelatedData();
         }
      }

      /// <summary>
      /// Whether the view's context is passed on to its nested views and sub-components,
      /// replacing theirs; it is, until the view says otherwise.
      /// </summary>
      protected void AllowContextChildOverwrite(bool allow)
      {
         mAllowContextChildOverwrite = allow;
      }

      /// <summary>
      /// Passes the view's context on to its nested views (when the view allows it).
      /// </summary>
      protected void SetContextOnChildren()
      {
         if (!mAllowContextChildOverwrite)
         {
            return;
         }
         foreach (VimComponent child in NestedComponents())
         {
            ManagedVimComponent managed = child as ManagedVimComponent;
            if (managed != null && managed.VimContext != mVimContext)
            {
               managed.VimContext = mVimContext;
            }
         }
      }

      /// <summary>
      /// The nested views and lists that take the view's context: the views of Views and
      /// IndirectlyNestedViews, and the child controls that are views or lists.
      /// </summary>
      private List<VimComponent> NestedComponents()
      {
         List<VimComponent> nested = new List<VimComponent>();
         foreach (ViewEx view in mViews)
         {
            AddNested(nested, view);
         }
         foreach (ViewEx view in mIndirectlyNestedViews)
         {
            AddNested(nested, view);
         }
         foreach (Control control in Controls)
         {
            AddNested(nested, control);
         }
         return nested;
      }

      private static void AddNested(List<VimComponent> nested, object control)
      {
         VimComponent component = control as VimComponent;
         if (component != null && !nested.Contains(component))
         {
            nested.Add(component);
         }
      }

      private void ListenTo(Service service)
      {
         if (service == mListenedService)
         {
            return;
         }
         if (mListenedService != null)
         {
            mListenedService.EventListeners -= OnServiceEvent;
         }
         mListenedService = service;
         if (service != null)
         {
            service.EventListeners += OnServiceEvent;
         }
      }

      private void OnServiceEvent(ServiceEventArgs args)
      {
         if (IsDisposed)
         {
            return;
         }
         if (InvokeRequired)
         {
            if (IsHandleCreated)
            {
               BeginInvoke(new NotifyHandler<ServiceEventArgs>(OnVimContextServiceEvent), args);
            }
            return;
         }
         OnVimContextServiceEvent(args);
      }

      /// <summary>
      /// An event of the view's connection.
      /// </summary>
      protected virtual void OnVimContextServiceEvent(ServiceEventArgs args)
      {
      }

      private void OnTopologyLoaded()
      {
         if (IsDisposed)
         {
            return;
         }
         if (InvokeRequired)
         {
            if (IsHandleCreated)
            {
               BeginInvoke(new MethodInvoker(OnTopologyConstructed));
            }
            return;
         }
         OnTopologyConstructed();
      }

      /// <summary>
      /// The inventory of the view's connection is loaded.
      /// </summary>
      protected virtual void OnTopologyConstructed()
      {
      }

      #endregion

      #region Filters

      protected void CreateFilter(PropertyPath path)
      {
         CreateFilter(mManagedObject, path);
      }

      protected void CreateFilter(ManagedObject obj, PropertyPath path)
      {
         PropertyPathArray paths = new PropertyPathArray();
         paths.Append(path);
         CreateFilter(obj, paths);
      }

      /// <summary>
      /// Follows the paths of obj.
      /// </summary>
      protected void CreateFilter(ManagedObject obj, PropertyPathArray paths)
      {
         if (obj == null)
         {
            return;
         }
         List<PropertyPath> list = new List<PropertyPath>();
         foreach (PropertyPath path in paths)
         {
            list.Add(path);
         }
         PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
         spec.ObjectSet = new PropertyCollector.ObjectSpecArray();
         spec.ObjectSet.Append(PropertyCollectorOps.ToObjectSpec(obj));
         spec.PropSet = PropertyCollectorOps.ToPropSpecs(list);
         CreateFilter(obj.Service, spec, false);
      }

      protected void CreateFilter(PropertyCollector.FilterSpec spec)
      {
         CreateFilter(spec, false);
      }

      /// <summary>
      /// Makes a filter on the server of the view's connection; its updates, the first of which
      /// holds the values at hand, go to OnUpdates until the view's object changes.
      /// </summary>
      protected void CreateFilter(PropertyCollector.FilterSpec spec, bool partialUpdates)
      {
         CreateFilter(VIService, spec, partialUpdates);
      }

      private void CreateFilter(Service service, PropertyCollector.FilterSpec spec, bool partialUpdates)
      {
         if (service == null || service.UpdatesManager == null)
         {
            return;
         }
         FilterTicket ticket = service.UpdatesManager.CreateFilter(spec, partialUpdates, new UpdatesHandler(OnFilterUpdates));
         mFilters.Add(ticket);
      }

      private void OnFilterUpdates(PropertyCollector.FilterUpdateArray updates)
      {
         if (IsDisposed || mIsDisposing)
         {
            return;
         }
         OnUpdates(updates);
      }

      /// <summary>
      /// Updates of the filters the view made.
      /// </summary>
      protected virtual void OnUpdates(PropertyCollector.FilterUpdateArray fUpdates)
      {
      }

      #endregion

      #region Component

      public virtual string Id
      {
         get { return GetType().Name; }
      }

      /// <summary>
      /// The control that shows the view's data.
      /// </summary>
      public object Content
      {
         get { return mContent; }
         set { mContent = value; }
      }

      /// <summary>
      /// The component the view belongs to.
      /// </summary>
      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public bool AdmitsSubComponents
      {
         get { return true; }
      }

      public List<VimComponent> SubComponents
      {
         get { return mSubComponents; }
      }

      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get { return null; }
      }

      public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
      {
         if (!mSubComponents.Contains(child))
         {
            mSubComponents.Add(child);
         }
         child.Owner = this;
         if (mVimContext != null && mAllowContextChildOverwrite)
         {
            child.VimContext = mVimContext;
         }
      }

      public bool RemoveComponent(ManagedVimComponent child)
      {
         if (child.Owner == this)
         {
            child.Owner = null;
         }
         return mSubComponents.Remove(child);
      }

      public void BeforeAdded(ManagedVimComponent parent)
      {
         mOwner = parent;
      }

      #endregion

      #region Designer properties

      /// <summary>
      /// Whether the view shows the objects of several connections.
      /// </summary>
      public bool MultiServerEnabled
      {
         get { return mMultiServerEnabled; }
         set { mMultiServerEnabled = value; }
      }

      public string Path
      {
         get { return mPath; }
         set { mPath = value; }
      }

      public object RawUpdatesListeners
      {
         get { return mRawUpdatesListeners; }
         set { mRawUpdatesListeners = value; }
      }

      /// <summary>
      /// Set by a view once it has built what it shows.
      /// </summary>
      public bool Initialized
      {
         get { return mInitialized; }
         set { mInitialized = value; }
      }

      public bool IsDisposing
      {
         get { return mIsDisposing; }
      }

      #endregion

      #region Nested views

      /// <summary>
      /// The views nested in this one.
      /// </summary>
      public List<ViewEx> Views
      {
         get { return mViews; }
      }

      /// <summary>
      /// Views placed further down the view's controls that take its context as well.
      /// </summary>
      public List<ViewEx> IndirectlyNestedViews
      {
         get { return mIndirectlyNestedViews; }
      }

      /// <summary>
      /// The nested view shown now.
      /// </summary>
      public ViewEx GetActiveView()
      {
         return GetActiveVimView() as ViewEx;
      }

      public override VimView GetActiveVimView()
      {
         if (mActiveView != null && !mActiveView.IsDisposed && mActiveView.Parent == this)
         {
            return mActiveView;
         }
         return base.GetActiveVimView();
      }

      /// <summary>
      /// Makes the nested view viewID (made by CreateView when the view has none yet) the one
      /// shown: the view shown so far is hidden, the buttons of viewID are pressed.
      /// </summary>
      public override ViewEx SetActiveView(ViewID viewID)
      {
         ViewEx view = GetView(viewID) ?? CreateView(viewID);
         if (view == null)
         {
            return null;
         }
         foreach (Control control in Controls)
         {
            ViewEx other = control as ViewEx;
            if (other != null && other != view && other.Active && (other == mActiveView || GetButton(other.ViewID) != null))
            {
               other.Active = false;
               other.Visible = false;
               other.DoViewHidden();
            }
         }
         mActiveView = view;
         bool shown = view.Active && view.Visible;
         view.Active = true;
         view.Visible = true;
         view.BringToFront();
         foreach (ButtonEx button in Buttons)
         {
            if (button.ViewIDs.Count > 0 && button.State != EvteTo.CustomControls.ButtonState.Disabled)
            {
               button.State = button.ViewIDs[0].ViewID == viewID ? EvteTo.CustomControls.ButtonState.Down : EvteTo.CustomControls.ButtonState.Normal;
            }
         }
         if (!shown)
         {
            view.DoViewShown();
         }
         OnViewSwitched(view);
         return view;
      }

      /// <summary>
      /// Makes the nested view viewId when it is first shown; none here.
      /// </summary>
      protected virtual ViewEx CreateView(ViewID viewId)
      {
         return null;
      }

      /// <summary>
      /// The nested view shown now changed to view.
      /// </summary>
      protected virtual void OnViewSwitched(ViewEx view)
      {
      }

      /// <summary>
      /// A button bound to a view shows that view.
      /// </summary>
      public override void OnButtonClicked(ButtonEx button)
      {
         base.OnButtonClicked(button);
         if (button.ViewIDs.Count > 0 && (GetView(button.ViewIDs[0].ViewID) != null || CanCreateView(button.ViewIDs[0].ViewID)))
         {
            SetActiveView(button.ViewIDs[0].ViewID);
         }
      }

      protected virtual bool CanCreateView(ViewID viewId)
      {
         return false;
      }

      /// <summary>
      /// The nested view whose ViewID is viewId, or null.
      /// </summary>
      public virtual ViewEx GetView(ViewID viewId)
      {
         if (viewId == ViewID.None)
         {
            return null;
         }
         foreach (Control control in Controls)
         {
            ViewEx view = control as ViewEx;
            if (view != null && view.ViewID == viewId)
            {
               return view;
            }
         }
         foreach (ViewEx view in mViews)
         {
            if (view.ViewID == viewId)
            {
               return view;
            }
         }
         return null;
      }

      /// <summary>
      /// The button whose views include viewId, or null.
      /// </summary>
      public ButtonEx GetButton(ViewID viewId)
      {
         foreach (ButtonEx button in Buttons)
         {
            foreach (ViewIDObject id in button.ViewIDs)
            {
               if (id.ViewID == viewId)
               {
                  return button;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// The view is Initialized from here on. A property view placed in a parent with no layout
      /// of its own fills the parent's free space (beside the navigation view that stands at the
      /// left).
      /// </summary>
      public override void Init(Form main, Control parent, long styleEx)
      {
         base.Init(main, parent, styleEx);
         mInitialized = true;
         if (this is VpxClient.VimPropView && Dock == DockStyle.None && parent != null)
         {
            Dock = DockStyle.Fill;
         }
      }

      /// <summary>
      /// Inits the nested views in parent, as Init does the view itself.
      /// </summary>
      public void InitEx(Form main, Control parent, long styleEx)
      {
         foreach (ViewEx view in mViews)
         {
            view.Init(main, parent, styleEx);
         }
      }

      /// <summary>
      /// Runs PostInit of the nested views, lays the buttons out and shows the first view.
      /// </summary>
      public void PostInitEx()
      {
         foreach (ViewEx view in mViews)
         {
            view.PostInit();
         }
         SetDockPadding();
         if (GetActiveVimView() == null && Buttons.Count > 0 && Buttons[0].ViewIDs.Count > 0)
         {
            SetActiveView(Buttons[0].ViewIDs[0].ViewID);
         }
      }

      /// <summary>
      /// Takes a nested view out of the view.
      /// </summary>
      public void DoRemoveView(ViewEx view)
      {
         if (view == null)
         {
            return;
         }
         mViews.Remove(view);
         mIndirectlyNestedViews.Remove(view);
         Controls.Remove(view);
         SetDockPadding();
      }

      /// <summary>
      /// Takes the nested view viewId out of the view, with its button when removeButton is set.
      /// </summary>
      public void DoRemoveView(ViewID viewId, bool removeButton)
      {
         ViewEx view = GetView(viewId);
         if (removeButton)
         {
            ButtonEx button = GetButton(viewId);
            if (button != null)
            {
               Buttons.Remove(button);
               Controls.Remove(button);
               button.Dispose();
            }
         }
         if (view != null)
         {
            DoRemoveView(view);
            view.Dispose();
         }
      }

      /// <summary>
      /// Shows or hides a view held by this one.
      /// </summary>
      public void ShowView(Control view, bool show)
      {
         if (view == null)
         {
            return;
         }
         view.Visible = show;
         if (show)
         {
            view.BringToFront();
         }
         ViewEx viewEx = view as ViewEx;
         if (viewEx != null)
         {
            if (show)
            {
               viewEx.DoViewShown();
            }
            else
            {
               viewEx.DoViewHidden();
            }
         }
      }

      protected override void OnControlAdded(ControlEventArgs e)
      {
         base.OnControlAdded(e);
         // The buttons a view holds are its buttons: their clicks reach OnButtonClicked.
         ButtonEx button = e.Control as ButtonEx;
         if (button != null && !Buttons.Contains(button))
         {
            Buttons.Add(button);
         }
         ViewEx view = e.Control as ViewEx;
         if (view != null)
         {
            view.ContentChanged += OnNestedContentChanged;
         }
         // A view with no context added to a view that shows an object takes the view's context,
         // as its nested views had it when it was set (a host's configuration page is added on
         // its link's click). A tab's view (one with a ViewID) is given it by AddView once made.
         ManagedVimComponent managed = e.Control as ManagedVimComponent;
         if (managed != null && managed.VimContext == null && (view == null || GetButton(view.ViewID) == null)
             && mAllowContextChildOverwrite && mVimContext != null)
         {
            managed.VimContext = mVimContext;
         }
      }

      protected override void OnControlRemoved(ControlEventArgs e)
      {
         ViewEx view = e.Control as ViewEx;
         if (view != null)
         {
            view.ContentChanged -= OnNestedContentChanged;
         }
         base.OnControlRemoved(e);
      }

      /// <summary>
      /// What changes in a nested view changes in this one.
      /// </summary>
      private void OnNestedContentChanged(object sender, object reason)
      {
         DoContentChanged(sender, reason);
      }

      #endregion

      #region Activation

      /// <summary>
      /// A view shown before it has its context (the chrome shows a new view, then hands it its
      /// context) is not activated until it is shown with one. Its tab that the inventory's property
      /// view hid on leaving its object is shown again with it.
      /// </summary>
      public override void OnViewShown()
      {
         base.OnViewShown();
         ViewEx active = GetActiveView();
         if (active != null && active.Active && !active.Visible)
         {
            ShowView(active, true);
         }
         if (mVimContext == null)
         {
            return;
         }
         if (!mActivatedOnce)
         {
            mActivatedOnce = true;
            OnFirstActive();
         }
         ViewActivating();
         ViewActivated();
         AfterViewActivated();
      }

      /// <summary>
      /// The view is shown for the first time.
      /// </summary>
      public virtual void OnFirstActive()
      {
      }

      public virtual void ViewActivating()
      {
      }

      /// <summary>
      /// The view is shown; what holds it is told (ContentChanged, "viewActivated").
      /// </summary>
      public virtual void ViewActivated()
      {
         RefreshDataIfNeeded();
         DoContentChanged(this, "viewActivated");
      }

      public virtual void AfterViewActivated()
      {
      }

      #endregion

      #region Selection, commands and filtering

      /// <summary>
      /// The objects selected in the view: none here; the views that select override it.
      /// </summary>
      public virtual ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         return null;
      }

      /// <summary>
      /// The selection of the nested view shown now.
      /// </summary>
      public ArrayList GetCurrSelectionObjectEx(bool ignoreFocus)
      {
         ViewData active = GetActiveVimView() as ViewData;
         return active != null ? active.GetCurrSelectionObject(ignoreFocus) : null;
      }

      public virtual bool CanRemove()
      {
         return false;
      }

      /// <summary>
      /// Renames in the nested view shown now.
      /// </summary>
      public bool DoRenameEx()
      {
         ViewEx active = GetActiveView();
         return active != null && active.DoRename();
      }

      public virtual bool CanEnableButton(string id)
      {
         return true;
      }

      /// <summary>
      /// Makes list the list the view's filter box filters (shown by ShowFiltering).
      /// </summary>
      public void CreateFilterControl(ListViewEx list)
      {
         mFilterableList = list;
         mFilterableDataList = list as ListViewData;
         // The view's own list, laid out by nothing else, fills the view.
         if (list.Parent == this && list.Dock == DockStyle.None)
         {
            list.Dock = DockStyle.Fill;
         }
         // The filter box is made now, and shown only when the list shows filtering by default.
         ShowListFilter();
         if (!list.DefaultShowFiltering)
         {
            list.HasFilterControl = false;
         }
      }

      private void ShowListFilter()
      {
         mFilterableList.HasFilterControl = true;
         mFilterControl = mFilterableList.FilterControl;
      }

      /// <summary>
      /// The filter box over the view's list, and the list it filters.
      /// </summary>
      public FilterControl FilterControl
      {
         get { return mFilterControl; }
         set { mFilterControl = value; }
      }

      public ListViewData FilterableDataList
      {
         get { return mFilterableDataList; }
         set
         {
            mFilterableDataList = value;
            mFilterableList = value;
         }
      }

      public virtual bool CanFilter()
      {
         if (mFilterableList != null)
         {
            return true;
         }
         ViewData active = GetActiveVimView() as ViewData;
         return active != null && active.CanFilter();
      }

      public virtual bool FilteringVisible()
      {
         if (mFilterableList != null)
         {
            return mFilterableList.HasFilterControl && mFilterableList.FilterControl != null
                   && mFilterableList.FilterControl.Visible;
         }
         return FilteringVisibleEx();
      }

      /// <summary>
      /// Whether the nested view shown now shows its filter box.
      /// </summary>
      public bool FilteringVisibleEx()
      {
         ViewData active = GetActiveVimView() as ViewData;
         return active != null && active.FilteringVisible();
      }

      /// <summary>
      /// Shows the filter box of the view's list (or of the nested view shown now) and puts the
      /// focus in it.
      /// </summary>
      public virtual void ShowFiltering()
      {
         if (mFilterableList != null)
         {
            ShowListFilter();
            if (mFilterControl != null)
            {
               mFilterControl.FilterTextBox.Focus();
            }
            return;
         }
         ViewData active = GetActiveVimView() as ViewData;
         if (active != null)
         {
            active.ShowFiltering();
         }
      }

      /// <summary>
      /// The line under the view's buttons shows while the filter box of view is shown.
      /// </summary>
      public void ShowFilteringSeparator(Control view)
      {
         ViewData data = view as ViewData;
         BottomSeparator = data != null && data.FilteringVisible();
         Invalidate();
      }

      #endregion

      #region Layout and settings

      /// <summary>
      /// A view that scrolls is shown again where it was scrolled to. While a view is hidden, Mono
      /// sets its scroll bars back to 0 whenever it works them out, but leaves its controls where
      /// they were scrolled to; shown so, the view measured its content from the scrolled-up
      /// controls as that much shorter, and a view scrolled far down lost its scroll bar. The bars
      /// are set back to where the controls stand (the display rectangle, less the padding).
      /// </summary>
      protected override void OnVisibleChanged(EventArgs e)
      {
         if (Visible && AutoScroll)
         {
            AutoScrollPosition = new Point(Padding.Left - DisplayRectangle.X, Padding.Top - DisplayRectangle.Y);
         }
         base.OnVisibleChanged(e);
      }

      /// <summary>
      /// Leaves room above the nested views for the row of buttons, 2 pixels below it. A button
      /// counts unless the code hid it: while the view is hidden its buttons read as hidden too.
      /// </summary>
      public void SetDockPadding()
      {
         int bottom = 0;
         foreach (ButtonEx button in Buttons)
         {
            if (button.VisibleSet)
            {
               bottom = Math.Max(bottom, button.Bottom);
            }
         }
         if (bottom > 0)
         {
            DockPadding.Top = bottom + 2;
         }
      }

      public virtual void ResetDockPadding()
      {
         SetDockPadding();
      }

      /// <summary>
      /// Places the shown child controls (the toolbars) side by side.
      /// </summary>
      public void DoAutoArrangeControls()
      {
         int x = 0;
         for (int i = Controls.Count - 1; i >= 0; i--)
         {
            Control control = Controls[i];
            if (!control.Visible || control.Dock == DockStyle.Fill)
            {
               continue;
            }
            control.Location = new Point(x, control.Top);
            x += control.Width;
         }
      }

      protected virtual void SaveProp()
      {
      }

      protected virtual void GetProp()
      {
      }

      #endregion

      /// <summary>
      /// Runs before the view is disposed, while it still holds its controls.
      /// </summary>
      public virtual void BeforeDispose()
      {
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mIsDisposing = true;
            BeforeDispose();
            CleanupManagedObjectRelatedData();
            ListenTo(null);
         }
         base.Dispose(disposing);
      }
   }
}
