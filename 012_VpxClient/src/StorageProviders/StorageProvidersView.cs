namespace VpxClient.StorageProviders {
   /// <summary>
   /// The administration's storage providers tab (AdminPropView). Its providers would come from
   /// the storage provider service, which nothing in the client connects to (only
   /// AddStorageProviderForm names its types), so the tab stands empty.
   /// </summary>
   public class StorageProvidersView : VpxClientCommon.ViewData {
   }
}
