namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// The kind of VLAN setting of a port configuration.
   /// </summary>
   public enum VlanType
   {
      None,
      Vlan,
      Trunk,
      Pvlan
   }
}
