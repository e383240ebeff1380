namespace VpxClient
{
   /// <summary>
   /// Defines the Image indexes for the connection of a host to a datastore.
   /// </summary>
   public enum DatastoreImageIndex
   {
      HostDatastoreConnected,
      HostDatastoreNotConnected
   }
}
