/*
 * Holds one method's enabled flag for one entity; the internal constructor sets all three fields
 * once, and the getters only read them.
 */
using QuabeVia;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// Whether one method can now be called on an entity.
   /// </summary>
   public class MethodInvocabilityUpdateArgs {
      private readonly ManagedEntity mEntity;
      private readonly MethodName mMethod;
      private readonly bool mEnabled;

      /// <summary>
      /// Internal, so only code in this assembly creates these.
      /// </summary>
      internal MethodInvocabilityUpdateArgs(ManagedEntity entity, MethodName method, bool enabled) {
         mEntity = entity;
         mMethod = method;
         mEnabled = enabled;
      }

      public ManagedEntity Entity {
         get { return mEntity; }
      }

      public MethodName Method {
         get { return mMethod; }
      }

      public bool Enabled {
         get { return mEnabled; }
      }
   }
}
