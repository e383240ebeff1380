namespace VpxClient.PluginManager
{
   /// <summary>
   /// Ids of the items of a plug-in's context menu in the plug-in manager.
   /// </summary>
   public enum ClientDiagMenuItems
   {
      CDMI_PLUGIN_ENABLE = 1,
      CDMI_PLUGIN_DISABLE = 2,
      CDMI_PLUGIN_DOWNLOAD_INSTALL = 3,
      CDMI_PLUGIN_CANCEL_DL = 4,
      CDMI_PLUGIN_UNREGISTER = 5
   }

   /// <summary>
   /// Ids of the items of the plug-in manager's context menu where no plug-in is under the mouse.
   /// </summary>
   public enum DefaultClientDiagMenuItems
   {
      CDMI_EXTENSION_XML = 1
   }
}
