using System;

namespace QuabeVia {
   /// <summary>
   /// Client proxy of a server object. It holds no state of the object, only its reference and
   /// the service it lives on; its operations and property reads go to that service as SOAP
   /// calls. Instances come from the service's ManagedObjects table, one per object.
   /// </summary>
   [Serializable]
   public class ManagedObject {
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
