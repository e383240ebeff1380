/*
 * Wraps a virtual machine search result: renaming needs the VM configuration rename privilege, and
 * the new name goes through the shared entity-name validator before the base class sends the
 * request.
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
   class VirtualMachineResultObject : ResultObjectBase<Vmomi.VirtualMachine> {

      public VirtualMachineResultObject(Vmomi.ManagedEntity managedEntity) : base(managedEntity) { }

      protected override void ValidateRenameOperation(string newName) {
         var msg = string.Empty;
         // The validator fills msg by reference with its reason, and that text becomes the
         // exception message when it returns false.
         var validateNameResult = Helper.ValidateEntityName(newName, typeof(Vmomi.VirtualMachine), Entity, ref msg);

         if(!validateNameResult) {
            throw new ArgumentException(msg);
         }
      }

      /// <summary>
      /// CanRename property. Result Virtual Machine objects are renamable based on the priviliges.
      /// </summary>
      public override bool CanRename {
         get { 
            return Helper.HasPrivilege((Vmomi.ManagedEntity)ManagedEntity, DisabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Rename, PrivilegeIds.VirtualMachine.Config.Rename );
         }
      }
   }
}
