/*
 * Supplies the cache's vnic queries by routing both the asynchronous and the blocking path to
 * IscsiManagerAdapter.QueryVnicStatus.
 */
using QuabeVia;

namespace VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache
{
	/// <summary>
	///  Vnic status cache.
	/// </summary>
	public class VnicStatusCache : IscsiStatusCache
	{
		private VnicStatusCache()
		{
		}

		/// <summary>
		/// Returns a new, empty cache on each call, typed as the base class.
		/// </summary>
		public static IscsiStatusCache InstanceOf()
		{
			return new VnicStatusCache();
		}

		public override QueryStatus QueryStatusAsyncInternal
		{
			get { return IscsiManagerAdapter.QueryVnicStatus; }
		}

		protected override IscsiStatusAdapter QueryStatusSyncInternal(Vmomi.HostSystem host, string device)
		{
			return IscsiManagerAdapter.QueryVnicStatus(host, device);
		}
	} //class VnicStatusCache
} //namespace
