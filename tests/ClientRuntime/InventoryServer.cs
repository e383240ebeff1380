/*
 * Serves a fixed set of vSphere API operations for client runtime tests over a SoapListener whose
 * one handler, Answer, decodes each request, records it and replies by operation name. Tests fill
 * Inventory and Roles before the client reads them, and build property changes with Update and
 * queue them with Send. Send and WaitForUpdates share one lock on the queue, and Monitor wait and
 * pulse carry a queued set to a waiting call. A client must create a filter on a Folder before
 * Send, because queued updates name InventoryFilter, which only CreateFilter sets.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using QuabeVia;
using QuabeVia.Soap;
using Vmomi;
using VpxClient.Tests.Runtime;
using PC = Vmomi.Core.PropertyCollector;

namespace VpxClient.Tests.ClientRuntime
{
    /// <summary>
    /// Answers the client runtime's calls on 127.0.0.1 through the binding runtime's serving
    /// side: the service content, login, a small inventory from RetrieveContents, filters, and
    /// the update sets the test queues (WaitForUpdates waits a moment for one, then answers an
    /// empty set, since the listener serves one call at a time).
    /// </summary>
    sealed class InventoryServer : IDisposable
    {
        public readonly VmomiSupport.Service Objects;
        readonly SoapSerializer _serializer;
        /// <summary>
        /// Each entry is one whole update set's filter list, and a WaitForUpdates call takes
        /// exactly one entry, so two Send calls reach the client as two successive versions.
        /// </summary>
        readonly Queue<PC.FilterUpdateArray> _updates = new Queue<PC.FilterUpdateArray>();
        public readonly SoapListener Listener;
        /// <summary>
        /// Every decoded request in arrival order; it is added on the listener's thread and read by
        /// tests, so it is always touched under its own lock.
        /// </summary>
        readonly List<SoapRequest> _calls = new List<SoapRequest>();
        public readonly PC.ObjectContentArray Inventory = new PC.ObjectContentArray();
        public readonly AuthorizationManager.RoleArray Roles = new AuthorizationManager.RoleArray();
        public PC.Filter InventoryFilter;
        /// <summary>
        /// Counter behind filter suids: the first CreateFilter yields filter-1, the second
        /// filter-2.
        /// </summary>
        int _filters;
        /// <summary>
        /// Version sent with every update set; it rises only when a queued set is dequeued, so the
        /// client sees 1, 2 and so on, and empty replies repeat the last one (0 before any update).
        /// </summary>
        int _version;

        public InventoryServer()
        {
            Objects = VmomiSupport.ServiceManager.NewVcService(new ClientSpec());
            _serializer = new SoapSerializer(Objects);
            Listener = new SoapListener(Answer);
        }

        /// <summary>
        /// The calls of the operation received so far.
        /// </summary>
        public List<SoapRequest> Calls(string operation)
        {
            // FindAll builds a new list inside the lock, so a test can walk the result while
            // further requests are being added.
            lock (_calls)
            {
                return _calls.FindAll(c => c.Operation == operation);
            }
        }

        /// <summary>
        /// Looks up the object by suid and casts it; a suid of another type throws
        /// InvalidCastException.
        /// </summary>
        public T Mo<T>(string suid) where T : ManagedObject
        {
            return (T)Objects.ManagedObjects[suid];
        }

        /// <summary>
        /// An object of the inventory with its properties, as name, value pairs.
        /// </summary>
        public void Add(string suid, params object[] props)
        {
            PC.ObjectContent content = PC.ObjectContent.NewInstance();
            content.Obj = Objects.ManagedObjects[suid];
            content.PropSet = new DynamicPropertyArray();
            // Props alternate name and value, so the count must be even: ("name", "Cluster-01")
            // makes one property, and an odd count throws at props[i + 1].
            for (int i = 0; i < props.Length; i += 2)
            {
                DynamicProperty p = DynamicProperty.NewInstance();
                p.Name = new PropertyPath(null, (string)props[i]);
                p.Val = props[i + 1];
                content.PropSet.Append(p);
            }
            Inventory.Append(content);
        }

        public static PC.ObjectUpdate Update(ManagedObject obj, PC.ObjectUpdate.Kind kind, params object[] changes)
        {
            PC.ObjectUpdate update = PC.ObjectUpdate.NewInstance();
            update.Obj = obj;
            update.Kind_ = kind;
            update.ChangeSet = new PC.ChangeArray();
            // Same pairing as Add; every change assigns the whole value and is never an add or a
            // remove.
            for (int i = 0; i < changes.Length; i += 2)
            {
                PC.Change change = PC.Change.NewInstance();
                change.Name = new PropertyPath(null, (string)changes[i]);
                change.Op_ = PC.Change.Op.assign;
                change.Val = changes[i + 1];
                update.ChangeSet.Append(change);
            }
            return update;
        }

        /// <summary>
        /// Queues updates of the inventory filter for the client's next WaitForUpdates.
        /// </summary>
        public void Send(params PC.ObjectUpdate[] updates)
        {
            // All updates of one Send go into one FilterUpdate of the inventory filter, so they
            // reach the client in one update set.
            PC.FilterUpdate fu = PC.FilterUpdate.NewInstance();
            fu.Filter = InventoryFilter;
            fu.ObjectSet = new PC.ObjectUpdateArray(updates);
            lock (_updates)
            {
                _updates.Enqueue(new PC.FilterUpdateArray(new[] { fu }));
                // Wakes a WaitForUpdates blocked in Monitor.Wait on the same queue, so it answers
                // at once instead of after its timeout.
                Monitor.PulseAll(_updates);
            }
        }

        SoapListener.Reply Answer(SoapListener.Received received)
        {
            // The request is recorded before dispatch, so Calls also shows operations that end in
            // the fault below.
            SoapRequest q = _serializer.ReadRequest(received.Body);
            lock (_calls)
            {
                _calls.Add(q);
            }
            switch (q.Operation)
            {
                case "RetrieveContent":
                    return Ok(q, Content());
                case "Login":
                    // Args are user name, password and locale, in that order; a wrong password
                    // gets status 500 with an InvalidLogin fault and no session cookie.
                    if ((string)q.Args[1] != "secret")
                    {
                        return new SoapListener.Reply { Status = 500, Body = _serializer.WriteFault(new Vmomi.Fault.InvalidLogin("Cannot complete login")) };
                    }
                    UserSession session = UserSession.NewInstance();
                    session.Key = "s-1";
                    session.UserName = (string)q.Args[0];
                    session.Locale = (string)q.Args[2];
                    // The cookie is sent only here, along with the session.
                    return Ok(q, session, "session=abc; Path=/");
                case "CurrentTime":
                    return Ok(q, DateTime.Now);
                case "RetrieveContents":
                    return Ok(q, Inventory);
                case "GetRoleList":
                    return Ok(q, Roles);
                case "CreateFilter":
                    // Interlocked keeps filter numbers unique even if calls overlap.
                    PC.Filter filter = Mo<PC.Filter>("PropertyCollectorFilter:filter-" + Interlocked.Increment(ref _filters));
                    // Only a filter whose first object set entry is a Folder becomes the inventory
                    // filter, and a later one replaces it; filters on other objects are answered
                    // but never receive queued updates.
                    if (((PC.FilterSpec)q.Args[0]).ObjectSet[0].Obj is Folder)
                    {
                        InventoryFilter = filter;
                    }
                    return Ok(q, filter);
                case "WaitForUpdates":
                    PC.UpdateSet set = PC.UpdateSet.NewInstance();
                    lock (_updates)
                    {
                        // Monitor.Wait releases the lock so Send can enqueue, and returns after a
                        // pulse or 200 ms. It waits only once to keep each call short, because the
                        // listener answers one call at a time and a long wait would hold up every
                        // other request.
                        if (_updates.Count == 0)
                        {
                            Monitor.Wait(_updates, 200);
                        }
                        // After a timeout with nothing queued, the set goes back with no filter
                        // set and the unchanged version.
                        if (_updates.Count > 0)
                        {
                            set.FilterSet = _updates.Dequeue();
                            _version++;
                        }
                    }
                    set.Version = _version.ToString();
                    return Ok(q, set);
                // These have no result, so they are answered with an empty response.
                case "CancelWaitForUpdates":
                case "DestroyPropertyFilter":
                case "Logout":
                    return Ok(q, null);
            }
            // Any other operation gets status 500 and a fault naming it.
            return new SoapListener.Reply { Status = 500, Body = _serializer.WriteFault(new MethodFault("Not served: " + q.Operation)) };
        }

        ServiceInstanceContent Content()
        {
            // The managed objects the client starts from; each suid must resolve in Objects.
            ServiceInstanceContent content = ServiceInstanceContent.NewInstance();
            content.RootFolder = Mo<Folder>("Folder:group-d1");
            content.PropertyCollector = Mo<PC>("PropertyCollector:propertyCollector");
            content.SessionManager = Mo<SessionManager>("SessionManager:SessionManager");
            content.AuthorizationManager = Mo<AuthorizationManager>("AuthorizationManager:AuthorizationManager");
            content.AlarmManager = Mo<Vmomi.Alarm.AlarmManager>("AlarmManager:AlarmManager");
            return content;
        }

        SoapListener.Reply Ok(SoapRequest q, object value, string cookie = null)
        {
            // Status is left at its default, and a null cookie sends no Set-Cookie.
            return new SoapListener.Reply { Body = _serializer.WriteResponse(q, value), SetCookie = cookie };
        }

        public void Dispose()
        {
            // Only the listener is released; the queue and the recorded calls need no disposal.
            Listener.Dispose();
        }
    }
}
