/*
 * Exposes the client's inventory to plugins. It turns plugin object references into client managed
 * objects through the service passed to the constructor, then resolves names or hands navigation
 * to the global app or to the owning VIAppImpl. It also relays the navigation tree's style changes
 * as its own TreeStyleChanged event. If the tree already exists it subscribes at once, and
 * otherwise it waits for the inventory view to finish initializing. The ViApp setter must run
 * before the two-argument NavigateTo, and CleanUp detaches both subscriptions and drops the app
 * link.
 */
using Microsoft.Win32;
using System;
using QuabeVia;
using EvteTo.VIClient.Plugins;
using VpxClient.Common;
using VpxClientCommon;
using VpxClientCommon.Util;
using ManagedObject = QuabeVia.ManagedObject;
using Service = VmomiSupport.Service;

namespace VpxClient.PluginManager
{
    internal class InventoryImpl : EvteTo.VIClient.Plugins.Inventory
    {

        #region Variable  Declaration
        private Service _service;
      #endregion

        #region Events
        /// <summary>
        /// Raised with this object as sender whenever the navigation tree's style changes, and once
        /// more when a deferred subscription is finally made.
        /// </summary>
        public event EventHandler TreeStyleChanged;
        #endregion

        #region Constructors and Destructors
        public InventoryImpl(Service service)
        {
          
          // When the tree does not exist yet, the else branch waits for ChromeView's
          // initialization event, and the subscription to the tree is made later from that
          // handler.
          if (Globals.TheNavView != null )
          {
            // listen for tree style changes only if  theNavView instance 
            // is available .
            Globals.TheNavView.TreeStyleChanged += OnTreeStyleChanged;
          }
          else
          {
            // theNavView is not instantiated at this point 
            VpxClient.Home.ChromeView.InventoryViewInitializedCompleted += OnInventoryViewInitializedCompleted;
          }
          _service = service;
        }
        #endregion

        #region Private Method

    void OnInventoryViewInitializedCompleted(object sender, EventArgs e)
        {
          VpxDebug.Assert(Globals.TheNavView != null);

          if ( Globals.TheNavView != null )
          {
            // listen for tree style changes only if  theNavView instance 
            // is available .
            Globals.TheNavView.TreeStyleChanged += OnTreeStyleChanged;
            // Raising the event right after subscribing lets listeners catch up with the style the
            // tree already has, because changes made before the tree existed were never seen; the
            // event args are null in this call.
            OnTreeStyleChanged(this, null);
          }
        }

        #endregion

        #region Public Method
        /// <summary>
        /// Write-only link to the owning app, needed by the NavigateTo overload that takes a view
        /// name.
        /// </summary>
        public VIAppImpl ViApp
        {
            set
            {
                _viApp = value;
            }
        }

        public string GetName(EvteTo.VIClient.Plugins.ManagedObjectReference mor)
        {
            ManagedObject managedObject = Utils.ToManagedObject(mor, _service );
            return _service.Inventory.GetName( managedObject );
        }

        public void NavigateTo(EvteTo.VIClient.Plugins.ManagedObjectReference mor)
        {
            ManagedObject managedObject =  Utils.ToManagedObject(mor, _service );
            // Default navigation with no view chosen; the overload below goes through
            // VIAppImpl.Navigate so that a named view can be matched.
            Globals.TheApp.NavigateTo( managedObject );
        }

        public void NavigateTo(EvteTo.VIClient.Plugins.ManagedObjectReference mor, string viewName)
        {
            ManagedObject managedObject = Utils.ToManagedObject(mor, _service);
            _viApp.Navigate( managedObject, viewName, null);
        }
        #endregion

        #region Properties
        public Service Service
        {
            get
            {
                return _service;
            }
        }

        public string ViewStyle
        {
            get
            {
                // Stays empty when the tree does not exist yet or its style is not one of the four
                // mapped below.
                string viewStyle = "";
                if (Globals.TheNavView != null)
                {
                  switch (Globals.TheNavView.TreeStyle)
                  {
                    case TreeStyles.Physical:
                      viewStyle = "Physical";
                      break;
                    case TreeStyles.Virtual:
                      viewStyle = "Virtual";
                      break;
                    case TreeStyles.Datastores:
                      viewStyle = "Datastores";
                      break;
                    case TreeStyles.Networks:
                      viewStyle = "Networks";
                      break;
                  }
                }
                return viewStyle;
            }
        }
        #endregion

        #region variable declaration
        VIAppImpl _viApp;
        #endregion
        internal void OnTreeStyleChanged(object sender, EventArgs e)
        {
            if (TreeStyleChanged != null)
            {
                // Re-raises with this object as sender and passes the tree's event args along
                // unchanged.
                TreeStyleChanged(this, e);
            }
        }
        #region CleanUp
        internal void CleanUp()
        {
          if (Globals.TheNavView != null)
          {
            Globals.TheNavView.TreeStyleChanged -= OnTreeStyleChanged;
          }
          // Also unhooked because the constructor may have subscribed here instead of to the tree.
          VpxClient.Home.ChromeView.InventoryViewInitializedCompleted -= OnInventoryViewInitializedCompleted;
      _viApp = null;
        }
        #endregion
    }
}
