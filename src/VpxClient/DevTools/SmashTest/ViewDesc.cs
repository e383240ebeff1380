/*
 * Builds fixed lists that pair a display label with a ViewID, split into inventory views and home
 * views. The constructor is private, so these two static properties are the only source of
 * ViewDesc instances. Each read builds a new array of new instances, so a caller can reorder or
 * change the returned array without affecting later reads.
 */
using System;
using System.Collections.Generic;
using EvteTo.CustomControls;
using QuabeVia;
using QuabeVia.Soap;

namespace VpxClient.DevTools.SmashTest
{
   internal class ViewDesc
   {
      #region Public Members

      /// <summary>
      /// Label shown for the view. Like ID, it is readonly and set only once, in the constructor.
      /// </summary>
      public readonly string Description;
      public readonly ViewID ID;

      #endregion Public Members
      #region Private Members     

      private ViewDesc(string description, ViewID id)
      {
         Description = description;
         ID = id;
      }

      public static ViewDesc[] InventoryViews
      {
         get
         {
            // A list is used so the Alarms entry can be inserted between the two fixed groups only
            // when that feature is on.
            List<ViewDesc> views = new List<ViewDesc>();
            views.AddRange(new ViewDesc[] {
               new ViewDesc("Started", ViewID.Started),
               new ViewDesc("DCs", ViewID.NewMainDatacenters),
               new ViewDesc("VMs", ViewID.VMViewInventory),
               new ViewDesc("Hosts", ViewID.HostView),
               new ViewDesc("Tasks & Events", ViewID.Events)});
            // The flag is checked on every read, so the array has 15 entries when Alarms is
            // enabled (5 + 1 + 9) and 14 when it is not, with Alarms placed right after "Tasks &
            // Events".
            if (VpxClient.Common.ReleaseFeatures.Alarms)
            {
               views.Add(new ViewDesc("Alarms", ViewID.MainAlarmsCore));
            }
            views.AddRange(new ViewDesc[] {
               new ViewDesc("Permissions", ViewID.MainPermissions),
               new ViewDesc("Maps", ViewID.MainNetworkMap),
               new ViewDesc("IP Pools", ViewID.IPPools),
               new ViewDesc("Performance", ViewID.VMOverview),
               new ViewDesc("Res. Allocation", ViewID.NewResourceAllocation),
               new ViewDesc("Profiles", ViewID.Profiles),
               new ViewDesc("Host Summary", ViewID.MainHostsSummary),
               new ViewDesc("Configuration", ViewID.MainDatastoresConfiguration),
               new ViewDesc("Console", ViewID.RemoteConsole)});

            return views.ToArray();
         }
      }

      /// <summary>
      /// This list always has 16 entries and nothing conditional. Its "Maps" entry uses the same
      /// ViewID.MainNetworkMap as the inventory list, so the two lists share that view.
      /// </summary>
      public static ViewDesc[] HomeViews
      {
         get
         {
            return new ViewDesc[]{
            new ViewDesc("Home", ViewID.Home),
            new ViewDesc("Host And Clusters", ViewID.HostsAndClustersView),
            new ViewDesc("VMs And Templates", ViewID.VMsAndTemplatesView),
            new ViewDesc("Datastores", ViewID.DatastoresView),
            new ViewDesc("Networks", ViewID.NetworkView),
            new ViewDesc("Roles", ViewID.RolesView),
            new ViewDesc("Sessions", ViewID.SessionsView),
            new ViewDesc("Licensing", ViewID.LicensingView),
            new ViewDesc("System Logs", ViewID.Logs),
            new ViewDesc("ScheduledTasks", ViewID.MainScheduledTasks),
            new ViewDesc("Events", ViewID.DiagnosticsEvents),
            new ViewDesc("Maps", ViewID.MainNetworkMap),
            new ViewDesc("Host Profiles", ViewID.HostProfilesView),
            new ViewDesc("Cust. Spec Manager", ViewID.CustomizationSpecView),
            new ViewDesc("Library", ViewID.ContentLibraryView),
            new ViewDesc("Search", ViewID.SearchView)};
         }
      }

      #endregion Private Members

   }
}
