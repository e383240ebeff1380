namespace VmomiSupport {
   /// <summary>
   /// The datastore node's figures, for the views that ask nodes for them.
   /// </summary>
   public interface DatastoreNode2 {
      string Name { get; }
      Vmomi.Datastore.Info Info { get; }
      bool Accessible { get; }
      string DatastoreType { get; }
      long Capacity { get; }
      long FreeSpace { get; }
      long? Uncommitted { get; }
      bool? MultipleHostAccess { get; }
      bool PerFileThinProvisioningSupported { get; }
   }
}
