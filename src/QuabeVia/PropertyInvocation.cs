/*
 * One property read on a managed object: Call reads the value at the path through the service, and
 * Return passes the invocation to the handler given at construction.
 */
namespace QuabeVia {
   /// <summary>
   /// A property read started with a PropertyInvocationReturnHandler.
   /// </summary>
   public class PropertyInvocation : Invocation {
      private readonly VmomiSupport.Service mService;
      private readonly PropertyPath mPath;
      private readonly PropertyInvocationReturnHandler mHandler;

      internal PropertyInvocation(ManagedObject target, VmomiSupport.Service service, PropertyPath path,
            PropertyInvocationReturnHandler h)
         : base(target, path.ValueType) {
         mService = service;
         mPath = path;
         mHandler = h;
      }

      public PropertyPath PropertyPath {
         get { return mPath; }
      }

      internal override object Call() {
         return mService.InvokePropertyGet(Target, mPath);
      }

      internal override void Return() {
         // With no handler, the return step does nothing.
         if (mHandler != null) {
            mHandler(this);
         }
      }
   }
}
