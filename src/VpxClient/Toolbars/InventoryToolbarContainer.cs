/*
 * Rebuilds the inventory view's toolbar row whenever the selection changes. SelectionChanged
 * gathers managed objects from the navigation tree and from the property view or list, then clears
 * out the current toolbars. Removed VimToolBar instances are kept for reuse. The selection is
 * grouped by inventory type, and one toolbar is created or reused per group. Each toolbar gets a
 * VimContext holding only its group's objects. Toolbars that were removed and not added back are
 * given a context with no objects. If the navigation selection is not in the inventory yet, the
 * rebuild waits for an inventory change and then runs again.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClientCommon;
using VmomiSupport;
using Vmomi;
using Types = VpxClientCommon.Util.Inventory.Types;

namespace VpxClient.Toolbars
{
    /// <summary>
    /// A container class that holds toolbars related to one inventory view.
    /// </summary>
    public class InventoryToolbarContainer : ViewData
    {
        #region constructors

        public InventoryToolbarContainer() : base()
        {
        }

        #endregion

        #region public methods

        public override void Init(Form main, Control parent, long styleEx)
        {
            // The parent must be an InventoryView, or the cast throws. It is stored before
            // base.Init runs.
            mParent = (InventoryView)parent;
            base.Init(main, parent, styleEx);
        }

        public override void SaveToolbarProp()
        {
            // Toolbar layout preferences are saved and loaded under the same
            // "UI"/"InventoryToolbarProp" entry.
            base.SaveToolbarProp(Helper.VpxClientKey.Preferences, "UI", "InventoryToolbarProp");
        }

        public override void GetToolbarProp()
        {
            base.GetToolbarProp(Helper.VpxClientKey.Preferences, "UI", "InventoryToolbarProp");
        }

        #endregion

        #region protected methods
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region private methods / event callbacks

        /// <summary>
        /// Acts only when the last child control is a toolbar-type VimView. AddToolbarsFor calls it
        /// with true before each add, and SelectionChanged calls it with false at the end. For
        /// toolbars A then B: adding B gives A a right separator, and the final call clears B's.
        /// </summary>
        void ShowLastRightSeparator(bool show)
        {
            if (Controls.Count > 0)
            {
                Control c = Controls[Controls.Count - 1];
                if (typeof(VimView).IsAssignableFrom(c.GetType()))
                {
                    VimView view = (VimView)c;
                    if (view.ViewType == ViewType.Toolbar)
                    {
                        view.RightSeparator = show;
                        c.Invalidate();
                    }
                }
            }
        }

        // remove all non-navigation-toolbars, we re-add lateron
        private Set<Control> RemoveNonNavToolbars()
        {
            // Iterating from the end means that removing a control never shifts a control not yet
            // visited.
            Set<Control> removedToolbars = new Set<Control>(this.Controls.Count);
            for (int i = this.Controls.Count - 1; i >= 0; --i)
            {
                Control c = this.Controls[i];
                c.Visible = false;
                this.Controls.Remove(c);
                removedToolbars.Add(c);
                // VimToolBar instances go to the recycle list, other GenericToolbar controls are
                // only detached, and anything else is disposed. Every removed control, including
                // disposed ones, is added to the returned set.
                if (c is VimToolBar)
                    mRecycleableToolbars.Add(c as VimToolBar);
                else if (!(c is GenericToolbar))
                    c.Dispose();
             }
            return removedToolbars;
        }

        // add toolbars for given type
        private void AddToolbarsFor(ManagedObjectArray selectedMOs, object sender, String sToolbarProp)
        {
            VpxDebug.Assert(selectedMOs != null, "MO array is null");
            if (selectedMOs.Count == 0)
                return;

            SortedDictionary<Types, ManagedObjectArray> typeSortedMOs =
                new SortedDictionary<Types, ManagedObjectArray>();

            foreach (ManagedObject o in selectedMOs)
            {
                // A host is grouped with standalone compute resources, so the two share a single
                // toolbar group.
                Types mot = VpxClientCommon.Util.Inventory.GetTypeUsingLocalInfo(o);
                if (mot == Types.HostSystem)
                    mot = Types.StandAloneComputeResource; // single EsxHost can be wrapped in special namespace vm group
                ManagedObjectArray moa;
                // TryGetValue leaves moa null when the type has no group yet, and the check below
                // then creates the group.
                typeSortedMOs.TryGetValue(mot, out moa);
                if (moa == null)
                {
                    moa = new ManagedObjectArray();
                    typeSortedMOs.Add(mot, moa);
                }
                moa.Append(o);
            }

            // SortedDictionary lists keys in sorted order, so toolbars are added left to right in
            // that order.
            foreach (Types managedObjectType in typeSortedMOs.Keys)
            {
                ManagedObjectArray mos = typeSortedMOs[managedObjectType];
                VimToolBar tb = CreateOrRecycleToolbarFor(managedObjectType, mos);
                Control toolbar = tb as Control;
                if (toolbar != null)
                {
                    // The toolbar stays hidden while it is added and given its context, and is
                    // shown once it has a context.
                    toolbar.Visible = false;
                    ShowLastRightSeparator(true);
                    Controls.Add(toolbar);
                    // Each toolbar gets a new context containing only its own group's objects, not
                    // the whole selection.
                    tb.VimContext = CreateContext(mos);
                    toolbar.Visible = true;
                    //set the toolbar view proper
                    if (!String.IsNullOrEmpty(sToolbarProp) && tb.ToolbarProp != sToolbarProp)
                    {
                        tb.ToolbarProp = sToolbarProp;
                    }
                    tb.ViewActivated();
                }
            }

            {
                if (sender is VpxClientCommon.VimNavView)
                {
                    NavView navview = sender as NavView;
                    TreeNode treeNode = navview.SelectedNode;
                    LookupEntityViewSettings(treeNode);
                }
                // Runs once, after all toolbars for the selection have been added.
                DoAutoArrangeControls();
            }
        }

        /// <summary>
        /// Converts the tree node to its managed object and returns the property view's settings
        /// for that object.
        /// </summary>
        private static EntityViewSettings LookupEntityViewSettings(TreeNode selectedNode)
        {
            ManagedObject selectedEntity = NavViewUtils.ToManagedObject(selectedNode);
            PropView pView = Globals.TheApp.MainView.InventoryView.PropView as PropView;
            EntityViewSettings retVal = pView.EntitySettings[selectedEntity];
            return retVal;
        }
        // create instance of or recycle appropriate toolbar
        private VimToolBar CreateOrRecycleToolbarFor(Types managedObjectType, ManagedObjectArray moArray)
        {
            // The first object decides the component loader and toolbar type for the whole group;
            // an empty group gets no toolbar.
            if (moArray.Count == 0)
                return null;
            ManagedObject mo = moArray[0];

            VimComponentLoader cl = Globals.ComponentLoaderManager.GetComponentLoader(mo.Service);
            if (cl == null)
                return null;
            Type requestedToolbarType = cl.GetComponentType("Toolbar", mo);

            //try to find matching toolbar in list of recycleable toolbars
            for (int idx = 0; idx < mRecycleableToolbars.Count; ++idx)
            {
                VimToolBar tb = mRecycleableToolbars[idx];
                // A recycled toolbar is reused only when its type matches exactly. It is taken out
                // of the list so the same instance cannot be handed out twice.
                if (tb.GetType() == requestedToolbarType)
                {
                    mRecycleableToolbars.RemoveAt(idx);
                    return tb;
                }
            }

            // When nothing can be reused, the loader creates a new toolbar for the group's first
            // object.
            VimToolBar newToolbar = cl.GetComponent<VimToolBar>("Toolbar", moArray[0]);
            return newToolbar;
        }

        /// <summary>
        /// The context's service comes from the first object. Each object is added to the context
        /// data together with its Suid. A null or empty array produces a context on VIService with
        /// no objects, which CleanupRemovedToolbarsData uses for detached toolbars.
        /// </summary>
        private VimContext CreateContext(ManagedObjectArray managedObjects)
        {
            VimContextImpl context = new VimContextImpl();
            DynamicPropertySetImpl context_data = new DynamicPropertySetImpl();
            context.Data = context_data;
            if (managedObjects != null && managedObjects.Count > 0)
            {
                context.Service = managedObjects[0].Service;
                foreach (ManagedObject mo in managedObjects)
                {
                    context_data.AddProperty(mo, mo.Suid);
                }
            }
            else
            {
                context.Service = VIService;
            }
            return context;
        }

        public void SelectionChanged(object sender)
        {
            //get current toolbar prmarily to preserve the preferences for property for new toolbars
            foreach (Control control in Controls)
            {
                VimToolBar toolBar = control as VimToolBar;
                if (toolBar != null)
                {
                    mToolbarProp = toolBar.ToolbarProp;
                }
            }

            ManagedObjectArray selection = new ManagedObjectArray();

            {   // add inventory selection
                object navSelectionObject = mParent.GetCurrNavViewSelectionObject();
                // A non-cluster compute resource selected in the tree is replaced by its host,
                // matching the grouping used for toolbars.
                navSelectionObject = Helper.ContainedHostIfNonClusterCompRes(navSelectionObject);
                if (navSelectionObject is ManagedObject)
                {
                    ManagedObject navSelectionMo = (ManagedObject)navSelectionObject;
                    // If the object is not in the inventory yet, it is left out of the selection
                    // and stored in mNavViewSelection. SelectionChanged then runs again through
                    // OnInventoryChanged once the object appears.
                    if (navSelectionMo.Service.Inventory.Contains(navSelectionMo))
                    {
                        selection.Append(navSelectionMo);
                    }
                    else
                    {
                        // wait for inventory to update with mo and then try again
                        mNavViewSelection = navSelectionMo;
                        navSelectionMo.Service.Inventory.InventoryChangeListeners +=
                            new InventoryUpdatesHandler(OnInventoryChanged);
                    }
                }
            }

            {   // add propview selection
                // When the event comes from the navigation tree, every property-view selection is
                // added to the tree selection.
                if (sender is NavView)
                {
                    ArrayList propViewSelection = mParent.GetPropViewAllSelectionObject();
                    if (propViewSelection != null)
                    {
                        foreach (Object o in propViewSelection)
                        {
                            Object mo = Helper.ContainedHostIfNonClusterCompRes(o);
                            if (mo is ManagedObject)
                            {
                                selection.Append((ManagedObject)mo);
                            }
                        }
                    }
                }
                else if (sender is VimView || sender is ListViewEx)
                {
                    ListViewEx lv = null;

                    if (sender is VimView)
                    {
                        Control c = (sender as VimView).Selectable(true);
                        if (c is ListViewEx)
                            lv = (ListViewEx)c;
                    }
                    else
                        lv = (ListViewEx)sender;

                    if (lv != null && lv.SelectedIndices.Count > 0)
                    {
                        foreach (ListViewItem item in lv.SelectedItems)
                        {
                            // Don't use VimUtil.GetSelectedObjects because it implies only one type of MO
                            // selected. We need to support multiple types
                            if (lv.IsExtendedItem(item))
                                continue;
                            Object itag = lv.GetItemTag(item);
                            if (itag is ManagedObject)
                            {
                                selection.Append((ManagedObject)itag);
                            }
                        }
                    }
                }
                else
                {
                    // An unknown sender returns before any toolbar is removed, so the current
                    // toolbars stay in place.
                    VpxDebug.Assert(false);
                    return;
                }
            }
            // The order matters: removal fills the recycle list that AddToolbarsFor draws on, and
            // cleanup must come after re-adding so that reused toolbars are dropped from the
            // removed set first.
            Set<Control> removedToolbars = RemoveNonNavToolbars();
            AddToolbarsFor(selection, sender, mToolbarProp);
            CleanupRemovedToolbarsData(removedToolbars);

            ShowLastRightSeparator(false);
        }

        /// <summary>
        /// Ignores changes until the pending navigation selection is in the inventory. It then
        /// unsubscribes, since delegates for the same method and target compare equal, and rebuilds
        /// as if the navigation tree had raised the event.
        /// </summary>
        private void OnInventoryChanged(InventoryData inventory, InventoryTreeNode[] changedNodes, InventoryTreeNode[] removedNodes)
        {
            if (inventory.Contains(mNavViewSelection))
            {
                inventory.InventoryChangeListeners -= new InventoryUpdatesHandler(OnInventoryChanged);
                SelectionChanged(mParent.NavView);
            }
        }

        /// <summary>
        /// Takes every control now in the container out of the removed set. Each ViewData left over
        /// then gets an empty context, which detaches it from the objects it showed before.
        /// </summary>
        private void CleanupRemovedToolbarsData(Set<Control> removedToolbars)
        {
            foreach (Control removedToolbar in this.Controls)
            {
                removedToolbars.Remove(removedToolbar);
            }
            foreach (Control removedToolbar in removedToolbars)
            {
                if (removedToolbar is ViewData)
                {
                    (removedToolbar as ViewData).VimContext = CreateContext(null);
                }
            }
        }

        #endregion

        #region private members

        /// <summary>
        /// Set in Init and used to read the navigation and property-view selections.
        /// </summary>
        InventoryView mParent;
        /// <summary>
        /// The navigation selection waiting for the inventory; OnInventoryChanged checks it.
        /// </summary>
        ManagedObject mNavViewSelection;
        /// <summary>
        /// VimToolBar instances removed from the row and waiting for reuse. An instance leaves the
        /// list when CreateOrRecycleToolbarFor hands it out.
        /// </summary>
        List<VimToolBar> mRecycleableToolbars = new List<VimToolBar>(6);
        /// <summary>
        /// The last ToolbarProp read from a displayed toolbar, applied to toolbars added on the
        /// next rebuild.
        /// </summary>
        String mToolbarProp = String.Empty;

        #endregion
    }
}
