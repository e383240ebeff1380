/*
 * Keeps per-entity view state (active view, sub-selection, expansion and nested settings) and
 * reports each change. A ViewSettings setter that alters a value calls OnChange, which walks up
 * the Parent chain. An EntityViewSettings first calls its own listener, which the collection wires
 * to forward the change to its subscribers. The collection creates settings lazily per entity,
 * hands out one shared sentinel for null or vanished entities, and subscribes once per service to
 * topology changes so it can drop settings of removed entities. Dispose unsubscribes from those
 * services.
 */
using System;
using System.Collections.Generic;
using EvteTo.CustomControls;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;

namespace VpxClient.Common {

    class ViewSettings
    {
        /// <summary>
        /// Forwards the change to the parent, so a change in nested settings reaches the owning
        /// entity settings.
        /// </summary>
        protected virtual void OnChange()
        {
            if (Parent != null)
                Parent.OnChange();
        }

        // Set this when NestedViewSettings is not null.
        public ViewSettings Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }

        // Active view (e.g. tree, grid)
        public ViewID ActiveViewID
        {
            get
            {
                return _activeViewID;
            }
            set
            {
                // Equal values return early, so repeated sets raise no change.
                if (_activeViewID == value)
                    return;
                _activeViewID = value;
                OnChange();
            }
        }

        // ID of sub-object selected in currently displayed page (e.g. a resource pool
        // in a resources page)
        public object SubSelection
        {
            get
            {
                return _subSelection;
            }
            set
            {
                // The operands are typed object, so this is a reference comparison. A boxed value,
                // or a new but equal object, counts as a change and notifies again.
                if (_subSelection == value)
                    return;
                _subSelection = value;
                OnChange();
            }
        }

        private object _subSelection; // ManagedObject, Resource, etc...

        private ViewID _activeViewID;

        private ViewSettings _parent;
    }


    internal class EntityViewSettings : ViewSettings
    {
        internal EntityViewSettings(ManagedObject entity, NotifyHandler<EntityViewSettings> changeListener)
        {
            _entity = entity;
            _changeListener = changeListener;
        }

        protected override void OnChange()
        {
            // The entity's own listener runs before the change goes up to any parent.
            if (_changeListener != null)
                _changeListener(this);
            base.OnChange();
        }

        public ManagedObject Entity
        {
            get
            {
                return _entity;
            }
        }


        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (_isExpanded == value)
                    return;
                _isExpanded = value;
                OnChange();
            }
        }


        public ViewSettings NestedViewSettings
        {
            get
            {
                return _nestedViewSettings;
            }
            set
            {
                if (_nestedViewSettings == value)
                    return;
                _nestedViewSettings = value;
                // Linking the parent lets changes made inside the nested settings bubble up to
                // this object.
                if (_nestedViewSettings != null)
                    _nestedViewSettings.Parent = this;
                // A change is raised only when the new nested settings already carry state.
                // Assigning null or a blank settings object stays silent.
                if (IsInitialized(_nestedViewSettings))
                    OnChange();
            }
        }

        private static bool IsInitialized(ViewSettings settings)
        {
            if (settings == null)
                return false;
            // Example: ActiveViewID of None with a SubSelection set counts as initialized; None
            // with a null SubSelection does not.
            return settings.ActiveViewID != ViewID.None || settings.SubSelection != null;
        }

        // Specific settings related to the given entity
        private ManagedObject _entity;  // ManagedEntity or ManagedObject
        private bool _isExpanded;
        private ViewSettings _nestedViewSettings;

        private NotifyHandler<EntityViewSettings> _changeListener;

    }

    internal class EntityViewSettingsCollection : IDisposable
    {
        public EntityViewSettings this[ManagedObject entity]
        {
            get
            {
                // Null and entities no longer in the topology share one sentinel. It has no
                // listener, so edits to it reach no subscriber, and it is never stored in the
                // dictionary.
                if (entity == null)
                    return _sentinel;

                VmomiSupport.Service service = entity.Service;
                
                
                // Only ManagedEntity instances are checked against the topology; other managed
                // objects are always cached.
                if (entity is Vmomi.ManagedEntity && !service.Inventory.Topology.Exists((Vmomi.ManagedEntity)entity))
                    return _sentinel;

                if (_settings.ContainsKey(entity))
                    return _settings[entity];
                else
                {
                    EntityViewSettings settings = new EntityViewSettings(entity, OnEntitySettingsChange);
                    _settings[entity] = settings;
                    // The topology handler is attached once per service, however many of its
                    // entities get settings.
                    if (!_registeredServices.Contains(service))
                    {
                        _registeredServices.Add(service);
                        service.Inventory.Topology.ChangeListeners += OnTopologyChange;
                    }
                    return settings;
                }
            }
        }

        public event NotifyHandler<EntityViewSettings> ChangeListeners
        {
            add
            {
                _changeListeners += value;
            }
            remove
            {
                _changeListeners -= value;
            }
        }


        private void OnTopologyChange(VmomiSupport.Inventory.TopologyChangeEventArgs args)
        {
            foreach (Vmomi.ManagedEntity entity in args.EntitiesRemoved)
            {
                // Dropping the entry means a later lookup of that entity goes through the topology
                // check again and gets the sentinel.
                _settings.Remove(entity);
            }
        }

        private void OnEntitySettingsChange(EntityViewSettings settings)
        {
            _changeListeners.Notify(settings);
        }

        public void Dispose()
        {
            if (_registeredServices != null)
            {
                foreach (VmomiSupport.Service service in _registeredServices)
                {
                    service.Inventory.Topology.ChangeListeners -= OnTopologyChange;
                }
            }
            // Replacing the notifier drops every subscriber. The fresh set lets a later lookup
            // register with services again, and the cached settings are kept.
            _changeListeners = new SyncNotifier<EntityViewSettings>();
            _registeredServices = new Set<VmomiSupport.Service>(1);
        }

        private Dictionary<ManagedObject, EntityViewSettings> _settings = new Dictionary<ManagedObject, EntityViewSettings>();

        private SyncNotifier<EntityViewSettings> _changeListeners = new SyncNotifier<EntityViewSettings>();

        private Set<VmomiSupport.Service> _registeredServices = new Set<VmomiSupport.Service>(1);

        private EntityViewSettings _sentinel = new EntityViewSettings(null, null);
    }
}
