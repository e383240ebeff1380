/*
 * Builds a per-host view of DPM settings for every host under a cluster. Each entry pairs an
 * automation level, taken from matching DpmHostConfigInfos entries, with the outcome of that
 * host's most recent exit-standby event. Cluster and DpmHostConfigInfos must be set before
 * Initialize runs or Hosts is first read. After that the array is cached, and later changes to
 * those properties are not reflected. SetBehaviorForHost edits the cached levels in place.
 * DPMHostInfo and its nested StandbyHostInfo only hold the values.
 */
using System;
using System.Collections.Generic;
using Vmomi;
using Vmomi.Event;
using VmomiSupport.Inventory;
using Vmomi.Cluster;
using VmomiSupport;
using QuabeVia;
using VpxClient.Common.Util;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
   class IClusterDpmHostsEditorImpl : IClusterDpmHostsEditor
   {
      private ClusterComputeResource mCluster;
      private bool mInitialized = false;

      /// <summary>
      /// Starts empty so that Hosts and the lookups work on an empty cluster or before Initialize.
      /// </summary>
      private DPMHostInfo[] mHosts = new DPMHostInfo[0];

      private DpmHostConfigInfoArray mDpmHostConfigInfos = new DpmHostConfigInfoArray();

      public IClusterDpmHostsEditorImpl()
      {
      }

      public DpmHostConfigInfoArray DpmHostConfigInfos
      {
         get { return mDpmHostConfigInfos; }
         set { mDpmHostConfigInfos = value; }
      }

      public ClusterComputeResource Cluster
      {
         get { return mCluster; }
         set { mCluster = value; }
      }

      // For now, the only use case we have is for us to display data
      // grid contents based on some user input.
      // If we decide to allow users to change DPM settings on a per host basis
      // in this editor, then the backing data structures need to go away and 
      // become something the user explicitly invokes. For now the editor
      // always saves the data user has entered last.
      public void Initialize()
      {
         if (mInitialized)
         {
            return;
         }

         // The hosts are copied into a HostSystemArray because the event query takes that type.
         ICollection<HostSystem> hosts = Utils.AllDescendentsOfType<HostSystem>(this.mCluster);
         HostSystemArray hostSystemArray = new HostSystemArray();
         foreach (HostSystem host in hosts)
         {
            hostSystemArray.Append(host);
         }
         
         if (hostSystemArray != null && hostSystemArray.Count > 0)
         {
            // When the Drs release feature is off, this stays null and every host gets a null
            // standby record.
            EventArray powerOnEvents = null;
            if (VpxClient.Common.ReleaseFeatures.Drs)
            {
               powerOnEvents = Events.GetLastTimeExitStandbyEvents(hostSystemArray, ((ManagedObject)mCluster).Service.ServiceInstanceContent.EventManager);
            }            
            

            // There is one entry per host, in the order of hostSystemArray. An empty cluster
            // leaves the empty array in place but still sets mInitialized.
            mHosts = new DPMHostInfo[hostSystemArray.Count];
            int i = 0;
            foreach (HostSystem host in hostSystemArray)
            {
               DpmAutomation.Level level = GetAutomationLevelForHost(host, mDpmHostConfigInfos);
               DPMHostInfo.StandbyHostInfo lastStandby = GetLastExitStandbyForHost(host, powerOnEvents);
               mHosts[i++] = new DPMHostInfo(host, level, lastStandby);
            }
         }
         mInitialized = true;
      }

      private DPMHostInfo.StandbyHostInfo GetLastExitStandbyForHost(HostSystem host, EventArray events)
      {
         if (null == host || null == events)
         {
            return null;
         }

         // Only the newest exit-standby event for this host is used. Its CreatedTime becomes the
         // date, and IsEventExitStandbySuccess decides Succeeded.
         Vmomi.Event.Event mostRecentExitStandbyForHost = Events.GetMostRecentEvent(events, host);
         if (null != mostRecentExitStandbyForHost)
         {
            if (Events.IsEventExitStandbySuccess(mostRecentExitStandbyForHost))
            {
               return new DPMHostInfo.StandbyHostInfo(mostRecentExitStandbyForHost.CreatedTime, true);
            }
            else
            {
               return new DPMHostInfo.StandbyHostInfo(mostRecentExitStandbyForHost.CreatedTime, false);
            }
         }

         return null;
      }

      /// <summary>
      /// This is a linear search, and the first entry whose Key matches wins. A host with no entry
      /// gets Default. For example, Enabled unset with Behavior manual gives Manual, and Enabled
      /// false gives Disabled whatever Behavior holds.
      /// </summary>
      private DpmAutomation.Level GetAutomationLevelForHost(HostSystem host, DpmHostConfigInfoArray hostInfoArr)
      {
         foreach (DpmHostConfigInfo hostConfig in hostInfoArr)
         {
            if (hostConfig.Key == host)
            {
               // An unset Enabled flag counts as enabled, as in DpmAutomation.EnumFromDpmBehavior;
               // with no behavior either, the entry follows the cluster default.
               if (!hostConfig.Enabled.HasValue && !hostConfig.Behavior.HasValue)
               {
                  return DpmAutomation.Level.Default;
               }
               if (hostConfig.Enabled != false)
               {
                  if (hostConfig.Behavior == DpmConfigInfo.DpmBehavior.automated)
                  {
                     return DpmAutomation.Level.Automated;
                  }
                  else if (hostConfig.Behavior == DpmConfigInfo.DpmBehavior.manual)
                  {
                     return DpmAutomation.Level.Manual;
                  }
                  else
                  {
                     // Enabled true with no behavior has no matching level, so debug builds assert
                     // and all builds return Default.
                     VpxDebug.Assert(false, "A host has DPM enabled, but has a default value.");
                     return DpmAutomation.Level.Default;
                  }
               }
               else
               {
                  return DpmAutomation.Level.Disabled;
               }
            }
         }
         return DpmAutomation.Level.Default;
      }

      public DPMHostInfo[] Hosts
      {
         get
         {
            // The first read triggers Initialize, which is why Cluster must already be set.
            if (!mInitialized)
            {
               Initialize();
            }
            return mHosts;
         }
      }

      /// <summary>
      /// Before Initialize, mHosts is empty and this returns null.
      /// </summary>
      public DPMHostInfo.StandbyHostInfo GetStandbyInfoForHost(HostSystem host)
      {
         foreach (DPMHostInfo hostInfo in mHosts)
         {
            if (hostInfo.Host == host)
            {
               return hostInfo.LastTimeExitedStandby;
            }
         }
         return null;
      }

      /// <summary>
      /// Every cached entry whose Host equals the Key is updated, and a host that is not in the
      /// cache is ignored. DpmHostConfigInfos itself is left unchanged. Unlike
      /// GetAutomationLevelForHost, this goes through EnumFromDpmBehavior, so Enabled true with no
      /// Behavior throws an ApplicationException instead of giving Default.
      /// </summary>
      public void SetBehaviorForHost(DpmHostConfigInfo host)
      {
         foreach (DPMHostInfo hostInfo in mHosts)
         {
            if (hostInfo.Host == host.Key)
            {
               hostInfo.AutomationLevel = DpmAutomation.EnumFromDpmBehavior(host.Behavior, host.Enabled);
            }
         }
      }
   };

   /// <summary>
   /// Holds one host's row. The parameterless constructor leaves the host null, the level Default
   /// and no standby record.
   /// </summary>
   public class DPMHostInfo
   {
      private HostSystem mHost;

      private DpmAutomation.Level mAutomationLevel = DpmAutomation.Level.Default;

      /// <summary>
      /// Stays null when no exit-standby event was found or events were not queried.
      /// </summary>
      private StandbyHostInfo mLastTimeExitedStandby = null;

      public DPMHostInfo()
      {
      }

      public DPMHostInfo(HostSystem host, DpmAutomation.Level level, StandbyHostInfo lastStandby)
      {
         mHost = host;
         mAutomationLevel = level;
         mLastTimeExitedStandby = lastStandby;
      }

      public HostSystem Host
      {
         get { return mHost; }
         set { mHost = value; }
      }

      public DpmAutomation.Level AutomationLevel
      {
         get { return mAutomationLevel; }
         set { mAutomationLevel = value; }
      }

      public StandbyHostInfo LastTimeExitedStandby
      {
         get { return mLastTimeExitedStandby; }
         set { mLastTimeExitedStandby = value; }
      }

      /// <summary>
      /// Records the creation time of the latest exit-standby event and whether that attempt
      /// succeeded.
      /// </summary>
      public class StandbyHostInfo
      {
         public StandbyHostInfo(DateTime date, bool succeeded)
         {
            mDate = date;
            mSucceeded = succeeded;
         }

         private DateTime mDate;

         public DateTime Date
         {
            get { return mDate; }
            set { mDate = value; }
         }

         private bool mSucceeded;

         public bool Succeeded
         {
            get { return mSucceeded; }
            set { mSucceeded = value; }
         }
      };
   };
}
