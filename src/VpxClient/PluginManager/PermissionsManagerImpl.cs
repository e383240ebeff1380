/*
 * Exposes a VmomiSupport.PermissionsManager to plugins, translating plugin references, privilege
 * ids and MethodInfo objects into the internal entity, PrivilegeId and MethodName types. Queries
 * resolve the entity through ValidatedEntity and forward to mPermsMgr. Each AddHandler overload
 * builds an EntityUpdateNotifier, which validates its arguments and registers its own callback
 * with mPermsMgr. On each update that callback copies the new value into a stored plugin args
 * object and calls the plugin listener. The PermissionsManager property must be set before any
 * other member is used, since they all read mPermsMgr.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using EvteTo.VIClient.Plugins;

using SSM = EvteTo.VIClient.Plugins;

namespace VpxClient.PluginManager {
	internal class PermissionsManagerImpl : EvteTo.VIClient.Plugins.PermissionsManager {
		private VmomiSupport.PermissionsManager mPermsMgr;

		#region Internal

		internal VmomiSupport.PermissionsManager PermissionsManager { get { return mPermsMgr; } set { mPermsMgr = value; } }

		#endregion

		#region PermissionsManager Members

		/// <summary>
		/// The notifier is not stored here; for privilege subscriptions, the returned handle keeps
		/// the callback delegate, which targets the notifier, and passes it to RemoveHandler on
		/// Unsubscribe.
		/// </summary>
		public SSM.SubscriptionHandle AddHandler(
		   SSM.ManagedObjectReference entity,
		   SSM.PrivilegeId id,
		   SSM.EventListener<SSM.PrivilegeUpdateArgs> h) {
			EntityUpdateNotifier<SSM.PrivilegeUpdateArgs> privUpdateNotifier =
			   new EntityUpdateNotifier<SSM.PrivilegeUpdateArgs>(mPermsMgr, entity, id, h);
			return privUpdateNotifier.SubscriptionHandle;
		}

		/// <summary>
		/// With only an entity, the listener receives the full list of methods disabled on that
		/// entity rather than a single flag.
		/// </summary>
		public SSM.SubscriptionHandle AddHandler(
		   SSM.ManagedObjectReference entity,
		   SSM.EventListener<SSM.EntityDisabilityUpdateArgs> h) {
			EntityUpdateNotifier<SSM.EntityDisabilityUpdateArgs> methodUpdateNotifier =
			   new EntityUpdateNotifier<SSM.EntityDisabilityUpdateArgs>(mPermsMgr, entity, h);
			return methodUpdateNotifier.SubscriptionHandle;
		}

		public SSM.SubscriptionHandle AddHandler(
		   SSM.ManagedObjectReference entity,
		   MethodInfo method,
		   SSM.EventListener<SSM.MethodInvocabilityUpdateArgs> h) {
			EntityUpdateNotifier<SSM.MethodInvocabilityUpdateArgs> methodUpdateNotifier =
			   new EntityUpdateNotifier<SSM.MethodInvocabilityUpdateArgs>(mPermsMgr, entity, method, h);
			return methodUpdateNotifier.SubscriptionHandle;
		}
		/// <summary>
		/// Throws ArgumentException when the reference does not resolve to a ManagedEntity;
		/// otherwise mPermsMgr answers for the MethodName built from method.
		/// </summary>
		public bool IsMethodEnabledOnEntity(
		   SSM.ManagedObjectReference entity,
		   MethodInfo method) {
			Vmomi.ManagedEntity mgdEntity = ValidatedEntity(entity, mPermsMgr.Service);
			return mPermsMgr.IsMethodEnabledOnEntity(mgdEntity, QuabeVia.MethodName.From(method));
		}
		public bool IsPrivilegeGrantedOnEntity(
		   SSM.ManagedObjectReference entity,
		   SSM.PrivilegeId id) {
			Vmomi.ManagedEntity mgdEntity = ValidatedEntity(entity, mPermsMgr.Service);
			return mPermsMgr.IsPrivilegeGrantedOnEntity(mgdEntity, VmomiSupport.PrivilegeId.From(id.Value));
		}
		/// <summary>
		/// Converts the read-only set of MethodName values returned by mPermsMgr into a MethodInfo
		/// list through Utils.
		/// </summary>
		public List<MethodInfo> MethodsDisabledOnEntity(
		   SSM.ManagedObjectReference entity) {
			Vmomi.ManagedEntity mgdEntity = ValidatedEntity(entity, mPermsMgr.Service);
			QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> methodNames = mPermsMgr.MethodsDisabledOnEntity(mgdEntity);
			return Utils.ToMethodInfoList(methodNames);
		}

		/// <summary>
		/// Wraps the string as given, with no check on its content.
		/// </summary>
		public SSM.PrivilegeId GetPrivilegeId(string id) { return new PrivilegeIdImpl(id); }

		#endregion

		#region Helpers

		/// <summary>
		/// Resolves the plugin reference against service and rejects anything that is not a
		/// ManagedEntity, throwing a localized ArgumentException that names the "entity" parameter.
		/// </summary>
		private static Vmomi.ManagedEntity ValidatedEntity(SSM.ManagedObjectReference entity, VmomiSupport.Service service) {
			QuabeVia.ManagedObject baseEntity = Utils.ToManagedObject(entity, service);
			if(!(baseEntity is Vmomi.ManagedEntity)) {
				String errMsg = String.Format(Common.Localization.Resource.GetString("InvalidArgumentType"), "entity", typeof(Vmomi.ManagedEntity).Name);
				throw new ArgumentException(errMsg);
			}
			return (Vmomi.ManagedEntity)baseEntity;
		}

		/// <summary>
		/// Rejects a null listener up front, so a subscription is never registered without someone
		/// to notify.
		/// </summary>
		private static void Validate(Delegate h) {
			if(h == null) {
				String errMsg = String.Format(Common.Localization.Resource.GetString("InvalidArgumentValue"), "h", "null");
				throw new ArgumentException(errMsg);
			}
		}
		#endregion
		#region Entity Update Notifier
		// EntityUpdateNotifier currently serves as a "Privilege/Method Update
		// notifier", but can be further generalized to any other class of 
		// notifications (future?) but can have (EventArgs-based) custom
		// EventListener based handlers (delegates) associated with them.
		// This "EventListener->EventArgs" is therefore not only dependent 
		// on the entity (like ManagedObjectReference) but also on some more
		// user provided context (in this case, PrivilegeId or MethodName)
		private class EntityUpdateNotifier<TEventArgs> where TEventArgs : class {
			#region Constructors

			/// <summary>
			/// Validation runs before any registration, so a bad entity or a null listener throws
			/// without leaving a handler in permsMgr.
			/// </summary>
			public EntityUpdateNotifier(
			   VmomiSupport.PermissionsManager permsMgr,
			   SSM.ManagedObjectReference entity,
			   SSM.PrivilegeId id,
			   SSM.EventListener<PrivilegeUpdateArgs> h) {
				// validate arguments
				Vmomi.ManagedEntity mgdEntity = ValidatedEntity(entity, permsMgr.Service);
				Validate(h);

				// The as casts succeed only when TEventArgs is this overload's args type; with any
				// other TEventArgs mNotifiee is null and OnPrivilegeUpdate drops every update.
				mNotifiee = h as EventListener<TEventArgs>;
				// One args object is built here and reused: each update overwrites Granted on it
				// and hands the same instance to the listener.
				PrivilegeUpdateArgsImpl args = new PrivilegeUpdateArgsImpl();
				args.Entity = entity;
				args.PrivilegeId = id;
				mArgs = args as TEventArgs;

				VmomiSupport.PrivilegeId privId = VmomiSupport.PrivilegeId.From(id.Value);
				 
				// subscribe
				QuabeVia.NotifyHandler<VmomiSupport.PrivilegeUpdateArgs> notifyHandler =
				   new QuabeVia.NotifyHandler<VmomiSupport.PrivilegeUpdateArgs>(
				      OnPrivilegeUpdate);
				// The handle is created before AddHandler and captures the same delegate, entity
				// and privilege id, so Unsubscribe removes exactly this registration.
				mSubscriptionHandle =
				   new PrivilegeSubscriptionHandle(permsMgr, notifyHandler, mgdEntity, privId);
				permsMgr.AddHandler(mgdEntity, privId, notifyHandler);
			}

			public EntityUpdateNotifier(
			   VmomiSupport.PermissionsManager permsMgr,
			   SSM.ManagedObjectReference entity,
			   MethodInfo method,
			   SSM.EventListener<MethodInvocabilityUpdateArgs> h) {
				// validate arguments
				Vmomi.ManagedEntity mgdEntity = ValidatedEntity(entity, permsMgr.Service);
				Validate(h);

				mNotifiee = h as EventListener<TEventArgs>;
				MethodInvocabilityUpdateArgsImpl args = new MethodInvocabilityUpdateArgsImpl();
				args.Entity = entity;
				args.Method = method;
				mArgs = args as TEventArgs;

            QuabeVia.MethodName methodName = QuabeVia.MethodName.From(method);

				// subscribe
				QuabeVia.NotifyHandler<VmomiSupport.MethodInvocabilityUpdateArgs> notifyHandler =
				   new QuabeVia.NotifyHandler<VmomiSupport.MethodInvocabilityUpdateArgs>(
				      OnMethodInvocabilityUpdate);
				// Follows the same order as the privilege constructor, but keyed by MethodName
				// instead of a privilege id.
				mSubscriptionHandle =
				   new MethodInvocabilitySubscriptionHandle(permsMgr, notifyHandler, mgdEntity, methodName);
				permsMgr.AddHandler(mgdEntity, methodName, notifyHandler);
			}

			public EntityUpdateNotifier(
			   VmomiSupport.PermissionsManager permsMgr,
			   SSM.ManagedObjectReference entity,
			   SSM.EventListener<EntityDisabilityUpdateArgs> h) {
				// validate arguments
				Vmomi.ManagedEntity mgdEntity = ValidatedEntity(entity, permsMgr.Service);
				Validate(h);

				mNotifiee = h as EventListener<TEventArgs>;
				EntityDisabilityUpdateArgsImpl args = new EntityDisabilityUpdateArgsImpl();
				args.Entity = entity;
				mArgs = args as TEventArgs;

				// subscribe
				QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs> notifyHandler =
				   new QuabeVia.NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(
				      OnEntityDisabilityUpdate);
				// Has no extra key, so registration and removal are by entity and delegate only.
				mSubscriptionHandle =
				   new EntityDisabilitySubscriptionHandle(permsMgr, notifyHandler, mgdEntity);
				permsMgr.AddHandler(mgdEntity, notifyHandler);
			}

			#endregion
			#region Properties

			public SubscriptionHandle SubscriptionHandle { get { return mSubscriptionHandle; } }

			#endregion

			#region Event Handlers

			/// <summary>
			/// Copies Granted from the internal args into the stored plugin args before invoking
			/// the listener.
			/// </summary>
			private void OnPrivilegeUpdate(VmomiSupport.PrivilegeUpdateArgs args) {
				if(mNotifiee != null) {
					(mArgs as PrivilegeUpdateArgsImpl).Granted = args.Granted;
					(mNotifiee as EventListener<PrivilegeUpdateArgs>)(mArgs as PrivilegeUpdateArgs);
				}
			}

			private void OnMethodInvocabilityUpdate(VmomiSupport.MethodInvocabilityUpdateArgs args) {
				if(mNotifiee != null) {
					(mArgs as MethodInvocabilityUpdateArgsImpl).Enabled = args.Enabled;
					(mNotifiee as EventListener<MethodInvocabilityUpdateArgs>)(mArgs as MethodInvocabilityUpdateArgs);
				}
			}

			/// <summary>
			/// Builds a fresh MethodInfo list from the internal DisabledMethods on every update.
			/// </summary>
			private void OnEntityDisabilityUpdate(VmomiSupport.EntityDisabilityUpdateArgs args) {
				if(mNotifiee != null) {
					(mArgs as EntityDisabilityUpdateArgsImpl).DisabledMethods = Utils.ToMethodInfoList(args.DisabledMethods);
					(mNotifiee as EventListener<EntityDisabilityUpdateArgs>)(mArgs as EntityDisabilityUpdateArgs);
				}
			}

		#endregion
		#region Private Members

			private EvteTo.VIClient.Plugins.EventListener<TEventArgs> mNotifiee;
			/// <summary>
			/// Created once in a constructor: Entity and PrivilegeId or Method stay fixed, and only
			/// the updated value changes from one callback to the next.
			/// </summary>
			private TEventArgs mArgs;
			private SSM.SubscriptionHandle mSubscriptionHandle;

			#endregion
		}
		#endregion
	}
}
