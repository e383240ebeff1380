namespace VpxClient.StorageView {
   /// <summary>
   /// Ids of the storage list's context menu items.
   /// </summary>
   public enum ContentCommand {
      EditConfig
   }
}
