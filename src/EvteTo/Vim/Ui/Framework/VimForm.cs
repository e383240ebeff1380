using VpxClient.Home;

namespace EvteTo.Vim.Ui.Framework
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using QuabeVia;
    using EvteTo.CustomControls;
    using VmomiSupport;

    /// <summary>
    /// Main client window contract; plug-ins reach it through Globals.TheApp and use it for
    /// navigation, views, the status bar and component hosting.
    /// </summary>
    public abstract class VimForm : Form, ManagedVimComponent, VimComponent
    {
        public abstract VimChromeView MainView { get; }
        //container for the selected object in the inventory treeview used by the right-hand side views       
        public abstract ArrayList CurrSelectionObject { get; set; }
        //container for the selected object currently selected from the right-hand side views
        public abstract ArrayList SelectedObjects { get; }
        public abstract event EventHandler TaskAndEventPageSizeChangedEvent;
        /// <summary>
        /// Each overload narrows the target: an entity, then a view, a nested view and an object to
        /// select inside it.
        /// </summary>
        public abstract void NavigateTo(ManagedObject entity);
        public abstract void NavigateTo(ManagedObject entity, bool changeTreeStyle);
        public abstract void NavigateTo(ManagedObject managedObject, ViewID viewID);
        public abstract void NavigateTo(ManagedObject entity, ViewID viewID, bool changeTreeStyle);
        public abstract void NavigateTo(ManagedObject entity, ViewID viewID, ViewID nestedViewID);
        public abstract void NavigateTo(ManagedObject entity, ViewID viewID, object selectionObj);
        public abstract void NavigateTo(ManagedObject entity, ViewID viewID, ViewID nestedViewID, object selectionObj);

        //Get current active view from view history
        public abstract VimView GetActiveView();
        public abstract VimView GetActiveAdminView();
        public abstract VimView GetActivePropView();
        //Set current active view from matching with specified view ID and selection objects
        public abstract VimView SetActiveView(ManagedObject selectionObject, ViewID viewID);
        //Set current active view from view ID
        public abstract Control SetActiveView(ViewID viewID);
        /// <summary>
        /// The view id is optional, so callers may leave it out.
        /// </summary>
        public abstract VimView SetInventoryPropViewActiveView([Optional] ViewID viewID);
        //Get the status text by index of status texts
        public abstract string GetStatusBarText(int index);
        //Set the status image and text by index of status texts
        public abstract void SetStatusBarImage(string text, Image image, int index);
        //Set the status text by index of status texts
        public abstract void SetStatusBarText(string text, int index);
        //Set the status text and colors by index of status texts
        public abstract void SetStatusBarText(string text, int index, Color backgroundColor, Color textColor);
        //close current browser window and open new window
        public abstract void CloseWithNewURL(string url);
        /// <summary>
        /// Handler registration and removal are per status bar slot, so removal must use the same
        /// index.
        /// </summary>
        public abstract void SetStatusBarClickEvent(EventHandler e, int index);
        public abstract void RemoveStatusBarEvent(EventHandler e, int index);
        //Activate history items in client UI
        public abstract void ActivateHistoryItems();
        public abstract object GetFirstSelectedObject();
        /// <summary>
        /// ComponentLoaderManager uses this result as both the assembly path and the cache key; an
        /// empty result means nothing is loaded.
        /// </summary>
        public abstract string FindStartUpDll(VmomiSupport.Service service);
        #region Interface Implementations

        #region ManagedVimComponent Members

        public abstract object Content { get; set; }
        public abstract VimContext VimContext { get; set; }
        public abstract VimComponent Owner { get; set; }
        public abstract void BeforeAdded(ManagedVimComponent parent);
        public abstract void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations);
        public abstract bool RemoveComponent(ManagedVimComponent child);

        #endregion

        #region VimComponent Members

        public abstract DynamicPropertySpec ExpectedChildCustomizations { get; }
        public abstract DynamicPropertySpec VimContextSpec { get; }
        public abstract bool AdmitsSubComponents { get; }
        public abstract string Id { get; }
        public abstract System.Collections.Generic.List<VimComponent> SubComponents { get; }

        #endregion

        #endregion
    }
}
