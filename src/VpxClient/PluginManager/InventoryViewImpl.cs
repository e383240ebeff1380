/*
 * Adapts a NavView tree control and a VcService to the plugin-facing InventoryView interface.
 * TreeControl and Service are set by the client first, and every other member then works through
 * mNavView. The interface's SelectedEntity also uses _service, to turn a plugin reference back
 * into a managed object. Selection and tree style pass through Utils conversions, while TreeFilter
 * turns an array of filter name strings into one TreeFilters flag set and then refreshes the tree.
 */
using VpxClient;
using VpxClientCommon;
using SS = EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
   internal class InventoryViewImpl :
      SS.InventoryView
   {
      NavView mNavView;
      VmomiSupport.VcService _service;

      /// <summary>
      /// This explicit implementation gives plugins the same NavView as a plain UserControl, while
      /// the internal TreeControl property below is the one the client uses to assign it.
      /// </summary>
      System.Windows.Forms.UserControl SS.InventoryView.TreeControl { get { return mNavView; } }

      internal NavView TreeControl { get { return mNavView; } set { mNavView = value; } }
      internal VmomiSupport.VcService Service { get { return _service; } set { _service = value; } }

      public QuabeVia.ManagedObject SelectedEntity
      {
        get
        {
           return mNavView.SelectedObject;
        }
        set
        {
           mNavView.SelectedObject = value;
        }
      }

      /// <summary>
      /// Plugin-facing selection converts both ways through Utils, so setting it depends on Service
      /// having been assigned beforehand.
      /// </summary>
      SS.ManagedObjectReference SS.InventoryView.SelectedEntity
      {
         get
         {
            return Utils.ToManagedObjectReference(SelectedEntity);
         }
         set
         {
            SelectedEntity = Utils.ToManagedObject(value, _service);
         }
      }

      public string TreeStyle
      {
         get { return Utils.ToString(mNavView.TreeStyle); }
         set
         {
            // Style names that Utils maps to Unspecified are ignored, and the current style stays
            // as it was.
            TreeStyles treeStyle = Utils.ToTreeStyle(value);
            if(treeStyle == TreeStyles.Unspecified)
            {
               return;
            }
            mNavView.TreeStyle = treeStyle;
         }
      }
      /// <summary>
      /// Holds the raw array last assigned, and the getter returns it as given rather than
      /// rebuilding it from the flags.
      /// </summary>
      string[] mTreeFilter;
      public string[] TreeFilter
      {
         get { return mTreeFilter; }
         set {
            mTreeFilter = value;
            // Starting from None means an empty array clears every filter, and names that match no
            // known filter are skipped. For example, {Datacenters, HostSystems} yields Datacenters
            // | HostSystems.
            TreeFilters filter = TreeFilters.None;
            for(int i = 0; i < mTreeFilter.Length; i++)
            {
               // All wins outright: it replaces any flags gathered so far and ends the scan, so
               // names after it are never read.
               if(mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.All)
               {
                  filter = TreeFilters.All;
                  break;
               }
               if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.Datacenters)
               {
                  filter |= TreeFilters.Datacenters;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.VirtualMachineFolders)
               {
                  filter |= TreeFilters.VirtualMachineFolders;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.ComputeResourceFolders)
               {
                  filter |= TreeFilters.ComputeResourceFolders;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.DatastoreFolders)
               {
                  filter |= TreeFilters.DatastoreFolders;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.NetworkFolders)
               {
                  filter |= TreeFilters.NetworkFolders;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.HostSystems)
               {
                  filter |= TreeFilters.HostSystems;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.VirtualMachines)
               {
                  filter |= TreeFilters.VirtualMachines;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.ComputeResources)
               {
                  filter |= TreeFilters.ComputeResources;
               }
                else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.ResourcePools)
                {
                    filter |= TreeFilters.ResourcePools;
                }
                else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.VirtualApps)
                {
                    filter |= TreeFilters.VirtualApps;
                }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.Datastores)
               {
                  filter |= TreeFilters.Datastores;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.Networks)
               {
                  filter |= TreeFilters.Networks;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.Templates)
               {
                  filter |= TreeFilters.Templates;
               }
               else if (mTreeFilter[i] == EvteTo.VIClient.Plugins.InventoryViewFilters.DatacenterFolders)
               {
                  filter |= TreeFilters.DatacenterFolders;
               }
            }
            // The filter is applied before RefreshTree so that the redraw uses the new flags.
            mNavView.SetTreeFilter(filter);
            mNavView.RefreshTree();
         }
      }
   }
}
