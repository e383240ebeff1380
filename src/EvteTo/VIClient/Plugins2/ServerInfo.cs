/*
 * ServerEventArgs pairs a server list with an Added flag; each ServerInfo exposes a URL, service
 * instance, user session and session event.
 */
using System;
using System.Collections.Generic;

namespace EvteTo.VIClient.Plugins2
{
   public interface ServerEventArgs
   {
      Boolean Added { get; }
      List< ServerInfo > ServerList { get; }
   }

   public interface ServerInfo
   {
      String ServiceUrl { get; }
      ManagedObjectReference ServiceInstance { get; }
      UserSession UserSession { get; }
      event UserSessionDelegate UserSessionEvent;
   }
}
