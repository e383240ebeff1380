using System;
using System.Threading;

namespace QuabeVia {
   /// <summary>
   /// A call started without waiting. Once it completes, ReturnValue holds the result, or Error
   /// the exception (a fault of its type, or the transport's error), and the return handler runs.
   /// </summary>
   public abstract class Invocation {
      private readonly ManagedObject mTarget;
      private Type mReturnType;
      private object mReturnValue;
      private Exception mError;
      private volatile bool mReturnNotificationEnabled = true;

      internal Invocation(ManagedObject target, Type returnType) {
         mTarget = target;
         mReturnType = returnType;
      }

      public ManagedObject Target {
         get { return mTarget; }
      }

      public Type ReturnType {
         get { return mReturnType; }
         protected set { mReturnType = value; }
      }

      public object ReturnValue {
         get { return mReturnValue; }
         protected set { mReturnValue = value; }
      }

      public Exception Error {
         get { return mError; }
         protected set { mError = value; }
      }

      /// <summary>
      /// Free for the caller, to match a completed invocation to what started it.
      /// </summary>
      public object Tag { get; set; }

      /// <summary>
      /// The call's arguments in parameter order; none for a property read.
      /// </summary>
      public virtual object[] Args {
         get { return new object[0]; }
      }

      /// <summary>
      /// Whether the return handler runs when the call completes; a caller that no longer wants
      /// the result turns it off.
      /// </summary>
      public bool ReturnNotificationEnabled {
         get { return mReturnNotificationEnabled; }
         set { mReturnNotificationEnabled = value; }
      }

      /// <summary>
      /// Gives up the call: its result, when it comes, is dropped and the handler does not run.
      /// </summary>
      public void Cancel() {
         mReturnNotificationEnabled = false;
      }

      internal abstract object Call();

      internal abstract void Return();

      /// <summary>
      /// Runs the call on a pool thread. The handler runs on the synchronization context of the
      /// thread that started the call, such as the UI thread, or else on the pool thread.
      /// </summary>
      internal void Start() {
         SynchronizationContext context = SynchronizationContext.Current;
         ThreadPool.QueueUserWorkItem(delegate {
            try {
               mReturnValue = Call();
            } catch (Exception e) {
               mError = e;
            }
            if (context != null) {
               context.Post(delegate { ReturnIfEnabled(); }, null);
            } else {
               ReturnIfEnabled();
            }
         });
      }

      private void ReturnIfEnabled() {
         if (mReturnNotificationEnabled) {
            Return();
         }
      }
   }
}
