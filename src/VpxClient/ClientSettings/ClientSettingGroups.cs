namespace VpxClient.ClientSettings
{
   /// <summary>
   /// Defines the groups of client settings.
   /// </summary>
   public enum ClientSettingGroups
   {
      /// <summary>
      /// Default is -1, outside the 0-based group numbers.
      /// </summary>
      Default = -1,
      Connection = 0,
      List = 1,
      Map = 2
   }
}
