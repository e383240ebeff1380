/*
 * Keeps a tree of managed components addressed by slash-separated fully qualified ids and relays
 * published messages to subscribers. AddComponent registers a component under its parent's id and
 * notifies child and parent; when the parent is not yet registered, it parks the component in a
 * pending list, and registering that parent later attaches the parked children. RemoveComponent
 * asks the parent for consent, unregisters the component and re-parks its direct children under
 * its id, so they reattach if a component with that id is added again. The two dictionaries must
 * be updated together, since lookups go in both directions.
 */
namespace EvteTo.Vim.Ui.Framework.ComponentManager
{
    using System.Collections.Generic;

    public class VimComponentManagerImpl :
        VimComponentManager,
        MessageManager
    {
        private const string PATH_DELIMITER = "/";
        /// <summary>
        /// Maps fully qualified id to component; it mirrors _componentInfo, which maps back from a
        /// component to its registration record.
        /// </summary>
        private Dictionary<string, ManagedVimComponent> _components = new Dictionary<string, ManagedVimComponent>();
        private Dictionary<ManagedVimComponent, ManagedComponentInfo> _componentInfo = new Dictionary<ManagedVimComponent, ManagedComponentInfo>();
        /// <summary>
        /// Children waiting for a parent, each paired with the fully qualified id of the parent it
        /// waits for.
        /// </summary>
        private List<KeyValuePair<string, ManagedComponentInfo>> _pendingChildComponents = new List<KeyValuePair<string, ManagedComponentInfo>>();
        /// <summary>
        /// Created by the first MessageSubscribe; until then MessagePublish does nothing.
        /// </summary>
        private MessageMap _messageMap = null;

        public VimComponent this[string fullyQualifiedId]
        {
            get
            {
                ManagedVimComponent component = null;

                // TryGetValue leaves component null for an unknown id, so the indexer returns null
                // rather than throwing.
                this._components.TryGetValue(fullyQualifiedId, out component);

                return component;
            }
        }

        /// <summary>
        /// Linear search over the id map; returns an empty string when the component is not
        /// registered.
        /// </summary>
        public string FullyQualifiedIdOf(ManagedVimComponent component)
        {
            string result = "";

            if (this._components.ContainsValue(component))
            {
                foreach (string key in this._components.Keys)
                {
                    if (this._components[key] == component)
                    {
                        result = key;
                        break;
                    }
                }
            }

            return result;
        }

        public List<KeyValuePair<string, ManagedVimComponent>> Components
        {
            get
            {
                List<KeyValuePair<string, ManagedVimComponent>> result = new List<KeyValuePair<string, ManagedVimComponent>>();

                // Built from the registration records, so pending children that still wait for a
                // parent are not listed.
                foreach (ManagedComponentInfo componentInfo in this._componentInfo.Values)
                {
                    result.Add(new KeyValuePair<string, ManagedVimComponent>(componentInfo.FullyQualifiedId, componentInfo.Component));
                }

                return result;
            }
        }

        public VimComponentManagerImpl()
        {
        }

        public bool AddComponent(string parentFullyQualifiedId, ManagedVimComponent child, DynamicPropertySet customizations)
        {
            try
            {
                ManagedVimComponent parent = null;
                string childFullyQualifiedId = "";

                // Determine if we have a root node
                if (parentFullyQualifiedId == PATH_DELIMITER || parentFullyQualifiedId == "")
                {
                    childFullyQualifiedId = child.Id;
                }
                else
                {
                    this._components.TryGetValue(parentFullyQualifiedId, out parent);

                    // Determine if parent exists
                    if (parent == null)
                    {
                        ManagedComponentInfo info = new ManagedComponentInfo();

                        info.Component = child;
                        info.Customizations = customizations;

                        // The child is parked and false is returned; a later registration of a
                        // component with exactly this id attaches it.
                        this._pendingChildComponents.Add(new KeyValuePair<string, ManagedComponentInfo>(parentFullyQualifiedId, info));

                        return false;
                    }
                    else
                    {
                        // Ids nest by concatenation: a child with Id "Toolbar" under parent id
                        // "Home" becomes "Home/Toolbar".
                        childFullyQualifiedId = this._componentInfo[parent].FullyQualifiedId + PATH_DELIMITER + child.Id;
                    }
                }

                this._components[childFullyQualifiedId] = child;

                ManagedComponentInfo componentInfo = new ManagedComponentInfo();
                componentInfo.Component = child;
                componentInfo.ParentComponent = parent;
                componentInfo.FullyQualifiedId = childFullyQualifiedId;
                componentInfo.Customizations = customizations;
                // Dictionary.Add throws if the component is already registered, and the catch
                // below turns that into a false return.
                this._componentInfo.Add(child, componentInfo);

                if (parent != null)
                {
                    // The child and parent callbacks run only after both maps hold the child, and
                    // roots get no callbacks.
                    child.BeforeAdded(parent);
                    parent.AddComponent(child, customizations);
                }

                // Add any pending child components
                List<KeyValuePair<string, ManagedComponentInfo>> resolvedPendingChildComponents = new List<KeyValuePair<string, ManagedComponentInfo>>();
                // Each parked entry waiting for the new id is added through a recursive call,
                // which in turn attaches entries waiting for that child, so a whole parked subtree
                // resolves in one call. Entries are dropped from the pending list only after the
                // loop.
                foreach (KeyValuePair<string, ManagedComponentInfo> item in this._pendingChildComponents.ToArray())
                {
                    if (item.Key == childFullyQualifiedId)
                    {
                        bool resolved = this.AddComponent(childFullyQualifiedId, item.Value.Component, item.Value.Customizations);

                        if (resolved)
                        {
                            resolvedPendingChildComponents.Add(item);
                        }
                    }
                }

                foreach (KeyValuePair<string, ManagedComponentInfo> item in resolvedPendingChildComponents)
                {
                    this._pendingChildComponents.Remove(item);
                }

                return true;
            }
            catch
            {
            }

            return false;
        }

        public bool RemoveComponent(ManagedVimComponent child)
        {
            try
            {
                ManagedComponentInfo componentInfo = null;

                this._componentInfo.TryGetValue(child, out componentInfo);

                // Determine if there are any children of the component
                // that need to be removed before it can be removed
                List<ManagedVimComponent> children = new List<ManagedVimComponent>();
                foreach (ManagedVimComponent item in this._components.Values)
                {
                    ManagedComponentInfo itemComponentInfo = null;
                    this._componentInfo.TryGetValue(item, out itemComponentInfo);

                    if (itemComponentInfo != null && itemComponentInfo.ParentComponent == child)
                    {
                        children.Add(item);
                    }
                }

                // A root or unregistered component needs no consent; otherwise the parent's
                // RemoveComponent decides, and a refusal returns true with nothing changed.
                bool removalAccepted = componentInfo == null || componentInfo.ParentComponent == null || componentInfo.ParentComponent.RemoveComponent(child);

                if (!removalAccepted)
                {
                    return true;
                }

                foreach (ManagedVimComponent item in children)
                {
                    ManagedComponentInfo itemComponentInfo = null;
                    this._componentInfo.TryGetValue(item, out itemComponentInfo);

                    if (itemComponentInfo != null)
                    {
                        // Each direct child is unregistered and re-parked under the removed
                        // component's id, so adding a component with that same id later reattaches
                        // it.
                        itemComponentInfo.ParentComponent = null;

                        this._components.Remove(itemComponentInfo.FullyQualifiedId);
                        this._componentInfo.Remove(item);

                        this._pendingChildComponents.Add(new KeyValuePair<string, ManagedComponentInfo>(componentInfo.FullyQualifiedId, itemComponentInfo));
                    }
                }

                // Remove the component
                if (componentInfo != null)
                {
                    if (componentInfo.ParentComponent != null)
                    {
                        if (removalAccepted)
                        {
                            this._components.Remove(componentInfo.FullyQualifiedId);
                            this._componentInfo.Remove(child);
                        }
                    }
                    else
                    {
                        this._components.Remove(componentInfo.FullyQualifiedId);
                        this._componentInfo.Remove(child);
                    }
                }
                else
                {
                    // Check in pending
                    for (int i = this._pendingChildComponents.Count - 1; i >= 0; i--)
                    {
                        KeyValuePair<string, ManagedComponentInfo> pendingItem = this._pendingChildComponents[i];

                        if (pendingItem.Value != null && pendingItem.Value.Component == child)
                        {
                            this._pendingChildComponents.RemoveAt(i);
                        }
                    }
                }

                return true;
            }
            catch
            {
            }

            return false;
        }

        public void MessagePublish(string messageId, DynamicPropertySet messageProperties)
        {
            if (this._messageMap == null)
            {
                return;
            }

            object publisher = null;

            // The publisher passed is null, so only subscriptions without a publisher filter
            // match. MessageSubscribe always records no filter, so every handler subscribed to the
            // id runs, in subscription order, and receives null as sender.
            foreach (MessageHandler handler in this._messageMap.GetSubscribers(messageId, publisher))
            {
                handler(publisher, messageProperties);
            }
        }

        public void MessageSubscribe(string messageId, MessageHandler handler)
        {
            if (this._messageMap == null)
            {
                this._messageMap = new MessageMap();
            }

            this._messageMap.AddSubscriber(messageId, handler, null);
        }

        public void MessageSubscribe(string messageId, VimComponent publisher, MessageHandler handler)
        {
        }
    }
}
