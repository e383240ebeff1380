/*
 * Fetches the ports of a distributed switch that match given criteria and groups them by host. The
 * grouped map goes back to the handler as PortsByHostMap, where NetworkConfigUpdateCommand reads
 * it to fill in uplink port keys. Errors are logged, shown in a dialog unless the switch was not
 * found on the server, and reported as Error.
 */
using System;
using System.Collections.Generic;
using Vmomi;
using Vmomi.Dvs;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.DVS.DVSWizard.Command
{
   public class FetchPortsCommand : IDvsUpdateCommand
   {
      private readonly DistributedVirtualSwitch mDvs;
      private readonly PortCriteria mPortCriteria;

      public FetchPortsCommand(DistributedVirtualSwitch dvs, PortCriteria portCriteria)
      {
         VpxDebug.Assert(dvs != null);
         VpxDebug.Assert(portCriteria != null);
         mDvs = dvs;
         mPortCriteria = portCriteria;
      }
      
      /// <summary>
      /// Has no run-once guard: each call starts a new fetch and ignores the incoming args.
      /// </summary>
      public void Execute(DvsUpdateCommandReturnHandler returnHandler, DvsUpdateCommandArgs args)
      {
         try
         {
            // The lambda runs when the fetch completes and reports exactly once, either with the
            // grouped ports or with Error.
            mDvs.FetchPorts(mPortCriteria, (mi) =>
            {
               DvsUpdateCommandResult result = DvsUpdateCommandResult.OK;
               DvsUpdateCommandArgs returnArgs = DvsUpdateCommandArgs.Empty;
               if (mi.Error != null)
               {
                  Log.Trace(mi.Error);
                  // Do not show the exception when the DVS is not found on the server. The error is caught in the
                  // Vds core and display an appropriate application exception. 
                  if (!(mi.Error is Vmomi.Fault.ManagedObjectNotFound))
                  {
                     VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
                  }
                  result = DvsUpdateCommandResult.Error;
               }
               else
               {
                  // A fresh args object is needed here because Empty is shared and must not carry
                  // a port map.
                  returnArgs = new DvsUpdateCommandArgs();
                  returnArgs.PortsByHostMap = GetPortsByHostMap(mi.ReturnValue as DistributedVirtualPortArray);
               }

               if (returnHandler != null)
               {
                  returnHandler(this, result, returnArgs);
               }
            });
         }
         catch (Exception exception)
         {
            Log.Trace(exception);
            // This applies the same rule as the callback: a missing switch is not shown in a
            // dialog, but it is still reported as Error.
            if (!(exception is Vmomi.Fault.ManagedObjectNotFound))
            {
               VpxClientCommon.Util.Dialogs.ShowException(exception);
            }
            if (returnHandler != null)
            {
               returnHandler(this, DvsUpdateCommandResult.Error, DvsUpdateCommandArgs.Empty);
            }
         }
      }

      /// <summary>
      /// Groups ports by their ProxyHost and drops ports without one. For example, A on host1, B on
      /// host2, C on host1 and D with no host give {host1: [A, C], host2: [B]}. A null array gives
      /// an empty map.
      /// </summary>
      private Dictionary<HostSystem, DistributedVirtualPortArray> GetPortsByHostMap(DistributedVirtualPortArray dvPortsArray)
      {
         Dictionary<HostSystem, DistributedVirtualPortArray> portsByHostMap = new Dictionary<HostSystem, DistributedVirtualPortArray>();
         if (dvPortsArray != null)
         {
            foreach (DistributedVirtualPort dvPort in dvPortsArray)
            {
               if (dvPort.ProxyHost != null)
               {
                  DistributedVirtualPortArray hostPortsArray;
                  if (!portsByHostMap.TryGetValue(dvPort.ProxyHost, out hostPortsArray))
                  {
                     hostPortsArray = new DistributedVirtualPortArray();
                     portsByHostMap[dvPort.ProxyHost] = hostPortsArray;
                  }
                  hostPortsArray.Append(dvPort);
               }
            }
         }

         return portsByHostMap;
      }
   }
}
