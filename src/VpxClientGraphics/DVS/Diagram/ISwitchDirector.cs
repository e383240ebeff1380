namespace VpxClientGraphics.DVS.Diagram
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// The diagram as the host networking dialogs hand it on (the switch diagram control is one).
   /// </summary>
   public interface ISwitchDirector
   {
   }
}
