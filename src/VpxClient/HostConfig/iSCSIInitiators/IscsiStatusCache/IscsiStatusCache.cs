/*
 * Caches iSCSI device status per host, keyed by the host's Guid followed by the device name, and
 * reports results through the OnQueryStatusComplete event. QueryStatusAsync answers from the
 * cache, skips keys already in flight, or starts the subclass's asynchronous query and caches a
 * successful result before raising the event. QueryStatusSync returns the cached value or the
 * subclass's blocking query result, which it does not store.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using VpxClientCommon.Util;
using System.Runtime.CompilerServices;
using System.Threading;
using Utils = QuabeVia.Utils;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache
{
	public abstract class IscsiStatusCache
	{
		public delegate MethodInvocation QueryStatus(
			Vmomi.HostSystem host,
			string pnic,
			MethodInvocationReturnHandler handler);

		/// <summary>
		/// Event payload whose private constructor keeps string.Empty for a null or empty device
		/// and IscsiStatusAdapter.NULL for a null status, so handlers never receive null.
		/// </summary>
		public class IscsiStatusEventArgs : EventArgs
		{
			public string Device   { get {return mDevice;}}
			public IscsiStatusAdapter Status { get {return mStatus;}}

			public static IscsiStatusEventArgs InstanceOf(string device, IscsiStatusAdapter status)
			{
				return new IscsiStatusEventArgs(device, status);
			}

			private readonly string mDevice = string.Empty;
			private readonly IscsiStatusAdapter mStatus = IscsiStatusAdapter.NULL;

			private IscsiStatusEventArgs(string device, IscsiStatusAdapter status)
			{
				if(false == string.IsNullOrEmpty(device)) {
					mDevice = device;
				}
				if(null != status) {
					mStatus = status;
				}
			}
		} //class IscsiStatusEventArgs

		public delegate void QueryStatusComplete(object sender, IscsiStatusEventArgs args);

		/// <summary>
		/// Synchronized accessors serialize subscription changes by locking this instance.
		/// </summary>
		public event QueryStatusComplete OnQueryStatusComplete {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { qm += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { qm -= value; }
		}

		public bool HasPendingQueries { get { return mPendingQueries.Count > 0; } }
		protected abstract IscsiStatusAdapter QueryStatusSyncInternal(Vmomi.HostSystem host, string device);
		public abstract QueryStatus QueryStatusAsyncInternal { get; }

		/// <summary>
		/// Maps a subclass type to a new instance of it, so each call yields a separate empty
		/// cache; other types throw.
		/// </summary>
		public static IscsiStatusCache InstanceOf(Type type)
		{
			if(null == type) {
				throw new NullReferenceException("Type is null");
			}

			if(type.Equals(typeof(PnicStatusCache))) {
				return PnicStatusCache.InstanceOf();
			}

			if(type.Equals(typeof(VnicStatusCache))) {
				return VnicStatusCache.InstanceOf();
			}

			throw new Exception("Not implemented:" + type.FullName);
		}

		public void Clear()
		{
			mCache.Clear();
			mPendingQueries.Clear();
		}

		private static string CompositeKey(Vmomi.HostSystem host, string device)
		{
			VpxDebug.Assert(null != host);
			VpxDebug.Assert(false == string.IsNullOrEmpty(device));
			return host.Guid + device;
		}

		public void QueryStatusAsync(Vmomi.HostSystem host, string device)
		{
			if((null == host) || string.IsNullOrEmpty(device)) {
				DoQueryStatusComplete(device, IscsiStatusAdapter.NULL, false);
				return;
			}

			string key = CompositeKey(host, device);

			// A query for this key is already running, so no event is raised here; subscribers get
			// the earlier query's event.
			if(mPendingQueries.Contains(key)) {
				return;
			}

			// Check if composite key already exists in the status cache
			if(mCache.ContainsKey(key)) {
				IscsiStatusAdapter status = mCache[key];
				DoQueryStatusComplete(device, status, false);
				return;
			}

			mPendingQueries.Add(key);
			QueryStatusAsyncInternal(host, device,
				delegate(MethodInvocation mi)
				{
					// Removed before any early return so that a later request for the key can
					// start a new query.
					mPendingQueries.Remove(key);

					// With no subscriber, the result is dropped and is not cached.
					if (null == qm) {
						return;
					}

					IscsiStatusAdapter status = IscsiStatusAdapter.NULL;
					if (null != mi.Error) { 
                        // Failures are reported as NOT_BOUND and are kept out of the cache, so the
                        // next request queries again.
                        status = IscsiStatusAdapter.NOT_BOUND;
                        Utils.Log.Trace(mi.Error);
					} else {
						// A ReturnValue of another type gives null here, and the event args then
						// report NULL.
						status = mi.ReturnValue as IscsiStatusAdapter;
						mCache[key] = status;
					}

					DoQueryStatusComplete(device, status, true);
				}
			);
		}

		public IscsiStatusAdapter QueryStatusSync(Vmomi.HostSystem host, string device)
		{
			if((null == host) || string.IsNullOrEmpty(device)) {
				return IscsiStatusAdapter.NULL;
			}

			string key = CompositeKey(host, device);

			if(mCache.ContainsKey(key)) {
				return mCache[key];
			}

			Utils.Log.Trace("IscsiStatusCache - device status not preloaded; device = " + device);

			return QueryStatusSyncInternal(host, device);
		}

		public bool Contains(Vmomi.HostSystem host, string device)
		{
			if((null == host) || string.IsNullOrEmpty(device)) {
				return false;
			}
			
			string key = CompositeKey(host, device);
			return mCache.ContainsKey(key);
		}

		public void Remove(Vmomi.HostSystem host, string device)
		{
			if((null == host) || string.IsNullOrEmpty(device)) {
				return;
			}
			
			string key = CompositeKey(host, device);
			mCache.Remove(key);
		}

		/// <summary>
		/// invokeSync chooses Send, which blocks until the handlers have run, for fresh results;
		/// otherwise it chooses Post, which queues them without waiting, for cached or invalid
		/// requests.
		/// </summary>
		private void DoQueryStatusComplete(string device, IscsiStatusAdapter status, bool invokeSync)
		{
			SynchronizationContext ctx = SynchronizationContext.Current;
			if(null == ctx) {
				// Without a context, no event is raised at all.
				VpxDebug.Assert(false, "Cannot acquire the current thread's synchronization context");
				return;
			}

			SendOrPostCallback callback = 
				delegate(object arg)
				{
					IscsiStatusEventArgs args = IscsiStatusEventArgs.InstanceOf(device, status);
					if(null != qm) {
						try {
							// A handler exception is shown in a dialog instead of propagating into
							// the context's dispatch.
							qm(this, args);
						} catch (Exception e) { Dialogs.ShowException(e); }
					}
				};

			if(invokeSync) {
				ctx.Send(callback, null);
			} else {
				ctx.Post(callback, null);
			}
		}

		// key - host guid + device, value - status of the device
		private readonly Dictionary<string, IscsiStatusAdapter> mCache =
			new Dictionary<string, IscsiStatusAdapter>(4);
		private readonly List<string> mPendingQueries = new List<string>(4);

		private QueryStatusComplete qm;
		protected IscsiStatusCache(){}
	} //class IscsiStatusCache
} //namespace
