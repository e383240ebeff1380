/*
 * String keys of the kind taken by Inventory.NavigateTo's key argument, grouped by object kind;
 * several field names differ from their values.
 */
using System;

namespace EvteTo.VIClient.Plugins2
{
   public class NavigationKeys
   {
      public static String Summary = "Summary";
      public static String ResourceAllocation = "ResourceAllocation";
      public static String Performance = "Performance";
      public static String TaskAndEvents = "TaskAndEvents";
      public static String Alarms = "Alarms";
      public static String Console = "Console";
      public static String Permissions = "Acl";
      public static String Maps = "Maps";

      // Host Keys
      public static String HostSummary = "HostSummary";
      public static String VirtualMachines = "VirtualMachines";
      public static String Configuration = "HostConfig";

      // Cluster Keys
      public static String ClusterSummary = "Summary";
      public static String Hosts = "Hosts";

      // Datacenter Keys
      public static String DatacenterSummary = "FarmSummary";
      public static String Clusters = "Clusters";

      // Next level Keys
      public static String Datacenters = "Datacenter";
      public static String Datastores = "Datastore";
      public static String Networks = "Network";
   }
}
