using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;

namespace EvteTo.Vim.Client {
   /// <summary>
   /// Starts one client session to a management server: StartUp makes the service, the caller
   /// connects it anonymously with GetAnonymousLoginSpec, and Login opens the session and loads
   /// the inventory, then tells the login event handler "Successful". The spec map holds "uri",
   /// "username" and "locale"; the password comes apart, as a SecureString.
   /// </summary>
   public class VimClient {
      private VcService mService;
      private Action<string, object[]> mLoginEvents;
      private volatile bool mCancelled;

      private VimClient() {
      }

      public static VimClient CreateInstance() {
         return new VimClient();
      }

      /// <summary>
      /// What a failed login ("InvalidLogin" or "Failed") hands the login event handler: the error
      /// itself when set, else the server's message, as a login dialog shows it.
      /// </summary>
      public bool SendLoginErrors { get; set; }

      /// <summary>
      /// The service StartUp made.
      /// </summary>
      public VcService Service {
         get { return mService; }
      }

      /// <summary>
      /// Makes the service and keeps the handler the login events go to.
      /// </summary>
      public void StartUp(Dictionary<string, string> specMap, string[] arguments, Action<string, object[]> loginEvents) {
         ClientSpec spec = ServiceManager.NewClientSpec();
         spec.Log = new Logger("VimClient");
         mService = ServiceManager.NewVcService(spec);
         mLoginEvents = loginEvents;
      }

      /// <summary>
      /// The connection to the spec map's "uri", with no session yet.
      /// </summary>
      public ConnectionSpec GetAnonymousLoginSpec(Dictionary<string, string> specMap) {
         string uri;
         if (!specMap.TryGetValue("uri", out uri)) {
            throw new ArgumentNullException("specMap.uri");
         }
         ConnectionSpec spec = ServiceManager.NewConnectionSpec();
         spec.Url = new Uri(uri);
         return spec;
      }

      /// <summary>
      /// Logs in as the spec map's "username" in its "locale" and loads the inventory; then tells
      /// the handler "Successful", or "Cancelled" when CancelLogin came meanwhile. Returns 0, or 1
      /// after a failure told to the handler (see SendLoginErrors).
      /// </summary>
      public int Login(Dictionary<string, string> specMap, SecureString password) {
         if (mService == null) {
            throw new InvalidOperationException("VimClient.StartUp has not run");
         }
         string userName;
         string locale;
         specMap.TryGetValue("username", out userName);
         specMap.TryGetValue("locale", out locale);
         try {
            mService.Login(userName, Plain(password), locale);
         } catch (Exception e) {
            Log.Trace("Login failed", e);
            Send(e is Vmomi.Fault.InvalidLogin ? "InvalidLogin" : "Failed", SendLoginErrors ? (object)e : e.Message);
            return 1;
         }
         Send(mCancelled ? "Cancelled" : "Successful");
         return 0;
      }

      /// <summary>
      /// Asks a login under way not to report success; the caller tears the session down.
      /// </summary>
      public void CancelLogin() {
         mCancelled = true;
      }

      private void Send(string message, params object[] args) {
         if (mLoginEvents != null) {
            mLoginEvents(message, args);
         }
      }

      private static string Plain(SecureString password) {
         if (password == null) {
            return null;
         }
         IntPtr p = Marshal.SecureStringToGlobalAllocUnicode(password);
         try {
            return Marshal.PtrToStringUni(p);
         } finally {
            Marshal.ZeroFreeGlobalAllocUnicode(p);
         }
      }
   }
}
