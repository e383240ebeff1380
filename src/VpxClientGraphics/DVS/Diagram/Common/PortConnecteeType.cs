namespace VpxClientGraphics.DVS.Diagram.Common
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// What is connected to a switch port: a virtual machine's adapter or a host's virtual NIC.
   /// </summary>
   public enum PortConnecteeType
   {
      VirtualMachine,
      ConsoleVnic,
      VMKernelVnic
   }
}
