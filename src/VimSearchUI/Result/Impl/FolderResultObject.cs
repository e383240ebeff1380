/*
 * Wraps a folder search result whose rename depends on the folder rename privilege and on a
 * name-length check that runs before the request is sent.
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
   class FolderResultObject : ResultObjectBase<Vmomi.Folder> {

      public FolderResultObject(Vmomi.ManagedEntity managedEntity ) : base(managedEntity) {  
      }

      protected override void ValidateRenameOperation(string newName) {
         // Names of up to 80 characters pass; an 81-character name throws, so the base class
         // Rename never reaches the entity.
         if(newName.Length > 80) {
            throw new ArgumentException(InternalResource.MsgInvalidFolderNameLength);
         }
      }

      /// <summary>
      /// CanRename property. Result folder objects are renamable based on the priviliges.
      /// </summary>
      public override bool CanRename {
         get {
            return Helper.HasPrivilege((Vmomi.ManagedEntity)ManagedEntity, DisabledMethods, VmomiSupport.MetaTypes.Vmomi.Folder.Rename, PrivilegeIds.Folder.Rename);
         }
      }

   }
}
