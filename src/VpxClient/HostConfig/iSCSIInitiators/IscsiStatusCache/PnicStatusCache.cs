/*
 * Supplies the cache's pnic queries by routing both the asynchronous and the blocking path to
 * IscsiManagerAdapter.QueryPnicStatus.
 */
using QuabeVia;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache
{
	/// <summary>
	///  Pnic status cache.
	/// </summary>
	public class PnicStatusCache : IscsiStatusCache
	{
		private PnicStatusCache()
		{
		}

		/// <summary>
		/// Returns a new, empty cache on each call.
		/// </summary>
		public static PnicStatusCache InstanceOf()
		{
			return new PnicStatusCache();
		}

		public override QueryStatus QueryStatusAsyncInternal
		{
			get { return IscsiManagerAdapter.QueryPnicStatus; }
		}

		protected override IscsiStatusAdapter QueryStatusSyncInternal(Vmomi.HostSystem host, string device)
		{
			return IscsiManagerAdapter.QueryPnicStatus(host, device);
		}
	} //class PnicStatusCache
} //namespace
