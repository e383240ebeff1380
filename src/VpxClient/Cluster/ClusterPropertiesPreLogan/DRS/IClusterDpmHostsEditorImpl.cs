/*
 * Gathers DPM state for each host in a cluster. DPMHostInfo holds one host, its automation level
 * and the result of its last exit from standby. Initialize reads the cluster's hosts and, when
 * ReleaseFeatures.Drs is on, fetches exit-standby events from the event manager. For each host it
 * then looks up the host's level in the config array and finds its most recent event. Hosts
 * exposes the resulting array, and GetStandbyInfoForHost searches it. If the cluster has no hosts,
 * the array from before is kept, which is empty if Initialize has never filled it.
 */
using System;

using VpxClient.Common;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
   public class DPMHostInfo
   {
      public DPMHostInfo(Vmomi.HostSystem host, DpmAutomation.Level level, StandbyHostInfo lastStandby)
      {
         mHost = host;
         mAutomationLevel = level;
         mLastTimeExitedStandby = lastStandby;
      }

      /// <summary>
      /// The time a host last left standby and whether that attempt succeeded.
      /// </summary>
      public class StandbyHostInfo
      {
         public StandbyHostInfo(System.DateTime date, bool succeeded)
         {
            mDate = date;
            mSucceeded = succeeded;
         }

         public System.DateTime Date
         {
            get { return mDate; }
            set { mDate = value; }
         }

         public bool Succeeded 
         {
            get { return mSucceeded; }
            set { mSucceeded = value; }
         }

         private System.DateTime mDate;
         private bool mSucceeded;
      }

      //
      // Methods
      //

      public DPMHostInfo()
      {
      }

      //
      // Properties
      //

      public Vmomi.HostSystem Host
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

      //
      // Data
      //

      private Vmomi.HostSystem mHost;
      /// <summary>
      /// A host built with the parameterless constructor inherits the cluster default.
      /// </summary>
      private DpmAutomation.Level mAutomationLevel = DpmAutomation.Level.Default;
      private StandbyHostInfo mLastTimeExitedStandby;
   }

   internal class IClusterDpmHostsEditorImpl : IClusterDpmHostsEditor 
   {
      /// <summary>
      /// Starts empty so that Hosts and GetStandbyInfoForHost work before Initialize runs.
      /// </summary>
      private DPMHostInfo[] mHosts = new DPMHostInfo[0];

      public IClusterDpmHostsEditorImpl() : base() 
      {
      }

      public void Initialize(Vmomi.Cluster.DpmHostConfigInfoArray hostInfoArr, Vmomi.ClusterComputeResource cluster) 
      {
         // cluster is dereferenced directly here, so it must not be null.
         Vmomi.HostSystemArray hosts = cluster.GetHost();
         if(null != hosts && hosts.Count > 0)
         {            
            Vmomi.Event.EventArray lastTimeExitStandbyEvents = null;
   			// When the feature is off, events stays null and every host gets null standby info.
   			if( ReleaseFeatures.Drs)
            {
               lastTimeExitStandbyEvents = Common.Util.Events.GetLastTimeExitStandbyEvents (hosts, cluster.Service.ServiceInstanceContent.EventManager);
            }
            // Sized to the host count and filled in enumeration order, so each entry's position
            // matches the cluster's host order.
            mHosts = new DPMHostInfo[hosts.Count];            
            int count= 0;
            foreach (Vmomi.HostSystem host in hosts) 
            {
               DpmAutomation.Level level = GetAutomationLevelForHost (host, hostInfoArr);
               DPMHostInfo.StandbyHostInfo lastStandby = GetLastExitStandbyForHost (host, lastTimeExitStandbyEvents);
               mHosts[count++] = new DPMHostInfo (host, level, lastStandby);
            }            
         }
      }

     private DPMHostInfo.StandbyHostInfo GetLastExitStandbyForHost(Vmomi.HostSystem host, Vmomi.Event.EventArray events) 
     {
        // A null result means no exit-standby information is known for the host.
        if (null == host || null == events) 
        {
           return null;
        }
        // Only this host's most recent event counts. The two branches below differ only in the
        // succeeded flag.
        Vmomi.Event.Event lastEvent = Common.Util.Events.GetMostRecentEvent (events, host);
        if (null != lastEvent) 
        {
           bool succeeded = Common.Util.Events.IsEventExitStandbySuccess (lastEvent);
           if (succeeded) 
           {
              return new DPMHostInfo.StandbyHostInfo (lastEvent.CreatedTime, true);
           } 
           else 
           {
              return new DPMHostInfo.StandbyHostInfo (lastEvent.CreatedTime, false);
           }
        }         
        return null;
     }

     /// <summary>
     /// Scans the config array for each host, and the first entry whose Key matches wins. A host
     /// with no entry inherits the default.
     /// </summary>
     private DpmAutomation.Level GetAutomationLevelForHost(Vmomi.HostSystem host, Vmomi.Cluster.DpmHostConfigInfoArray hostInfoArr) 
     {
        foreach (Vmomi.Cluster.DpmHostConfigInfo hci in hostInfoArr) 
        {
           if (hci.Key == host )
           {
              // An unset Enabled flag counts as enabled, as in DpmAutomation.EnumFromDpmBehavior;
              // with no behavior either, the entry follows the group default.
              if (!hci.Enabled.HasValue && !hci.Behavior.HasValue)
              {
                 return DpmAutomation.Level.Default;
              }
              // A null Enabled counts as enabled. For example, Enabled null with Behavior manual
              // gives Manual, and Enabled false gives Disabled whatever Behavior is.
              if (hci.Enabled != false) 
              {
                 if (hci.Behavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated) 
                 {
                    return DpmAutomation.Level.Automated;
                 } 
                 else if (hci.Behavior == Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual) 
                 {
                    return DpmAutomation.Level.Manual;
                 }
                 // A behavior that is enabled but neither automated nor manual falls back to
                 // Default after the assert.
                 VpxDebug.Assert (false, "A host has DPM enabled, but has a default value.");
                 return DpmAutomation.Level.Default;
              } 
              else 
              {
                 return DpmAutomation.Level.Disabled;
              }
           }
        }
        // still by default = inherit
        return DpmAutomation.Level.Default;
     }

      //
      // Properties
      //
      public DPMHostInfo[] Hosts
      {
         get 
         {
            return mHosts;
         }
      }

      /// <summary>
      /// Matches hosts with ==. Returns null when the host is not listed or had no exit event.
      /// </summary>
      public DPMHostInfo.StandbyHostInfo GetStandbyInfoForHost(Vmomi.HostSystem host)
      {
         foreach (DPMHostInfo tmpHost in mHosts) 
         {
            if (tmpHost.Host == host) 
            {
               return tmpHost.LastTimeExitedStandby;
            }
         }
         return null;
      }
   }
}
