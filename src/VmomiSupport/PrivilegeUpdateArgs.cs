/*
 * Holds one immutable record of a privilege change on a managed entity. The internal constructor
 * fixes the entity, the privilege id and the granted flag, and the three read-only properties
 * return them unchanged.
 */
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// Whether a privilege is now granted on an entity.
   /// </summary>
   public class PrivilegeUpdateArgs {
      private readonly ManagedEntity mEntity;
      private readonly PrivilegeId mId;
      private readonly bool mGranted;

      internal PrivilegeUpdateArgs(ManagedEntity entity, PrivilegeId id, bool granted) {
         mEntity = entity;
         mId = id;
         mGranted = granted;
      }

      public ManagedEntity Entity {
         get { return mEntity; }
      }

      public PrivilegeId Id {
         get { return mId; }
      }

      public bool Granted {
         get { return mGranted; }
      }
   }
}
