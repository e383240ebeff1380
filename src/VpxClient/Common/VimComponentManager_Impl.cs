/*
 * Keeps a tree of UI components addressed by slash-separated ids and offers a simple
 * publish/subscribe channel, reached through one lazily created shared instance. Three collections
 * share state: an id-to-component map, a component-to-record map holding each record's id, parent
 * and customizations, and a queue of children waiting for a parent id that is not registered yet.
 * AddComponent registers a child, hands it to its parent, then recursively drains the queued
 * children waiting on the new id. RemoveComponent asks the parent to let go, requeues direct
 * children and unregisters the component.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using EvteTo.Vim.Ui.Framework;


namespace VpxClient.Common
{
   public class VimComponentManagerImpl : VimComponentManager, MessageManager
   {
      /// <summary>
      /// Created on the first read of Instance and reused after that; the constructor is public, so
      /// other instances can still be built apart from it.
      /// </summary>
      static VimComponentManagerImpl _instance = null;

      public static VimComponentManager Instance
      {
         get
         {
            if (VimComponentManagerImpl._instance == null)
            {
               VimComponentManagerImpl._instance = new VimComponentManagerImpl();
            }
            return VimComponentManagerImpl._instance;
         }
      }

      //
      // object to manages all child components
      //
      private Dictionary<string, ManagedVimComponent> _components;

      //parent, chld, display map
      private Dictionary<ManagedVimComponent, ManagedComponentInfo> _componentInfo;
      /// <summary>
      /// Each entry pairs the id of a parent not yet registered with the waiting child's record;
      /// the same parent id may appear many times.
      /// </summary>
      private List<KeyValuePair<string, ManagedComponentInfo> > _pendingChildComponents;

      public VimComponentManagerImpl()
      {
         this._components = new Dictionary<string, ManagedVimComponent>();
         this._componentInfo = new Dictionary<ManagedVimComponent, ManagedComponentInfo>();
         this._pendingChildComponents = new List<KeyValuePair<string, ManagedComponentInfo>>();
      }

      public VimComponent this[string fullyQualifiedId]
      {
         get
         {
            ManagedVimComponent searchResult = null;

            // TryGetValue leaves searchResult null for an unknown id, so the indexer returns null
            // instead of throwing.
            _components.TryGetValue(fullyQualifiedId, out searchResult);
            return searchResult;
         }
      }

      public string FullyQualifiedIdOf(ManagedVimComponent component)
      {
         if (this._components.ContainsValue( component ) )
         {
            foreach( string fqId in this._components.Keys )
            {
               // Casting to object forces a reference comparison, so only the very same instance
               // matches; an unregistered component yields the empty string.
               if ((object)this._components[fqId] == (object)component)
               {
                  return fqId;
               }
            }
         }
         return "";
      }


      public List<KeyValuePair<string, ManagedVimComponent> > Components
      {
         get
         {
            List<KeyValuePair<string, ManagedVimComponent> > retValue = new List<KeyValuePair<string, ManagedVimComponent> >();
            // Built afresh from the record map on each read, so queued children are not listed and
            // changing the returned list does not change the tree.
            foreach ( ManagedComponentInfo compInfo in _componentInfo.Values )
            {
               retValue.Add( new KeyValuePair<string, ManagedVimComponent> ( compInfo.FullyQualifiedId, compInfo.Component) );
            }
            return retValue;
         }
      }





      /**
         * Основные функции: Добавление/Удаление компонента из дерева
         */
      public bool AddComponent(string parentFullyQualifiedId, ManagedVimComponent child, DynamicPropertySet customizations)
      {
         try
         {
            //
            // if component exisys, return false
            //
            if (_componentInfo.ContainsKey(child))
            {
               return false;
            }

            ManagedVimComponent parentComponent = null;
            string computedFullyQualifiedId = "";
            // An id of "/" or "" marks a root, whose id is just child.Id; otherwise the parent's
            // id is joined on, e.g. parent "a/b" and child Id "c" give "a/b/c".
            if (parentFullyQualifiedId == "/" || parentFullyQualifiedId == "")
            {
               //root component
               computedFullyQualifiedId = child.Id;
            }
            else
            {
               _components.TryGetValue(parentFullyQualifiedId, out parentComponent);

               // Parent not registered: the child is queued under the requested parent id and
               // false is returned; it is added later, when a component with that id is
               // registered.
               if ((object)parentComponent == null)
               {
                  //в этом случае ожидаем регистрации родителя
                  ManagedComponentInfo pendingChildInfo = new ManagedComponentInfo();
                  pendingChildInfo.Component = child;
                  pendingChildInfo.Customizations = customizations;
                  _pendingChildComponents.Add(new KeyValuePair<string, ManagedComponentInfo>(parentFullyQualifiedId, pendingChildInfo));
                  return false;
               }

               computedFullyQualifiedId = _componentInfo[parentComponent].FullyQualifiedId + "/" + child.Id;
            }
            // Indexer assignment replaces any component already stored under the same id rather
            // than throwing.
            _components[computedFullyQualifiedId] = child;

            ManagedComponentInfo childRec = new ManagedComponentInfo();
            childRec.Component = child;
            childRec.ParentComponent = parentComponent;
            childRec.FullyQualifiedId = computedFullyQualifiedId;
            childRec.Customizations = customizations;
            // Both maps are filled before the parent is told, so the recursive calls below can
            // find this child as their parent.
            _componentInfo.Add(child, childRec);


            if ((object)parentComponent != null)
            {
               child.BeforeAdded(parentComponent);
               parentComponent.AddComponent(child, customizations);
            }

            List<KeyValuePair<string, ManagedComponentInfo>> processedChild = new List<KeyValuePair<string, ManagedComponentInfo>>();
            // Iterates over a copy because the recursive calls may change the queue; successful
            // entries are removed only after the loop, while entries whose add returns false stay
            // queued.
            foreach (KeyValuePair<string, ManagedComponentInfo> pendingChildInfo in new List<KeyValuePair<string, ManagedComponentInfo>>(_pendingChildComponents))
            {
               if (pendingChildInfo.Key == computedFullyQualifiedId)
               {
                  bool result = this.AddComponent(computedFullyQualifiedId, pendingChildInfo.Value.Component, pendingChildInfo.Value.Customizations);
                  if (result)
                  {
                     processedChild.Add(pendingChildInfo);
                  }
               }
            }
            foreach (KeyValuePair<string, ManagedComponentInfo> del in processedChild)
            {
               _pendingChildComponents.Remove(del);
            }
            return true;
         }
         catch
         {

         }
         // Any exception ends here as false; entries already written to the maps are not undone.
         return false;
      }

      public bool RemoveComponent(ManagedVimComponent child)
      {
         try
         {
            ManagedComponentInfo obj = null;
            _componentInfo.TryGetValue(child, out obj);
            // The parent's RemoveComponent runs as part of this check; if it returns false, the
            // child stays registered and no children are detached, yet the method still returns
            // true.
            bool refused = obj != null && obj.ParentComponent != null && !obj.ParentComponent.RemoveComponent(child);

            //
            // подчистить дочерние элементы 
            //
            List<ManagedVimComponent> removedComponentIds = new List<ManagedVimComponent>();
            // Matches are collected first because removing from a dictionary while enumerating it
            // would throw; only direct children match, so deeper descendants keep their entries.
            foreach ( ManagedVimComponent component in this._components.Values)
            {
               ManagedComponentInfo info = null;
               _componentInfo.TryGetValue(component, out info);
               if ( !refused && info != null && info.ParentComponent == child)
               {
                  removedComponentIds.Add(component);
               }
            }

            foreach (ManagedVimComponent component in removedComponentIds)
            {
               ManagedComponentInfo info = null;
               _componentInfo.TryGetValue(component, out info);
               if ( info != null )
               {
                  info.ParentComponent = null;
                  _components.Remove(info.FullyQualifiedId);
                  _componentInfo.Remove(component);


                  // Each detached child is queued under the removed component's id, so registering
                  // a component with that id again reattaches it.
                  _pendingChildComponents.Add(new KeyValuePair<string, ManagedComponentInfo>(obj.FullyQualifiedId, info));

               }
            }

            if (obj != null)
            {
               if (obj.ParentComponent != null)
               {
                  if (!refused)
                  {
                     _components.Remove(obj.FullyQualifiedId);
                     _componentInfo.Remove(child);
                  }
               }
               else
               {
                  _components.Remove(obj.FullyQualifiedId);
                  _componentInfo.Remove(child);
               }
            }
            else
            {
               //может объект из числа не обработанных? надо проверить
               for (int i = _pendingChildComponents.Count - 1; i >= 0; i--)
               {
                  KeyValuePair<string, ManagedComponentInfo> pair = _pendingChildComponents[i];
                  if (pair.Value != null && pair.Value.Component == child)
                  {
                     _pendingChildComponents.RemoveAt(i);
                  }
               }
            }

            // Returns true whether or not anything was found; false comes only from an exception.
            return true;
         }
         catch
         {
            return false;
         }
      }

      #region Message managemenet

      private MessageMap _messageMap = null;
      public void MessagePublish(string messageId, DynamicPropertySet messageProperties)
      {
         // Publishing before any subscription does nothing, since the map is created by the first
         // MessageSubscribe.
         if(_messageMap == null) 
         {
            return;
         }

         // Sender stays null, both for the subscriber lookup and for each handler call; handlers
         // run synchronously in the order GetSubscribers returns them.
         object sender = null;
         foreach( MessageHandler handler in _messageMap.GetSubscribers( messageId, sender) )
         {
            handler(sender, messageProperties);
         }
      }

      public void MessageSubscribe(string messageId, MessageHandler handler)
      {
         if (_messageMap == null)
         {
            _messageMap = new MessageMap();
         }

         _messageMap.AddSubscriber(messageId, handler, null);
      }

      public void MessageSubscribe(string messageId, VimComponent publisher, MessageHandler handler)
      {

      }

      #endregion

   }

   /// <summary>
   /// One record per entry in the component-to-record map; queued entries reuse this type with
   /// ParentComponent null.
   /// </summary>
   class ManagedComponentInfo
   {
      public ManagedVimComponent Component = null;
      public string FullyQualifiedId = "";
      public ManagedVimComponent ParentComponent = null;
      public DynamicPropertySet Customizations = null;

      public ManagedComponentInfo()
      {
      }
   }
}
