namespace VpxClientGraphics.DVS.Diagram.DVSViews
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// An uplink port (Id its key, Title its name) with the physical adapter on it.
   /// </summary>
   public class UplinkPortView : DVSItemView
   {
      public UplinkPortView(string portKey, string name)
         : base(portKey, name)
      {
      }
   }
}
