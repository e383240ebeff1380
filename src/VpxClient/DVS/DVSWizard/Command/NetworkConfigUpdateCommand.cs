using System;
using System.Collections.Generic;
using Vmomi;
using Vmomi.Dvs;
using Vmomi.Host;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.DVS.DVSWizard.Command
{
   /// <summary>
   /// A command that updates network infrastructure on a specified host.
   /// </summary>
   internal class NetworkConfigUpdateCommand : IDvsUpdateCommand
   {
      /// <summary>
      /// Changes one host's network config in modify mode. Deferred uplink keys are filled in from
      /// the args of the parent command before the update is sent.
      /// </summary>
      private readonly NetworkConfig mNetworkConfig;
      private readonly NetworkSystem mHostNetworkSystem;
      private readonly HostSystem mHost;
      
      // The following fields are used if the command adds a Pnic into a host proxy
      // switch. In this scenario, we may not know the dvport to which the Pnic must bind. Another example
      // for a similar scenario is the command issued to remove a Pnic from a host
      // proxy switch - the command must keep track of the dvport in this scenario. The
      // host members of a dvs have an extra visibility property, named "uplinkPortKey". 
      // There are two scenarios when this property is used:
      // (1) To specify the dvport to which the pnic should bind to, or
      // (2) get the dvport ids to which the pnic is bound to, when querying the host members
      //    of a dvs.
      // Since the uplink port id is not known-a-priori, so we fill in the id after executing
      // commands to add ports.
      private readonly bool mDeferredUplinkKeyAssignment;
      private readonly Dictionary<string, HostMember.PnicSpec> mUplinkToPnicSpecMap;

      public HostSystem Host
      {
         get { return mHost; }
      }

      public NetworkConfig NetworkConfig
      {
         get { return mNetworkConfig; }
      }

      public Dictionary<string, HostMember.PnicSpec> UplinkToPnicSpecMap
      {
         get { return mUplinkToPnicSpecMap; }
      }

      /// <summary>
      /// Constructor to initialize the network config update command.
      /// </summary>
      /// <param name="hostSystem">An instance of a host system.</param>
      /// <param name="hostNetworkSystem">An instance of host network system.</param>
      /// <param name="networkConfig">An instance of the network config.</param>
      /// <param name="deferredUplinkKeyAssignment">Flag to indicate whether the ports bindings
      /// between host pnics and ports on an opaque network have already been specified in the 
      /// networkConfig instance <para>or</para> if some ports bindings were left unspecified in
      /// the configuration and the ground truth for the ports bindings will determined at run-time.</param>
      /// <param name="uplinkToPnicSpecMap">A map of uplink port names to pnic instances.</param>
      public NetworkConfigUpdateCommand(HostSystem hostSystem, 
                                        NetworkSystem hostNetworkSystem, 
                                        NetworkConfig networkConfig,
                                        bool deferredUplinkKeyAssignment,
                                        Dictionary<string, HostMember.PnicSpec> uplinkToPnicSpecMap)
      {
         VpxDebug.Assert(hostSystem != null);
         VpxDebug.Assert(hostNetworkSystem != null);
         VpxDebug.Assert(networkConfig != null);
         mHost = hostSystem;
         mHostNetworkSystem = hostNetworkSystem;
         mNetworkConfig = networkConfig;
         mDeferredUplinkKeyAssignment = deferredUplinkKeyAssignment;
         // The map is stored as given, and its PnicSpec values are changed in place before the
         // update. Any config that holds these specs sees the new keys.
         mUplinkToPnicSpecMap = uplinkToPnicSpecMap;
      }

      public void Execute(DvsUpdateCommandReturnHandler returnHandler, DvsUpdateCommandArgs args)
      {
         try
         {
            // Fix-up pnicspec argument values before updating network config on host.
            UpdateDeferredPnicSpecs(args);
            // UpdateDeferredPnicSpecs must run first, because the keys it writes into the shared
            // specs have to be in place before the config is sent.
            mHostNetworkSystem.UpdateNetworkConfig(mNetworkConfig, TypeOps.ServerGivenEnumName(ConfigChange.Mode.modify),
                                                   (mi) => 
                                                   {
                                                      DvsUpdateCommandResult result = DvsUpdateCommandResult.OK;
                                                      if (mi.Error != null)
                                                      {
                                                         Log.Trace(mi.Error);
                                                         VpxDebug.Assert(!(mi.Error is Vmomi.Fault.NoPermission), 
                                                                         String.Format("{0}\nHost: {1}", mi.Error.Message, mHost));
                                                         result = DvsUpdateCommandResult.Error;
                                                      }
                                                      if (returnHandler != null)
                                                      {
                                                         returnHandler(this, result, DvsUpdateCommandArgs.Empty);
                                                      }
                                                   });
         }
         catch (Exception exception)
         {
            Log.Trace(exception);
            if (returnHandler != null)
            {
               returnHandler(this, DvsUpdateCommandResult.Error, DvsUpdateCommandArgs.Empty);
            }
         }
      }

      /// <summary>
      /// For each uplink name, this picks a port on this host with the same name and no connectee.
      /// If several match, the last one wins. If none match, the key is left as it was.
      /// </summary>
      private void UpdateDeferredPnicSpecs(DvsUpdateCommandArgs args)
      {
         // Every condition must hold. Otherwise nothing changes and the config is sent exactly as
         // it was built.
         if (mDeferredUplinkKeyAssignment && 
             mUplinkToPnicSpecMap != null && 
             mUplinkToPnicSpecMap.Count > 0 &&
             args != null &&
             args.PortsByHostMap != null)
         {
            DistributedVirtualPortArray hostPortsArray;
            foreach (KeyValuePair<string, HostMember.PnicSpec> uplinkMapEntry in mUplinkToPnicSpecMap)
            {
               if (args.PortsByHostMap.TryGetValue(mHost, out hostPortsArray))
               {
                  foreach (DistributedVirtualPort p in hostPortsArray)
                  {
                     if (p.Config != null && 
                         p.Config.Name == uplinkMapEntry.Key &&
                         p.Connectee == null)
                     {
                        uplinkMapEntry.Value.UplinkPortKey = p.Key;
                     }
                  }
               }
            }
         }
      }
   }
}
