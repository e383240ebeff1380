namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// Which view the adapter fills: the switch's own, one host's, or the ports list's.
   /// </summary>
   public enum DVSViewType
   {
      DVSView,
      HostView,
      PortsView
   }
}
