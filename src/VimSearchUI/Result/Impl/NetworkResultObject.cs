/*
 * Wraps a network search result that is never offered for renaming, because CanRename is fixed at
 * false regardless of privileges.
 */
using VmomiSupport;
using VmomiSupport.MetaTypes;

using QuabeVia;
using QuabeVia.Utils;

namespace VimSearchUI.Result.Impl {
   class NetworkResultObject : ResultObjectBase<Vmomi.Network> {
      public NetworkResultObject(Vmomi.ManagedEntity managedEntity) : base(managedEntity) { }

      public override bool CanRename {
         get
         {
            return false;
         }
      }
   }
}
