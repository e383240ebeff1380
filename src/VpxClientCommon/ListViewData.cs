using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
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
   public delegate void BeforeAddItemsDelegate();
   public delegate void AfterAddItemsDelegate();

   /// <summary>
   /// A list of the objects of a managed object, kept current by the server: the list works in a
   /// VimContext on the object its data holds (ManagedObject). AddItems makes a filter on the
   /// server's property collector from ObjectSpecs (the object, with TraversalSpecs to reach what
   /// is listed) and PropertySpecs; its updates reach OnUpdate, which adds a row for each object of
   /// ListedTypes that enters (AddItem, AddSubItems), updates the row of each that changes
   /// (UpdateItem) and removes the row of each that leaves (RemoveItem). With
   /// ListsDataObjectArray the rows are rather the elements of the array properties the filter
   /// reads (a history collector's latest page, for example), known by GetItemID. Rows are kept
   /// by the tag of their object in m_dictionary.
   /// </summary>
   public class ListViewData : ListViewEx, VimViewData, ManagedVimComponent
   {
      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(ListViewData).Assembly);

      public event BeforeAddItemsDelegate BeforeAddItems;
      public event AfterAddItemsDelegate AfterAddItems;

      protected VimContext mVimContext;
      protected Hashtable m_dictionary = new Hashtable();
      protected int m_pageSize = 100;
      protected bool m_hierarchyChanged;

      /// <summary>
      /// Set when the list was emptied and its data must be fetched again.
      /// </summary>
      protected bool m_dataRefreshNeeded;

      /// <summary>
      /// Whether the filter hides rows (the list's Filtered state); a list that shows all its
      /// rows again clears it.
      /// </summary>
      protected bool m_filtered
      {
         get { return Filtered; }
         set { Filtered = value; }
      }

      /// <summary>
      /// Which of the client's lists this is ("schedule" for the scheduled tasks).
      /// </summary>
      protected string m_view = string.Empty;

      /// <summary>
      /// The history collector whose latest page the list shows (CreateHistoryCollector).
      /// </summary>
      protected ManagedObject mHistoryCollector;

      private ManagedObject mManagedObject;
      private Type[] mListedTypes;
      private FilterTicket mFilter;
      private ManagedObject mContainerView;
      private bool mHadVimContext;
      private bool mRequestsPartialUpdates;
      private bool mListsDataObjectArray;
      private bool mMultiServerEnabled;
      private bool mCanHaveCustomColumns;
      private bool mPopulatingList;
      private bool mPopulatingListComplete = true;
      private bool mIsDisposing;
      private int mInitializedItemsTotal;
      private int mInViewItemsStartIndex;
      private int mInViewItemsEndIndex = -1;
      private string mPath = string.Empty;
      private object mContent;
      private VimComponent mOwner;
      private object mRawUpdatesListeners;
      private Service mTopologyService;
      private MultiServiceGroup mServiceGroup;
      private readonly List<VimComponent> mSubComponents = new List<VimComponent>();
      private readonly Dictionary<object, ListViewItem> mDataObjectRows = new Dictionary<object, ListViewItem>();

      public ListViewData()
      {
         BeforeInlineEditHint += OnBeforeInlineEditHint;
         BeforeInlineEditHintType += OnBeforeInlineEditHintType;
         EllipsisTextBoxEdit += OnEllipsisTextBoxEdit;
         CBSelectedChangedCommited += OnCBSelectedChangedCommited;
         ItemDrag += OnItemDragged;
      }

      #region View

      public ViewID ViewID { get; set; }
      public ViewType ViewType { get; set; }

      /// <summary>
      /// A list draws no separator; kept for the views it stands among.
      /// </summary>
      public bool RightSeparator { get; set; }

      public virtual void Init(Form main, Control parent, long styleEx)
      {
         if (parent != null && Parent != parent)
         {
            parent.Controls.Add(this);
         }
      }

      public virtual Control Selectable(bool ignoreCount)
      {
         return ignoreCount || Items.Count > 0 ? this : null;
      }

      public virtual bool DoRemove()
      {
         return DoDelete();
      }

      /// <summary>
      /// Selects the row of selectionObject.
      /// </summary>
      public virtual void SelectObject(object selectionObject)
      {
         SelectItem(selectionObject);
      }

      public virtual VimView SetActiveVimView(ViewID viewID)
      {
         return null;
      }

      public virtual VimView GetActiveVimView()
      {
         return null;
      }

      public virtual bool DoProcessKeyDown(ref Message m)
      {
         return false;
      }

      public virtual IEnumerator GetTraverser(TraverseSpec spec)
      {
         return new object[0].GetEnumerator();
      }

      #endregion

      #region Component

      public virtual string Id
      {
         get { return GetType().Name; }
      }

      public object Content
      {
         get { return mContent; }
         set { mContent = value; }
      }

      public VimComponent Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public bool AdmitsSubComponents
      {
         get { return false; }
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
      }

      public bool RemoveComponent(ManagedVimComponent child)
      {
         return false;
      }

      public void BeforeAdded(ManagedVimComponent parent)
      {
         mOwner = parent;
      }

      public virtual DynamicPropertySpec VimContextSpec
      {
         get { return null; }
      }

      #endregion

      #region Context and object

      /// <summary>
      /// The connection the list works in; the first managed object of its data is the object
      /// listed.
      /// </summary>
      public virtual VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            if (!mHadVimContext && value != null && value.Service != null)
            {
               mHadVimContext = true;
               OnFirstVimContext();
            }
            SetManagedObject(LookupPropertyProvider(value));
         }
      }

      private static ManagedObject LookupPropertyProvider(VimContext context)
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

      public virtual void OnFirstVimContext()
      {
      }

      public ManagedObject ManagedObject
      {
         get { return mManagedObject; }
      }

      public Service VIService
      {
         get { return mVimContext != null ? mVimContext.Service : null; }
      }

      /// <summary>
      /// The log of the view's connection; the application's own log before the view has one.
      /// </summary>
      protected Logger Log
      {
         get { return VIService != null ? VIService.Log : Logger.Unknown; }
      }

      /// <summary>
      /// The inventory type of the object listed.
      /// </summary>
      public Util.Inventory.Types ManagedOwnerType
      {
         get { return Util.Inventory.GetType(mManagedObject); }
      }

      /// <summary>
      /// Lists the objects of mo in place of those listed so far.
      /// </summary>
      protected virtual void SetManagedObject(ManagedObject mo)
      {
         DestroyFilter();
         DestroyHistoryCollector();
         ResetListView();
         RemoveItems(true);
         mManagedObject = mo;
         if (mo != null)
         {
            WatchServices(mo.Service);
            AddCustomFieldColumns(mo.Service as VcService);
            AddItems();
            if (mo.Service != null && mo.Service.Inventory != null && mo.Service != mTopologyService)
            {
               mTopologyService = mo.Service;
               Service service = mo.Service;
               VmomiSupport.Inventory.Utils.WaitForTopologyConstruction(service, delegate { OnTopologyLoaded(service); });
            }
         }
      }

      private void OnTopologyLoaded(Service service)
      {
         if (IsDisposed || mIsDisposing)
         {
            return;
         }
         if (InvokeRequired)
         {
            if (IsHandleCreated)
            {
               BeginInvoke(new NotifyHandler<Service>(TopologyConstructed), service);
            }
            return;
         }
         TopologyConstructed(service);
      }

      /// <summary>
      /// The inventory of service is loaded.
      /// </summary>
      protected virtual void TopologyConstructed(Service service)
      {
      }

      #endregion

      #region Designer properties

      public string Path
      {
         get { return mPath; }
         set { mPath = value; }
      }

      public bool MultiServerEnabled
      {
         get { return mMultiServerEnabled; }
         set { mMultiServerEnabled = value; }
      }

      public object RawUpdatesListeners
      {
         get { return mRawUpdatesListeners; }
         set { mRawUpdatesListeners = value; }
      }

      /// <summary>
      /// The types of the objects listed; null for any.
      /// </summary>
      public Type[] ListedTypes
      {
         get { return mListedTypes; }
         set { mListedTypes = value; }
      }

      /// <summary>
      /// The list's filter asks for the changed parts of the properties only.
      /// </summary>
      public bool RequestsPartialUpdates
      {
         get { return mRequestsPartialUpdates; }
         set { mRequestsPartialUpdates = value; }
      }

      /// <summary>
      /// The rows are the elements of the array properties the filter reads.
      /// </summary>
      public bool ListsDataObjectArray
      {
         get { return mListsDataObjectArray; }
         set { mListsDataObjectArray = value; }
      }

      /// <summary>
      /// The list shows a column for each custom attribute of its objects; the lists that can
      /// say so.
      /// </summary>
      public bool CanHaveCustomColumns
      {
         get { return mCanHaveCustomColumns; }
         set { mCanHaveCustomColumns = value; }
      }

      public virtual bool CanFilterHierarchy
      {
         get { return false; }
      }

      public bool IsDisposing
      {
         get { return mIsDisposing; }
      }

      #endregion

      #region What the filter reads

      /// <summary>
      /// How the property collector goes from the object to the objects listed; none for the
      /// object itself.
      /// </summary>
      protected virtual PropertyCollector.SelectionSpecArray TraversalSpecs
      {
         get { return new PropertyCollector.SelectionSpecArray(); }
      }

      /// <summary>
      /// The properties read of the objects listed.
      /// </summary>
      protected virtual PropertyCollector.PropertySpecArray PropertySpecs
      {
         get { return new PropertyCollector.PropertySpecArray(); }
      }

      /// <summary>
      /// Properties of the objects of the first of ListedTypes that the view as a whole needs (for
      /// totals over all rows, say), read besides PropertySpecs.
      /// </summary>
      protected virtual ReadOnlySet<PropertyPath> WholeViewPropertySet
      {
         get { return new ImmutableSet<PropertyPath>(new List<PropertyPath>()); }
      }

      private PropertyCollector.PropertySpecArray WithWholeViewProperties(PropertyCollector.PropertySpecArray specs)
      {
         WithCustomValues(specs);
         ReadOnlySet<PropertyPath> whole = WholeViewPropertySet;
         if (whole == null || whole.Count == 0 || mListedTypes == null || mListedTypes.Length == 0)
         {
            return specs;
         }
         foreach (PropertyCollector.PropertySpec spec in specs)
         {
            if (spec.Type == mListedTypes[0] && spec.All != true)
            {
               if (spec.PathSet == null)
               {
                  spec.PathSet = new PropertyPathArray();
               }
               foreach (PropertyPath path in whole)
               {
                  if (!spec.PathSet.Contains(path))
                  {
                     spec.PathSet.Append(path);
                  }
               }
            }
         }
         return specs;
      }

      /// <summary>
      /// A traversal from each object listed to objects the rows show as well.
      /// </summary>
      public virtual PropertyCollector.TraversalSpec SecondaryTraversalSpec
      {
         get { return null; }
      }

      /// <summary>
      /// Where the filter starts: the history collector the list shows, else the object, with
      /// TraversalSpecs (and the secondary traversal from the objects they reach). An object
      /// with TraversalSpecs is skipped: the list holds what they reach, not the object itself.
      /// </summary>
      protected virtual PropertyCollector.ObjectSpecArray ObjectSpecs
      {
         get
         {
            PropertyCollector.ObjectSpecArray specs = new PropertyCollector.ObjectSpecArray();
            ManagedObject source = mHistoryCollector ?? mManagedObject;
            if (source == null)
            {
               return specs;
            }
            PropertyCollector.ObjectSpec spec = PropertyCollector.ObjectSpec.NewInstance();
            spec.Obj = source;
            spec.SelectSet = mHistoryCollector != null ? new PropertyCollector.SelectionSpecArray() : TraversalSpecs;
            spec.Skip = spec.SelectSet.Count > 0;
            AddSecondaryTraversal(spec.SelectSet);
            specs.Append(spec);
            return specs;
         }
      }

      private void AddSecondaryTraversal(PropertyCollector.SelectionSpecArray selectSet)
      {
         PropertyCollector.TraversalSpec secondary = SecondaryTraversalSpec;
         if (secondary == null)
         {
            return;
         }
         foreach (PropertyCollector.SelectionSpec spec in selectSet)
         {
            PropertyCollector.TraversalSpec traversal = spec as PropertyCollector.TraversalSpec;
            if (traversal != null && traversal != secondary)
            {
               traversal.SelectSet.Append(secondary);
            }
         }
         selectSet.Append(secondary);
      }

      #endregion

      #region Filling the list

      /// <summary>
      /// Starts listing: makes the filter whose updates fill the list.
      /// </summary>
      public virtual void AddItems()
      {
         if (mManagedObject == null && mHistoryCollector == null && VIService == null)
         {
            return;
         }
         if (BeforeAddItems != null)
         {
            BeforeAddItems();
         }
         PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
         spec.ObjectSet = ObjectSpecs;
         spec.PropSet = WithWholeViewProperties(PropertySpecs);
         CreateListFilter(spec);
      }

      private void CreateListFilter(PropertyCollector.FilterSpec spec)
      {
         DestroyFilter();
         // A list with no object lists the objects of its ObjectSpecs on its context's connection.
         ManagedObject source = mHistoryCollector ?? mManagedObject;
         Service service = source != null ? source.Service : VIService;
         if (service == null || service.UpdatesManager == null)
         {
            Loading = false;
            return;
         }
         mFilter = service.UpdatesManager.CreateFilter(delegate(CreateFilterArgs args)
            {
               if (args.Error != null)
               {
                  Loading = false;
               }
            }, spec, mRequestsPartialUpdates, new UpdatesHandler(OnFilterUpdates));
      }

      private void DestroyFilter()
      {
         if (mFilter != null)
         {
            FilterTicket filter = mFilter;
            mFilter = null;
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

      private void OnFilterUpdates(PropertyCollector.FilterUpdateArray updates)
      {
         if (IsDisposed || mIsDisposing)
         {
            return;
         }
         OnUpdate(updates);
      }

      /// <summary>
      /// Applies the updates of the list's filter to its rows.
      /// </summary>
      protected virtual void OnUpdate(PropertyCollector.FilterUpdateArray fUpdates)
      {
         BeginUpdate();
         try
         {
            foreach (PropertyCollector.FilterUpdate fUpdate in fUpdates)
            {
               foreach (PropertyCollector.ObjectUpdate oUpdate in fUpdate.ObjectSet)
               {
                  ApplyUpdate(oUpdate);
               }
            }
         }
         catch (Exception e)
         {
            Log.Trace(e, "listerror");
         }
         finally
         {
            EndUpdate();
         }
         Loading = false;
         mPopulatingListComplete = true;
         if (AfterAddItems != null)
         {
            AfterAddItems();
         }
         ViewEx parent = Parent as ViewEx;
         if (parent != null)
         {
            parent.DoContentChanged(this, "update");
         }
      }

      private void ApplyUpdate(PropertyCollector.ObjectUpdate oUpdate)
      {
         object obj = oUpdate.Obj;
         PropertyCollector.ChangeArray changes = oUpdate.ChangeSet ?? new PropertyCollector.ChangeArray();
         if (mListsDataObjectArray)
         {
            if (oUpdate.Kind_ == PropertyCollector.ObjectUpdate.Kind.leave)
            {
               RemoveDataObjectRows();
            }
            else
            {
               ApplyDataObjectChanges(changes);
            }
            return;
         }
         switch (oUpdate.Kind_)
         {
            case PropertyCollector.ObjectUpdate.Kind.enter:
               if (m_dictionary.Contains(obj))
               {
                  UpdateItem(obj, changes);
               }
               else if (IsListed(obj))
               {
                  AddItem(obj, changes);
               }
               break;
            case PropertyCollector.ObjectUpdate.Kind.modify:
               if (m_dictionary.Contains(obj))
               {
                  UpdateItem(obj, changes);
               }
               else if (IsListed(obj))
               {
                  AddItem(obj, changes);
               }
               break;
            case PropertyCollector.ObjectUpdate.Kind.leave:
               if (m_dictionary.Contains(obj))
               {
                  RemoveItem(obj);
               }
               break;
         }
      }

      private bool IsListed(object obj)
      {
         if (mListedTypes == null)
         {
            return true;
         }
         foreach (Type type in mListedTypes)
         {
            if (type.IsInstanceOfType(obj))
            {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// The rows follow the elements of the arrays the changes bring: a new element gets a row,
      /// one whose row exists has it filled again, and a row whose element is gone is removed.
      /// </summary>
      private void ApplyDataObjectChanges(PropertyCollector.ChangeArray changes)
      {
         foreach (PropertyCollector.Change change in changes)
         {
            IEnumerable elements = change.Val as IEnumerable;
            if (change.Val is string)
            {
               elements = null;
            }
            if (change.Op_ == PropertyCollector.Change.Op.remove)
            {
               RemoveDataObjectRows();
               continue;
            }
            if (elements == null)
            {
               if (change.Val is QuabeVia.DataObject)
               {
                  AddOrUpdateDataObject(change.Val);
               }
               continue;
            }
            HashSet<object> seen = new HashSet<object>();
            foreach (object element in elements)
            {
               if (element == null)
               {
                  continue;
               }
               seen.Add(GetItemID(element) ?? element);
               AddOrUpdateDataObject(element);
            }
            if (change.Op_ == PropertyCollector.Change.Op.assign)
            {
               foreach (KeyValuePair<object, ListViewItem> row in new List<KeyValuePair<object, ListViewItem>>(mDataObjectRows))
               {
                  if (!seen.Contains(row.Key))
                  {
                     RemoveItem(GetItemTag(row.Value));
                  }
               }
            }
         }
      }

      private void AddOrUpdateDataObject(object element)
      {
         object id = GetItemID(element) ?? element;
         ListViewItem item;
         if (mDataObjectRows.TryGetValue(id, out item))
         {
            m_dictionary.Remove(GetItemTag(item));
            SetItemTag(item, element);
            m_dictionary[element] = item;
            AddSubItems(item, null);
            UpdateCachedItem(item);
         }
         else
         {
            AddItem(element, null);
         }
      }

      private void RemoveDataObjectRows()
      {
         foreach (ListViewItem item in new List<ListViewItem>(mDataObjectRows.Values))
         {
            RemoveItem(GetItemTag(item));
         }
      }

      /// <summary>
      /// The ItemInfo of a new row of tag.
      /// </summary>
      public virtual ItemInfo CreateItemInfo(object tag)
      {
         return new ItemInfo(tag);
      }

      /// <summary>
      /// Adds a row for tag, its cells made by AddSubItems from obj (the changes that brought the
      /// object in; null for an element of a data object array, which the row's tag holds). The
      /// row of an element is kept by the element's id, so the array's updates find it.
      /// </summary>
      public virtual ListViewItem AddItem(object tag, object obj)
      {
         ListViewItem item = new ListViewItem(string.Empty);
         item.Tag = CreateItemInfo(tag);
         if (!AddSubItems(item, obj))
         {
            return null;
         }
         m_dictionary[tag] = item;
         if (mListsDataObjectArray)
         {
            mDataObjectRows[GetItemID(tag) ?? tag] = item;
         }
         DoCustomDisplayItemBasedOnTags(item);
         if (CacheFilteredItems)
         {
            DoAddCachedItem(item);
         }
         else
         {
            Items.Add(item);
         }
         mInitializedItemsTotal++;
         return item;
      }

      /// <summary>
      /// Makes the cells of a new row; the lists override it.
      /// </summary>
      public virtual bool AddSubItems(ListViewItem item, object obj)
      {
         if (item.SubItems.Count == 0 || GetObject(item.SubItems[0]) == null)
         {
            object tag = GetItemTag(item);
            AddTextSubItem(item, null, 0, tag != null ? tag.ToString() : string.Empty);
         }
         PropertyCollector.ChangeArray changes = obj as PropertyCollector.ChangeArray;
         if (changes != null)
         {
            UpdateItem(item, changes);
         }
         return true;
      }

      /// <summary>
      /// Makes the cells of a new row whose data comes later.
      /// </summary>
      public virtual bool AddSubItems(ListViewItem item)
      {
         return AddSubItems(item, null);
      }

      /// <summary>
      /// The row shows its object in a way its tags decide; nothing here.
      /// </summary>
      protected virtual void DoCustomDisplayItemBasedOnTags(ListViewItem item)
      {
      }

      /// <summary>
      /// The row of tag, or null; isPartialUpdate tells that the list gets partial updates, so a
      /// change set may not hold all of the row's values.
      /// </summary>
      protected ListViewItem GetItem(object tag, out bool isPartialUpdate)
      {
         isPartialUpdate = mRequestsPartialUpdates;
         return tag != null ? m_dictionary[tag] as ListViewItem : null;
      }

      protected virtual void UpdateItem(object tag, PropertyCollector.ChangeArray changeSet)
      {
         ListViewItem item = m_dictionary[tag] as ListViewItem;
         if (item != null)
         {
            UpdateItem(item, changeSet);
         }
      }

      protected virtual void UpdateItem(ListViewItem item, PropertyCollector.ChangeArray changeSet)
      {
         if (changeSet == null)
         {
            return;
         }
         foreach (PropertyCollector.Change change in changeSet)
         {
            UpdateItem(item, change);
         }
         if (CacheFilteredItems)
         {
            UpdateCachedItem(item);
         }
      }

      /// <summary>
      /// One property of the row's object changed; the lists override it for their columns. Its
      /// custom values fill the custom attribute columns.
      /// </summary>
      protected virtual void UpdateItem(ListViewItem item, PropertyCollector.Change change)
      {
         if (change.Name == VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue)
         {
            Vmomi.DynamicProperty prop = Vmomi.DynamicProperty.NewInstance();
            prop.Name = change.Name;
            prop.Val = change.Val;
            UpdateCustomSubitems(item, prop);
         }
      }

      /// <summary>
      /// The row gets the values read of its object.
      /// </summary>
      protected virtual void UpdateItem(ListViewItem item, VmomiSupport.Providers.ObjectView<Vmomi.ManagedEntity> entityView)
      {
         PropertyCollector.ChangeArray changes = new PropertyCollector.ChangeArray();
         foreach (Vmomi.DynamicProperty prop in entityView.Properties)
         {
            PropertyCollector.Change change = PropertyCollector.Change.NewInstance();
            change.Name = prop.Name;
            change.Op_ = PropertyCollector.Change.Op.assign;
            change.Val = prop.Val;
            changes.Append(change);
         }
         UpdateItem(item, changes);
      }

      /// <summary>
      /// Removes the row of tag.
      /// </summary>
      protected virtual void RemoveItem(object tag)
      {
         ListViewItem item = m_dictionary[tag] as ListViewItem;
         m_dictionary.Remove(tag);
         if (item != null)
         {
            RemoveItem(item, true);
         }
      }

      /// <summary>
      /// Removes item from the list (and from the row cache with updateCache).
      /// </summary>
      public new virtual void RemoveItem(ListViewItem item, bool updateCache)
      {
         foreach (KeyValuePair<object, ListViewItem> row in new List<KeyValuePair<object, ListViewItem>>(mDataObjectRows))
         {
            if (row.Value == item)
            {
               mDataObjectRows.Remove(row.Key);
            }
         }
         base.RemoveItem(item, updateCache);
      }

      public override void RemoveItems(bool updateCache)
      {
         base.RemoveItems(updateCache);
         m_dictionary.Clear();
         mDataObjectRows.Clear();
         mInitializedItemsTotal = 0;
      }

      /// <summary>
      /// Lists the object again from the start.
      /// </summary>
      public virtual void ResetItems()
      {
         DestroyFilter();
         RemoveItems(true);
         AddItems();
      }

      public override void DoRefresh()
      {
         base.DoRefresh();
         if (mManagedObject != null || VIService != null)
         {
            ResetItems();
         }
      }

      /// <summary>
      /// Whether a row is filled with its object's data.
      /// </summary>
      protected virtual bool ItemInitialized(int index)
      {
         return index >= 0 && index < Items.Count;
      }

      #endregion

      #region Reading the values at once

      protected virtual void BeforeRetrieveContents()
      {
      }

      protected virtual void AfterRetrieveContents()
      {
      }

      /// <summary>
      /// Reads the values of the objects listed at once (apart from the updates), and applies them
      /// to their rows; with reset the list is emptied first.
      /// </summary>
      public void RetrieveContents(bool reset)
      {
         ManagedObject source = mHistoryCollector ?? mManagedObject;
         if (source == null || source.Service == null || source.Service.UpdatesManager == null)
         {
            return;
         }
         PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
         spec.ObjectSet = mContainerView != null ? ListViewOnlyObjectSpecs() : ObjectSpecs;
         spec.PropSet = WithWholeViewProperties(PropertySpecs);
         PropertyCollector.FilterSpecArray specs = new PropertyCollector.FilterSpecArray();
         specs.Append(spec);
         PropertyCollector.ObjectContentArray contents;
         try
         {
            contents = source.Service.UpdatesManager.PropertyCollector.RetrieveContents(specs);
         }
         catch (Exception e)
         {
            Log.Trace(e);
            return;
         }
         if (reset)
         {
            RemoveItems(true);
         }
         BeforeRetrieveContents();
         PropertyCollector.FilterUpdate update = PropertyCollector.FilterUpdate.NewInstance();
         update.ObjectSet = PropertyCollectorOps.ToObjectUpdates(contents);
         PropertyCollector.FilterUpdateArray updates = new PropertyCollector.FilterUpdateArray();
         updates.Append(update);
         OnUpdate(updates);
         AfterRetrieveContents();
      }

      #endregion

      #region The live set of the objects listed

      /// <summary>
      /// Set while a live object set fills the list, until its first rows are shown.
      /// </summary>
      public bool PopulatingList
      {
         get { return mPopulatingList; }
         set { mPopulatingList = value; }
      }

      public bool PopulatingListComplete
      {
         get { return mPopulatingListComplete; }
         set { mPopulatingListComplete = value; }
      }

      public int InitializedItemsTotal
      {
         get { return mInitializedItemsTotal; }
         set { mInitializedItemsTotal = value; }
      }

      public int InViewItemsStartIndex
      {
         get { return mInViewItemsStartIndex; }
      }

      public int InViewItemsEndIndex
      {
         get { return mInViewItemsEndIndex; }
      }

      /// <summary>
      /// The indexes of the first and last rows shown.
      /// </summary>
      public void InitInViewItemsIndices()
      {
         if (Items.Count == 0)
         {
            mInViewItemsStartIndex = 0;
            mInViewItemsEndIndex = -1;
            return;
         }
         ListViewItem top = TopItem;
         mInViewItemsStartIndex = top != null ? top.Index : 0;
         mInViewItemsEndIndex = Math.Min(Items.Count - 1, mInViewItemsStartIndex + Math.Max(1, CountVisibleRows) - 1);
      }

      /// <summary>
      /// Lists the live set of the objects of ListedTypes below the object: the server keeps a
      /// view of them (its view manager), the filter reads them through it. When the server makes
      /// no such view, the objects are reached by TraversalSpecs.
      /// </summary>
      public void CreateLiveObjectSetProvider()
      {
         mPopulatingList = true;
         mPopulatingListComplete = false;
         ResetListView();
         Vmomi.ManagedEntity container = mManagedObject as Vmomi.ManagedEntity;
         Service service = mManagedObject != null ? mManagedObject.Service : null;
         if (container != null && service != null && service.ServiceInstanceContent != null
             && service.ServiceInstanceContent.ViewManager != null && mListedTypes != null)
         {
            try
            {
               TypeArray types = new TypeArray(mListedTypes);
               mContainerView = service.ServiceInstanceContent.ViewManager.CreateContainerView(container, types, true);
            }
            catch (Exception e)
            {
               Log.Trace(e);
               mContainerView = null;
            }
         }
         PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
         spec.ObjectSet = mContainerView != null ? ListViewOnlyObjectSpecs() : ObjectSpecs;
         spec.PropSet = WithWholeViewProperties(PropertySpecs);
         if (BeforeAddItems != null)
         {
            BeforeAddItems();
         }
         CreateListFilter(spec);
      }

      private PropertyCollector.ObjectSpecArray ListViewOnlyObjectSpecs()
      {
         PropertyCollector.ObjectSpecArray specs = new PropertyCollector.ObjectSpecArray();
         specs.Append(ListViewOnlyObjectSpec);
         return specs;
      }

      /// <summary>
      /// The objects of the live set: the server's view of them, else the object with the list's
      /// traversal.
      /// </summary>
      public PropertyCollector.ObjectSpec ListViewOnlyObjectSpec
      {
         get
         {
            PropertyCollector.ObjectSpec spec = PropertyCollector.ObjectSpec.NewInstance();
            if (mContainerView != null)
            {
               spec.Obj = mContainerView;
               spec.Skip = true;
               PropertyCollector.TraversalSpec toView = PropertyCollector.TraversalSpec.NewInstance();
               toView.Name = "view";
               toView.Type = typeof(Vmomi.View.ContainerView);
               toView.Path = VmomiSupport.MetaTypes.Vmomi.View.ContainerView.PropertyPath.View;
               toView.Skip = false;
               spec.SelectSet.Append(toView);
               AddSecondaryTraversal(spec.SelectSet);
            }
            else
            {
               spec.Obj = mManagedObject;
               spec.Skip = false;
               spec.SelectSet = TraversalSpecs;
               AddSecondaryTraversal(spec.SelectSet);
            }
            return spec;
         }
      }

      /// <summary>
      /// Lets go of the server's view of the live set.
      /// </summary>
      public void ResetListView()
      {
         if (mContainerView == null)
         {
            return;
         }
         Vmomi.View.View view = mContainerView as Vmomi.View.View;
         mContainerView = null;
         try
         {
            if (view != null)
            {
               view.Destroy();
            }
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }
      }

      #endregion

      #region History collectors

      /// <summary>
      /// Lists the latest page of a new collector of the events spec selects.
      /// </summary>
      protected void CreateHistoryCollector(Vmomi.Event.EventManager manager, Vmomi.Event.EventFilterSpec spec)
      {
         Vmomi.Event.EventHistoryCollector collector = manager.CreateCollector(spec);
         try
         {
            collector.SetLatestPageSize(m_pageSize);
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }
         StartHistoryCollector(collector);
      }

      /// <summary>
      /// Lists the latest page of a new collector of the tasks spec selects.
      /// </summary>
      protected void CreateHistoryCollector(Vmomi.TaskManager manager, Vmomi.TaskFilterSpec spec)
      {
         StartHistoryCollector(manager.CreateCollector(spec));
      }

      private void StartHistoryCollector(ManagedObject collector)
      {
         mHistoryCollector = collector;
         m_hierarchyChanged = false;
         RemoveItems(true);
         AddItems();
      }

      /// <summary>
      /// Removes the history collector the list shows.
      /// </summary>
      protected void DestroyHistoryCollector()
      {
         if (mHistoryCollector == null)
         {
            return;
         }
         ManagedObject collector = mHistoryCollector;
         mHistoryCollector = null;
         DestroyFilter();
         try
         {
            if (collector is Vmomi.Event.EventHistoryCollector)
            {
               ((Vmomi.Event.EventHistoryCollector)collector).Remove();
            }
            else if (collector is Vmomi.TaskHistoryCollector)
            {
               ((Vmomi.TaskHistoryCollector)collector).Remove();
            }
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }
      }

      #endregion

      #region Several connections

      private readonly Dictionary<ManagedObject, FilterTicket> mContainerFilters = new Dictionary<ManagedObject, FilterTicket>();

      /// <summary>
      /// Lists the objects of one more container (the root of another connection, for example),
      /// or stops listing them and removes their rows.
      /// </summary>
      protected void AddRemoveContainer(ManagedObject container, bool add)
      {
         FilterTicket ticket;
         if (mContainerFilters.TryGetValue(container, out ticket))
         {
            mContainerFilters.Remove(container);
            ticket.Dispose();
         }
         if (!add)
         {
            OnServiceItemsRemoved(container.Service);
            return;
         }
         if (container.Service == null || container.Service.UpdatesManager == null)
         {
            return;
         }
         PropertyCollector.ObjectSpec objectSpec = PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = container;
         objectSpec.Skip = false;
         objectSpec.SelectSet = TraversalSpecs;
         PropertyCollector.FilterSpec spec = PropertyCollector.FilterSpec.NewInstance();
         spec.ObjectSet = new PropertyCollector.ObjectSpecArray();
         spec.ObjectSet.Append(objectSpec);
         spec.PropSet = PropertySpecs;
         mContainerFilters[container] = container.Service.UpdatesManager.CreateFilter(spec, mRequestsPartialUpdates,
                                                                                        new UpdatesHandler(OnFilterUpdates));
      }

      private void WatchServices(Service service)
      {
         MultiServiceGroup group = mMultiServerEnabled && service != null ? ServiceManager.MultiServiceGroupFor(service) : null;
         if (group == mServiceGroup)
         {
            return;
         }
         if (mServiceGroup != null)
         {
            mServiceGroup.ServiceAddRemoveListeners -= OnServiceAddRemove;
         }
         mServiceGroup = group;
         if (group != null)
         {
            group.ServiceAddRemoveListeners += OnServiceAddRemove;
         }
      }

      private void OnServiceAddRemove(ServiceAddRemoveEventArgs args)
      {
         if (IsDisposed || mIsDisposing)
         {
            return;
         }
         if (InvokeRequired)
         {
            if (IsHandleCreated)
            {
               BeginInvoke(new NotifyHandler<ServiceAddRemoveEventArgs>(OnServicesAddedOrRemoved), args);
            }
            return;
         }
         OnServicesAddedOrRemoved(args);
      }

      /// <summary>
      /// Connections joined or left the list's group: the rows of those that left go.
      /// </summary>
      protected virtual void OnServicesAddedOrRemoved(ServiceAddRemoveEventArgs args)
      {
         if (args.AreServicesAdded)
         {
            return;
         }
         foreach (Service service in args.Services)
         {
            OnServiceItemsRemoved(service);
         }
      }

      protected virtual void OnServiceItemsRemoved(Service service)
      {
         foreach (object tag in new ArrayList(m_dictionary.Keys))
         {
            if (DoesItemBelongToService(tag, service))
            {
               RemoveItem(tag);
            }
         }
      }

      protected virtual bool DoesItemBelongToService(object tag, Service service)
      {
         ManagedObject mo = tag as ManagedObject;
         return mo != null && mo.Service == service;
      }

      #endregion

      #region Cells

      /// <summary>
      /// Shows status in column col of item: its text and image.
      /// </summary>
      public void UpdateStatusSubitem(ListViewItem item, int col, Vmomi.ManagedEntity.Status status)
      {
         string name = status.ToString();
         TextObject obj = UpdateTextSubitem(item, col, GetStatusImageText(name));
         if (obj != null)
         {
            obj.ImageIndex = GetStatusImageIndex(name);
         }
      }

      /// <summary>
      /// The text of a status (green, yellow, red, else unknown).
      /// </summary>
      public static string GetStatusImageText(string status)
      {
         switch ((status ?? string.Empty).ToLowerInvariant())
         {
            case "green":
               return sStrings.GetString("vpxClient.Status.Green");
            case "yellow":
               return sStrings.GetString("vpxClient.Status.Yellow");
            case "red":
               return sStrings.GetString("vpxClient.Status.Red");
            default:
               return sStrings.GetString("vpxClient.Status.Unknown");
         }
      }

      /// <summary>
      /// The image of a status in a status column: green 0, yellow 1, red 2, unknown 3.
      /// </summary>
      public static int GetStatusImageIndex(string status)
      {
         switch ((status ?? string.Empty).ToLowerInvariant())
         {
            case "green":
               return 0;
            case "yellow":
               return 1;
            case "red":
               return 2;
            default:
               return 3;
         }
      }

      public bool ColumnHidden(int col)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         return column != null && column.Hidden;
      }

      /// <summary>
      /// Whether cells of column col may be edited.
      /// </summary>
      public bool CanEdit(int col)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         return column != null && column.CanEdit && !column.Hidden;
      }

      public virtual bool CanEdit(ListViewItem item, int index)
      {
         return CanEdit(index);
      }

      public virtual StringCollection GetDefaultList(object tag)
      {
         return null;
      }

      public virtual void GetEditDisplayText(object tag, ref string text)
      {
      }

      protected virtual void OnBeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e)
      {
      }

      protected virtual void OnBeforeInlineEditHintType(object sender, BeforeInlineEditHintTypeEventArgs e)
      {
      }

      protected virtual void OnEllipsisTextBoxEdit(object sender, EllipsisTextBoxEditEventArgs e)
      {
      }

      private void OnCBSelectedChangedCommited(object sender, CBSelectedChangedCommitedEventArgsEx e)
      {
         OnCBSelectionChangeCommitted(sender);
      }

      protected virtual void OnCBSelectionChangeCommitted(object sender)
      {
      }

      protected virtual void DisableSubitemSelection()
      {
         SubitemSelectionIndex = -1;
      }

      protected virtual bool CanRemoveItem(ListViewItem item)
      {
         return true;
      }

      /// <summary>
      /// Removes the selected rows that CanRemoveItem lets go (the alarm editor's trigger, condition
      /// and action lists delete through it); true when one was removed.
      /// </summary>
      public override bool DoDelete()
      {
         bool removed = false;
         foreach (ListViewItem item in new ArrayList(SelectedItems))
         {
            if (CanRemoveItem(item))
            {
               object tag = GetItemTag(item);
               if (tag != null)
               {
                  m_dictionary.Remove(tag);
               }
               RemoveItem(item, true);
               removed = true;
            }
         }
         return removed;
      }

      protected virtual bool CompareTag(ListViewItem item, object tag)
      {
         return Equals(GetItemTag(item), tag);
      }

      /// <summary>
      /// The text of column col of item.
      /// </summary>
      public string GetColumnText(ListViewItem item, int col)
      {
         if (item == null || col < 0 || col >= item.SubItems.Count)
         {
            return string.Empty;
         }
         ObjectEx obj = GetObject(item.SubItems[col]);
         return obj != null ? obj.Text : item.SubItems[col].Text;
      }

      /// <summary>
      /// The text of the link in column col of item.
      /// </summary>
      public string GetColumnLinkLabelText(ListViewItem item, int col)
      {
         TextObject obj = item == null || col < 0 || col >= item.SubItems.Count ? null : GetObject(item.SubItems[col]) as TextObject;
         return obj != null ? obj.LinkLabelText : string.Empty;
      }

      /// <summary>
      /// The text of the progress cell in column col of item.
      /// </summary>
      public string GetColumnProgressText(ListViewItem item, int col)
      {
         return GetColumnText(item, col);
      }

      /// <summary>
      /// A cell of a cached row changed: the row is shown or hidden as the filter decides.
      /// </summary>
      public void UpdateCachedSubItem(ListViewItem item, int col)
      {
         UpdateCachedItem(item);
      }

      /// <summary>
      /// The ItemInfo of each selected row.
      /// </summary>
      public ArrayList GetSelectionItemInfo()
      {
         ArrayList infos = new ArrayList();
         foreach (ListViewItem item in SelectedItems)
         {
            infos.Add(item.Tag);
         }
         return infos;
      }

      /// <summary>
      /// The number of rows selected.
      /// </summary>
      public int MultipleItemsSelection()
      {
         return SelectedItems.Count;
      }

      /// <summary>
      /// Suspends drawing while many rows change (EnablePaint resumes it).
      /// </summary>
      public void DisablePaint()
      {
         SetRedraw(0);
      }

      public void EnablePaint()
      {
         SetRedraw(1);
      }

      #endregion

      #region Selection and menus

      protected override void OnSelectedIndexChanged(EventArgs e)
      {
         base.OnSelectedIndexChanged(e);
         ViewEx parent = Parent as ViewEx;
         if (parent != null)
         {
            parent.DoContentChanged(this, "selectionChanged");
         }
      }

      /// <summary>
      /// Adds to menu a checked entry for each column the user may hide or show (its header
      /// text); choosing one hides the column or shows it again.
      /// </summary>
      public void AddColumnContextMenu(ContextMenuStrip menu)
      {
         for (int i = 0; i < Columns.Count; i++)
         {
            ColumnHeaderEx column = GetColumnHeader(i);
            if (column == null || !column.CanShowHide)
            {
               continue;
            }
            int index = i;
            ToolStripMenuItem item = new ToolStripMenuItem(column.Text);
            item.Checked = !column.Hidden;
            item.Click += delegate { HideColumn(index, !column.Hidden); };
            menu.Items.Add(item);
         }
      }

      private void OnItemDragged(object sender, ItemDragEventArgs e)
      {
         if (EnableDrag)
         {
            DoItemDrag(sender, e);
         }
      }

      /// <summary>
      /// Drags the objects of the selected rows.
      /// </summary>
      public virtual void DoItemDrag(object sender, ItemDragEventArgs e)
      {
         ArrayList selection = GetSelection();
         if (selection != null)
         {
            DoDragDrop(selection.ToArray(), DragDropEffects.Move | DragDropEffects.Copy);
         }
      }

      #endregion

      #region Cells and columns

      /// <summary>
      /// Puts a text cell with the cell tag tag in column col of item.
      /// </summary>
      public TextObject AddTextSubItem(ListViewItem item, object tag, int col)
      {
         return AddTextSubItem(item, tag, col, string.Empty);
      }

      /// <summary>
      /// Puts a numeric text cell with the cell tag tag in column col of item.
      /// </summary>
      public TextObject AddNumericSubItem(ListViewItem item, object tag, int col)
      {
         return AddNumericSubItem(item, tag, col, string.Empty);
      }

      /// <summary>
      /// The tag of column col's header (what the column stands for).
      /// </summary>
      protected void SetColumnHeaderTag(object tag, int col)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         if (column != null)
         {
            column.Tag = tag;
         }
      }

      /// <summary>
      /// Widens column col to its widest cell text (widenOnly: never narrows it).
      /// </summary>
      public void StretchColumnEx(int col, bool widenOnly)
      {
         ColumnHeaderEx column = GetColumnHeader(col);
         if (column == null)
         {
            return;
         }
         string widest = column.Text;
         int widestWidth = TextRenderer.MeasureText(widest ?? string.Empty, Font).Width;
         foreach (ListViewItem item in Items)
         {
            if (col < item.SubItems.Count)
            {
               string text = GetColumnText(item, col);
               int width = TextRenderer.MeasureText(text, Font).Width;
               if (width > widestWidth)
               {
                  widest = text;
                  widestWidth = width;
               }
            }
         }
         if (!widenOnly)
         {
            column.Width = 0;
         }
         StretchColumnToTextWidth(column, widest);
      }

      /// <summary>
      /// The column widths as HeaderColumnsWidthProp keeps them (hidden columns by the width they
      /// had).
      /// </summary>
      protected string HeaderColumnsWidthPropToString()
      {
         List<string> widths = new List<string>();
         foreach (ColumnHeader c in Columns)
         {
            ColumnHeaderEx ex = c as ColumnHeaderEx;
            widths.Add((ex != null && ex.Hidden ? ex.WidthEx : c.Width).ToString(System.Globalization.CultureInfo.InvariantCulture));
         }
         return string.Join(",", widths.ToArray());
      }

      /// <summary>
      /// A list that can have custom columns gets one for each custom field definition of the
      /// objects it lists (of any type, or of one of ListedTypes), named as the definition.
      /// </summary>
      private void AddCustomFieldColumns(VcService service)
      {
         if (!mCanHaveCustomColumns || service == null || mListedTypes == null)
         {
            return;
         }
         foreach (Vmomi.CustomFieldsManager.FieldDef def in service.CustomFields)
         {
            if (!Array.Exists(mListedTypes, t => IsEntityType(t) && (def.ManagedObjectType == null || def.ManagedObjectType.IsAssignableFrom(t))))
            {
               continue;
            }
            ColumnHeaderEx column = null;
            for (int col = 0; col < Columns.Count && column == null; col++)
            {
               ColumnHeaderEx c = GetColumnHeader(col);
               Vmomi.CustomFieldsManager.FieldDef shown = c != null && c.Custom ? c.Tag as Vmomi.CustomFieldsManager.FieldDef : null;
               column = shown != null && shown.Key == def.Key ? c : null;
            }
            column = column ?? AddCustomColumn(def);
            if (column != null)
            {
               column.Tag = def;
               column.Text = def.Name;
            }
         }
      }

      private static bool IsEntityType(Type type)
      {
         return typeof(Vmomi.ManagedEntity).IsAssignableFrom(type);
      }

      /// <summary>
      /// The objects listed are read with their custom values while the list has custom columns.
      /// </summary>
      private void WithCustomValues(PropertyCollector.PropertySpecArray specs)
      {
         bool custom = false;
         for (int col = 0; col < Columns.Count; col++)
         {
            custom |= CustomColumn(col);
         }
         if (!custom || mListedTypes == null)
         {
            return;
         }
         foreach (PropertyCollector.PropertySpec spec in specs)
         {
            if (spec.All != true && IsEntityType(spec.Type) && Array.IndexOf(mListedTypes, spec.Type) >= 0
                && spec.PathSet != null && !spec.PathSet.Contains(VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue))
            {
               spec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.ManagedEntity.PropertyPath.CustomValue);
            }
         }
      }

      /// <summary>
      /// The custom attribute columns of item take the values of prop (the customValue of the
      /// row's entity): a column whose tag is a field definition shows the value of its key.
      /// </summary>
      protected void UpdateCustomSubitems(ListViewItem item, Vmomi.DynamicProperty prop)
      {
         Vmomi.CustomFieldsManager.ValueArray values = prop != null ? prop.Val as Vmomi.CustomFieldsManager.ValueArray : null;
         for (int col = 0; col < Columns.Count; col++)
         {
            ColumnHeaderEx column = GetColumnHeader(col);
            Vmomi.CustomFieldsManager.FieldDef def = column != null && column.Custom ? column.Tag as Vmomi.CustomFieldsManager.FieldDef : null;
            if (def == null)
            {
               continue;
            }
            string text = string.Empty;
            if (values != null)
            {
               foreach (Vmomi.CustomFieldsManager.Value value in values)
               {
                  Vmomi.CustomFieldsManager.StringValue stringValue = value as Vmomi.CustomFieldsManager.StringValue;
                  if (stringValue != null && value.Key == def.Key)
                  {
                     text = stringValue.Value ?? string.Empty;
                  }
               }
            }
            if (col < item.SubItems.Count)
            {
               UpdateSimpleTextSubitem(item, col, text);
            }
            else
            {
               AddSimpleTextSubItem(item, def, col, text);
            }
         }
      }

      /// <summary>
      /// Draws the text of a plain text cell; a list overrides it to show a value in another form.
      /// </summary>
      protected virtual void DoDrawString(Graphics g, string text, Rectangle rc, EvteTo.CustomControls.ColumnStyle columnStyle, Color color,
                                          int index, ListViewItem item)
      {
         TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine;
         if (columnStyle == EvteTo.CustomControls.ColumnStyle.Right)
         {
            flags |= TextFormatFlags.Right;
         }
         TextRenderer.DrawText(g, text, Font, rc, color, flags);
      }

      /// <summary>
      /// A plain text cell (no image, check box, link or tree glyph) is drawn by DoDrawString.
      /// </summary>
      public override void DoDrawObject(Graphics g, ObjectEx obj, ItemInfo itemInfo, SubitemInfo subitemInfo, ListViewItem item)
      {
         TextObject text = obj as TextObject;
         if (text != null && text.GetType() == typeof(TextObject) && !text.HasLink && !text.CheckboxVisible
             && text.ImageIndex < 0 && text.Indentation == 0)
         {
            Rectangle rc = new Rectangle(subitemInfo.m_bounds.X + 2, subitemInfo.m_bounds.Y,
                                         Math.Max(0, subitemInfo.m_bounds.Width - 4), subitemInfo.m_bounds.Height);
            EvteTo.CustomControls.ColumnStyle style = subitemInfo.m_stringAlignment == StringAlignment.Far ? EvteTo.CustomControls.ColumnStyle.Right : EvteTo.CustomControls.ColumnStyle.Left;
            DoDrawString(g, text.DisplayText, rc, style, subitemInfo.m_foreColor, subitemInfo.m_col, item);
            return;
         }
         base.DoDrawObject(g, obj, itemInfo, subitemInfo, item);
      }

      #endregion

      #region Hierarchy of a task or event list

      private bool mShowsChildEntries = true;

      /// <summary>
      /// Whether a task or event list shows the entries of the entities below its object too (the
      /// filter control's show-entries choice), or those of the object only.
      /// </summary>
      public bool ShowsChildEntries
      {
         get { return mShowsChildEntries; }
         set
         {
            if (mShowsChildEntries == value)
            {
               return;
            }
            mShowsChildEntries = value;
            m_hierarchyChanged = true;
            DoRefresh();
         }
      }

      protected Vmomi.Event.EventFilterSpec.RecursionOption EventRecursionOption
      {
         get
         {
            return mShowsChildEntries || !CanFilterHierarchy ? Vmomi.Event.EventFilterSpec.RecursionOption.all
                                                             : Vmomi.Event.EventFilterSpec.RecursionOption.self;
         }
      }

      protected Vmomi.TaskFilterSpec.RecursionOption TaskRecursionOption
      {
         get
         {
            return mShowsChildEntries || !CanFilterHierarchy ? Vmomi.TaskFilterSpec.RecursionOption.all
                                                             : Vmomi.TaskFilterSpec.RecursionOption.self;
         }
      }

      /// <summary>
      /// The status bar's text of the list's show-entries choice.
      /// </summary>
      public string GetListHierarchyStatusInfo()
      {
         return sStrings.GetString(mShowsChildEntries ? "vpxClient.ListViewData.ShowAllEntries"
                                                      : "vpxClient.ListViewData.ShowOwnEntries");
      }

      #endregion

      #region Settings

      protected virtual void GetProp()
      {
         GetHeaderProp();
      }

      protected virtual void SaveProp()
      {
         SaveHeaderProp();
      }

      #endregion

      #region Export

      /// <summary>
      /// Exports the rows (of the shown columns) to a file the user picks.
      /// </summary>
      public override void OnExportList()
      {
         int preparedCount = 0;
         ArrayList data = GetExportList(ref preparedCount);
         ExportList(data, preparedCount, string.Empty);
      }

      /// <summary>
      /// Asks for a file and writes the list's data to it (see the overload with a file name);
      /// a failure is shown.
      /// </summary>
      public static void ExportList(ArrayList data, int preparedCount, string title)
      {
         using (SaveFileDialog dlg = new SaveFileDialog())
         {
            dlg.Filter = "HTML (*.html)|*.html|Excel (*.xls)|*.xls|CSV (*.csv)|*.csv|XML (*.xml)|*.xml|Text (*.txt)|*.txt";
            dlg.DefaultExt = "html";
            dlg.AddExtension = true;
            dlg.OverwritePrompt = true;
            if (dlg.ShowDialog(Form.ActiveForm) != DialogResult.OK)
            {
               return;
            }
            try
            {
               ExportList(data, preparedCount, title, dlg.FileName);
            }
            catch (Exception e)
            {
               Util.Dialogs.ShowException(e);
            }
         }
      }

      /// <summary>
      /// Writes the list's data (the column headers first, as GetExportList gives them, then
      /// preparedCount rows) to the file, in the format its extension names: an HTML page (with
      /// title as its banner) or Excel sheet with a header row, CSV, XML (an element a row) or
      /// text in columns as wide as their longest text.
      /// </summary>
      public static void ExportList(ArrayList data, int preparedCount, string title, string fileName)
      {
         string[] headers = data.Count > 0 ? (string[])data[0] : new string[0];
         int columns = headers.Length;
         HtmlFile.HtmlBanner banner = string.IsNullOrEmpty(title) ? null : new HtmlFile.HtmlBanner(title, "black", "+1", "left");
         FormatedFile file;
         bool sequential = false;
         switch (System.IO.Path.GetExtension(fileName).TrimStart('.').ToLowerInvariant())
         {
            case "html":
            case "htm":
               file = new HtmlFile(fileName, columns, true, banner);
               sequential = true;
               break;
            case "xls":
               file = new ExcelFile(fileName, columns, true, banner);
               sequential = true;
               break;
            case "csv":
               file = new CsvFile(fileName, columns);
               break;
            case "xml":
               ListDictionary attrs = new ListDictionary();
               attrs.Add("rootName", "list");
               attrs.Add("tagName", "item");
               file = new XmlFile(fileName, columns, attrs);
               break;
            default:
               file = new TextFile(fileName, columns);
               break;
         }
         int rows = Math.Min(preparedCount, data.Count - 1);
         int[] widths = new int[columns];
         for (int r = 0; r <= rows; r++)
         {
            string[] row = (string[])data[r];
            for (int c = 0; c < columns && c < row.Length; c++)
            {
               widths[c] = Math.Max(widths[c], (row[c] ?? string.Empty).Length + 2);
            }
         }
         for (int c = 0; c < columns; c++)
         {
            if (sequential)
            {
               file.AddSequentialHeader(headers[c]);
            }
            else
            {
               file.Add(headers[c], widths[c]);
            }
         }
         for (int r = 1; r <= rows; r++)
         {
            string[] row = (string[])data[r];
            for (int c = 0; c < columns; c++)
            {
               file.Add(c < row.Length ? row[c] : string.Empty, widths[c]);
            }
         }
         file.SaveFile();
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mIsDisposing = true;
            DestroyFilter();
            DestroyHistoryCollector();
            ResetListView();
            WatchServices(null);
            foreach (FilterTicket ticket in mContainerFilters.Values)
            {
               ticket.Dispose();
            }
            mContainerFilters.Clear();
         }
         base.Dispose(disposing);
      }
   }
}
