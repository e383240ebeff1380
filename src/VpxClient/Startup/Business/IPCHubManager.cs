/*
 * Publishes a ClientHub object over a named IPC remoting channel, one port per Windows session, so
 * other processes in the same session can ask this client to navigate. CreateIPCChannel captures
 * the calling thread's synchronization context and registers the channel. It then marshals the hub
 * and subscribes to its NavigateToURL event. ch_Navigate posts each request back onto the captured
 * context. If channel registration throws, the hub is never published and no error is reported.
 */
using System;
using System.Diagnostics;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using VpxClientCommon.Util;
using QuabeVia.Utils;
using QuabeVia.Exceptions;

namespace VpxClient.Startup.Business
{
    class IPCHubManager : MarshalByRefObject
    {
        private SynchronizationContext _syncContext;
        private IpcChannel mchannel;

        public static readonly IPCHubManager Instance = new IPCHubManager();
        public IPCHubManager() {}

        public void CreateIPCChannel()
        {
            // ch_Navigate posts its work to this context, so CreateIPCChannel has to be called on
            // a thread whose current context is not null.
            _syncContext = SynchronizationContext.Current;
            bool success = true;
            try
            {
                BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
                serverProvider.TypeFilterLevel = TypeFilterLevel.Low;
                IDictionary mProps = new Hashtable();
                mProps["name"] = (string)"ipc";
                // Appending SessionId gives each logged-on session its own port; for example,
                // session 2 listens on VpxClientChannel2. With exclusiveAddressUse, a second
                // registration of the same name throws, which ends up in the catch below.
                mProps["portName"] = "VpxClientChannel" + Process.GetCurrentProcess().SessionId;
                mProps["exclusiveAddressUse"] = "true";
                mchannel = new IpcChannel((IDictionary)mProps,
                                          new BinaryClientFormatterSinkProvider(),
                                          serverProvider);
                ChannelServices.RegisterChannel(mchannel, false);
            }
            catch
            {
                success = false;
            }

            try
            {
                if (success)
                {
                    ClientHub ch = (ClientHub)Activator.CreateInstance(typeof(ClientHub), true);
                    RemotingServices.Marshal(ch, "ClientHub", typeof(ClientHub));

                    ILease lease = (ILease)ch.GetLifetimeService();
                    // Renews the hub's lease for about ten years, so the remoting lifetime service
                    // does not disconnect it while the client is running.
                    lease.Renew(TimeSpan.FromDays(10 * 365));
                    ch.NavigateToURL += new EventHandler(ch_Navigate);
                }
            }
            catch (Exception e)
            {
                Log.Trace(e);
            }
        }

        void ch_Navigate(object sender, EventArgs args)
        {
            // The URL arrives as the sender argument rather than in EventArgs. A null, non-string
            // or empty sender is ignored.
            string url = sender as string;
            if (String.IsNullOrEmpty(url))
            {
                return;
            }

            // Remoting calls arrive on a worker thread, so navigation is posted onto the context
            // captured in CreateIPCChannel. Errors are logged there and never reach the remote
            // caller.
            _syncContext.Post(obj =>
            {
                try
                {
                    try
                    {
                        NavHelper.NavigateUsingVpxUrl(url);
                    }
                    catch(ServerNotFoundError ex)
                    {
                        Dialogs.ShowException(ex);
                    }
                }
                catch (Exception ex)
                {
                    Log.Trace("Problem navigating to a node :" + url);
                    Log.Trace(ex);
                }
            }, null);
        }

        /// <summary>
        /// Returning null gives this object an infinite lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            //never expire the lease
            return null;
        }

        ~IPCHubManager() 
        {
            // Unregistering is skipped once runtime shutdown has begun; otherwise the finalizer
            // releases the named port.
            if (mchannel != null && !Environment.HasShutdownStarted) ChannelServices.UnregisterChannel(mchannel);
        }
    }
}
