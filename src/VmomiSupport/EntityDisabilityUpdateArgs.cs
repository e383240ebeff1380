/*
 * Carries an entity and the set of its methods now disabled to whoever handles a disability
 * update; both values are fixed at construction.
 */
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// All the methods now disabled on an entity.
   /// </summary>
   public class EntityDisabilityUpdateArgs {
      private readonly ManagedEntity mEntity;
      private readonly ReadOnlySet<MethodName> mDisabledMethods;

      /// <summary>
      /// Stores both references as passed, without null checks.
      /// </summary>
      internal EntityDisabilityUpdateArgs(ManagedEntity entity, ReadOnlySet<MethodName> disabledMethods) {
         mEntity = entity;
         mDisabledMethods = disabledMethods;
      }

      public ManagedEntity Entity {
         get { return mEntity; }
      }

      public ReadOnlySet<MethodName> DisabledMethods {
         get { return mDisabledMethods; }
      }
   }
}
