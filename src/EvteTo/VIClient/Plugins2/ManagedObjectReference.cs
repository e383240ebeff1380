/*
 * Identifies a server object by type name, id and server UUID.
 */
using System;

namespace EvteTo.VIClient.Plugins2
{
   public interface ManagedObjectReference
   {
      String WsdlTypeName{ get; }
      String Id{ get; }
      String ServerUuid{ get; }
   }
}
