namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// A virtual machine the diagram shows on a port, with the change version of its configuration.
   /// </summary>
   public class VMProperties : ManagedObjectProperties
   {
      public string ChangeVersion { get; set; }
   }
}
