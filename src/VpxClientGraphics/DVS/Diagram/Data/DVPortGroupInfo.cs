using System.Collections.Generic;

namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// An uplink portgroup of a switch, with the uplink ports of one host the diagram shows in it.
   /// </summary>
   public class DVPortGroupInfo
   {
      private readonly List<Vmomi.Dvs.DistributedVirtualPort> mPorts = new List<Vmomi.Dvs.DistributedVirtualPort>();

      public string Key { get; set; }

      public string Name { get; set; }

      public List<Vmomi.Dvs.DistributedVirtualPort> Ports
      {
         get { return mPorts; }
      }

      public void AddPort(Vmomi.Dvs.DistributedVirtualPort port)
      {
         mPorts.Add(port);
      }
   }
}
