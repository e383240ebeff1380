using System;

namespace VpxClientGraphics.DVS.Diagram
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// A physical NIC added to, removed from or selected on an uplink of the diagram.
   /// </summary>
   public class PnicEventArgs : EventArgs
   {
      public string UplinkPortGroupKey { get; set; }

      public string UplinkPortKey { get; set; }

      public Vmomi.Host.PhysicalNic PNic { get; set; }
   }
}
