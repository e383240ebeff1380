/*
 * Static helpers for the storage pod UI. They format an optional integer, turn an interval given
 * in days, hours or minutes into minutes, spot storage DRS actions that move disks, and clamp a
 * NumericUpDown to a range. They also sort datastores, hosts and clusters into fully or partially
 * connected to a pod. ConvertToHostSystemArray produces the host list that
 * GetDatastoreConnectionStatus checks against the pod's hosts, and
 * GetHostsAndClustersConnectionStatus calls ClusterFullyConnectedToDatastoresInPod to decide
 * whether a cluster can stand in for its hosts. Default, limit and localized status values are
 * public static fields.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;

namespace VpxClient.StoragePod
{
   public class Util
   {
      /// <summary>
      /// For example, 5 gives "5" and null gives an empty string instead of throwing.
      /// </summary>
      public static string FormatNullableInt(int? value)
      {
	  	// if there is a real value show it, otherwise leave the text empty
         if (value.HasValue)
         {
            return value.ToString();
         }
         return string.Empty;
      }


      /// <summary>
      /// unit is the int value of DateTimeUnits. For example, 2 with Days gives 2 * 1440 = 2880,
      /// and 8 with Hours gives 480. Minutes, or any other unit value, returns value unchanged.
      /// </summary>
      public static int ConvertTimeIntoMinutes(int value, int unit)
      {
         switch (unit)
         {
            case (int)DateTimeUnits.Days:
               value = (value*DAY_IN_MINUTES);
               break;
            case (int)DateTimeUnits.Hours:
               value = (value*HOURS_IN_MINUTES);
               break;
         }
         return value;
      }

      /// <summary>
      /// Returns true only for a migration or placement action whose RelocateSpec holds at least
      /// one disk. Any other action type, a missing spec or an empty disk list gives false.
      /// </summary>
      public static bool IsDiskMigrationOrPlacementAction(Vmomi.Cluster.Action action)
      {
         bool isMigrationAction = false;
         if (action is Vmomi.StorageDrs.StorageMigrationAction)
         {
            Vmomi.StorageDrs.StorageMigrationAction storageMigrationAction = action as Vmomi.StorageDrs.StorageMigrationAction;
            // The && chain short-circuits, so Disk is read only when RelocateSpec exists, and
            // Count only when Disk is non-null.
            isMigrationAction = storageMigrationAction.RelocateSpec != null &&
               storageMigrationAction.RelocateSpec.Disk != null &&
               (storageMigrationAction.RelocateSpec.Disk as ArrayObject).Count > 0;
         }
         else if (action is Vmomi.StorageDrs.StoragePlacementAction)
         {
            Vmomi.StorageDrs.StoragePlacementAction storagePlacementAction = action as Vmomi.StorageDrs.StoragePlacementAction;
            isMigrationAction = storagePlacementAction.RelocateSpec != null &&
                                storagePlacementAction.RelocateSpec.Disk != null &&
                                (storagePlacementAction.RelocateSpec.Disk as ArrayObject).Count > 0;
         }
         return isMigrationAction;
      }

      public const string DEFAULTVMBEHAVIOR_FULLY = "automated";
      public const string DEFAULTVMBEHAVIOR_MANUAL = "manual";

      /// <summary>
      /// Pulls an out-of-range Value back to the nearest bound. For example, with min 5 and max
      /// 100, a value of 150 becomes 100. Blank text with an in-range Value enters the outer block
      /// but matches neither branch, so the control is left unchanged.
      /// </summary>
      public static void ValidateNumericValueInRange(NumericUpDown spin, decimal min, decimal max)
      {
         string text = spin.Text.Trim();
         if ((text.Length == 0) || spin.Value < min || spin.Value > max)
         {
            if (spin.Value < min)
            {
               spin.Value = min;
            }
            else if (spin.Value > max)
            {
               spin.Value = max;
            }
         }
      }
      /// <summary>
      /// Each setting has a min, max and default, and the default lies inside its range: 80 in
      /// 50..100 here, 5 in 1..50 below.
      /// </summary>
      public static int SPACE_UTILIZATION_DEFAULT_MIN = 50;
      public static int SPACE_UTILIZATION_DEFAULT_MAX = 100;
      public static int SPACE_UTILIZATION_DEFAULT = 80;
      public static int MIN_SPACE_UTILIZATION_DEFAULT_MIN = 1;
      public static int MIN_SPACE_UTILIZATION_DEFAULT_MAX = 50;
      public static int MIN_SPACE_UTILIZATION_DEFAULT = 5;
      /// <summary>
      /// The latency default of 15 lies in 5..100.
      /// </summary>
      public static int IO_LATENCY_TRESHOLD_MAX = 100;
      public static int IO_LATENCY_TRESHOLD_MIN = 5;
      public static int IO_LATENCY_TRESHOLD_DEFAULT = 15;
      /// <summary>
      /// Interval limits are in minutes: 43200 = 30 * DAY_IN_MINUTES and 60 = one hour.
      /// </summary>
      public static int LOAD_BALANCE_INTERVAL_MAX = 43200; // 30 days
      public static int LOAD_BALANCE_INTERVAL_MIN = 60; // 1 hour
      /// <summary>
      /// 480 equals LOAD_BALANCE_INTERVAL_DEFAULT_HOURS * HOURS_IN_MINUTES (8 * 60), so these two
      /// defaults must change together.
      /// </summary>
      public static int LOAD_BALANCE_INTERVAL_DEFAULT_MINUTES = 480; //  8 hours in minutes
      public static int LOAD_BALANCE_INTERVAL_DEFAULT_HOURS = 8; // 8 hours
      public static int LOAD_BALANCE_INTERVAL_DEFAULT_DAYS = 1;
      /// <summary>
      /// These are the factors ConvertTimeIntoMinutes multiplies by, and DAY_IN_MINUTES =
      /// DAY_IN_HOURS * HOURS_IN_MINUTES.
      /// </summary>
      public static int DAY_IN_MINUTES = 1440;
      public static int DAY_IN_HOURS = 24;
      public static int HOURS_IN_MINUTES = 60;

      /// <summary>
      /// The imbalance default of 5 lies in 1..25.
      /// </summary>
      public static int IO_IMBALANCE_THRESHOLD_DEFAULT = 5;
      public static int IO_IMBALANCE_THRESHOLD_MIN = 1;
      public static int IO_IMBALANCE_THRESHOLD_MAX = 25;


      /// <summary>
      /// The resource lookups run once, during static initialization of Util, not on each call.
      /// </summary>
      public static string DATASTORE_FULLY_CONNECTED = VpxClient.Common.Localization.Resource.GetString("Pod.Datastore.FullyConnected");
      public static string DATASTORE_PARTIALLY_CONNECTED = VpxClient.Common.Localization.Resource.GetString("Pod.Datastore.PartiallyConnected");
      public static string HOST_FULLY_CONNECTED = VpxClient.Common.Localization.Resource.GetString("Pod.Host.FullyConnected");
      public static string HOST_PARTIALLY_CONNECTED = VpxClient.Common.Localization.Resource.GetString("Pod.Host.PartiallyConnected");

       /// <summary>
       /// The ordinals 0, 1 and 2 are what ConvertTimeIntoMinutes compares its int unit against, so
       /// reordering the members changes conversions.
       /// </summary>
       public enum DateTimeUnits
       {
           Minutes,
           Hours,
           Days,
       };

      /// <summary>
      /// Fully connected only when every pod host appears in the datastore's host list. Extra
      /// datastore hosts outside the pod don't matter. For example, pod hosts {A,B} with datastore
      /// hosts {A} gives partially connected.
      /// </summary>
      public static string GetDatastoreConnectionStatus(ArrayObject hostsConnectedToDatastore, ArrayObject hostsConnectedToPod)
      {
         string status = DATASTORE_FULLY_CONNECTED;

         // A null list, as ConvertToHostSystemArray returns for a null mount array, counts as
         // partially connected.
         if (hostsConnectedToDatastore == null) // DS is not connected to any hosts
         {
            status = DATASTORE_PARTIALLY_CONNECTED;
            return status;
         }

         // The loop keeps scanning after a mismatch, but once the status is set to partial it
         // never goes back.
         foreach (Vmomi.HostSystem host in hostsConnectedToPod)
         {
            if (hostsConnectedToDatastore.Contains(host) == false)
            {
               status = DATASTORE_PARTIALLY_CONNECTED;
            }
         }
         return status;
      }

      /// <summary>
      /// Takes each mount entry's Key host, in order, into an array sized to the mount count.
      /// </summary>
      public static ArrayObject ConvertToHostSystemArray(Vmomi.Datastore.HostMountArray hosts)
      {
         if (hosts == null)
         {
            return null;
         }

         Vmomi.HostSystemArray hsys = new Vmomi.HostSystemArray(hosts.Count);
         foreach (Vmomi.Datastore.HostMount hostMount in hosts)
         {
            Vmomi.HostSystem host = hostMount.Key;
            hsys.Append(host);
         }

         return hsys;
      }

      /// <summary>
      /// Both out lists are created before the null check, so callers always get lists, empty when
      /// datastoresConnectedToPod is null.
      /// </summary>
      public static void GetHostsAndClustersConnectionStatus(Vmomi.ManagedEntityArray datastoresConnectedToPod, Dictionary<Vmomi.HostSystem, IList<Vmomi.Datastore>> hostsInfoDictionary, out ArrayList fullyConnected, out ArrayList partiallyConnected)
      {
         fullyConnected = new ArrayList();
         partiallyConnected = new ArrayList();

         if (datastoresConnectedToPod == null)
         {
            return;
         }

         // Create list of fully connected and partially connected hosts
         foreach (Vmomi.HostSystem host in hostsInfoDictionary.Keys)
         {
            // The `as` cast yields null unless the value is a List<Datastore>, and such a host is
            // treated as partially connected.
            List<Vmomi.Datastore> hostConnectedToDatastores = hostsInfoDictionary[host] as List<Vmomi.Datastore>;
            if (hostConnectedToDatastores == null)
            {
               partiallyConnected.Add(host);
               continue;
            }

            // now compute partially connected and fully connected hosts
            List<Vmomi.Datastore> connToDSInPod = new List<Vmomi.Datastore>();
            foreach (Vmomi.Datastore ds in hostConnectedToDatastores)
            {
               if (datastoresConnectedToPod.Contains(ds))
               {
                  connToDSInPod.Add(ds);
               }
            }

            // Counts how many pod datastores the host sees. For example, if the pod has 3
            // datastores and the host sees 2 of them, the host is partially connected. A host that
            // sees none of them goes into neither list.
            if (connToDSInPod.Count == datastoresConnectedToPod.Count) // Fully Connected
            {
               fullyConnected.Add(host);
            }
            else if (connToDSInPod.Count > 0) // Partially Connected
            {
               //If host is a part of cluster, show the cluster in the UI
               Vmomi.ManagedEntity hostParent = host.Service.Inventory.ComputeResourceFor[host];
               if (hostParent is Vmomi.ClusterComputeResource)
               {
                  if (partiallyConnected.Contains(hostParent) == false)
                  {
                     partiallyConnected.Add(hostParent);
                  }
               }
               else
               {
                  partiallyConnected.Add(host);
               }
            }
         }

         //determine whether the cluster is fully connected
            ArrayList finalFullyConnected = new ArrayList();
            // Second pass: a fully connected clustered host is replaced by its cluster, which
            // counts as fully connected only if all its child hosts passed the first pass.
            // Otherwise the cluster joins the partial list and the host itself appears in neither
            // list. For example, a cluster with A fully and B partially connected is listed only
            // as partial.
            foreach (Vmomi.HostSystem host in fullyConnected)
            {
                Vmomi.ManagedEntity parent = host.Service.Inventory.ComputeResourceFor[host];
                if (parent is Vmomi.ClusterComputeResource)
                {
                    if (ClusterFullyConnectedToDatastoresInPod(parent, fullyConnected))
                    {
                        if (finalFullyConnected.Contains(parent) == false)
                        {
                            finalFullyConnected.Add(parent);
                        }
                    }
                    else
                    {
                        //If the cluster is partially connected, the cluster must be displayed in the partially connected list
                        if (partiallyConnected.Contains(parent) == false)
                        {
                            partiallyConnected.Add(parent);
                        }
                    }
                }
                else
                {
                    finalFullyConnected.Add(host);
                }
            }
            // The out list now holds standalone hosts and fully connected clusters.
            fullyConnected = finalFullyConnected;
      }

      /// <summary>
      /// determine the cluster will have all its hosts fully connected to the pod
      /// </summary>
      /// <param name="hostsConnToDatastore">host which are connected to pod (along with some additional datastores)</param>
      /// <returns>true if all hosts are connected, flase otherwise</returns>
      private static bool ClusterFullyConnectedToDatastoresInPod(Vmomi.ManagedEntity cluster, IList hostsConnToDatastore)
      {
         // hostsConnToDatastore is the first-pass list of fully connected hosts. A null or empty
         // child list gives false. The loop has no early exit, but any missing host makes the
         // result false.
         bool fullyConnected = true;

         IList<Vmomi.HostSystem> childHosts = VmomiSupport.Inventory.Utils.ChildrenOfType<Vmomi.HostSystem>(cluster);
         if (childHosts == null || childHosts.Count == 0)
         {
            fullyConnected = false;    //Empty cluster
         }
         else
         {
            foreach (Vmomi.HostSystem host in childHosts)
            {
               if (hostsConnToDatastore.Contains(host) == false)
               {
                  fullyConnected = false;
               }
            }
         }
         return fullyConnected;
      }
   }
}
