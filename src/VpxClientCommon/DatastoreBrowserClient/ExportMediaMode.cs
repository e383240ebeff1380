namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// How a datastore file goes to an image library: copied into it (Export), or published there
   /// while it stays on the datastore (Publish).
   /// </summary>
   public enum ExportMediaMode
   {
      Export,
      Publish
   }
}
