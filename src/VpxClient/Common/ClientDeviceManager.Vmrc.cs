using EvteToRemoteConsoleTypeLib;

namespace VpxClient.Common {
   public sealed partial class ClientDeviceManager {
      /// <summary>
      /// The remote console that serves the client devices, made and started on first use with
      /// its events hooked to this manager. Where no console can be made the call throws, and
      /// every caller catches it.
      /// </summary>
      private EvteToEmbeddedRemoteConsoleClass VMRC {
         get {
            if (mVmrc == null) {
               EvteToEmbeddedRemoteConsoleClass console = new EvteToEmbeddedRemoteConsoleClass();
               console.startup(2u, VMRC_MessageMode.VMRC_EVENT_MESSAGES, null);
               console.onConnectionStateChange += mVmrc_onConnectionStateChange;
               console.onDeviceStateChange += mVmrc_onDeviceStateChange;
               console.onMessage += mVmrc_onMessage;
               mVmrc = console;
            }
            return mVmrc;
         }
      }
   }
}
