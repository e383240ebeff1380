using System;
using System.Collections.Generic;
using System.Reflection;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using PropertyCollector = Vmomi.Core.PropertyCollector;

namespace VmomiSupport {
   /// <summary>
   /// What the user may do on each inventory entity. A privilege is granted on an entity when one
   /// of the entity's effective roles holds it, by the server's role list; a method is disabled
   /// on an entity when the entity's disabledMethod list names it. Both come from the inventory,
   /// so the handlers added here are told of each change the inventory's updates bring, and of
   /// each change of the role list.
   /// </summary>
   public class PermissionsManager : IDisposable {
      private readonly Service mService;
      private readonly Map<int, AuthorizationManager.Role> mRoles = new Map<int, AuthorizationManager.Role>();
      private readonly List<Subscription> mSubscriptions = new List<Subscription>();
      private FilterTicket mRoleFilter;

      public PermissionsManager(Service service) {
         mService = service;
      }

      public Service Service {
         get { return mService; }
      }

      /// <summary>
      /// Reads the server's role list and follows its changes.
      /// </summary>
      public void Start() {
         AuthorizationManager authorization = mService.ServiceInstanceContent.AuthorizationManager;
         if (authorization == null) {
            return;
         }
         SetRoles(authorization.GetRoleList());
         mRoleFilter = mService.UpdatesManager.CreateFilter(
            PropertyCollectorOps.ToFilterSpec(new ManagedObject[] { authorization },
               new PropertyPath(typeof(AuthorizationManager), "roleList")),
            false, OnRoleUpdates);
      }

      public void Dispose() {
         if (mRoleFilter != null) {
            mRoleFilter.Dispose();
            mRoleFilter = null;
         }
      }

      /// <summary>
      /// The server's roles by id, as last read.
      /// </summary>
      public ReadOnlyMap<int, AuthorizationManager.Role> RoleById {
         get {
            lock (mRoles) {
               return Map<int, AuthorizationManager.Role>.ToReadOnlyMap(new Dictionary<int, AuthorizationManager.Role>(mRoles));
            }
         }
      }

      /// <summary>
      /// The role of the id; null for an unknown id.
      /// </summary>
      public AuthorizationManager.Role GetRole(int roleId) {
         lock (mRoles) {
            AuthorizationManager.Role role;
            return mRoles.TryGetValue(roleId, out role) ? role : null;
         }
      }

      public bool IsPrivilegeGrantedOnEntity(ManagedEntity entity, PrivilegeId id) {
         InventoryTreeNode node = NodeOf(entity);
         if (node == null || id == null) {
            return false;
         }
         IntArray roles = node.Value<IntArray>("effectiveRole");
         if (roles == null) {
            return false;
         }
         lock (mRoles) {
            foreach (int roleId in roles) {
               AuthorizationManager.Role role;
               if (mRoles.TryGetValue(roleId, out role) && role.Privilege != null) {
                  foreach (string privilege in role.Privilege) {
                     if (privilege == id.Value) {
                        return true;
                     }
                  }
               }
            }
         }
         return false;
      }

      /// <summary>
      /// The methods disabled on the entity, as the meta types name them, so that a caller's
      /// MetaTypes.X.Method is found in the set.
      /// </summary>
      public ReadOnlySet<MethodName> MethodsDisabledOnEntity(ManagedEntity entity) {
         Set<MethodName> disabled = new Set<MethodName>();
         InventoryTreeNode node = NodeOf(entity);
         MethodNameArray methods = node == null ? null : node.Value<MethodNameArray>("disabledMethod");
         if (methods != null) {
            foreach (MethodName method in methods) {
               MethodName known = Known(entity.GetType(), method);
               if (!disabled.Contains(known)) {
                  disabled.Add(known);
               }
            }
         }
         return disabled.ToImmutable();
      }

      /// <summary>
      /// The disabled methods of each of the entities.
      /// </summary>
      public ReadOnlyMap<ManagedEntity, ReadOnlySet<MethodName>> MethodsDisabledOnEntities(System.Collections.IEnumerable entities) {
         Map<ManagedEntity, ReadOnlySet<MethodName>> map = new Map<ManagedEntity, ReadOnlySet<MethodName>>();
         foreach (ManagedEntity entity in entities) {
            map[entity] = MethodsDisabledOnEntity(entity);
         }
         return map;
      }

      public bool IsMethodEnabledOnEntity(ManagedEntity entity, MethodName method) {
         return !MethodsDisabledOnEntity(entity).Contains(Known(entity.GetType(), method));
      }

      public void AddHandler(ManagedEntity entity, NotifyHandler<EntityDisabilityUpdateArgs> h) {
         Add(new Subscription(entity, null, null, h));
      }

      public void AddHandler(ManagedEntity entity, PrivilegeId id, NotifyHandler<PrivilegeUpdateArgs> h) {
         Subscription s = new Subscription(entity, id, null, h);
         s.Last = IsPrivilegeGrantedOnEntity(entity, id);
         Add(s);
      }

      public void AddHandler(ManagedEntity entity, MethodName method, NotifyHandler<MethodInvocabilityUpdateArgs> h) {
         Subscription s = new Subscription(entity, null, method, h);
         s.Last = IsMethodEnabledOnEntity(entity, method);
         Add(s);
      }

      public void RemoveHandler(ManagedEntity entity, NotifyHandler<EntityDisabilityUpdateArgs> h) {
         Remove(new Subscription(entity, null, null, h));
      }

      public void RemoveHandler(ManagedEntity entity, PrivilegeId id, NotifyHandler<PrivilegeUpdateArgs> h) {
         Remove(new Subscription(entity, id, null, h));
      }

