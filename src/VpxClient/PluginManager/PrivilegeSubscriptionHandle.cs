/*
 * Records the permissions manager, callback delegate, entity and privilege id from one AddHandler
 * call. Unsubscribe then passes the same entity, id and delegate to RemoveHandler to detach that
 * subscription.
 */
using QuabeVia;
using VmomiSupport;
using SSM = EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager
{
   internal class PrivilegeSubscriptionHandle : SSM.SubscriptionHandle
   {
      private VmomiSupport.PermissionsManager mPermsMgr;
      /// <summary>
      /// This must be the delegate instance given to AddHandler, because removal is matched by the
      /// delegate passed here.
      /// </summary>
      private NotifyHandler<PrivilegeUpdateArgs> mHandler;
      private VmomiSupport.PrivilegeId mPrivId;
      private Vmomi.ManagedEntity mEntity;

      internal PrivilegeSubscriptionHandle(
         VmomiSupport.PermissionsManager permsMgr,
         NotifyHandler<PrivilegeUpdateArgs> h,
         Vmomi.ManagedEntity entity,
         VmomiSupport.PrivilegeId privId)
      {
         mPermsMgr = permsMgr;
         mHandler = h;
         mPrivId = privId;
         mEntity = entity;
      }

      public void Unsubscribe()
      {
         mPermsMgr.RemoveHandler(mEntity, mPrivId, mHandler);
      }
   }
}
