namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// The switch the diagram shows.
   /// </summary>
   public class DVSProperties : ManagedObjectProperties
   {
      public Vmomi.DistributedVirtualSwitch.ConfigInfo Config { get; set; }

      public Vmomi.DistributedVirtualSwitch.Capability Capability { get; set; }

      public Vmomi.Dvs.ProductSpec ProductInfo { get; set; }

      public Vmomi.Dvs.NetworkResourcePoolArray NetworkResourcePool { get; set; }

      public Vmomi.HostSystemArray HostMember { get; set; }
   }
}
