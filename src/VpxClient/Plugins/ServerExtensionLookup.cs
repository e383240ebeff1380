/*
 * Keeps a process-wide table of server extensions keyed by extension key, where each entry lists
 * one (service, extension) tuple per service and version. The table fills lazily: every reader
 * calls TryPopulateLookupIfEmpty. That method queries each known service's extension manager in
 * parallel, hooks the service group's add/remove notifications, and creates a property filter per
 * service so OnUpdate sees changes to the extension list. Added services are queried incrementally
 * and reported through ExtensionAddRemoveEvent, while a removed service tears down all filters and
 * rebuilds the whole table. Cleanup undoes the hooks and empties the table, and the next read
 * repopulates it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using QuabeVia;
using QuabeVia.Utils;
using System.Threading;

using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;

using static Vmomi.Core.PropertyCollector;
using Vmomi;
using ThreadUtil = System.Threading.Thread;

namespace VpxClient.Plugins
{
	/// <summary>
	/// Receives the newly added tuples together with the services they came from.
	/// </summary>
	delegate void ExtensionTupleAddRemoveListener(ExtensionTupleAddRemoveEventArgs args);

	/// <summary>
	/// This class contains all the extensions in the lookup table.
	/// Until 2.0.1, we had just key to extension mapping. Starting 2.0.2, multiple vCenters are supported
	/// which made it possible to have extensions from different VC have same key and different version.
	/// This is possible because we terminate all session with vCenter when it goes into UpgradeMode.
	/// To support multiple extensions with same key, we are using a unique id(uuid) of extension which
	/// is created based on extension key and extension version. Local plugin's call to solution manager
	/// will be responsible for checking exact Extension matching with key and version. key and version
	/// will be used when launching the extension.
	/// </summary>
	class ServerExtensionLookup
	{
		private const string UUID_SEPARATOR = ":";
		/// <summary>
		/// Maps an extension key to the tuples from every service that reports that key.
		/// RemoveStaleTuples drops keys whose lists become empty.
		/// </summary>
		private Dictionary<String, List<ServerExtensionTuple>> _lookup;
		/// <summary>
		/// True while OnServiceAddRemove is attached to the group of the first service, which keeps
		/// it from being attached twice.
		/// </summary>
		private bool _handlerSet;
		/// <summary>
		/// Services whose extensions were fetched and whose update filter was created.
		/// PopulateLookupForServices skips these services. The stored value is always true.
		/// </summary>
		private Dictionary<Service, bool> _servicesProcessed;
		public event ExtensionTupleAddRemoveListener ExtensionAddRemoveEvent;

		private static ServerExtensionLookup _instance;

		public static ServerExtensionLookup Instance
		{
			get
			{
				// If the first population throws, the instance is replaced by a fresh empty one.
				// Because readers repopulate an empty table, the next access tries again.
				if (_instance == null)
				{
					_instance = new ServerExtensionLookup();
					if (!_instance.TryPopulateLookupIfEmpty())
					{
						_instance = new ServerExtensionLookup();
					}
				}
				return _instance;
			}
		}

		private ServerExtensionLookup()
		{
			_lookup = new Dictionary<string, List<ServerExtensionTuple>>();
			_servicesProcessed = new Dictionary<Service, bool>();
		}

		public void Cleanup()
		{
			try
			{
				var services = VimServiceManager.AllServices;
				// Unhooks from the group of the first service, which is where PopulateLookup
				// attached the handler.
				if (_handlerSet && null != services && services.Length > 0)
				{
					MultiServiceGroup msg = ServiceManager.MultiServiceGroupFor(services[0]);
					msg.ServiceAddRemoveListeners -= OnServiceAddRemove;
					_handlerSet = false;
				}
				// Remove all the associated filters
				foreach (var service in _servicesProcessed.Keys)
				{
					service.UpdatesManager.RemoveAssociatedFilters(OnUpdate);
				}
			}
			catch (Exception ex)
			{
				Log.Trace(ex);
			}
			finally
			{

				// Runs even when unhooking fails, so both maps are always emptied and the next
				// read repopulates the table.
				if (null != _lookup)
				{
					_lookup.Clear();
				}
				if (null != _servicesProcessed)
				{
					_servicesProcessed.Clear();
				}
			}
		}

		/// <summary>
		/// Get the list of extensions present in the lookup.
		/// </summary>
		public List<Extension> Extensions
		{
			get
			{
				var result = new List<Extension>();
				// On a failed population the partial table is discarded. An empty result is
				// returned and the next call retries.
				if (!TryPopulateLookupIfEmpty())
				{
					_lookup.Clear();
					return result;
				}
				foreach (var entry in _lookup)
				{
					if (null != entry.Value)
					{
						result.AddRange(TuplesToExtensions(entry.Value));
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Get the list of extensions Keys .
		/// </summary>
		public List<string> ExtensionKeys
		{
			get
			{
				var extKeys = new List<string>();

				// Unlike the other readers, this does not populate the table. It returns nothing
				// until something else has filled it.
				if (_lookup != null)
				{
					foreach (var key in _lookup.Keys)
					{
						extKeys.Add(key);
					}
				}

				return extKeys;
			}
		}

		/// <summary>
		/// Get the extensions in the from all the vCs matching the key.
		/// (Using ExtensionUuid params is the right approach and this method should be deleted, but because of Network Apps usecase where
		/// they don't know the extension version & vCIdentifier and they need to get the list, we kind of need to support the key only matching)
		/// </summary>
		public List<Extension> ExtensionMatchingKey(string key)
		{
			// A population failure is ignored here, and a key that is not present simply yields an
			// empty list.
			TryPopulateLookupIfEmpty();
			if (_lookup.ContainsKey(key))
			{
				return TuplesToExtensions(_lookup[key]);
			}
			return new List<Extension>();
		}

		/// <summary>
		/// Returns ExtensionUuid of an extension as string. This Uuid consists of Extension key and Extension version string delimited by :
		/// </summary>
		public string FetchExtensionUuid(Extension extension)
		{
			// Example: key com.a with version 1.0 gives com.a:1.0, and with no version it gives
			// just com.a. A null extension gives the empty string.
			var uuid = string.Empty;
			if (extension == null)
			{
				return uuid;
			}
			uuid = extension.Key;
			if (!string.IsNullOrEmpty(extension.Version))
			{
				uuid = uuid + UUID_SEPARATOR + extension.Version;
			}
			return uuid;
		}

		/// <summary>
		/// Parses out the extension version from ExtensionUUId.
		/// </summary>
		public string ExtractExtensionVersion(string uuid)
		{
			if (!string.IsNullOrEmpty(uuid))
			{
				// Splits at the first separator, so com.a:1.0 gives 1.0. A string without a
				// separator has no version, and null is returned.
				var index = uuid.IndexOf(UUID_SEPARATOR);
				if (index != -1)
				{
					return uuid.Substring(index + 1);
				}
			}
			return null;
		}

		/// <summary>
		/// Parses out the extension key from ExtensionUUId.
		/// </summary>
		public string ExtractExtensionKey(string uuid)
		{
			if (!string.IsNullOrEmpty(uuid))
			{
				var index = uuid.IndexOf(UUID_SEPARATOR);
				if (index != -1)
				{
					return uuid.Substring(0, index);
				}
				// A string without a separator is a bare key, so com.a stays com.a.
				return uuid;
			}
			return null;
		}

		/// <summary>
		/// Returns a key to uuid based extensions map which will be used by LocalPlugin in case of multiple vCs.
		/// </summary>
		public Dictionary<string, List<Extension>> UuidBasedExtensionsMapForGivenKey(string key)
		{

			TryPopulateLookupIfEmpty();

			var extMap = new Dictionary<string, List<Extension>>();
			if (!string.IsNullOrEmpty(key) && _lookup.ContainsKey(key))
			{
				var extension = _lookup[key];
				// Tuples from different services that share a version map to one uuid. Each list
				// therefore holds that version's copies across vCenters.
				foreach (var tuple in extension)
				{
					if (tuple.Extension != null)
					{
						var uuid = FetchExtensionUuid(tuple.Extension);
						if (!extMap.ContainsKey(uuid))
						{
							extMap[uuid] = new List<Extension>();
						}
						extMap[uuid].Add(tuple.Extension);
					}
				}
			}
			return extMap;
		}


		/// <summary>
		/// Returns all the extensions of a particular service.
		/// </summary>
		public List<Extension> ExtensionsofServer(Service service)
		{
			var result = new List<Extension>();
			if (!TryPopulateLookupIfEmpty())
			{
				_lookup.Clear();
				return result;
			}
			foreach (var entry in _lookup)
			{
				if (null != entry.Value)
				{
					foreach (var tuple in entry.Value)
					{
						// Services are compared by reference.
						if (tuple.Service == service)
						{
							result.Add(tuple.Extension);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns service to which an extension belongs
		/// </summary>
		public Service ServiceofExtension(Extension extension)
		{
			if (!TryPopulateLookupIfEmpty())
			{
				return null;
			}
			foreach (var entry in _lookup)
			{
				// Only the list for the extension's own key is searched. The extension must be the
				// same object that is stored in the table.
				if (null != entry.Value && entry.Key == extension.Key)
				{
					foreach (var tuple in entry.Value)
					{
						if (tuple.Extension == extension)
						{
							return tuple.Service;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Get the extensions from the tuples
		/// </summary>
		private List<Extension> TuplesToExtensions(List<ServerExtensionTuple> tuples)
		{
			var result = new List<Extension>();
			if (null == tuples)
			{
				return result;
			}
			foreach (ServerExtensionTuple tuple in tuples)
			{
				result.Add(tuple.Extension);
			}
			return result;
		}

		/// <summary>
		/// Populate the hashtable
		/// </summary>
		private void PopulateLookup()
		{
			// PopulateLookupForServices skips services still listed in _servicesProcessed. Callers
			// that need a full rebuild clear that map first, as OnServiceAddRemove and Cleanup do.
			_lookup.Clear();
			var services = VimServiceManager.AllServices;

			// We are hooking event against 'Standard' service and it's MSG. We can add other type of services as well
			// when required.
			if (services.Length > 0 && !_handlerSet)
			{
				MultiServiceGroup msg = ServiceManager.MultiServiceGroupFor(services[0]); // Standard service
				msg.ServiceAddRemoveListeners += OnServiceAddRemove;
				_handlerSet = true;
			}

			PopulateLookupForServices(services);
		}

		/// <summary>
		/// Populates the lookup if it is empty.
		/// </summary>
		private bool TryPopulateLookupIfEmpty()
		{
			var result = true;
			try
			{
				// if no items in lookup, populate it. This is for Lazy loading.
				if (_lookup.Count == 0)
				{
					// An empty table is the only trigger, so a table emptied by Cleanup or by a
					// failure gets rebuilt on the next read.
					PopulateLookup();
				}
			}
			catch (Exception ex)
			{
				// Any exception from querying or hooking is traced and reported as false. The
				// table may then hold partial data.
				Log.Trace(ex);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Takes services as input, populated the lookup for the services and returns new items
		/// so that the right events can be fired.
		/// </summary>
		private List<ServerExtensionTuple> PopulateLookupForServices(Service[] services)
		{
			// Query for extension manager in a worker thread for each service.
			var extensions = new ExtensionArray[services.Length];
			// The count starts at one so it cannot reach zero while work items are still being
			// queued. The Signal after the loop drops that extra count, and Wait then returns once
			// every queued query has signalled.
			using (var cde = new CountdownEvent(1))
			{
				for (var i = 0; i < services.Length; i++)
				{
					// Skips null services, services without an extension manager, and services
					// already processed.
					if (services[i] != null && services[i].ServiceInstanceContent.ExtensionManager != null
							&& !_servicesProcessed.ContainsKey(services[i]))
					{
						cde.AddCount();
						// Copies the loop variable so each work item writes to its own slot.
						var index = i;
						System.Threading.ThreadPool.QueueUserWorkItem(a =>
							{
								try
								{
									// A failed query leaves its slot null. That service is then
									// not marked as processed, so a later population queries it
									// again.
									extensions[index] = services[index]
										  .ServiceInstanceContent.ExtensionManager.GetExtensionList();
								}
								catch (Exception ex)
								{
									Log.Trace(ex);
								}
								finally
								{
									// Don't let write cross these boundaries. Just to be on the safe side.
									ThreadUtil.MemoryBarrier();
									cde.Signal();
								}
							});
					}
				}
				cde.Signal();
				cde.Wait();
			}

			// Tuples are merged on the calling thread after all workers have finished, so the
			// workers never write to _lookup.
			var result = new List<ServerExtensionTuple>();
			for (int i = 0; i < extensions.Length; i++)
			{
				if (extensions[i] != null)
				{
					result.AddRange(ExtractNewTuples(extensions[i], services[i]));
					// Create the filter
					if (CreateServiceExtFilter(services[i]))
					{
						// A service is recorded only when its filter was created; otherwise it is
						// queried again on a later population.
						_servicesProcessed.Add(services[i], true);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Create a filter to listen to ExtensionManager object changes
		/// </summary>
		private bool CreateServiceExtFilter(Service service)
		{
			var extenManager = service.ServiceInstanceContent.ExtensionManager;
			// Watches only the extension list property of the service's extension manager. Changes
			// arrive in OnUpdate.
			var spec = FilterSpec.NewInstance();
			var objectSpec = ObjectSpec.NewInstance();
			objectSpec.Obj = extenManager;
			spec.ObjectSet.Append(objectSpec);
			spec.PropSet = PropertyCollectorOps.ToPropSpecs(
				  MetaTypes.Vmomi.ExtensionManager.PropertyPath.ExtensionList);
			try
			{
				extenManager.Service.UpdatesManager.CreateFilter(null, spec, false, OnUpdate);
			}
			catch (Exception ex)
			{
				Log.Trace(ex);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Populates the lookup, checks if an extension exists before adding and returns a list of new
		/// extensions as a result.
		/// </summary>
		private List<ServerExtensionTuple> ExtractNewTuples(ExtensionArray extArr, Service service)
		{
			var result = new List<ServerExtensionTuple>();
			if (extArr == null)
			{
				return result;
			}
			foreach (Extension ext in extArr)
			{
				// Creates the key's list the first time the key is seen. Duplicates by service,
				// key and version are not added, and only truly new tuples are returned.
				if (!_lookup.TryGetValue(ext.Key, out var extList))
				{
					// The key is not present.
					extList = new List<ServerExtensionTuple>();
					_lookup.Add(ext.Key, extList);
				}
				var newTuple = new ServerExtensionTuple(service, ext);
				if (!ServerExtensionTuple.IfTupleExists(extList, newTuple))
				{
					extList.Add(newTuple);
					result.Add(newTuple);
				}
			}
			return result;
		}

		/// <summary>
		/// Called when a service is added or removed.
		/// </summary>
		private void OnServiceAddRemove(ServiceAddRemoveEventArgs args)
		{
			if (args.AreServicesAdded)
			{
				// Only the added services are queried, because already processed ones are skipped.
				// The event reports just the new tuples.
				var addedTuples = PopulateLookupForServices(args.Services);
				if (null != ExtensionAddRemoveEvent)
				{
					ExtensionAddRemoveEvent(new ExtensionTupleAddRemoveEventArgs(addedTuples, args.Services, true));
				}
			}
			else
			{
				// Removal drops every filter and rebuilds the whole table rather than pruning one
				// service, and no event is raised for it.
				foreach (var service in _servicesProcessed.Keys)
				{
					service.UpdatesManager.RemoveAssociatedFilters(OnUpdate);
				}
				_servicesProcessed.Clear();
				PopulateLookup();
			}
		}

		/// <summary>
		/// Removes the tuples of the service whose extensions are no longer in the given list.
		/// </summary>
		private void RemoveStaleTuples(ExtensionArray extArr, Service service)
		{
			// Compares by uuid, so an extension whose version changed counts as removed, and
			// ExtractNewTuples then adds the new version.
			var current = new List<string>();
			foreach (Extension ext in extArr)
			{
				current.Add(FetchExtensionUuid(ext));
			}
			var emptyKeys = new List<string>();
			foreach (var entry in _lookup)
			{
				// Only this service's tuples are pruned. Keys left with no tuples are removed
				// afterwards, outside the enumeration, because changing the dictionary during
				// foreach would throw.
				entry.Value.RemoveAll(t => t.Service == service && !current.Contains(FetchExtensionUuid(t.Extension)));
				if (entry.Value.Count == 0)
				{
					emptyKeys.Add(entry.Key);
				}
			}
			foreach (var key in emptyKeys)
			{
				_lookup.Remove(key);
			}
		}

		/// <summary>
		/// Called when the extension list changes
		/// </summary>
		private void OnUpdate(FilterUpdateArray fUpdates)
		{
			Service service = null;
			List<ServerExtensionTuple> newTuples = null;
			foreach (FilterUpdate fUpdate in fUpdates)
			{
				ObjectUpdateArray oUpdates = fUpdate.ObjectSet;
				foreach (ObjectUpdate oUpdate in oUpdates)
				{
					service = oUpdate.Obj.Service;
					foreach (Change change in oUpdate.ChangeSet)
					{
						if (change.Val != null)
						{
							// Stale tuples are removed before new ones are extracted, so a changed
							// version replaces the old tuple instead of sitting beside it.
							if (change.Name == MetaTypes.Vmomi.ExtensionManager.PropertyPath.ExtensionList)
							{
								// Extensions changed
								RemoveStaleTuples(change.Val as ExtensionArray, service);
								newTuples = ExtractNewTuples(change.Val as ExtensionArray, service);
							}
							// The event only ever reports additions. Removals are applied without
							// notice.
							if (newTuples != null && newTuples.Count > 0 && service != null && ExtensionAddRemoveEvent != null)
							{
								var serviceArray = new[] { service };
								ExtensionAddRemoveEvent(new ExtensionTupleAddRemoveEventArgs(newTuples, serviceArray, true));
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// A data structure to maintain the vcenter uuid and extension pair
	/// </summary>
	class ServerExtensionTuple
	{
		private readonly Service _service;
		private readonly Extension _extension;

		public ServerExtensionTuple(Service service, Extension extension)
		{
			_service = service;
			_extension = extension;
		}

		public Service Service
		{
			get { return _service; }
		}

		public Extension Extension
		{
			get { return _extension; }
		}

		/// <summary>
		/// Services are matched by reference and extensions by key and version, so the same
		/// extension object is not required.
		/// </summary>
		public static bool IfTupleExists(List<ServerExtensionTuple> tuples, ServerExtensionTuple newTuple)
		{
			foreach (var tuple in tuples)
			{
				if (tuple.Service == newTuple.Service && tuple.Extension.Key == newTuple.Extension.Key
						&& tuple.Extension.Version == newTuple.Extension.Version)
				{
					return true;
				}
			}
			return false;
		}
	}

	class ExtensionTupleAddRemoveEventArgs
	{
		private readonly List<ServerExtensionTuple> _tuples;
		private readonly Service[] _services;
		private readonly bool _added;

		public ExtensionTupleAddRemoveEventArgs(List<ServerExtensionTuple> tuples, Service[] services, bool added)
		{
			_tuples = tuples;
			_services = services;
			_added = added;
		}

		public List<ServerExtensionTuple> Tuples
		{
			get { return _tuples; }
		}

		public Service[] Services
		{
			get { return _services; }
		}

		public bool Added
		{
			get { return _added; }
		}
	}
}
