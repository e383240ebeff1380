/*
 * Adds the property view for datastore folders and a view-data class that carries a plugin view
 * extension. When the first context arrives, DSGroupPropView registers itself with the component
 * manager and builds its tab buttons. When the Datastores tab view is created, it hooks that
 * view's list so a double-click on one datastore navigates to it. CustomView keeps the extension
 * object given to its constructor and forwards navigation requests either to the application or to
 * that extension's VIApp.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using EvteTo.VIClient.Plugins2;

namespace VpxClient
{
   public class DSGroupPropView : PropViewBase
   {
      public DSGroupPropView()
      {
      }


      /// <summary>
      /// Registration and tab creation run before the base handler is called, so the tabs already
      /// exist when base.OnFirstVimContext runs.
      /// </summary>
      public override void OnFirstVimContext()
      {
         Helper.AddPropViewToComponentManager(this);
         AddTabButtons();
         base.OnFirstVimContext();
      }

      public override string Id
      {
         get { return ExtensionPoints.Views.Inventory.DatastoreFolder; }
      }

      /// <summary>
      /// The context spec asks only for properties of the Folder type, which matches a datastore
      /// folder being the inventory object for this view.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.Folder));
            return spec;
         }
      }
      /// <summary>
      /// Tabs appear in call order. The Alarms tab is added only when ReleaseFeatures.Alarms is
      /// set. Tasks &amp; Events and Alarms pass their view type through
      /// InitMultiViewConstructorArgs with 3; the other tabs pass the type directly.
      /// </summary>
      void AddTabButtons()
      {
         // Getting Started
         AddTabButton(Resource.GetString("GroupPropView.AddTab.GettingStarted"),
                      ViewID.DATASTORE_GETTING_STARTED, typeof(GettingStarted.DatastoreFolderHtmlView));
        
         // Datastores
         AddTabButton(Resource.GetString("GroupPropView.AddTab.Datastores"),
                      ViewID.DATASTORE_DATASTORES, typeof(DatastoreView));
         // Tasks & Events
         AddTabButton(Resource.GetString("GroupPropView.AddTab.TasksNEvents"),
                      ViewID.DATASTORE_TASKSNEVENTS, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(TasksEventsView), 3));
         // Alarms
         if (ReleaseFeatures.Alarms)
         {
            AddTabButton(Resource.GetString("GroupPropView.AddTab.Alarms"),
                         ViewID.ALARMS, VpxClientCommon.Util.Helper.InitMultiViewConstructorArgs(typeof(AlarmsView), 3));
         }
         // Permissions
         AddTabButton(Resource.GetString("GroupPropView.AddTab.Permissions"),
                      ViewID.PERMISSIONS, typeof(AclView));
      }

      /// <summary>
      /// Every tab view is built by base.AddView. Only the Datastores tab view gets extra wiring: a
      /// double-click handler on its list, and registration with the datastore callbacks and the
      /// shared clipboard instance. This runs once per created view, so each new DatastoreView gets
      /// its own subscription.
      /// </summary>
      public override ViewEx AddView(ViewID viewId, ViewConstructorProp vcp)
      {
         ViewEx view = base.AddView(viewId, vcp);
         if (viewId == ViewID.DATASTORE_DATASTORES)
         {
            DatastoreView dv = view as DatastoreView;
            dv.List.DoubleClick += mDatastoreList_DoubleClick;
            //register the datastore view with datastore callback manager
            //and datastorebrowser clipboard
            DatastoreBrowserUtils.DatastoreCallbacks.RegisterAllCallbacksAndClipboard(dv,
               VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserClipboard.Instance);
         }
         return view;
      }

      /// <summary>
      /// Navigation happens only when exactly one item is selected; with zero or several items a
      /// double-click does nothing. The selected item's Tag holds an ItemInfo whose own Tag is the
      /// ManagedObject that is navigated to.
      /// </summary>
      void mDatastoreList_DoubleClick(object sender, EventArgs e)
      {
         DatastoreList datastoreList = sender as DatastoreList;
         VpxDebug.Assert(datastoreList != null);

         if (datastoreList.SelectedItems.Count == 1)
         {
            Common.Globals.TheApp.NavigateTo((datastoreList.SelectedItems[0].Tag as EvteTo.CustomControls.ItemInfo).Tag as ManagedObject);
         }
      }
   }

   /// <summary>
   /// View data that keeps a plugin view extension and offers navigation helpers.
   /// </summary>
   public class CustomView : ViewData
   {
      /// <summary>
      /// View extension implementation
      /// </summary>
      private VpxClient.PluginManager.ViewImpl mViewExtension;

      /// <summary>
      /// Default Ctr
      /// </summary>
      public CustomView()
      {
      }

      /// <summary>
      /// Ctr with view extension object
      /// </summary>
      /// <param name="v"></param>
      public CustomView(object v)
      {
         // The argument is cast directly, so an object that is not a ViewImpl throws
         // InvalidCastException, and null is stored as null.
         mViewExtension = (VpxClient.PluginManager.ViewImpl)v;
      }

      /// <summary>
      /// Property to read extension implementation
      /// </summary>
      public object ViewExtension
      {
         get
         {
            return mViewExtension;
         }
      }

      /// <summary>
      /// An AdminPropView parent is told about the activation before the base class handles it.
      /// </summary>
      public override void AfterViewActivated()
      {
         if (Parent is VpxClient.Admin.AdminPropView)
         {
            ((VpxClient.Admin.AdminPropView)Parent).NewViewActivated();
         }
         base.AfterViewActivated();
      }

      /// <summary>
      /// The moref is looked up in the service's managed-object collection, and navigation happens
      /// only when the lookup returns an object.
      /// </summary>
      public void NavigateTo(string moref)
      {
         VpxDebug.Assert(moref != "", "empty moref returned");
         ManagedObject mo = VimContext.Service.ManagedObjects[moref];
         if (mo != null)
            Common.Globals.TheApp.NavigateTo(mo);
      }

      /// <summary>
      /// Navigate and NavigateWithContext both need an instance built with the extension
      /// constructor, because mViewExtension is otherwise unset. Navigate passes null as the
      /// additional context.
      /// </summary>
      public void Navigate(string moref, string viewName)
      {
         mViewExtension.VIApp.Navigate(moref, viewName, null);
      }

      public void NavigateWithContext(string moref, string viewName, string additionalContext)
      {
         mViewExtension.VIApp.Navigate(moref, viewName, additionalContext);
      }
   }
}
