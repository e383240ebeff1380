/*
 * Answers plugin privilege queries by handing them to the permissions manager of the server that
 * an entity belongs to. The entity reference's ServerUuid selects the service. The reference is
 * then resolved and checked to be a ManagedEntity, and the wrapped privilege id string is
 * converted for the server-side check.
 */
using System;

using VpxClient.Common.Localization;



namespace VpxClient.Plugins
{
   internal class PermissionsManagerImpl : EvteTo.VIClient.Plugins2.PermissionsManager
   {
      #region GetPrivilegeId(string id)
      /// <summary>
      /// Get PrivilegeId from an string id.
      /// </summary>
      /// <param name="id">The id to be wrapped</param>
      /// <returns>The PrivilegeId wrapping the given id</returns>
      public EvteTo.VIClient.Plugins2.PrivilegeId GetPrivilegeId(string id)
      {
         return new PrivilegeIdImpl(id);
      }

      #endregion

      public bool IsPrivilegeGrantedOnEntity(EvteTo.VIClient.Plugins2.ManagedObjectReference entity,
                                             EvteTo.VIClient.Plugins2.PrivilegeId id)
      {
         VmomiSupport.PermissionsManager mgr = GetMatchingPermissionManager(entity);
         // Throws ArgumentException if the reference does not resolve to a ManagedEntity.
         Vmomi.ManagedEntity me = ValidatedEntity(entity);

         return mgr.IsPrivilegeGrantedOnEntity(me, VmomiSupport.PrivilegeId.From(id.Value));
      }

      private Vmomi.ManagedEntity ValidatedEntity(EvteTo.VIClient.Plugins2.ManagedObjectReference entity)
      {
         QuabeVia.ManagedObject mo = Utils.ToManagedObject(entity);
         if(!(mo is Vmomi.ManagedEntity))
         {
            // The localized format is given the parameter name and the expected type name.
            string msg = string.Format(Resource.GetString("InvalidArgumentType"), "entity",
                                       typeof(Vmomi.ManagedEntity).Name);
            throw new ArgumentException(msg);
         }
         return (Vmomi.ManagedEntity)mo;
      }

      private VmomiSupport.PermissionsManager GetMatchingPermissionManager(EvteTo.VIClient.Plugins2.ManagedObjectReference entity)
      {
         VmomiSupport.Service service = Utils.GetService(entity.ServerUuid);
         // No service is known for this ServerUuid, so null is returned instead of a manager.
         if(service == null)
            return null;
         return service.PermissionsManager;
      }
   }
}
