namespace VpxClientGraphics.DVS.Diagram
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// Where the diagram is placed in its control (the values the client's views set).
   /// </summary>
   public enum DiagramAlignment
   {
      Top,
      Left,
      TOP_LEFT,
      Vertical
   }
}
