using System.Collections.Generic;

namespace VpxClientGraphics.DVS.Diagram.DVSViews
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// An item of the diagram (the switch, a portgroup, a port, an adapter) with the items drawn
   /// inside it.
   /// </summary>
   public interface IDVSItemView
   {
      string Id { get; }

      string Title { get; }

      IList<IDVSItemView> Items { get; }
   }
}
