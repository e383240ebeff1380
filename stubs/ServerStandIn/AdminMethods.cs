// Stand-in for the management server (see Program.cs): the administration calls. Roles (the
// authorization manager; its privilege list is the privileges of the data file's administrator
// role), the permissions an entity holds (its permission property follows them), the users and
// groups of the user directory (the data file's <user> elements), custom attribute definitions
// and values, licensing (no licence is held: no feature is licensed, a host uses none), the
// service directory (the server itself), and the sessions: their logins and logouts, message of
// the day, and list as the sessions view reads it (element by element). Each change logs its
// event, a plain event with its message, and so does each change made elsewhere that runs no
// task (Changed, which Methods.Dispatch calls); a call not defined here gets the NotSupported
// fault (Methods.Dispatch).
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// The privilege group whose privileges every role holds.
      /// </summary>
      private const string SystemGroup = "System";

      private void DefineAdmin() {
         lock (mStore.Lock) {
            ManagedObject authorization = mStore.Find<AuthorizationManager>();
            if (authorization != null && mStore.Get(authorization, "privilegeList") == null) {
               mStore.Set(authorization, "privilegeList", Privileges(authorization).Select(id => Data.New(
                  typeof(AuthorizationManager.Privilege), "privId", id, "privGroupName", id.Substring(0, id.LastIndexOf('.')))).ToList());
            }
         }
         Collector.KeyedPaths.Add("sessionList");

         // ---- roles
         On("AuthorizationManager.AddRole", c => {
            string name = (string)c["name"];
            CheckRoleName(c.Target, name, null);
            int id = Math.Max(0, Roles(c.Target).Select(r => (int)Data.Get(r, "roleId")).DefaultIfEmpty(0).Max()) + 1;
            object role = Data.New(typeof(AuthorizationManager.Role), "roleId", id, "system", false, "name", name,
               "info", Data.New(typeof(Description), "label", name, "summary", name), "privilege", RolePrivileges(c.Target, c["privIds"]));
            mStore.Append(c.Target, "roleList", role);
            Log(c, null, "Role " + name + " added");
            return id;
         });
         On("AuthorizationManager.UpdateRole", c => {
            object role = Data.Copy(Role(c.Target, (int)c["roleId"], true));
            string name = (string)c["newName"];
            if (name != null) {
               CheckRoleName(c.Target, name, role);
               Data.Set(role, "name", name);
               Data.Set(role, "info", Data.New(typeof(Description), "label", name, "summary", name));
            }
            if (c["privIds"] != null) {
               Data.Set(role, "privilege", RolePrivileges(c.Target, c["privIds"]));
            }
            mStore.Set(c.Target, "roleList", Roles(c.Target).Select(r => Data.Get(r, "roleId").Equals(c["roleId"]) ? role : r).ToList());
            Log(c, null, "Role " + Data.Get(role, "name") + " modified");
         });
         On("AuthorizationManager.RemoveRole", c => {
            object role = Role(c.Target, (int)c["roleId"], true);
            List<object> used = mPermissions.Where(p => Data.Get(p, "roleId").Equals(c["roleId"])).ToList();
            if (used.Count > 0 && (bool)c["failIfUsed"]) {
               throw Fault<Vmomi.Fault.ResourceInUse>("The role is used by " + used.Count + " permissions");
            }
            foreach (object p in used) {
               ChangePermission(c, (ManagedObject)Data.Get(p, "entity"), (string)Data.Get(p, "principal"), null);
            }
            mStore.RemoveItem(c.Target, "roleList", role);
            Log(c, null, "Role " + Data.Get(role, "name") + " removed");
         });
         On("AuthorizationManager.RetrieveRolePermissions", c => {
            Role(c.Target, (int)c["roleId"], false);
            return Permissions(c.Session).Where(p => Data.Get(p, "roleId").Equals(c["roleId"])).ToList();
         });
         On("AuthorizationManager.MergePermissions", c => {
            Role(c.Target, (int)c["srcRoleId"], true);
            Role(c.Target, (int)c["dstRoleId"], false);
            foreach (object p in mPermissions.Where(p => Data.Get(p, "roleId").Equals(c["srcRoleId"])).ToList()) {
               object merged = Data.Copy(p);
               Data.Set(merged, "roleId", c["dstRoleId"]);
               ChangePermission(c, (ManagedObject)Data.Get(p, "entity"), (string)Data.Get(p, "principal"), merged);
            }
         });

         // ---- users and groups: a name holds a search text, or is it (exactMatch); the data
         // names no membership, so a search for the members of a group or groups of a user finds none.
         On("UserDirectory.RetrieveUserGroups", c => {
            string search = (string)c["searchStr"] ?? "";
            bool exact = (bool)c["exactMatch"];
            if (c["belongsToGroup"] != null || c["belongsToUser"] != null) {
               return null;
            }
            return Store.Items(mStore.ReadData("user", typeof(UserSearchResultArray))).Where(u => {
               string principal = (string)Data.Get(u, "principal");
               bool group = true.Equals(Data.Get(u, "group"));
               return (group ? (bool)c["findGroups"] : (bool)c["findUsers"]) && (exact
                  ? string.Equals(principal, search, StringComparison.OrdinalIgnoreCase)
                  : principal.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0);
            }).ToList();
         });

         // ---- custom attributes: a definition for one type of entity or for all; a value is
         // set on the entity's customValue, and goes with its definition.
         On("CustomFieldsManager.AddFieldDefinition", c => {
            string name = (string)c["name"];
            Type type = c["moType"] as Type;
            if (Fields(c.Target).Any(f => (string)Data.Get(f, "name") == name
                  && (Data.Get(f, "managedObjectType") == null || type == null || Data.Get(f, "managedObjectType") == type))) {
               throw Fault<Vmomi.Fault.DuplicateName>("The name '" + name + "' already exists.");
            }
            int key = Fields(c.Target).Select(f => (int)Data.Get(f, "key")).DefaultIfEmpty(0).Max() + 1;
            object def = Data.New(typeof(CustomFieldsManager.FieldDef), "key", key, "name", name, "managedObjectType", type);
            mStore.Append(c.Target, "field", def);
            Log(c, null, "Custom field " + name + " added");
            return def;
         });
         On("CustomFieldsManager.RenameFieldDefinition", c => {
            object def = Data.Copy(Field(c.Target, (int)c["key"]));
            string old = (string)Data.Get(def, "name");
            Data.Set(def, "name", c["name"]);
            mStore.Set(c.Target, "field", Fields(c.Target).Select(f => Data.Get(f, "key").Equals(c["key"]) ? def : f).ToList());
            Log(c, null, "Custom field " + old + " renamed to " + c["name"]);
         });
         On("CustomFieldsManager.RemoveFieldDefinition", c => {
            object def = Field(c.Target, (int)c["key"]);
            mStore.RemoveItem(c.Target, "field", def);
            foreach (ManagedObject mo in mStore.Objects.Where(o => Store.Items(mStore.Get(o, "customValue")).Any(v => Data.Get(v, "key").Equals(c["key"]))).ToList()) {
               mStore.Set(mo, "customValue", Store.Items(mStore.Get(mo, "customValue")).Where(v => !Data.Get(v, "key").Equals(c["key"])).ToList());
            }
            Log(c, null, "Custom field " + Data.Get(def, "name") + " removed");
         });
         On("CustomFieldsManager.SetField", c => {
            ManagedObject entity = c.Arg<ManagedObject>("entity");
            object def = Field(c.Target, (int)c["key"]);
            Type type = Data.Get(def, "managedObjectType") as Type;
            if (type != null && !type.IsInstanceOfType(entity)) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The custom field does not apply to the entity", "invalidProperty", "entity");
            }
            List<object> values = Store.Items(mStore.Get(entity, "customValue")).Where(v => !Data.Get(v, "key").Equals(c["key"])).ToList();
            values.Add(Data.New(typeof(CustomFieldsManager.StringValue), "key", c["key"], "value", c["value"] ?? ""));
            mStore.Set(entity, "customValue", values);
            Log(c, entity, "Custom field " + Data.Get(def, "name") + " on " + mStore.Get(entity, "name") + " changed to '" + c["value"] + "'");
         });

         // ---- licensing: no licence is held, so no feature is licensed, no source serves any,
         // and a host uses none (the keys are refused in Methods.cs).
         On("LicenseAssignmentManager.IsFeatureAvailable", c => Store.Items(c["entityFeaturePair"]).Select(p => Data.New(
            typeof(LicenseAssignmentManager.FeatureLicenseAvailability), "entityFeature", Data.Copy(p), "licensed", false)).ToList());
         On("LicenseManager.QuerySourceAvailability", c => null);
         On("LicenseManager.QueryUsage", c => Data.New(typeof(LicenseManager.LicenseUsageInfo), "sourceAvailable", false));

         // ---- the service directory lists the server itself, the one server here.
         On("ServiceDirectory.QueryServiceEndpointList", c => new List<object> { Data.New(typeof(ServiceDirectory.ServiceEndpoint),
            "instanceUuid", mStore.Get(mStore.Find<ServiceInstance>(), "content.about.instanceUuid"), "protocol", "vim",
            "url", "http://127.0.0.1:" + Port + "/sdk") });

         // ---- sessions: a login and a logout are logged; the message of the day; a session
         // ended by another is logged out.
         Func<Call, object> login = mHandlers["SessionManager.Login"];
         On("SessionManager.Login", c => {
            object user = login(c);
            LogEvent(mSessions[c.NewKey], null, Data.New(typeof(Vmomi.Event.GeneralEvent), "message", "User " + c["userName"] + " logged in"),
               "User " + c["userName"] + " logged in");
            return user;
         });
         Func<Call, object> logout = mHandlers["SessionManager.Logout"];
         On("SessionManager.Logout", c => {
            Log(c, null, "User " + UserOf(c.Session) + " logged out");
            return logout(c);
         });
         On("SessionManager.UpdateMessage", c => {
            mStore.Set(c.Target, "message", c["message"]);
            Log(c, null, "Message of the day changed to '" + c["message"] + "'");
         });
         On("SessionManager.Terminate", c => {
            foreach (string id in Store.Items(c["sessionId"]).Cast<string>()) {
               Session s;
               if (!mSessions.TryGetValue(id, out s)) {
                  throw Fault<Vmomi.Fault.NotFound>("The session " + id + " does not exist");
               }
               if (s == c.Session) {
                  throw Fault<Vmomi.Fault.InvalidArgument>("A session cannot terminate itself", "invalidProperty", "sessionId");
               }
               Logout(s);
               Log(c, null, "Session of " + UserOf(s) + " terminated");
            }
         });
      }

      /// <summary>
      /// The calls (other than those that run a task, which log their task's event, and those
      /// defined here, which log their own) that change what the server holds; a host's
      /// configuration managers' calls that change the host's configuration count too.
      /// </summary>
      private static readonly HashSet<string> sChanges = new HashSet<string> {
         "Folder.CreateFolder", "Folder.CreateDatacenter", "Folder.CreateClusterEx", "Folder.CreateStoragePod",
         "ResourcePool.CreateResourcePool", "ResourcePool.UpdateConfig", "ResourcePool.MoveInto", "ResourcePool.CreateVApp",
         "ResourcePool.UpdateChildResourceConfiguration",
         "VirtualApp.UpdateVAppConfig", "VirtualMachine.Unregister", "VirtualMachine.MarkAsTemplate",
         "VirtualMachine.MarkAsVirtualMachine", "VirtualMachine.ShutdownGuest", "VirtualMachine.StandbyGuest",
         "VirtualMachine.MountToolsInstaller", "VirtualMachine.UnmountToolsInstaller",
         "VirtualMachine.RebootGuest", "HostSystem.DisableAdmin", "HostSystem.EnableAdmin", "HostSystem.UpdateFlags",
         "HostSystem.UpdateIpmi", "HostSystem.UpdateSystemResources", "Datastore.EnterMaintenanceMode", "Alarm.AlarmManager.Create",
         "Alarm.Alarm.Reconfigure", "Alarm.Alarm.Remove", "Alarm.AlarmManager.SetAlarmActionsEnabled",
         "Option.OptionManager.UpdateValues", "IpPoolManager.CreateIpPool", "IpPoolManager.UpdateIpPool",
         "IpPoolManager.DestroyIpPool", "FileManager.MakeDirectory", "Sms.StorageManager.RegisterProvider",
         "Sms.StorageManager.UnregisterProvider",
      };

      private static readonly string[] sReads = { "Query", "Retrieve", "Refresh", "Search" };

      /// <summary>
      /// Logs the event of a change the call made (see sChanges), about the entity it changed or
      /// made (a host's manager: the host), with its message: what was done, to what.
      /// </summary>
      private object Changed(Call c, string key, Func<Call, object> handler) {
         if (!sChanges.Contains(key) && !(key.StartsWith("Host.") && !sReads.Any(c.Method.Name.StartsWith))) {
            return handler(c);
         }
         ManagedObject entity = c.Target as ManagedEntity ?? c.Args.OfType<ManagedEntity>().FirstOrDefault() ?? mStore.Objects.OfType<HostSystem>()
            .FirstOrDefault(h => Data.Fields(typeof(Vmomi.Host.ConfigManager)).Keys.Any(f => mStore.Get(h, "configManager." + f) == c.Target));
         string name = (string)(mStore.Get(c.Target, "name") ?? mStore.Get(c.Target, "info.name") ?? mStore.Get(entity, "name"));
         object result = handler(c);
         if (result is ManagedObject && (mStore.Get((ManagedObject)result, "name") ?? mStore.Get((ManagedObject)result, "info.name")) != null) {
            entity = result as ManagedEntity ?? entity;
            name = (string)(mStore.Get((ManagedObject)result, "name") ?? mStore.Get((ManagedObject)result, "info.name"));
         }
         string description = WireTypeOf(c.Target) + "." + char.ToLowerInvariant(c.Operation[0]) + c.Operation.Substring(1);
         Log(c, mStore.Exists(entity) ? entity : null, name == null ? description : description + ": " + name);
         return result;
      }

      /// <summary>
      /// Logs a plain event of a change, with its message.
      /// </summary>
      private void Log(Call c, ManagedObject entity, string message) {
         LogEvent(c.Session, entity, Data.New(typeof(Vmomi.Event.GeneralEvent), "message", message), message);
      }

      // ---- roles

      private List<object> Roles(ManagedObject authorization) {
         return Store.Items(mStore.Get(authorization, "roleList"));
      }

      /// <summary>
      /// The privileges of the data file's administrator role (id -1), which holds them all.
      /// </summary>
      private List<string> Privileges(ManagedObject authorization) {
         return Store.Items(Data.Get(Roles(authorization).FirstOrDefault(r => (int)Data.Get(r, "roleId") == -1), "privilege"))
            .Cast<string>().ToList();
      }

      /// <summary>
      /// The role of the id; NotFound when there is none, and a system role refused for a change.
      /// </summary>
      private object Role(ManagedObject authorization, int id, bool toChange) {
         object role = Roles(authorization).FirstOrDefault(r => (int)Data.Get(r, "roleId") == id);
         if (role == null) {
            throw Fault<Vmomi.Fault.NotFound>("The role " + id + " does not exist");
         }
         if (toChange && true.Equals(Data.Get(role, "system"))) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The role " + Data.Get(role, "name") + " is a system role", "invalidProperty", "roleId");
         }
         return role;
      }

      private void CheckRoleName(ManagedObject authorization, string name, object self) {
         if (Roles(authorization).Any(r => (self == null || !Data.Get(r, "roleId").Equals(Data.Get(self, "roleId")))
               && string.Equals((string)Data.Get(r, "name"), name, StringComparison.OrdinalIgnoreCase))) {
            throw Fault<Vmomi.Fault.AlreadyExists>("The role " + name + " already exists", "name", name);
         }
      }

      /// <summary>
      /// The privileges a role of the ids holds: those, each one the server knows, and those of
      /// the System group, which every role holds.
      /// </summary>
      private List<object> RolePrivileges(ManagedObject authorization, object ids) {
         List<string> known = Privileges(authorization);
         string unknown = Store.Items(ids).Cast<string>().FirstOrDefault(id => !known.Contains(id));
         if (unknown != null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The privilege " + unknown + " does not exist", "invalidProperty", "privIds");
         }
         return known.Where(id => id.StartsWith(SystemGroup + ".") || Store.Items(ids).Contains(id)).Cast<object>().ToList();
      }

      // ---- permissions

      /// <summary>
      /// Sets (or, without one, removes) the principal's permission on the entity; the entity's
      /// permission property holds its own permissions.
      /// </summary>
      private void ChangePermission(Call c, ManagedObject entity, string principal, object permission) {
         bool had = mPermissions.RemoveAll(q => Data.Get(q, "entity") == entity && (string)Data.Get(q, "principal") == principal) > 0;
         if (permission != null) {
            mPermissions.Add(permission);
         }
         mStore.Set(entity, "permission", mPermissions.Where(p => Data.Get(p, "entity") == entity).Select(Data.Copy).ToList());
         Log(c, entity, "Permission for " + principal + " on " + mStore.Get(entity, "name")
            + (permission == null ? " removed" : had ? " changed" : " added"));
      }

      // ---- custom attributes

      private List<object> Fields(ManagedObject manager) {
         return Store.Items(mStore.Get(manager, "field"));
      }

      private object Field(ManagedObject manager, int key) {
         object def = Fields(manager).FirstOrDefault(f => (int)Data.Get(f, "key") == key);
         if (def == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The custom field " + key + " does not exist", "invalidProperty", "key");
         }
         return def;
      }
   }
}
