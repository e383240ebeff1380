/*
 * Holds the data behind a hosts-and-clusters view. HostsAndClustersData wraps a managed entity
 * together with its name, connection status, space figures and a list of HostData. HostData holds
 * one host's name, its datastore connection count and a details string. That string is built once
 * in the HostData constructor from the names of the missing datastores, so later changes to that
 * list are not reflected. ChildrenListViewEx turns HostData objects into rows.
 */
using System;
using System.Collections.Generic;

namespace VpxClient.StoragePod.HostAndClusters
{
   public class HostsAndClustersData
   {
      #region Fields
      
      private Vmomi.ManagedEntity mManagedEntity;
      private string mName;
      private string mConnectionStatus;
      private long mAllocatedSpace;
      private long mUsedSpace;
      private IList<HostData> mHostList;

      #endregion

      #region Constructors

      public HostsAndClustersData(Vmomi.ManagedEntity managedEntity)
      {
         VpxDebug.Assert(managedEntity != null);

         mManagedEntity = managedEntity;
         mHostList = new List<HostData>();
      }

      #endregion

      public string Name
      {
         get { return mName; }
         set { mName = value; }
      }

      public string ConnectionStatus
      {
         get { return mConnectionStatus; }
         set { mConnectionStatus = value; }
      }

      public long AllocatedSpace
      {
         get { return mAllocatedSpace; }
         set { mAllocatedSpace = value; }
      }

      public long UsedSpace
      {
         get { return mUsedSpace; }
         set { mUsedSpace = value; }
      }

      /// <summary>
      /// True only when the wrapped entity is a ClusterComputeResource; any other entity type gives
      /// false.
      /// </summary>
      public bool IsCluster
      {
         get { return mManagedEntity is Vmomi.ClusterComputeResource; }
      }

      /// <summary>
      /// There is no setter; entries are added through AddHost. The returned IList is the live
      /// list, so callers can also change it directly.
      /// </summary>
      public IList<HostData> HostList
      {
         get { return mHostList; }
      }

      public void AddHost(HostData hostData)
      {
         mHostList.Add(hostData);
      }
   }

   public class HostData
   {
      #region Fields
      
      private int mDsConnectionsCount;
      private string mHostName;
      private string mConectionDetails;


      #endregion

      /// <summary>
      /// missingDsConnections is read here to build the details text, so it must not be null when
      /// this constructor runs.
      /// </summary>
      public HostData(string host, int dsConnectionCount, IList<string> missingDsConnections)
      {
         VpxDebug.Assert(host != null);
         VpxDebug.Assert(missingDsConnections != null);

         mHostName = host;
         mConectionDetails = GenerateMisstingDsConnectionsString(missingDsConnections);
         mDsConnectionsCount = dsConnectionCount;
      }

      public string Name
      {
         get { return mHostName; }
      }

      public int DatastoreConnections
      {
         get { return mDsConnectionsCount; }
      }

      public string ConectionDetails
      {
         get { return mConectionDetails; }
      }

      /// <summary>
      /// For example, no missing datastores gives the all-connected text. ["ds1"] gives
      /// MissingConnection formatted with ds1. ["ds1","ds2","ds3"] gives that same first text, then
      /// AdditionalMissingConnection formatted with ds2 and then with ds3. These are appended with
      /// no separator, so any separator has to come from the resource string.
      /// </summary>
      private string GenerateMisstingDsConnectionsString(IList<string> dsConnections)
      {
         string missingConnections;      
         
         switch (dsConnections.Count)
         {
            case 0:
               missingConnections = Common.Localization.Resource.GetString("HostsAndClustersData.HostData.AllDatastoresConnected");               
               break;
            
            case 1:
               missingConnections = string.Format(Common.Localization.Resource.GetString("HostsAndClustersData.HostData.MissingConnection"),dsConnections[0]);
               break;
            
            // Starts with the same first-entry text as the single-entry case, then appends one
            // additional-entry text for each remaining name, in list order.
            default:
               missingConnections = string.Format(Common.Localization.Resource.GetString("HostsAndClustersData.HostData.MissingConnection"), dsConnections[0]);
               System.Text.StringBuilder sb = new System.Text.StringBuilder(missingConnections);
               for (int index = 1; index < dsConnections.Count; index++)
               {
                  sb.Append(string.Format(Common.Localization.Resource.GetString("HostsAndClustersData.HostData.AdditionalMissingConnection"), dsConnections[index]));
               }
               missingConnections = sb.ToString();
               break;
         }

         return missingConnections;
      }
   }
}
