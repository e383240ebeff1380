using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using QuabeVia.Utils;

namespace VpxClient.Common.Host {
   /// <summary>
   /// Stand-in of the host of the services shared among plugins: Init opens an interprocess
   /// channel named after this process's session, on which remote services can be offered, and
   /// Dispose closes it. No service of its own is published, as no caller names one.
   /// </summary>
   public class ServerHost : IDisposable {
      private IpcChannel mChannel;

      public void Init() {
         try {
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            serverProvider.TypeFilterLevel = TypeFilterLevel.Low;
            IDictionary props = new Hashtable();
            props["name"] = "ServerHost";
            props["portName"] = "ServerHost" + Process.GetCurrentProcess().SessionId;
            props["exclusiveAddressUse"] = "true";
            mChannel = new IpcChannel(props, new BinaryClientFormatterSinkProvider(), serverProvider);
            ChannelServices.RegisterChannel(mChannel, false);
         } catch (Exception e) {
            Log.Trace(e);
            mChannel = null;
         }
      }

      public void Dispose() {
         if (mChannel != null) {
            try {
               ChannelServices.UnregisterChannel(mChannel);
            } catch (Exception e) {
               Log.Trace(e);
            }
            mChannel = null;
         }
      }
   }
}
