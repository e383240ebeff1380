namespace QuabeVia {
   /// <summary>
   /// An operation started with a MethodInvocationReturnHandler.
   /// </summary>
   public class MethodInvocation : Invocation {
      private readonly VmomiSupport.Service mService;
      private readonly MethodName mMethodName;
      private readonly object[] mArgs;
      private readonly MethodInvocationReturnHandler mHandler;

      internal MethodInvocation(ManagedObject target, VmomiSupport.Service service, MethodName method,
            object[] args, MethodInvocationReturnHandler h)
         : base(target, method.Method == null ? null : method.Method.ReturnType) {
         mService = service;
         mMethodName = method;
         mArgs = args;
         mHandler = h;
      }

      /// <summary>
      /// An invocation made by the client itself to hand a result on (no call is sent): its
      /// maker sets ReturnValue or Error before the handler gets it.
      /// </summary>
      protected MethodInvocation()
         : base(null, null) {
      }

      public MethodName MethodName {
         get { return mMethodName; }
      }

      public override object[] Args {
         get { return mArgs; }
      }

      internal override object Call() {
         return mService.InvokeMethod(Target, mMethodName, mArgs);
      }

      internal override void Return() {
         if (mHandler != null) {
            mHandler(this);
         }
      }
   }
}
