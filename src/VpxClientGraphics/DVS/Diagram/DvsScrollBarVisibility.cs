namespace VpxClientGraphics.DVS.Diagram
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// When the diagram shows its horizontal scroll bar (the values the client's views set).
   /// </summary>
   public enum DvsScrollBarVisibility
   {
      Always,
      Hidden,
      Off,
      NEVER
   }
}
