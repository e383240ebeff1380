using System.Reflection;

namespace QuabeVia.Soap {
   /// <summary>
   /// A request as the serving side reads it: the operation, the object it is called on
   /// (_this), the blocking method it stands for and the arguments in that method's parameter
   /// order (null where an argument was left out). Method is null when the target's type has no
   /// method for the operation.
   /// </summary>
   public class SoapRequest {
      private readonly string mOperation;
      private readonly ManagedObject mTarget;
      private readonly MethodInfo mMethod;
      private readonly object[] mArgs;

      internal SoapRequest(string operation, ManagedObject target, MethodInfo method, object[] args) {
         mOperation = operation;
         mTarget = target;
         mMethod = method;
         mArgs = args;
      }

      public string Operation {
         get { return mOperation; }
      }

      public ManagedObject Target {
         get { return mTarget; }
      }

      public MethodInfo Method {
         get { return mMethod; }
      }

      public object[] Args {
         get { return mArgs; }
      }
   }
}
