using System;

namespace QuabeVia {
   /// <summary>
   /// Client proxy of a server object. It holds no state of the object, only its reference and
   /// the service it lives on; its operations and property reads go to that service as SOAP
   /// calls. Instances come from the service's ManagedObjects table, one per object.
   /// </summary>
   [Serializable]
   public class ManagedObject : VIObject {
      [NonSerialized]
      private VmomiSupport.Service mService;
      private ManagedObjectReference mMoRef;

      protected ManagedObject() {
      }

      public VmomiSupport.Service Service {
         get { return mService; }
      }

      /// <summary>
      /// The id of the object within its service, "Type:id", such as "VirtualMachine:vm-12".
      /// </summary>
      public string Suid {
         get { return mMoRef == null ? null : mMoRef.ToString(); }
      }

      /// <summary>
      /// The id of the object on its server, such as "vm-12".
      /// </summary>
      public string Id {
         get { return mMoRef == null ? null : mMoRef.Value; }
      }

      /// <summary>
      /// The wire name of the object's type, such as "VirtualMachine".
      /// </summary>
      public string WsdlTypeName {
         get { return mMoRef == null ? null : mMoRef.Type; }
      }

      /// <summary>
      /// The instance uuid of the server the object lives on; null while that is not known.
      /// </summary>
      public string ServerUuid {
         get { return mService == null ? null : mService.ServerUuid; }
      }

      /// <summary>
      /// The key that names the object in the client, "Type:id", as the service's ManagedObjects
      /// table takes it back.
      /// </summary>
      public string Guid {
         get { return Suid; }
      }

      /// <summary>
      /// The key that names the object of the wire type and id in the client, as Guid gives it
      /// and the service's ManagedObjects table takes it back; serverUuid may be null for the
      /// service at hand.
      /// </summary>
      public static string ToGuid(string serverUuid, string wsdlTypeName, string id) {
         return new GuidInfo(serverUuid, wsdlTypeName, id).ToString();
      }

      /// <summary>
      /// An object spec of the property collector for this object, and for the objects the
      /// traversal paths lead to from it.
      /// </summary>
      public Vmomi.Core.PropertyCollector.ObjectSpec ToObjectSpec(params PropertyPath[] traversals) {
         return Utils.PropertyCollectorOps.ToObjectSpec(this, traversals);
      }

      /// <summary>
      /// Whether the session's user holds the privilege on this entity, as the service's
      /// permissions say.
      /// </summary>
      public bool CheckPrivilegeOnEntity(VmomiSupport.PrivilegeId id) {
         return BoundService.PermissionsManager.IsPrivilegeGrantedOnEntity((Vmomi.ManagedEntity)this, id);
      }

      /// <summary>
      /// How many entities of type T lie below this one in the inventory, as containment says.
      /// </summary>
      public int ChildCountOfType<T>(VmomiSupport.Inventory.ContainmentType containment) where T : Vmomi.ManagedEntity {
         return BoundService.Inventory.Topology.ChildCountOfType<T>(this, containment);
      }

      /// <summary>
      /// A proxy of type for the object named "Type:id" (or just its id), bound to no service.
      /// </summary>
      public static ManagedObject ConstructDetachedMO(Type type, string moUuid) {
         ManagedObject mo = (ManagedObject)Activator.CreateInstance(type, true);
         int colon = moUuid == null ? -1 : moUuid.IndexOf(':');
         string wireType = colon < 0 ? type.Name : moUuid.Substring(0, colon);
         mo.Attach(null, new ManagedObjectReference(wireType, colon < 0 ? moUuid : moUuid.Substring(colon + 1)));
         return mo;
      }

      internal ManagedObjectReference MoRef {
         get { return mMoRef; }
      }

      internal void Attach(VmomiSupport.Service service, ManagedObjectReference moRef) {
         mService = service;
         mMoRef = moRef;
      }

      /// <summary>
      /// Calls the operation and waits for its result; a fault the server returns is thrown as
      /// the exception of its type. args are in the method's parameter order.
      /// </summary>
      protected object InvokeMethod(MethodName method, object[] args) {
         return BoundService.InvokeMethod(this, method, args);
      }

      /// <summary>
      /// Starts the call and returns at once; h receives the invocation with its ReturnValue or
      /// Error, on the synchronization context of the calling thread if it has one.
      /// </summary>
      protected MethodInvocation InvokeMethod(MethodInvocationReturnHandler h, MethodName method, object[] args) {
         MethodInvocation invocation = new MethodInvocation(this, BoundService, method, args, h);
         invocation.Start();
         return invocation;
      }

      /// <summary>
      /// Reads the property the path names and waits for its value.
      /// </summary>
      protected object InvokePropertyGet(PropertyPath path) {
         return BoundService.InvokePropertyGet(this, path);
      }

      protected PropertyInvocation InvokePropertyGet(PropertyInvocationReturnHandler h, PropertyPath path) {
         PropertyInvocation invocation = new PropertyInvocation(this, BoundService, path, h);
         invocation.Start();
         return invocation;
      }

      public override string ToString() {
         return Suid ?? base.ToString();
      }

      private VmomiSupport.Service BoundService {
         get {
            if (mService == null) {
               throw new InvalidOperationException(GetType().FullName + " is not bound to a service");
            }
            return mService;
         }
      }
   }
}
