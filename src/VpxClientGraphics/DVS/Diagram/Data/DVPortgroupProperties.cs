namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// A portgroup the diagram shows.
   /// </summary>
   public class DVPortgroupProperties : ManagedObjectProperties
   {
      /// <summary>
      /// The portgroup type as the server names it (early binding, late binding, ephemeral).
      /// </summary>
      public string Type { get; set; }

      public string Description { get; set; }

      public int NumPorts { get; set; }

      public Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupPolicy Policy { get; set; }

      public Vmomi.Dvs.DistributedVirtualPort.Setting EffectiveDefaultPortConfig { get; set; }
   }
}
