// Stand-in for the management server (see Program.cs): what it answers. Each request is read with
// the program's own SOAP serializer; a property read (Get<Name>) is answered from the store, a
// method from the table below. A method that changes the inventory applies the change, and when
// it returns a task, the task has run to success (or failed with the fault the change raised)
// and an event is logged. A method not in the table gets the NotSupported fault. The licence
// manager holds no licence and refuses every key.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using QuabeVia;
using QuabeVia.Soap;
using Vmomi;
using PC = Vmomi.Core.PropertyCollector;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// The calls a client may make before it logs in.
      /// </summary>
      private static readonly string[] sOpen = { "ServiceInstance.RetrieveContent", "ServiceInstance.GetContent",
         "ServiceInstance.CurrentTime", "SessionManager.Login" };

      private static readonly string[] sNamePaths = { "config.name", "summary.name", "summary.config.name", "info.name" };

      private readonly VmomiSupport.Service mService;
      private readonly Store mStore;
      private readonly Collector mCollector;
      private readonly Dictionary<string, Session> mSessions = new Dictionary<string, Session>();
      private readonly Dictionary<string, Func<Call, object>> mHandlers = new Dictionary<string, Func<Call, object>>();
      private readonly List<Logged> mEvents = new List<Logged>();
      private readonly List<Logged> mTasks = new List<Logged>();
      private readonly List<History> mHistories = new List<History>();
      private int mEventKey;

      /// <summary>
      /// A call: its session, target, method and arguments by parameter name.
      /// </summary>
      private class Call {
         public Session Session;
         public ManagedObject Target;
         public string Operation;
         public MethodInfo Method;
         public object[] Args;
         public string NewKey;

         public object this[string name] {
            get {
               ParameterInfo[] ps = Method.GetParameters();
               for (int i = 0; i < ps.Length; i++) {
                  if (ps[i].Name == name) {
                     return Args[i];
                  }
               }
               throw new ArgumentException("No parameter " + name);
            }
         }

         public T Arg<T>(string name) where T : class {
            return this[name] as T;
         }
      }

      /// <summary>
      /// A logged event or task info, with the entity it is about and, for a virtual machine, the
      /// resource pool and host it was on then.
      /// </summary>
      private class Logged {
         public object Item;
         public ManagedObject Entity;
         public ManagedObject[] Placement = new ManagedObject[0];
      }

      /// <summary>
      /// A task or event history collector: its filter's entity, its latest page size and cursor.
      /// </summary>
      private class History {
         public ManagedObject Object;
         public bool Tasks;
         public ManagedObject Entity;
         public bool SelfOnly;
         public int PageSize = 10;
         public int Cursor = 10;
      }

      public Methods(string dataFile) {
         Assembly api = typeof(ServiceInstance).Assembly;
         Data.LoadNames(api);
         ClientSpec spec = new ClientSpec();
         spec.SoapServiceInfo = new SoapServiceInfo(api);
         spec.SoapServiceInfo.SoapServiceId = VmomiSupport.ServiceManager.VimServiceId;
         spec.SoapServiceInfo.SoapVersionId = VmomiSupport.ServiceManager.VimVersionId;
         mService = new VmomiSupport.Service(spec);
         mStore = new Store(mService);
         mStore.Load(dataFile);
         mCollector = new Collector(mStore);
         lock (mStore.Lock) {
            foreach (ManagedObject mo in mStore.Objects.ToList()) {
               SetName(mo, mStore.Get(mo, "name") as string);
               NameSelf(mo);
            }
         }
         Define();
      }

      /// <summary>
      /// Answers one request envelope; newKey is the session key a login made, fault whether the
      /// reply is a fault.
      /// </summary>
      public string Answer(string envelope, string key, out string newKey, out bool fault) {
         SoapSerializer serializer = new SoapSerializer(mService);
         newKey = null;
         fault = false;
         try {
            SoapRequest request = serializer.ReadRequest(envelope);
            lock (mStore.Lock) {
               Session session;
               if (!mSessions.TryGetValue(key ?? "", out session)) {
                  mSessions.TryGetValue(HeaderSession(envelope) ?? "", out session);
               }
               Call c = new Call { Session = session, Target = request.Target, Operation = request.Operation,
                  Method = request.Method, Args = request.Args };
               object result = Dispatch(c);
               SumPools();
               SumComputeResources();
               SumAdmissionControl();
               SyncAlarms();
               newKey = c.NewKey;
               return serializer.WriteResponse(request, result);
            }
         } catch (MethodFault f) {
            fault = true;
            return serializer.WriteFault(f);
         } catch (Exception e) {
            Console.Error.WriteLine("stand-in: " + e);
            fault = true;
            return serializer.WriteFault(Fault<Vmomi.Fault.SystemError>(e.Message, "reason", e.Message));
         }
      }

      private object Dispatch(Call c) {
         if (c.Method == null) {
            throw Fault<Vmomi.Fault.NotSupported>("The operation " + c.Operation + " is not supported");
         }
         // The server's own types are named below Vmomi, those of the services it serves beside
         // it (Sms, Vsm, Sps) in full.
         string type = c.Method.DeclaringType.FullName.Replace('+', '.');
         string key = (type.StartsWith("Vmomi.") ? type.Substring("Vmomi.".Length) : type) + "." + c.Method.Name;
         if (c.Session == null && !sOpen.Contains(key)) {
            throw Fault<Vmomi.Fault.NoPermission>("The session is not authenticated", "object", c.Target,
               "privilegeId", "System.View");
         }
         if (!mStore.Exists(c.Target)) {
            throw Fault<Vmomi.Fault.ManagedObjectNotFound>("The object has already been deleted or has not been completely created",
               "obj", c.Target);
         }
         foreach (PropertyAccessorAttribute a in c.Method.GetCustomAttributes(typeof(PropertyAccessorAttribute), false)) {
            return mCollector.Read(c.Session, c.Target, a.Name);
         }
         Func<Call, object> handler;
         if (!mHandlers.TryGetValue(key, out handler)) {
            throw Fault<Vmomi.Fault.NotSupported>("The operation " + c.Operation + " is not supported");
         }
         if (c.Method.ReturnType == typeof(Task)) {
            return RunTask(c, handler);
         }
         return Data.Convert(Changed(c, key, handler), c.Method.ReturnType);
      }

      private static MethodFault Fault<T>(string message, params object[] pairs) where T : MethodFault {
         MethodFault f = (MethodFault)Activator.CreateInstance(typeof(T), message);
         Data.Set(f, "faultMessage", new List<object> { Data.New(typeof(LocalizableMessage), "key", typeof(T).Name, "message", message) });
         for (int i = 0; i + 1 < pairs.Length; i += 2) {
            Data.Set(f, (string)pairs[i], pairs[i + 1]);
         }
         return f;
      }

      private void On(string key, Func<Call, object> handler) {
         mHandlers[key] = handler;
      }

      private void On(string key, Action<Call> handler) {
         mHandlers[key] = c => { handler(c); return null; };
      }

      private void Define() {
         // ---- service instance and sessions
         On("ServiceInstance.RetrieveContent", c => mStore.Get(c.Target, "content"));
         On("ServiceInstance.CurrentTime", c => DateTime.UtcNow);
         On("ServiceInstance.RetrieveInternalContent", c => Data.New(typeof(InternalServiceInstanceContent),
            "serviceDirectory", mStore.Find<ServiceDirectory>()));
         On("SessionManager.Login", c => Login(c));
         On("SessionManager.Logout", c => Logout(c.Session));

         // ---- property collector
         On("Core.PropertyCollector.RetrieveContents", c => mCollector.Retrieve(c.Session,
            Store.Items(c["specSet"]).Cast<PC.FilterSpec>()));
         On("Core.PropertyCollector.CreateFilter", c => mCollector.CreateFilter(c.Session, c.Arg<PC.FilterSpec>("spec")));
         On("Core.PropertyCollector.WaitForUpdates", c => mCollector.WaitForUpdates(c.Session));
         On("Core.PropertyCollector.CancelWaitForUpdates", c => mCollector.CancelWait(c.Session));
         On("Core.PropertyCollector.Filter.DestroyPropertyFilter", c => mCollector.DestroyFilter(c.Session, c.Target));

         // ---- tasks and events
         On("Task.Cancel", c => { throw Fault<Vmomi.Fault.InvalidState>("The task has already completed"); });
         On("TaskManager.CreateCollector", c => NewHistory(typeof(TaskHistoryCollector), true, c["filter"]));
         On("TaskHistoryCollector.ReadNext", c => Read(c.Target, -(int)c["maxCount"]));
         On("TaskHistoryCollector.ReadPrev", c => Read(c.Target, (int)c["maxCount"]));
         On("TaskHistoryCollector.Remove", c => RemoveHistory(c.Target));
         On("Event.EventManager.CreateCollector", c => NewHistory(typeof(Vmomi.Event.EventHistoryCollector), false, c["filter"]));
         On("Event.EventManager.QueryLastEvent", c => Store.Items(Data.Get(c["filter"], "entity"))
            .Select(e => mEvents.FirstOrDefault(l => l.Entity == e)).Where(l => l != null).Select(l => l.Item).ToList());
         On("Event.EventManager.LogUserEvent", c => LogEvent(c.Session, c.Arg<ManagedObject>("entity"),
            Data.New(typeof(Vmomi.Event.GeneralEvent), "message", c["msg"]), (string)c["msg"]));
         On("Event.EventManager.PostEvent", c => LogEvent(c.Session, null, c["eventToPost"],
            (string)Data.Get(c["eventToPost"], "fullFormattedMessage")));
         On("Event.EventManager.RetrieveArgumentDescription", c => ArgumentsOf((string)c["eventTypeId"]));
         On("Event.EventHistoryCollector.ReadNext", c => Read(c.Target, -(int)c["maxCount"]));
         On("Event.EventHistoryCollector.ReadPrev", c => Read(c.Target, (int)c["maxCount"]));
         On("Event.EventHistoryCollector.Reset", c => { History h = HistoryOf(c.Target); h.Cursor = h.PageSize; });
         On("Event.EventHistoryCollector.SetLatestPageSize", c => {
            History h = HistoryOf(c.Target);
            h.PageSize = h.Cursor = (int)c["maxCount"];
            Refresh(h);
         });
         On("Event.EventHistoryCollector.Remove", c => RemoveHistory(c.Target));

         // ---- licences: none held, every key refused
         Func<Call, object> refuse = c => { throw Fault<Vmomi.Fault.InvalidArgument>("The licence key is not valid", "invalidProperty", "licenseKey"); };
         foreach (string m in new[] { "AddLicense", "DecodeLicense", "RemoveLicense", "UpdateLabel", "RemoveLabel" }) {
            On("LicenseManager." + m, refuse);
         }
         On("LicenseManager.CheckFeature", c => false);
         On("LicenseAssignmentManager.QueryAssignedLicenses", c => null);
         On("LicenseAssignmentManager.UpdateAssignedLicense", refuse);
         On("LicenseAssignmentManager.RemoveAssignedLicense", c => null);

         On("ExtensionManager.FindExtension", c => Store.Items(mStore.Get(c.Target, "extensionList"))
            .FirstOrDefault(e => (string)Data.Get(e, "key") == (string)c["extensionKey"]));

         // ---- any entity
         On("ManagedEntity.Rename", c => Rename(c.Target, (string)c["newName"]));
         On("ManagedEntity.Destroy", c => Destroy(c.Target));

         // ---- folders
         On("Folder.CreateFolder", c => {
            ManagedObject f = New(typeof(Folder), "group", (string)c["name"], c.Target);
            mStore.Set(f, "childType", Data.Copy(mStore.Get(c.Target, "childType")));
            return f;
         });
         On("Folder.CreateDatacenter", c => NewDatacenter(c.Target, (string)c["name"]));
         On("Folder.CreateClusterEx", c => NewComputeResource(typeof(ClusterComputeResource), "domain-c", c.Target,
            (string)c["name"], c["spec"]));
         On("Folder.CreateStoragePod", c => New(typeof(StoragePod), "group-p", (string)c["name"], c.Target));
         On("Folder.CreateDistributedVirtualSwitch", c => {
            // As the server does, it makes a switch of its own type, whatever config spec it is given.
            object config = Data.Get(c["spec"], "configSpec");
            ManagedObject dvs = New(typeof(Vmomi.Dvs.EvtetoDistributedVirtualSwitch), "dvs", (string)Data.Get(config, "name"), c.Target);
            string uuid = Guid.NewGuid().ToString();
            foreach (string path in new[] { "uuid", "config.uuid", "summary.uuid" }) {
               mStore.Set(dvs, path, uuid);
            }
            ReconfigureDvs(dvs, config);
            // The switch is of the version its spec asks for (the newest, when none is asked).
            foreach (string path in new[] { "config.productInfo", "summary.productInfo" }) {
               mStore.Set(dvs, path, Data.Copy(Data.Get(c["spec"], "productInfo") ?? SwitchSpecs().Last()));
            }
            // As the server does, it makes the switch's uplink port group with it (no ports of its own here).
            mStore.Set(dvs, "config.uplinkPortgroup", new List<object> { NewPortgroup(dvs, Data.New(typeof(Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec),
               "name", mStore.Get(dvs, "name") + "-DVUplinks", "numPorts", 0)) });
            return dvs;
         });
         On("Folder.CreateVm", c => NewVm(c.Target, c["config"], c.Arg<ManagedObject>("pool"), c.Arg<ManagedObject>("host")));
         On("Folder.RegisterVm", c => RegisterVm(c.Target, c, c.Arg<ManagedObject>("pool")));
         On("Folder.AddStandaloneHost", c => {
            RefuseKey(c["license"]);
            string name = (string)Data.Get(c["spec"], "hostName");
            ManagedObject cr = NewComputeResource(typeof(ComputeResource), "domain-s", c.Target, name, c["compResSpec"]);
            NewHost(c.Session, cr, c["spec"], (bool)c["addConnected"]);
            return cr;
         });
         On("Folder.MoveInto", c => {
            // As the server does, a folder takes only the kinds of entity its childType names (a
            // datastore cluster, though a folder, only where that names StoragePod; a host where it
            // names ComputeResource, as the standalone compute resource it becomes).
            List<Type> kinds = Store.Items(mStore.Get(c.Target, "childType")).Select(k => Data.TypeOf((string)k)).Where(t => t != null).ToList();
            foreach (ManagedObject mo in Store.Items(c["list"])) {
               if (!kinds.Any(t => t.IsAssignableFrom(mo is HostSystem ? typeof(ComputeResource) : mo.GetType())
                     && (t != typeof(Folder) || mo.GetType() == typeof(Folder)))) {
                  throw Fault<Vmomi.Fault.NotSupported>("The folder " + mStore.Get(c.Target, "name") + " cannot hold a " + WireTypeOf(mo));
               }
            }
            // A host leaves its cluster with its machines, as a standalone compute resource of its
            // name in the folder.
            foreach (ManagedObject host in Store.Items(c["list"]).OfType<HostSystem>()) {
               MoveHost(c.Session, host, NewComputeResource(typeof(ComputeResource), "domain-s", c.Target, (string)mStore.Get(host, "name"), null));
            }
            MoveInto(c.Target, Store.Items(c["list"]).Where(mo => !(mo is HostSystem)).ToList());
            SumPods();
         });
         On("Folder.UnregisterAndDestroy", c => Destroy(c.Target));
         On("Datacenter.PowerOnVm", c => {
            // Each machine is powered on by a task of its own, which the result names as attempted.
            List<object> attempted = new List<object>();
            foreach (ManagedObject vm in Store.Items(c["vm"])) {
               Call powerOn = new Call { Session = c.Session, Target = vm, Operation = "PowerOn" };
               Task task = RunTask(powerOn, x => { Power(vm, "poweredOn"); return null; });
               attempted.Add(Data.New(typeof(Vmomi.Cluster.AttemptedVmInfo), "vm", vm, "task", task));
            }
            return Data.New(typeof(Vmomi.Cluster.PowerOnVmResult), "attempted", attempted);
         });

         // ---- clusters, hosts, pools
         On("ComputeResource.ReconfigureEx", c => ReconfigureComputeResource(c.Target, c["spec"]));
         On("ClusterComputeResource.AddHost", c => {
            RefuseKey(c["license"]);
            return NewHost(c.Session, c.Target, c["spec"], (bool)c["asConnected"]);
         });
         On("ClusterComputeResource.MoveHostInto", c => MoveHost(c.Session, c.Arg<ManagedObject>("host"), c.Target, c.Arg<ManagedObject>("resourcePool")));
         On("ClusterComputeResource.MoveInto", c => {
            foreach (ManagedObject host in Store.Items(c["host"])) {
               MoveHost(c.Session, host, c.Target);
            }
         });
         On("HostSystem.EnterMaintenanceMode", c => MaintenanceMode(c.Target, true));
         On("HostSystem.ExitMaintenanceMode", c => MaintenanceMode(c.Target, false));
         On("HostSystem.EnterStandbyMode", c => HostState(c.Target, "powerState", "standBy"));
         On("HostSystem.ExitStandbyMode", c => HostState(c.Target, "powerState", "poweredOn"));
         On("HostSystem.Shutdown", c => HostState(c.Target, "powerState", "poweredOff"));
         On("HostSystem.Reboot", c => {
            HostState(c.Target, "powerState", "poweredOn");
            ActivatePassthru(c.Target);
            // As a host does on its restart, IPv6 takes its at-boot setting, where it has one.
            ManagedObject ns = mStore.Get(c.Target, "configManager.networkSystem") as ManagedObject;
            if (mStore.Get(ns, "networkInfo.atBootIpV6Enabled") != null) {
               ChangeNetwork(ns, ni => Data.Set(ni, "ipV6Enabled", Data.Get(ni, "atBootIpV6Enabled")));
            }
         });
         On("HostSystem.Disconnect", c => HostState(c.Target, "connectionState", "disconnected"));
         On("HostSystem.Reconnect", c => HostState(c.Target, "connectionState", "connected"));
         On("HostSystem.DisableAdmin", c => mStore.Set(c.Target, "config.adminDisabled", true));
         On("HostSystem.EnableAdmin", c => mStore.Set(c.Target, "config.adminDisabled", false));
         On("ResourcePool.CreateResourcePool", c => {
            ManagedObject pool = New(typeof(ResourcePool), "resgroup", (string)c["name"], c.Target);
            mStore.Set(pool, "config", Data.Copy(c["spec"]));
            mStore.Set(pool, "summary.config", Data.Copy(c["spec"]));
            return pool;
         });
         On("ResourcePool.UpdateConfig", c => {
            if (c["name"] != null) {
               Rename(c.Target, (string)c["name"]);
            }
            if (c["config"] != null) {
               Reconfigure(c.Target, "config", c["config"]);
               mStore.Set(c.Target, "summary.config", Data.Copy(mStore.Get(c.Target, "config")));
            }
         });
         // Each child's spec is applied as its own change: a pool's as its UpdateConfig, a
         // machine's allocations as its reconfigure.
         On("ResourcePool.UpdateChildResourceConfiguration", c => {
            foreach (object spec in Store.Items(c["spec"])) {
               ManagedObject child = (ManagedObject)Data.Get(spec, "entity");
               if (child is VirtualMachine) {
                  ReconfigureVm(child, Data.New(typeof(Vmomi.Vm.ConfigSpec),
                     "cpuAllocation", Data.Get(spec, "cpuAllocation"), "memoryAllocation", Data.Get(spec, "memoryAllocation")));
               } else {
                  Reconfigure(child, "config", spec);
                  mStore.Set(child, "summary.config", Data.Copy(mStore.Get(child, "config")));
               }
            }
         });
         On("ResourcePool.MoveInto", c => MoveInto(c.Target, c["list"]));
         On("ResourcePool.CreateVm", c => NewVm(VmFolderOf(c.Target), c["config"], c.Target, c.Arg<ManagedObject>("host")));
         On("ResourcePool.RegisterVm", c => RegisterVm(VmFolderOf(c.Target), c, c.Target));

         // ---- virtual machines
         On("VirtualMachine.PowerOn", c => {
            if (c["host"] != null) {
               SetHost(c.Target, c.Arg<ManagedObject>("host"));
            }
            Power(c.Target, "poweredOn");
         });
         On("VirtualMachine.PowerOff", c => Power(c.Target, "poweredOff"));
         On("VirtualMachine.ShutdownGuest", c => Power(c.Target, "poweredOff"));
         On("VirtualMachine.Suspend", c => Power(c.Target, "suspended"));
         On("VirtualMachine.StandbyGuest", c => Power(c.Target, "suspended"));
         On("VirtualMachine.Reset", c => Power(c.Target, "poweredOn"));
         On("VirtualMachine.RebootGuest", c => Power(c.Target, "poweredOn"));
         On("VirtualMachine.MountToolsInstaller", c => ToolsInstaller(c.Target, true));
         On("VirtualMachine.UnmountToolsInstaller", c => ToolsInstaller(c.Target, false));
         On("VirtualMachine.Reconfigure", c => ReconfigureVm(c.Target, c["spec"]));
         On("VirtualMachine.Clone", c => CloneVm(c.Target, c.Arg<ManagedObject>("folder"), (string)c["name"], c["spec"]));
         On("VirtualMachine.MarkAsTemplate", c => {
            Template(c.Target, true);
            SetPool(c.Target, null);
         });
         On("VirtualMachine.MarkAsVirtualMachine", c => {
            ManagedObject pool = c.Arg<ManagedObject>("pool");
            ManagedObject host = c.Arg<ManagedObject>("host")
               ?? PoolHost(pool, mStore.Get(c.Target, "runtime.host") as ManagedObject, Store.Items(mStore.Get(c.Target, "datastore")));
            Template(c.Target, false);
            SetPool(c.Target, pool);
            if (host != null) {
               SetHost(c.Target, host);
            }
         });
         On("VirtualMachine.Migrate", c => Relocate(c.Target, c.Arg<ManagedObject>("pool"), c.Arg<ManagedObject>("host"), null));
         On("VirtualMachine.Relocate", c => Relocate(c.Target, Data.Get(c["spec"], "pool") as ManagedObject,
            Data.Get(c["spec"], "host") as ManagedObject, Data.Get(c["spec"], "datastore") as ManagedObject));
         On("VirtualMachine.Unregister", c => Destroy(c.Target));
         // As the server does, the machine's hardware version is raised to the one asked, else the
         // host's newest (that of the configuration option the environment browsers offer).
         On("VirtualMachine.UpgradeVirtualHardware", c => {
            string version = (string)c["version"] ?? (string)Data.Get(mStore.ReadData("configOption", typeof(Vmomi.Vm.ConfigOption)), "version");
            if (string.CompareOrdinal((string)mStore.Get(c.Target, "config.version"), version) >= 0) {
               throw Fault<Vmomi.Fault.InvalidState>("The virtual machine's hardware is already at version " + version);
            }
            mStore.Set(c.Target, "config.version", version);
         });

         // ---- datastores and networks
         On("Datastore.Refresh", c => null);
         On("Datastore.RefreshStorageInfo", c => null);
         On("Datastore.EnterMaintenanceMode", c => {
            mStore.Set(c.Target, "summary.maintenanceMode", "inMaintenance");
            return Data.New(c.Method.ReturnType);
         });
         On("Datastore.ExitMaintenanceMode", c => mStore.Set(c.Target, "summary.maintenanceMode", "normal"));
         On("DistributedVirtualSwitch.Reconfigure", c => ReconfigureDvs(c.Target, c["spec"]));
         On("DistributedVirtualSwitch.AddPortgroups", c => {
            foreach (object spec in Store.Items(c["spec"])) {
               NewPortgroup(c.Target, spec);
            }
         });
         On("Dvs.DistributedVirtualPortgroup.Reconfigure", c => Reconfigure(c.Target, "config", c["spec"]));
         DefineHost();
         DefineDatastore();
         DefineVoe();
         DefineAddHost();
         DefineViews();
         DefineSnapshot();
         DefineEnvironment();
         DefineDvs();
         DefineSms();
         DefineQuery();
         DefineAdmin();
         DefineSchedule();
         DefineDiagnostics();
         DefineExtensions();
         DefineChecker();
         DefineCluster();
         DefineCustomization();
         DefineStorageDrs();
         DefineVsm();
         DefineProfile();
         DefineSps();
         DefineAlarms();
         DefineHostPages();
      }

      // ---- sessions

      private object Login(Call c) {
         if (string.IsNullOrEmpty((string)c["userName"]) || string.IsNullOrEmpty((string)c["password"])) {
            throw Fault<Vmomi.Fault.InvalidLogin>("Cannot complete login due to an incorrect user name or password.");
         }
         Session s = new Session { Key = Guid.NewGuid().ToString() };
         DateTime now = DateTime.UtcNow;
         s.User = Data.New(typeof(UserSession), "key", s.Key, "userName", c["userName"], "fullName", c["userName"],
            "loginTime", now, "lastActiveTime", now, "locale", c["locale"] ?? "en");
         mSessions[s.Key] = s;
         mStore.Append(c.Target, "sessionList", s.User);
         c.NewKey = s.Key;
         return s.User;
      }

      private void Logout(Session s) {
         mSessions.Remove(s.Key);
         foreach (Collector.Filter f in s.Filters.ToList()) {
            mCollector.DestroyFilter(s, f.Object);
         }
         mStore.RemoveItem(mStore.Find<SessionManager>(), "sessionList", s.User);
         mCollector.CancelWait(s);
      }

      private static string UserOf(Session s) {
         return s == null ? "" : (string)Data.Get(s.User, "userName");
      }

      // ---- tasks, events and their collectors

      /// <summary>
      /// The typed event that a change logs beside its task's, by the task's description, with
      /// its message after the entity's name and the fields it takes from the call and the
      /// entity's former name (the event types the API types hold).
      /// </summary>
      private static readonly Dictionary<string, (Type Type, string Message, Func<Call, string, object[]> Fields)> sChangeEvents
            = new Dictionary<string, (Type, string, Func<Call, string, object[]>)> {
         { "HostSystem.exitStandbyMode", (typeof(Vmomi.Event.ExitedStandbyModeEvent), "exited standby mode", null) },
         { "HostSystem.enterStandbyMode", (typeof(Vmomi.Event.EnteredStandbyModeEvent), "entered standby mode", null) },
         { "HostSystem.enterMaintenanceMode", (typeof(Vmomi.Event.EnteredMaintenanceModeEvent), "entered maintenance mode", null) },
         { "HostSystem.exitMaintenanceMode", (typeof(Vmomi.Event.ExitMaintenanceModeEvent), "exited maintenance mode", null) },
         { "HostSystem.disconnect", (typeof(Vmomi.Event.HostDisconnectedEvent), "disconnected", null) },
         { "HostSystem.reconnect", (typeof(Vmomi.Event.HostConnectedEvent), "connected", null) },
         { "VirtualMachine.powerOn", (typeof(Vmomi.Event.VmPoweredOnEvent), "powered on", null) },
         { "VirtualMachine.powerOff", (typeof(Vmomi.Event.VmPoweredOffEvent), "powered off", null) },
         { "VirtualMachine.suspend", (typeof(Vmomi.Event.VmSuspendedEvent), "suspended", null) },
         { "VirtualMachine.reset", (typeof(Vmomi.Event.VmResettingEvent), "reset", null) },
         { "VirtualMachine.reconfigure", (typeof(Vmomi.Event.VmReconfiguredEvent), "reconfigured", null) },
         { "VirtualMachine.rename", (typeof(Vmomi.Event.VmRenamedEvent), "renamed",
            (c, oldName) => new[] { "oldName", oldName, "newName", c["newName"] }) },
      };

      /// <summary>
      /// Runs the change and returns its task, run to success with the change's result, or
      /// failed with the fault the change raised; the task and its event are logged, about the
      /// entity changed (a snapshot's machine for a snapshot, the host a host profile manager's call names).
      /// </summary>
      private Task RunTask(Call c, Func<Call, object> handler) {
         ManagedObject entity = c.Target is ManagedEntity ? c.Target : c.Target is Vmomi.Vm.Snapshot ? VmOfSnapshot(c.Target)
            : c.Target is Vmomi.Profile.Host.ProfileManager ? c["host"] as HostSystem : null;
         string entityName = (string)mStore.Get(entity, "name");
         ManagedObject[] placement = PlacementOf(entity);
         object result = null;
         MethodFault error = null;
         try {
            result = handler(c);
         } catch (MethodFault f) {
            error = f;
         }
         // A machine's task and events are below where it was and where it is now.
         placement = placement.Concat(PlacementOf(entity)).Distinct().ToArray();
         Task task = (Task)mStore.Create(typeof(Task), "task", null, null);
         string description = WireTypeOf(c.Target) + "." + char.ToLowerInvariant(c.Operation[0]) + c.Operation.Substring(1);
         DateTime now = DateTime.UtcNow;
         object info = Data.New(typeof(TaskInfo), "key", IdOf(task), "task", task,
            "descriptionId", description, "entity", entity, "entityName", entityName,
            "state", error == null ? "success" : "error", "cancelled", false, "cancelable", false, "error", error,
            "result", result, "progress", 100, "reason", Data.New(typeof(TaskReasonUser), "userName", UserOf(c.Session)),
            "queueTime", now, "startTime", now, "completeTime", now, "eventChainId", mEventKey + 1);
         mStore.Set(task, "info", info);
         mStore.Append(mStore.Find<TaskManager>(), "recentTask", task);
         if (entity != null && mStore.Exists(entity) && Data.PropType(entity.GetType(), "recentTask") != null) {
            mStore.Append(entity, "recentTask", task);
         }
         mTasks.Insert(0, new Logged { Item = info, Entity = entity, Placement = placement });
         LogEvent(c.Session, entity, Data.New(typeof(Vmomi.Event.TaskEvent), "info", info), "Task: " + description, placement);
         (Type Type, string Message, Func<Call, string, object[]> Fields) change;
         if (error == null && sChangeEvents.TryGetValue(description, out change)) {
            LogEvent(c.Session, entity, Data.New(change.Type, change.Fields == null ? new object[0] : change.Fields(c, entityName)),
               entityName + " " + change.Message, placement);
         }
         return task;
      }

      /// <summary>
      /// Logs the event about the entity, with the entity and those above it as its arguments,
      /// and shows it to the event collectors.
      /// </summary>
      private object LogEvent(Session session, ManagedObject entity, object e, string message, ManagedObject[] placement = null) {
         mEventKey++;
         Data.Set(e, "key", mEventKey);
         Data.Set(e, "chainId", mEventKey);
         Data.Set(e, "createdTime", DateTime.UtcNow);
         Data.Set(e, "userName", UserOf(session));
         Data.Set(e, "fullFormattedMessage", message);
         for (ManagedObject mo = entity; mo != null && mStore.Exists(mo); mo = mStore.Get(mo, "parent") as ManagedObject) {
            string field = mo is VirtualMachine ? "vm" : mo is HostSystem ? "host" : mo is ComputeResource ? "computeResource"
               : mo is Datacenter ? "datacenter" : mo is Datastore ? "ds" : mo is DistributedVirtualSwitch ? "dvs"
               : mo is Network ? "net" : null;
            PropertyInfo p = field == null ? null : Data.Field(e.GetType(), field);
            if (p == null || p.GetValue(e, null) != null) {
               continue;
            }
            object arg = Data.New(p.PropertyType, "name", mStore.Get(mo, "name"));
            foreach (PropertyInfo f in Data.Fields(p.PropertyType).Values.Where(f => f.PropertyType.IsInstanceOfType(mo))) {
               f.SetValue(arg, mo, null);
            }
            p.SetValue(e, arg, null);
         }
         mEvents.Insert(0, new Logged { Item = e, Entity = entity, Placement = placement ?? PlacementOf(entity) });
         TriggerOnEvent(entity, e);
         foreach (History h in mHistories) {
            Refresh(h);
         }
         return null;
      }

      /// <summary>
      /// The arguments of the event type named by its wire or API name ("vim.event.VmPoweredOnEvent"):
      /// each of its fields by wire name, the wire name of the field's type its summary.
      /// </summary>
      private List<object> ArgumentsOf(string eventTypeId) {
         Type type = Data.TypeOf(eventTypeId.Substring(eventTypeId.LastIndexOf('.') + 1));
         if (type == null || !typeof(Vmomi.Event.Event).IsAssignableFrom(type)) {
            throw Fault<Vmomi.Fault.InvalidArgument>("No event type is named " + eventTypeId, "invalidProperty", "eventTypeId");
         }
         return Data.Fields(type).Select(f => Data.New(typeof(Vmomi.Event.EventDescription.EventArgDesc), "name", f.Key,
            "description", Data.New(typeof(ElementDescription), "key", f.Key, "label", f.Key, "summary",
               mService.TypeDomainConverter.ToWsdlTypeName(Nullable.GetUnderlyingType(f.Value.PropertyType) ?? f.Value.PropertyType)))).ToList();
      }

      private ManagedObject NewHistory(Type type, bool tasks, object filter) {
         History h = new History { Object = mStore.Create(type, tasks ? "task-collector" : "event-collector", null, null),
            Tasks = tasks, Entity = Data.Get(filter, "entity.entity") as ManagedObject,
            SelfOnly = Convert.ToString(Data.Get(filter, "entity.recursion")) == "self" };
         mHistories.Add(h);
         Refresh(h);
         return h.Object;
      }

      private History HistoryOf(ManagedObject mo) {
         return mHistories.First(h => h.Object == mo);
      }

      private void RemoveHistory(ManagedObject mo) {
         mHistories.Remove(HistoryOf(mo));
         mStore.Remove(new[] { mo });
      }

      /// <summary>
      /// The items the collector covers, newest first: with recursion (all, children) those of the
      /// entity's descendants too, a machine's also below the pool and host it was on.
      /// </summary>
      private List<object> Items(History h) {
         return (h.Tasks ? mTasks : mEvents).Where(l => h.Entity == null || l.Entity == h.Entity
            || !h.SelfOnly && l.Entity != null && (mStore.WasBelow(l.Entity, h.Entity)
               || l.Placement.Any(p => mStore.WasBelow(p, h.Entity)))).Select(l => l.Item).ToList();
      }

      /// <summary>
      /// A virtual machine's resource pool and host, where it has them.
      /// </summary>
      private ManagedObject[] PlacementOf(ManagedObject entity) {
         return entity is VirtualMachine && mStore.Exists(entity) ? new[] { mStore.Get(entity, "resourcePool") as ManagedObject,
            mStore.Get(entity, "runtime.host") as ManagedObject }.Where(p => p != null).ToArray() : new ManagedObject[0];
      }

      private void Refresh(History h) {
         mStore.Set(h.Object, "latestPage", Items(h).Take(h.PageSize).ToList());
      }

      /// <summary>
      /// Reads count items older than the cursor (newer ones for a negative count) and moves it.
      /// </summary>
      private List<object> Read(ManagedObject collector, int count) {
         History h = HistoryOf(collector);
         List<object> items = Items(h);
         int from = count >= 0 ? Math.Min(h.Cursor, items.Count) : Math.Max(0, Math.Min(h.Cursor, items.Count) + count);
         int to = count >= 0 ? Math.Min(items.Count, from + count) : Math.Min(h.Cursor, items.Count);
         h.Cursor = count >= 0 ? to : from;
         return items.GetRange(from, to - from);
      }

      // ---- inventory changes

      private static string IdOf(ManagedObject mo) {
         return mo.Suid.Substring(mo.Suid.IndexOf(':') + 1);
      }

      private static string WireTypeOf(ManagedObject mo) {
         return mo.Suid.Substring(0, mo.Suid.IndexOf(':'));
      }

      /// <summary>
      /// A new entity below parent, named; a sibling of the same name is refused.
      /// </summary>
      private ManagedObject New(Type type, string idPrefix, string name, ManagedObject parent) {
         CheckName(parent, name, null);
         ManagedObject mo = mStore.Create(type, idPrefix, null, parent);
         SetName(mo, name);
         NameSelf(mo);
         return mo;
      }

      /// <summary>
      /// A host's summary names the host it is about.
      /// </summary>
      private void NameSelf(ManagedObject mo) {
         if (mo is HostSystem) {
            mStore.Set(mo, "summary.host", mo);
         }
      }

      private void CheckName(ManagedObject parent, string name, ManagedObject self) {
         foreach (ManagedObject sibling in Store.Items(mStore.Get(parent, "childEntity"))) {
            if (sibling != self && (string)mStore.Get(sibling, "name") == name) {
               throw Fault<Vmomi.Fault.DuplicateName>("The name '" + name + "' already exists.");
            }
         }
      }

      private void SetName(ManagedObject mo, string name) {
         if (name == null) {
            return;
         }
         mStore.Set(mo, "name", name);
         foreach (string path in sNamePaths) {
            mStore.Set(mo, path, name);
         }
      }

      private void Rename(ManagedObject mo, string name) {
         CheckName(mStore.Get(mo, "parent") as ManagedObject, name, mo);
         SetName(mo, name);
      }

      private void Destroy(ManagedObject entity) {
         List<ManagedObject> gone = mStore.Subtree(entity);
         // A pool's machines go to the pool above it, as the server moves them (a vApp's go with it).
         if (entity is ResourcePool && !(entity is VirtualApp)) {
            foreach (ManagedObject vm in gone.OfType<VirtualMachine>().ToList()) {
               SetPool(vm, mStore.Get(entity, "parent") as ManagedObject);
               gone.Remove(vm);
            }
         }
         // A host's machines leave the inventory with it, as the server removes them.
         gone.AddRange(mStore.Objects.OfType<VirtualMachine>().Where(vm => gone.Contains(mStore.Get(vm, "runtime.host") as ManagedObject)).ToList());
         ManagedObject parent = mStore.Get(entity, "parent") as ManagedObject;
         mStore.Unlink(entity);
         mStore.Remove(gone);
         if (entity is HostSystem && parent is ComputeResource) {
            HostLists(parent);
         }
      }

      /// <summary>
      /// Moves the entities below the target; as the server does, a vApp's start order loses an
      /// entity that leaves it and gains one that enters it, in a group of its own after the last
      /// (with the server's default start and stop settings).
      /// </summary>
      private void MoveInto(ManagedObject target, object list) {
         foreach (ManagedObject mo in Store.Items(list)) {
            foreach (ManagedObject vapp in new[] { mStore.Get(mo, mo is VirtualMachine ? "resourcePool" : "parent"), target }.OfType<VirtualApp>().Distinct()) {
               List<object> entities = Store.Items(mStore.Get(vapp, "vAppConfig.entityConfig"));
               entities.RemoveAll(e => Equals(Data.Get(e, "key"), mo));
               if (vapp == target) {
                  entities.Add(Data.New(typeof(Vmomi.VApp.EntityConfigInfo), "key", mo, "tag", mStore.Get(mo, "name"),
                     "startOrder", entities.Select(e => Convert.ToInt32(Data.Get(e, "startOrder") ?? 0)).DefaultIfEmpty().Max() + 1,
                     "startDelay", 120, "waitingForGuest", false, "startAction", "powerOn", "stopDelay", 120, "stopAction", "powerOff"));
               }
               mStore.Set(vapp, "vAppConfig.entityConfig", entities);
            }
            if (mo is VirtualMachine && target is ResourcePool) {
               SetPool(mo, target);
            } else {
               CheckName(target, (string)mStore.Get(mo, "name"), mo);
               mStore.Unlink(mo);
               mStore.Link(mo, target);
            }
         }
      }

      /// <summary>
      /// Applies the spec to the info object in the property (configuration, config), and its
      /// name, where it gives one, to the entity.
      /// </summary>
      private void Reconfigure(ManagedObject mo, string prop, object spec) {
         object info = mStore.Get(mo, prop);
         if (spec == null || info == null) {
            return;
         }
         Data.Merge(spec, info);
         mStore.Touch(mo, prop);
         if (Data.Field(spec.GetType(), "name") != null && Data.Get(spec, "name") != null) {
            Rename(mo, (string)Data.Get(spec, "name"));
         }
      }

      private ManagedObject NewDatacenter(ManagedObject folder, string name) {
         ManagedObject dc = New(typeof(Datacenter), "datacenter", name, folder);
         string[][] folders = {
            new[] { "vmFolder", "vm", "Folder", "VirtualMachine", "VirtualApp" },
            new[] { "hostFolder", "host", "Folder", "ComputeResource" },
            new[] { "datastoreFolder", "datastore", "Folder", "Datastore", "StoragePod" },
            new[] { "networkFolder", "network", "Folder", "Network", "DistributedVirtualSwitch" } };
         foreach (string[] f in folders) {
            ManagedObject child = New(typeof(Folder), "group", f[1], dc);
            mStore.Set(child, "childType", f.Skip(2).ToList());
            mStore.Set(dc, f[0], child);
         }
         return dc;
      }

      private ManagedObject NewComputeResource(Type type, string idPrefix, ManagedObject folder, string name, object spec) {
         ManagedObject cr = New(type, idPrefix, name, folder);
         ReconfigureComputeResource(cr, spec);
         New(typeof(ResourcePool), "resgroup", "Resources", cr);
         EnvironmentBrowserOf(cr);
         return cr;
      }

      private ManagedObject NewHost(Session session, ManagedObject cr, object spec, bool connected) {
         ManagedObject host = New(typeof(HostSystem), "host", (string)Data.Get(spec, "hostName"), cr);
         HostState(host, "connectionState", connected ? "connected" : "disconnected");
         AttachClusterProfiles(session, host);
         return host;
      }

      /// <summary>
      /// Moves a host into a cluster (or a new standalone compute resource); a standalone host's
      /// compute resource goes with it, the machines of its old cluster's or compute resource's
      /// pools into the pool given (else the cluster's root pool), and its machines take the
      /// cluster's environment browser.
      /// </summary>
      private void MoveHost(Session session, ManagedObject host, ManagedObject cluster, ManagedObject pool = null) {
         ManagedObject old = mStore.Get(host, "parent") as ManagedObject;
         mStore.Unlink(host);
         mStore.Link(host, cluster);
         if (old != null && old != cluster) {
            foreach (ManagedObject vm in Store.Items(mStore.Get(host, "vm")).Cast<ManagedObject>().ToList()) {
               if (mStore.IsBelow(mStore.Get(vm, "resourcePool") as ManagedObject, old)) {
                  SetPool(vm, pool ?? mStore.Get(cluster, "resourcePool") as ManagedObject);
               }
               SetEnvironmentBrowser(vm, host);
            }
            HostLists(old);
            if (!(old is ClusterComputeResource) && Store.Items(mStore.Get(old, "host")).Count == 0) {
               Destroy(old);
            }
         }
         HostLists(cluster);
         DasHostStates(old);
         DasHostStates(cluster);
         AttachClusterProfiles(session, host);
      }

      // As the server does, a host in maintenance mode has entering it disabled, one out of it leaving it.
      private void MaintenanceMode(ManagedObject host, bool on) {
         HostState(host, "inMaintenanceMode", on);
         mStore.Set(host, "disabledMethod", new List<object> { on ? VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode
            : VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode });
      }

      private void HostState(ManagedObject host, string field, object value) {
         mStore.Set(host, "runtime." + field, value);
         mStore.Set(host, "summary.runtime." + field, value);
         DasHostStates(mStore.Get(host, "parent") as ManagedObject);
      }

      private ManagedObject NewPortgroup(ManagedObject dvs, object spec) {
         ManagedObject pg = New(typeof(Vmomi.Dvs.DistributedVirtualPortgroup), "dvportgroup", (string)Data.Get(spec, "name"),
            mStore.Get(dvs, "parent") as ManagedObject);
         Reconfigure(pg, "config", spec);
         mStore.Set(pg, "key", IdOf(pg));
         mStore.Set(pg, "config.key", IdOf(pg));
         mStore.Set(pg, "config.distributedVirtualSwitch", dvs);
         mStore.Append(dvs, "portgroup", pg);
         // As the server does, the group is on its switch's member hosts, and they on it.
         List<object> hosts = Store.Items(mStore.Get(dvs, "config.host")).Select(m => Data.Get(m, "config.host")).ToList();
         mStore.Set(pg, "host", hosts);
         foreach (ManagedObject host in hosts) {
            mStore.Append(host, "network", pg);
         }
         ManagedObject dc = mStore.Above<Datacenter>(dvs);
         if (dc != null) {
            mStore.Append(dc, "network", pg);
         }
         return pg;
      }

      private static void RefuseKey(object key) {
         if (!string.IsNullOrEmpty(key as string)) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The licence key is not valid", "invalidProperty", "license");
         }
      }

      // ---- virtual machines

      private ManagedObject VmFolderOf(ManagedObject entity) {
         return mStore.Get(mStore.Above<Datacenter>(entity), "vmFolder") as ManagedObject;
      }

      /// <summary>
      /// The guests, as they ran, of machines whose running tools stopped with them.
      /// </summary>
      private readonly Dictionary<ManagedObject, object[]> mStoppedGuests = new Dictionary<ManagedObject, object[]>();

      /// <summary>
      /// Sets the machine's power state. Its guest runs while it does: when a machine whose tools
      /// run stops, its tools no longer run and its guest has no address or host name (which a
      /// server has from the running tools); when it runs again, its guest is as it was.
      /// </summary>
      private void Power(ManagedObject vm, string state) {
         bool wasOn = Convert.ToString(mStore.Get(vm, "runtime.powerState")) == "poweredOn";
         mStore.Set(vm, "runtime.powerState", state);
         mStore.Set(vm, "summary.runtime.powerState", state);
         string[] guests = { "guest", "summary.guest" };
         object[] stopped;
         if (wasOn && state != "poweredOn" && new[] { "toolsOk", "toolsOld" }.Contains(Convert.ToString(mStore.Get(vm, "guest.toolsStatus")))) {
            mStoppedGuests[vm] = guests.Select(g => Data.Copy(mStore.Get(vm, g))).ToArray();
            foreach (string g in guests) {
               mStore.Set(vm, g + ".toolsRunningStatus", "guestToolsNotRunning");
               mStore.Set(vm, g + ".ipAddress", null);
               mStore.Set(vm, g + ".hostName", null);
            }
         } else if (state == "poweredOn" && mStoppedGuests.TryGetValue(vm, out stopped)) {
            mStoppedGuests.Remove(vm);
            mStore.Set(vm, "guest", stopped[0]);
            mStore.Set(vm, "summary.guest", stopped[1]);
         }
      }

      private void ToolsInstaller(ManagedObject vm, bool mounted) {
         mStore.Set(vm, "runtime.toolsInstallerMounted", mounted);
         mStore.Set(vm, "summary.runtime.toolsInstallerMounted", mounted);
      }

      private void Template(ManagedObject vm, bool template) {
         mStore.Set(vm, "config.template", template);
         mStore.Set(vm, "summary.config.template", template);
      }

      private void SetPool(ManagedObject vm, ManagedObject pool) {
         ManagedObject old = mStore.Get(vm, "resourcePool") as ManagedObject;
         if (old != null) {
            mStore.RemoveItem(old, "vm", vm);
         }
         mStore.Set(vm, "resourcePool", pool);
         if (pool != null) {
            mStore.Append(pool, "vm", vm);
         }
      }

      private void SetHost(ManagedObject vm, ManagedObject host) {
         ManagedObject old = mStore.Get(vm, "runtime.host") as ManagedObject;
         if (old != null) {
            mStore.RemoveItem(old, "vm", vm);
         }
         mStore.Set(vm, "runtime.host", host);
         mStore.Set(vm, "summary.runtime.host", host);
         if (host != null) {
            mStore.Append(host, "vm", vm);
         }
         SetEnvironmentBrowser(vm, host);
      }

      private void SetDatastore(ManagedObject vm, ManagedObject ds) {
         foreach (ManagedObject old in Store.Items(mStore.Get(vm, "datastore"))) {
            mStore.RemoveItem(old, "vm", vm);
         }
         mStore.Set(vm, "datastore", new List<object> { ds });
         mStore.Append(ds, "vm", vm);
      }

      private void Relocate(ManagedObject vm, ManagedObject pool, ManagedObject host, ManagedObject ds) {
         if (pool != null) {
            SetPool(vm, pool);
         }
         if (host != null) {
            SetHost(vm, host);
         }
         if (ds != null) {
            SetDatastore(vm, ds);
         }
      }

      /// <summary>
      /// The host that a machine on the datastores runs on in the pool when none is given: its own
      /// where that is a host of the pool's compute resource, else that resource's first host that
      /// has the datastores (the InvalidDatastore fault where none has).
      /// </summary>
      private ManagedObject PoolHost(ManagedObject pool, ManagedObject own, IEnumerable<object> datastores) {
         List<object> hosts = Store.Items(mStore.Get(mStore.Above<ComputeResource>(pool), "host"));
         if (hosts.Count == 0 || hosts.Contains(own)) {
            return own;
         }
         return hosts.Cast<ManagedObject>().FirstOrDefault(h => datastores.All(Store.Items(mStore.Get(h, "datastore")).Contains))
            ?? throw Fault<Vmomi.Fault.InvalidDatastore>("No host of the resource pool's compute resource has the virtual machine's datastores");
      }

      /// <summary>
      /// A new virtual machine in the folder from the type's defaults and the config spec, in the
      /// pool (or the root pool of the host's compute resource), on the host (or the pool's first
      /// host), on the datastore its path names. As the server does, the files of a machine whose
      /// path names only a datastore go in a folder there named after the machine, and a created
      /// machine's files are on its datastore.
      /// </summary>
      private ManagedObject NewVm(ManagedObject folder, object spec, ManagedObject pool, ManagedObject host) {
         ManagedObject vm = New(typeof(VirtualMachine), "vm", (string)Data.Get(spec, "name"), folder);
         pool = pool ?? mStore.Get(mStore.Get(host, "parent") as ManagedObject, "resourcePool") as ManagedObject;
         host = host ?? Store.Items(mStore.Get(mStore.Above<ComputeResource>(pool), "host")).FirstOrDefault() as ManagedObject;
         Relocate(vm, pool, host, null);
         ReconfigureVm(vm, spec);
         if (spec != null) {
            string path = (string)mStore.Get(vm, "config.files.vmPathName") ?? "", name = (string)mStore.Get(vm, "name");
            if (path.StartsWith("[") && path.Substring(path.IndexOf(']') + 1).Trim() == "") {
               mStore.Set(vm, "config.files.vmPathName", path.Substring(0, path.IndexOf(']') + 1) + " " + name + "/" + name + ".vmx");
               mStore.Set(vm, "summary.config.vmPathName", mStore.Get(vm, "config.files.vmPathName"));
            }
            SeedVmFiles(vm);
         }
         return vm;
      }

      private ManagedObject RegisterVm(ManagedObject folder, Call c, ManagedObject pool) {
         string path = (string)c["path"];
         ManagedObject vm = NewVm(folder, null, pool, c.Arg<ManagedObject>("host"));
         Rename(vm, (string)c["name"] ?? Path.GetFileNameWithoutExtension(path.Substring(path.IndexOf(']') + 1).Trim()));
         mStore.Set(vm, "config.files.vmPathName", path);
         ReconfigureVm(vm, null);
         if (c.Method.GetParameters().Any(p => p.Name == "asTemplate") && (bool)c["asTemplate"]) {
            Template(vm, true);
            SetPool(vm, null);
         }
         return vm;
      }

      private ManagedObject CloneVm(ManagedObject source, ManagedObject folder, string name, object spec) {
         CheckName(folder, name, null);
         object location = Data.Get(spec, "location");
         ManagedObject pool = Data.Get(location, "pool") as ManagedObject ?? mStore.Get(source, "resourcePool") as ManagedObject;
         ManagedObject ds = Data.Get(location, "datastore") as ManagedObject ?? Store.Items(mStore.Get(source, "datastore")).FirstOrDefault() as ManagedObject;
         ManagedObject host = Data.Get(location, "host") as ManagedObject
            ?? PoolHost(pool, mStore.Get(source, "runtime.host") as ManagedObject, new[] { ds }.Where(d => d != null));
         ManagedObject vm = mStore.Create(typeof(VirtualMachine), "vm", null, folder);
         foreach (string prop in mStore.PropNames(source).Except(new[] { "parent", "resourcePool", "datastore", "recentTask" }).ToList()) {
            mStore.Set(vm, prop, Data.Copy(mStore.Get(source, prop)));
         }
         SetName(vm, name);
         Relocate(vm, pool, host, ds);
         // As the server does, the clone's files (its configuration file and disks) go in a folder
         // of its name on the datastore chosen.
         if (ds != null && mStore.Get(vm, "config.files") != null) {
            string files = "[" + mStore.Get(ds, "name") + "] " + name + "/" + name;
            mStore.Set(vm, "config.files.vmPathName", files + ".vmx");
            int n = 0;
            foreach (object backing in Store.Items(mStore.Get(vm, "config.hardware.device")).OfType<Vmomi.Vm.Device.VirtualDisk>()
                  .Select(d => Data.Get(d, "backing")).Where(b => b != null && Data.Field(b.GetType(), "fileName") != null)) {
               Data.Set(backing, "fileName", files + (n++ == 0 ? "" : "_" + (n - 1)) + ".vmdk");
               Data.Set(backing, "datastore", ds);
            }
         }
         ReconfigureVm(vm, Data.Get(spec, "config"));
         SeedVmFiles(vm);
         Template(vm, true.Equals(Data.Get(spec, "template")));
         if (true.Equals(Data.Get(spec, "template"))) {
            SetPool(vm, null);
         }
         Power(vm, true.Equals(Data.Get(spec, "powerOn")) ? "poweredOn" : "poweredOff");
         return vm;
      }

      /// <summary>
      /// Applies a config spec to the machine's config: the fields of the same name, the CPU and
      /// memory sizes, the device changes by device key; then its summary, resource configuration,
      /// datastore and networks follow.
      /// </summary>
      private void ReconfigureVm(ManagedObject vm, object spec) {
         object config = mStore.Get(vm, "config");
         if (config == null) {
            return;
         }
         object hardware = Data.Get(config, "hardware");
         List<ManagedObject> networks = AdapterNetworks(vm);
         if (spec != null) {
            Data.Merge(spec, config);
            // The spec's power operations are the configuration's defaultPowerOps.
            if (Data.Get(spec, "powerOpInfo") != null) {
               Data.Merge(Data.Get(spec, "powerOpInfo"), Data.Get(config, "defaultPowerOps"));
            }
            if (hardware != null) {
               foreach (string[] f in new[] { new[] { "numCPUs", "numCPU" }, new[] { "memoryMB", "memoryMB" } }) {
                  if (Data.Get(spec, f[0]) != null) {
                     Data.Set(hardware, f[1], Data.Get(spec, f[0]));
                  }
               }
               List<object> devices = Store.Items(Data.Get(hardware, "device"));
               Dictionary<object, object> newKeys = new Dictionary<object, object>();
               foreach (object change in Store.Items(Data.Get(spec, "deviceChange"))) {
                  object device = Data.Get(change, "device");
                  devices.RemoveAll(d => Equals(Data.Get(d, "key"), Data.Get(device, "key")));
                  if (Convert.ToString(Data.Get(change, "operation")) != "remove") {
                     if ((int)Data.Get(device, "key") < 0) {
                        newKeys[Data.Get(device, "key")] = 4000 + devices.Count;
                        Data.Set(device, "key", 4000 + devices.Count);
                        NameNewDevice(vm, change, devices);
                     }
                     // As the server does, a disk that the change gives no shares or storage I/O
                     // allocation gets normal shares (1000) and an allocation of them without limit.
                     if (device is Vmomi.Vm.Device.VirtualDisk && Data.Get(device, "shares") == null) {
                        Data.Set(device, "shares", Data.New(typeof(SharesInfo), "shares", 1000, "level", "normal"));
                     }
                     if (device is Vmomi.Vm.Device.VirtualDisk && Data.Get(device, "storageIOAllocation") == null) {
                        Data.Set(device, "storageIOAllocation", Data.New(typeof(Vmomi.StorageResourceManager.IOAllocationInfo),
                           "limit", -1L, "shares", Data.Copy(Data.Get(device, "shares"))));
                     }
                     // A disk's shares at a preset level are the server's count of it (low 500,
                     // normal 1000, high 2000); a custom level keeps the count sent.
                     foreach (object shares in new[] { Data.Get(device, "shares"), Data.Get(device, "storageIOAllocation.shares") }) {
                        string level = Convert.ToString(Data.Get(shares, "level"));
                        if (level == "low" || level == "normal" || level == "high") {
                           Data.Set(shares, "shares", level == "low" ? 500 : level == "normal" ? 1000 : 2000);
                        }
                     }
                     devices.Add(device);
                  }
               }
               // A device on a controller added with it is put on the controller's new key.
               foreach (object d in devices.Where(d => Data.Get(d, "controllerKey") != null && newKeys.ContainsKey(Data.Get(d, "controllerKey")))) {
                  Data.Set(d, "controllerKey", newKeys[Data.Get(d, "controllerKey")]);
               }
               Data.Set(hardware, "device", devices);
            }
            if (Data.Get(spec, "name") != null) {
               Rename(vm, (string)Data.Get(spec, "name"));
            }
         }
         mStore.Touch(vm, "config");
         mStore.Set(vm, "resourceConfig", Data.New(typeof(ResourceConfigSpec), "entity", vm,
            "cpuAllocation", Data.Copy(Data.Get(config, "cpuAllocation")), "memoryAllocation", Data.Copy(Data.Get(config, "memoryAllocation"))));
         foreach (string[] f in new[] { new[] { "numCpu", "hardware.numCPU" }, new[] { "memorySizeMB", "hardware.memoryMB" },
               new[] { "annotation", "annotation" }, new[] { "template", "template" }, new[] { "vmPathName", "files.vmPathName" } }) {
            if (Data.Get(config, f[1]) != null) {
               mStore.Set(vm, "summary.config." + f[0], Data.Get(config, f[1]));
            }
         }
         string path = Data.Get(config, "files.vmPathName") as string;
         ManagedObject ds = path == null || !path.StartsWith("[") ? null : mStore.Objects.OfType<Datastore>()
            .FirstOrDefault(d => (string)mStore.Get(d, "name") == path.Substring(1, path.IndexOf(']') - 1));
         if (ds != null) {
            SetDatastore(vm, ds);
         }
         FollowAdapters(vm, networks);
      }

      // The labels the server gives the devices that a reconfigure adds, by kind: {0} is the
      // number, the first free from 1 (a SCSI controller's is its bus, a PCI device's from 0).
      private static readonly Dictionary<Type, string> sDeviceLabels = new Dictionary<Type, string> {
         { typeof(Vmomi.Vm.Device.VirtualDisk), "Hard disk {0}" }, { typeof(Vmomi.Vm.Device.VirtualEthernetCard), "Network adapter {0}" },
         { typeof(Vmomi.Vm.Device.VirtualCdrom), "CD/DVD drive {0}" }, { typeof(Vmomi.Vm.Device.VirtualFloppy), "Floppy drive {0}" },
         { typeof(Vmomi.Vm.Device.VirtualSerialPort), "Serial port {0}" }, { typeof(Vmomi.Vm.Device.VirtualParallelPort), "Parallel port {0}" },
         { typeof(Vmomi.Vm.Device.VirtualSCSIController), "SCSI controller {0}" }, { typeof(Vmomi.Vm.Device.VirtualUSBController), "USB controller" },
         { typeof(Vmomi.Vm.Device.VirtualPCIPassthrough), "PCI device {0}" } };

      /// <summary>
      /// As the server does, a device that a reconfigure adds gets its label, and a disk file that
      /// it creates its name, after the machine's configuration file in its folder, on the
      /// datastore the client names (or the machine's): "[datastore] vm/vm.vmdk", else vm_1.vmdk …
      /// </summary>
      private void NameNewDevice(ManagedObject vm, object change, List<object> devices) {
         object device = Data.Get(change, "device");
         string format = sDeviceLabels.Where(l => l.Key.IsInstanceOfType(device)).Select(l => l.Value).FirstOrDefault();
         if (format != null) {
            List<object> labels = devices.Select(d => Data.Get(d, "deviceInfo.label")).ToList();
            int n = device is Vmomi.Vm.Device.VirtualPCIPassthrough ? 0 : 1;
            while (format.Contains("{0}") && labels.Contains(string.Format(format, n))) {
               n++;
            }
            Data.Set(device, "deviceInfo", Data.New(typeof(Description), "label", string.Format(format,
               device is Vmomi.Vm.Device.VirtualSCSIController ? Data.Get(device, "busNumber") : n), "summary", ""));
         }
         object backing = Data.Get(device, "backing");
         string file = Data.Get(backing, "fileName") as string;
         if (!(device is Vmomi.Vm.Device.VirtualDisk) || file == null || Convert.ToString(Data.Get(change, "fileOperation")) != "create"
               || file.Substring(file.IndexOf(']') + 1).Trim() != "") {
            return;
         }
         string vmx = (string)mStore.Get(vm, "config.files.vmPathName") ?? "", within = vmx.Substring(vmx.IndexOf(']') + 1).Trim();
         string ds = file.StartsWith("[") ? file.Substring(1, file.IndexOf(']') - 1) : vmx.StartsWith("[") ? vmx.Substring(1, vmx.IndexOf(']') - 1) : "";
         string folder = within.Contains("/") ? within.Substring(0, within.LastIndexOf('/')) : (string)mStore.Get(vm, "name");
         string name = within.Contains("/") ? Path.GetFileNameWithoutExtension(within) : (string)mStore.Get(vm, "name");
         List<object> files = devices.Select(d => Data.Get(d, "backing.fileName")).ToList();
         int i = 0;
         while (files.Contains(file = "[" + ds + "] " + folder + "/" + name + (i == 0 ? "" : "_" + i) + ".vmdk")) {
            i++;
         }
         Data.Set(backing, "fileName", file);
         Data.Set(backing, "datastore", mStore.Objects.OfType<Datastore>().FirstOrDefault(d => (string)mStore.Get(d, "name") == ds));
      }
   }
}
