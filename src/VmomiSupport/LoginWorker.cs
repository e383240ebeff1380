/*
 * Runs one connect-and-login against a VcService and reports the outcome to a handler, either
 * inline or from a pool thread. Run initializes the transport for the spec's URL before logging
 * in, and turns any exception into a return value; Complete wraps it in LoginCompletedEventArgs,
 * where a null error means success.
 */
using System;
using System.Threading;
using QuabeVia;

namespace VmomiSupport {
   /// <summary>
   /// One login that VcService.StartLogin runs: it connects the service to the spec's URL, logs
   /// in, then tells the handler.
   /// </summary>
   public class LoginWorker {
      private readonly VcService mService;
      private readonly LoginSpec mSpec;
      private readonly LoginCompletedHandler mHandler;

      internal LoginWorker(VcService service, LoginSpec spec, LoginCompletedHandler h) {
         mService = service;
         mSpec = spec;
         mHandler = h;
      }

      public VcService Service {
         get { return mService; }
      }

      public LoginSpec Spec {
         get { return mSpec; }
      }

      internal void Start(bool synchronous) {
         if (synchronous) {
            Complete(Run());
            return;
         }
         // Captured on the calling thread before queuing, since Current on the pool thread would
         // not be the caller's; posting to it runs the handler on the caller's context, and
         // without one the handler runs on the pool thread.
         SynchronizationContext context = SynchronizationContext.Current;
         ThreadPool.QueueUserWorkItem(delegate {
            Exception error = Run();
            if (context != null) {
               context.Post(delegate { Complete(error); }, null);
            } else {
               Complete(error);
            }
         });
      }

      private Exception Run() {
         try {
            ConnectionSpec connection = ServiceManager.NewConnectionSpec();
            connection.Url = mSpec.Url;
            mService.InitializeTransport(connection);
            mService.Login(mSpec.UserName, mSpec.Password, mSpec.Locale);
            return null;
         } catch (Exception e) {
            return e;
         }
      }

      private void Complete(Exception error) {
         if (mHandler != null) {
            mHandler(this, new LoginCompletedEventArgs(error));
         }
      }
   }
}
