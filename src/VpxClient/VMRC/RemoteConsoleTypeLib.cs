/*
 * Declares callback delegates for remote console connection state, console size, input grab state
 * and messages, using enum types from the remote console type library.
 */
namespace VpxClient.VMRC
{
   using System.Drawing;
  
   public delegate void VMRCConnectionStateChangedHandler(EvteToRemoteConsoleTypeLib.VMRC_ConnectionState cs,
         string host, string vmId, bool userRequested, string reason);

   public delegate void VMRCConsoleSizeChangedHandler(Size consoleSize);

   public delegate void VMRCGrabStateChangedHandler(EvteToRemoteConsoleTypeLib.VMRC_GrabState grabState);

   public delegate void VMRCMessageReceivedHandler(string message, EvteToRemoteConsoleTypeLib.VMRC_MessageType messageType);
}
