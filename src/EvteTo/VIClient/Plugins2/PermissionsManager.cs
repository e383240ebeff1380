/*
 * Checks a privilege on an entity; GetPrivilegeId turns a string into the PrivilegeId that check
 * takes.
 */
using System;

namespace EvteTo.VIClient.Plugins2
{
   public interface PermissionsManager
   {
      Boolean IsPrivilegeGrantedOnEntity( ManagedObjectReference entity, PrivilegeId id ); 
      PrivilegeId GetPrivilegeId( String id );
   }

   public interface PrivilegeId
   {
      string Value { get; }
   }
}
