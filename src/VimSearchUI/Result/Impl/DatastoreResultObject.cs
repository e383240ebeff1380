/*
 * Wraps a datastore search result: renaming depends on a privilege check, and a name that is too
 * long is rejected before any rename request is made.
 */
using System;
using VmomiSupport;
using PrivilegeIds = VmomiSupport.PrivilegeIds;
using VmomiSupport.MetaTypes;

using QuabeVia;
using QuabeVia.Utils;
using VimSearchUI.Resources;
using VpxClientCommon.Util;

namespace VimSearchUI.Result.Impl {
   class DatastoreResultObject : ResultObjectBase<Vmomi.Datastore> {

      public DatastoreResultObject(Vmomi.ManagedEntity managedEntity) : base(managedEntity) { }

      protected override void ValidateRenameOperation(string newName) {
         // The limit is 42 characters, so a 42-character name passes and a 43-character one
         // throws; a null name fails here with NullReferenceException instead.
         if(newName.Length > 42) {
            throw new ArgumentException(InternalResource.MsgInvalidDatastoreNameLength);
         }
      }

      /// <summary>
      /// CanRename property. Result Datastore objects are renamable based on the priviliges.
      /// </summary>
      public override bool CanRename {
         get
         {
            return Helper.HasPrivilege((Vmomi.ManagedEntity)ManagedEntity, DisabledMethods, VmomiSupport.MetaTypes.Vmomi.Datastore.Rename, PrivilegeIds.Datastore.Rename);
         }
      }
   }
}
