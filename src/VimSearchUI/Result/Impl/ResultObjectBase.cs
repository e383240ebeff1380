/*
 * Shared base for search results that wrap a managed entity: subclasses report whether renaming is
 * allowed and may veto a new name, and Rename runs that check before asking the entity to rename
 * itself asynchronously.
 */
using VmomiSupport;
using VmomiSupport.MetaTypes;

using QuabeVia;
using QuabeVia.Utils;

namespace VimSearchUI.Result.Impl {
   /// <summary>
   /// Base class for all result objects.
   /// </summary>
   abstract partial class ResultObjectBase<T> : IResultObject where T : Vmomi.ManagedEntity {
      private readonly Vmomi.ManagedEntity _managedEntity;

      public Vmomi.ManagedEntity Entity {
         get {
            return (Vmomi.ManagedEntity)ManagedEntity;
         }
      }

   
   
      public ResultObjectBase(Vmomi.ManagedEntity managedEntity) {
         _managedEntity = managedEntity;
      }



      /// <summary>
      /// Read from the entity's service permissions manager on every access; subclasses pass it to
      /// their privilege checks.
      /// </summary>
      protected ReadOnlySet<MethodName> DisabledMethods {
         get {
            return ManagedEntity.Service.PermissionsManager.MethodsDisabledOnEntity((Vmomi.ManagedEntity)ManagedEntity);
         }
      }

      /// <summary>
      /// Toggle to determine if result object can renamable.
      /// </summary>
      public abstract bool CanRename { get; }

      protected virtual void ValidateRenameOperation(string newName) { }

      /// <summary>
      /// Rename object.
      /// </summary>
      public void Rename(string name, 
                         AsyncOperationCompletionHandler handler,
                         object state) {
         // Runs first, so an invalid name throws synchronously and no rename request is started.
         ValidateRenameOperation(name);

         // The null check lets callers omit a handler; state is handed to the handler unchanged.
         _managedEntity.Rename(name, (mi => {
            if(handler != null) {
               handler(mi, state);
            }
         }));
      }
   }
}
