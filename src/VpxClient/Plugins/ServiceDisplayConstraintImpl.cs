/*
 * Decides whether a local plugin extension should be shown for its current context. It is shown
 * only when every managed object reference in the context belongs to one of the servers the
 * extension is registered on. The verdict is recomputed whenever the extension's context changes
 * or servers are added or removed. DisplayStatusChanged fires only when the verdict flips, and
 * Evaluate exposes the cached verdict, which starts as true.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using QuabeVia.Utils;

using EvteTo.VIClient.Plugins2;

namespace VpxClient.Plugins
{
	/// <summary>
	/// Filter extension based on the context of the official bundle which is hooked by this Evaluator.
	/// </summary>
	class ServiceDisplayConstraintImpl : ServiceDisplayConstraint, DisplayConstraint
	{
		// The local plugin extension that would reference object in the containing list.
		private ExtensionImpl _extension;

		// The list containing the list of ServerInfo on which this extension is registered.
		private List<ServerInfo> _serverInfos;

		private bool _showExtension = true;

		private EventHandler ExtensionApplicabilityChanged;

		public ServiceDisplayConstraintImpl(List<ServerInfo> serverInfos)
		{
			// Copies the list, so later changes to the caller's list do not affect the server set.
			_serverInfos = new List<ServerInfo>(serverInfos);
		}

		public Extension Extension
		{
			set
			{
				// Re-assignment is not expected. The old extension is unhooked so it stops
				// triggering evaluation.
				if (null != _extension)
				{
					VpxDebug.Assert(false, "Change in extension of a ServiceDisplayConstraint");
					_extension.InternalContextChanged -= OnExtensionContextChanged;
				}
				_extension = value as ExtensionImpl;
				_extension.InternalContextChanged += OnExtensionContextChanged;
			}
			get
			{
				return _extension;
			}
		}

		internal bool AddServer(ServerInfoImpl newServerInfo)
		{
			if (newServerInfo != null)
			{
				// Check for uniqueness of serverInfo
				foreach (var si in _serverInfos)
				{
					// Servers are matched by ServerUuid. A second entry for the same server is
					// refused, and false is returned without re-evaluating.
					if (si.ServiceInstance.ServerUuid == newServerInfo.ServiceInstance.ServerUuid)
					{
						// This Server Already exists in the list.
						return false;
					}
				}
				_serverInfos.Add(newServerInfo);
				EvaluateInternal();
				return true;
			}
			return false;
		}

		internal bool RemoveServers(List<ServerInfo> serverList)
		{
			var result = false;
			// Iterates backwards so RemoveAt does not shift entries that have not been visited
			// yet.
			for (var i = _serverInfos.Count - 1; i >= 0; i--)
			{
				var si = _serverInfos[i];
				if (ListContainsServerInfo(serverList, si))
				{
					_serverInfos.RemoveAt(i);
					result = true;
				}
			}
			if (result)
			{
				EvaluateInternal();
			}
			return result;
		}

		private bool ListContainsServerInfo(List<ServerInfo> serverList, ServerInfo serverToCheck)
		{
			foreach (ServerInfo serverInfo in serverList)
			{
				if (serverInfo.ServiceInstance.ServerUuid == serverToCheck.ServiceInstance.ServerUuid)
				{
					return true;
				}
			}
			return false;
		}
		private void OnExtensionContextChanged(Extension sender)
		{
			EvaluateInternal();
		}

		private void EvaluateInternal()
		{
			if (null == _extension) return;
			var context = _extension.Context;

			// When strongly typed conext is created,
			// Use the new properties instead of this logic.
			// This whole block is a bug fix for 2.1
			var applicable = true; // the extn is applicabile in all cases
			// With no context, or with an object that is neither a reference nor a list, the
			// extension stays applicable. Example: a list of two references where only one server
			// is known gives false. List items that are not references are ignored.
			if (null != context && null != context.Object)
			{
				if (context.Object is ManagedObjectReference)
				{
					var mor = context.Object as ManagedObjectReference;
					applicable = applicable && MatchServerUUID(mor.ServerUuid);
				}
				else if (context.Object is System.Collections.IList)
				{
					var objArray = context.Object as System.Collections.IList;
					foreach (var o in objArray)
					{
						var mor = o as ManagedObjectReference;
						if (null != mor)
						{
							applicable = applicable && MatchServerUUID(mor.ServerUuid);
						}
						if (!applicable)
						{
							break;
						}
					}
				}
			}

			// Raises the event only when the verdict changes. An exception from a handler is
			// traced and does not escape.
			if (applicable != _showExtension)
			{
				_showExtension = applicable;
				if (ExtensionApplicabilityChanged != null)
				{
					try
					{
						ExtensionApplicabilityChanged(this, null);
					}
					catch (Exception ex)
					{
						Log.Trace(ex);
					}
				}
			}

		}

		private bool MatchServerUUID(string serverUUID)
		{
			foreach (ServerInfo serverInfo in _serverInfos)
			{
				if (serverInfo.ServiceInstance.ServerUuid == serverUUID)
				{
					return true;
				}
			}
			return false;
		}

		public List<ServerInfo> ServerInfos
		{
			get { return _serverInfos; }
		}

		public event EventHandler DisplayStatusChanged
		{
			// The synchronized accessors lock on this instance while the delegate is changed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				ExtensionApplicabilityChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				ExtensionApplicabilityChanged -= value;
			}
		}

		public bool Evaluate
		{
			get { return _showExtension; }
		}

		public void CleanUp()
		{
			if (null != _extension)
			{
				_extension.InternalContextChanged -= OnExtensionContextChanged;
				_extension = null;
			}
			// After this call, ServerInfos returns null and no handlers remain.
			ExtensionApplicabilityChanged = null;
			_serverInfos = null;
		}
	}//end of class
}
