namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// Reads switch data from the server for the diagram.
   /// </summary>
   public class DVSDataReader
   {
      /// <summary>
      /// The number of ports of the switch read last.
      /// </summary>
      public int NumPorts { get; set; }

      /// <summary>
      /// The switch's ports with the given keys.
      /// </summary>
      public static Vmomi.Dvs.DistributedVirtualPortArray QueryPorts(Vmomi.DistributedVirtualSwitch dvs, QuabeVia.StringArray portKeys)
      {
         Vmomi.Dvs.PortCriteria criteria = Vmomi.Dvs.PortCriteria.NewInstance();
         criteria.PortKey = portKeys;
         return dvs.FetchPorts(criteria);
      }
   }
}
