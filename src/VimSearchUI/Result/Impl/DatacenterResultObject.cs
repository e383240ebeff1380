/*
 * Wraps a datacenter search result and decides from the caller's permissions whether it can be
 * renamed; the rename call and its callback come from the base class, with no extra name check
 * here.
 */
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using VmomiSupport.MetaTypes;

using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.Util;

namespace VimSearchUI.Result.Impl {
   class DatacenterResultObject : ResultObjectBase<Vmomi.Datacenter> {
      public DatacenterResultObject(Vmomi.ManagedEntity managedEntity) : base(managedEntity) { }

      /// <summary>
      /// CanRename property. Result Datacenter objects are renamable based on the priviliges.
      /// </summary>
      public override bool CanRename {
         get
         {
            // DisabledMethods is queried again on every read of this property.
            return Helper.HasPrivilege((Vmomi.ManagedEntity)ManagedEntity, DisabledMethods, VmomiSupport.MetaTypes.Vmomi.Datacenter.Rename, PrivilegeIds.Datacenter.Rename);
         }
      }
 
   }
}
