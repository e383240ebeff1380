namespace VpxClient.HostConfig.iSCSIInitiators
{
   /// <summary>
   /// The current value of one iSCSI advanced setting in the advanced settings dialog: the value
   /// the host gives, whether it is inherited from the level above (null where there is none),
   /// and the row that edits it.
   /// </summary>
   public class OptionValue
   {
      public object Value;
      public bool? IsInherited;
      public iSCSIAdvancedSetting Control;
   }
}
