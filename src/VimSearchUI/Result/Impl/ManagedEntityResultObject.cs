namespace VimSearchUI.Result.Impl {
   /// <summary>
   /// The result object of an entity of no searchable type of its own (a cluster, a resource
   /// pool), which an Everything search finds; it is not renamed from the result list.
   /// </summary>
   class ManagedEntityResultObject : ResultObjectBase<Vmomi.ManagedEntity> {
      public ManagedEntityResultObject(Vmomi.ManagedEntity managedEntity) : base(managedEntity) { }

      public override bool CanRename {
         get { return false; }
      }
   }
}
