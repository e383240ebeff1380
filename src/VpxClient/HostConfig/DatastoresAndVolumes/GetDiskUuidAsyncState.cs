/*
 * Parameterless callback for repopulating the datastore list.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public delegate void PopulateDatastoresList();
}
