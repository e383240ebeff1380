namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// Size of font used to draw the labels of a SwitchControl.
   /// </summary>
   internal enum SwitchControlFont
   {
      /// <summary>
      /// Size used for switch labels.
      /// </summary>
      Normal,
      Small,
   }
}