      public void RemoveHandler(ManagedEntity entity, MethodName method, NotifyHandler<MethodInvocabilityUpdateArgs> h) {
         Remove(new Subscription(entity, null, method, h));
      }

      /// <summary>
      /// Tells the handlers of the node's entity what an update of its roles or disabled methods
      /// changed.
      /// </summary>
      internal void OnNodeChanged(InventoryTreeNode node, ICollection<string> paths) {
         bool roles = InventoryTreeNode.Changed(paths, "effectiveRole");
         bool methods = InventoryTreeNode.Changed(paths, "disabledMethod");
         if (roles || methods) {
            Notify(node.Entity, roles, methods);
         }
      }

      private void OnRoleUpdates(PropertyCollector.FilterUpdateArray updates) {
         foreach (PropertyCollector.FilterUpdate update in updates) {
            if (update.ObjectSet == null) {
               continue;
            }
            foreach (PropertyCollector.ObjectUpdate o in update.ObjectSet) {
               if (o.ChangeSet == null) {
                  continue;
               }
               foreach (PropertyCollector.Change change in o.ChangeSet) {
                  if (change.Name.ToString() == "roleList") {
                     SetRoles(change.Val as AuthorizationManager.RoleArray);
                     Notify(null, true, false);
                  }
               }
            }
         }
      }

      private void SetRoles(AuthorizationManager.RoleArray roles) {
         lock (mRoles) {
            mRoles.Clear();
            if (roles != null) {
               foreach (AuthorizationManager.Role role in roles) {
                  mRoles[role.RoleId] = role;
               }
            }
         }
      }

      /// <summary>
      /// Calls the handlers of entity (of all entities when null) whose state may have changed:
      /// privilege and method handlers only when their answer changed.
      /// </summary>
      private void Notify(ManagedEntity entity, bool roles, bool methods) {
         List<Subscription> subscriptions;
         lock (mSubscriptions) {
            subscriptions = new List<Subscription>(mSubscriptions);
         }
         foreach (Subscription s in subscriptions) {
            if (entity != null && s.Entity != entity) {
               continue;
            }
            NotifyHandler<PrivilegeUpdateArgs> privilegeHandler = s.Handler as NotifyHandler<PrivilegeUpdateArgs>;
            NotifyHandler<MethodInvocabilityUpdateArgs> methodHandler = s.Handler as NotifyHandler<MethodInvocabilityUpdateArgs>;
            NotifyHandler<EntityDisabilityUpdateArgs> disabilityHandler = s.Handler as NotifyHandler<EntityDisabilityUpdateArgs>;
            if (privilegeHandler != null && roles) {
               bool granted = IsPrivilegeGrantedOnEntity(s.Entity, s.Id);
               if (granted != s.Last) {
                  s.Last = granted;
                  privilegeHandler(new PrivilegeUpdateArgs(s.Entity, s.Id, granted));
               }
            } else if (methodHandler != null && methods) {
               bool enabled = IsMethodEnabledOnEntity(s.Entity, s.Method);
               if (enabled != s.Last) {
                  s.Last = enabled;
                  methodHandler(new MethodInvocabilityUpdateArgs(s.Entity, s.Method, enabled));
               }
            } else if (disabilityHandler != null && methods) {
               disabilityHandler(new EntityDisabilityUpdateArgs(s.Entity, MethodsDisabledOnEntity(s.Entity)));
            }
         }
      }

      private void Add(Subscription s) {
         lock (mSubscriptions) {
            mSubscriptions.Add(s);
         }
      }

      private void Remove(Subscription s) {
         lock (mSubscriptions) {
            mSubscriptions.Remove(s);
         }
      }

      private InventoryTreeNode NodeOf(ManagedEntity entity) {
         return entity == null || mService.Inventory == null ? null : mService.Inventory.GetNode(entity);
      }

      /// <summary>
      /// The meta types' method name of the entity type (or a type it derives from) with the same
      /// wire name as method, else method itself.
      /// </summary>
      private static MethodName Known(Type entityType, MethodName method) {
         if (method == null) {
            return null;
         }
         for (Type t = entityType; t != null && t != typeof(ManagedObject); t = t.BaseType) {
            Type meta = t.Assembly.GetType("VmomiSupport.MetaTypes." + t.FullName);
            if (meta == null) {
               continue;
            }
            foreach (FieldInfo f in meta.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)) {
               if (f.FieldType == typeof(MethodName)) {
                  MethodName m = f.GetValue(null) as MethodName;
                  if (m != null && m.WireName == method.WireName) {
                     return m;
                  }
               }
            }
         }
         return method;
      }

      /// <summary>
      /// One handler: of an entity's privilege (Id), of one method (Method), or of all its
      /// disabled methods (neither); two are equal when all four parts are.
      /// </summary>
      private class Subscription {
         public readonly ManagedEntity Entity;
         public readonly PrivilegeId Id;
         public readonly MethodName Method;
         public readonly Delegate Handler;
         public bool Last;

         public Subscription(ManagedEntity entity, PrivilegeId id, MethodName method, Delegate handler) {
            Entity = entity;
            Id = id;
            Method = method;
            Handler = handler;
         }

         public override bool Equals(object obj) {
            Subscription other = obj as Subscription;
            return other != null && other.Entity == Entity && Equals(other.Id, Id) && other.Method == Method
               && Equals(other.Handler, Handler);
         }

         public override int GetHashCode() {
            return Entity == null ? 0 : Entity.GetHashCode();
         }
      }
   }
}
