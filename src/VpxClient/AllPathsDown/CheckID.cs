namespace VpxClient.AllPathsDown
{
   /// <summary>
   /// Defines the checks run before a device or datastore is taken away.
   /// </summary>
   public enum CheckID
   {
      /// <summary>
      /// Datastore checks come first, then device checks.
      /// </summary>
      DatastoreVMs,
      DatastorePOD,
      DatastoreDRS,
      DatastoreIORM,
      DatastoreHA,
      DeviceInUse,
      DeviceDiagnostic,
      DeviceRDM
   }
}
