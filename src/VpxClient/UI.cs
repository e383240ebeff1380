/*
 * Runs the client's startup and shutdown. StartUpSecure, optionally entered through
 * StartUpIfNotMultiVcSecure, checks its inputs, prepares logging and the connection client,
 * creates the main form, logs in and then blocks in the Windows Forms message loop. Login progress
 * arrives at OnLoginEvent, which on success runs OnSuccessfulLogin to find plugins and build and
 * show the form, and relays each message to the caller's handler. Form closing, failed logins,
 * inactivity, application exit and Dispose all reach TearDownClient, which releases the form,
 * plugins, poller, connection and service and clears globals. RequestCancel sets a flag checked
 * between startup stages.
 */
namespace VpxClient {
   using System;
   using System.Collections.Generic;
   using System.Diagnostics;
   using System.Globalization;
   using System.IO;
   using System.Runtime.InteropServices;
   using System.Security;
   using System.Text;
   using System.Timers;
   using System.Threading;
   using System.Windows.Forms;
   using Vmomi = Vmomi;
   using VmomiSupport = VmomiSupport;
   using Vmodl = Vmomi;
   using QuabeVia;
   using QuabeVia.Utils;
   using QuabeVia.Utils.Net;
   using EvteTo.CustomControls;
   using EvteTo.Vim.Ui.Framework;
   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;
   using VpxClient.Plugins;
   using VpxClient.Startup;
   using VpxClient.Startup.Business;
   using VpxClient.VMRC;
   using VpxClientCommon.Util;

   public class UI : IDisposable {
      /// <summary>
      /// Win32 call that counts the GDI or USER objects held by a process; the enum values below
      /// are the flag values it accepts.
      /// </summary>
      [DllImport("User32.dll", SetLastError = true, ExactSpelling = true)]
      private static extern uint GetGuiResources(IntPtr hProcess, GetGuiResourcesType type);
      private enum GetGuiResourcesType {
         GdiObjects      = 0,
         UserObjects     = 1,
         GdiObjectsPeak  = 2,
         UserObjectsPeak = 4,
      }
      /// <summary>
      /// The interval is 1000 × 60 × 5 = 300000 ms, five minutes, and one poll runs at once so a
      /// first snapshot is logged when the form is created rather than after the first interval.
      /// </summary>
      private void InitializeMemPoller() {
         _memPollerTimer = new System.Timers.Timer();
         _memPollerTimer.Interval = 1000.0 * 60.0 * 5.0;
         _memPollerTimer.Elapsed += new ElapsedEventHandler(MemPollerTimer_Elapsed);
         _memPollerTimer.Start();
         MemPollerTimer_Elapsed(null, null);
      }
      /// <summary>
      /// Builds one trace line of bracketed entries for the current process: handle counts, memory
      /// sizes with a readable short form, thread count and CPU times. Any exception is traced
      /// under "mempoll-error" and that tick's snapshot is dropped.
      /// </summary>
      private void MemPollerTimer_Elapsed(Object sender, ElapsedEventArgs e) {
         try {
            StringBuilder sb = new StringBuilder();
            using(Process proc = Process.GetCurrentProcess()) {
               // GDI and user object
               uint gdiObjs = GetGuiResources(proc.Handle, GetGuiResourcesType.GdiObjects);
               uint userObjs = GetGuiResources(proc.Handle, GetGuiResourcesType.UserObjects);
               // Kernel handles come from the process handle count, not from GetGuiResources.
               int kernelObjs = proc.HandleCount;
               HealthStatus.FormatLine(sb, Category.Hndl, Name.GDI, gdiObjs, false);
               HealthStatus.FormatLine(sb, Category.Hndl, Name.User, userObjs, false);
               HealthStatus.FormatLine(sb, Category.Hndl, Name.Kernel, (uint)kernelObjs, false);
               // working set
               long ws = proc.WorkingSet64;
               long virtualMemory = proc.VirtualMemorySize64;
               long privateMemory = proc.PrivateMemorySize64;
               // Passing false reads the current managed heap estimate without forcing a
               // collection.
               long clrHeap = GC.GetTotalMemory(false);
               // Memory entries pass addShort true so each also carries a rounded KB/MB/GB/TB
               // form; the handle counts above do not.
               HealthStatus.FormatLine(sb, Category.Mem, Name.WorkingSet, (ulong)ws, true);
               HealthStatus.FormatLine(sb, Category.Mem, Name.VirtualUsed, (ulong)virtualMemory, true);
               HealthStatus.FormatLine(sb, Category.Mem, Name.PrivateUsed, (ulong)privateMemory, true);
               HealthStatus.FormatLine(sb, Category.Mem, Name.NETUsed, (ulong)clrHeap, true);
               long pageFile = proc.PagedMemorySize64;
               long pagedMem = proc.PagedSystemMemorySize64;
               long nonpagedMem = proc.NonpagedSystemMemorySize64;
               HealthStatus.FormatLine(sb, Category.Mem, Name.Pagefile, (ulong)pageFile, true);
               HealthStatus.FormatLine(sb, Category.Mem, Name.PagedUsed, (ulong)pagedMem, true);
               HealthStatus.FormatLine(sb, Category.Mem, Name.NonPagedUsed, (ulong)nonpagedMem, true);
               // CPU info
               TimeSpan user = proc.UserProcessorTime;
               TimeSpan privilge = proc.PrivilegedProcessorTime;
               TimeSpan total = proc.TotalProcessorTime;
               int numThreads = proc.Threads.Count;
               HealthStatus.FormatLine(sb, Category.CPU, Name.Threads, (uint)numThreads, false);
               // TimeSpan values use the overload that prints TimeSpan.ToString, e.g.
               // [CPU:Total=00:01:05.2500000].
               HealthStatus.FormatLine(sb, Category.CPU, Name.Total, total);
               HealthStatus.FormatLine(sb, Category.CPU, Name.User, user);
               HealthStatus.FormatLine(sb, Category.CPU, Name.Kernel, privilge);
            }
            // The whole snapshot is written as a single trace entry tagged "PerfInfo".
            Log.Trace(sb.ToString(), "PerfInfo");
         } 
         catch (Exception ex) {
            Log.Trace(ex.Message, "mempoll-error");
         }
      }

      /// <summary>
      /// Labels printed as the name part of each entry; WorkingSet prints as "WS" and Pagefile as
      /// "PF".
      /// </summary>
      private class Name {
         public static readonly string Threads = "Threads";
         public static readonly string Total = "Total";
         public static readonly string GDI = "GDI";
         public static readonly string User = "User";
         public static readonly string Kernel = "Kernel";
         public static readonly string WorkingSet = "WS";
         public static readonly string VirtualUsed = "VirtualUsed";
         public static readonly string PrivateUsed = "PrivateUsed";
         public static readonly string NETUsed = "NETUsed";
         public static readonly string PagedUsed = "PagedUsed";
         public static readonly string Pagefile = "PF";
         public static readonly string NonPagedUsed = "NonPagedUsed";
      }

      /// <summary>
      /// Group labels printed before the colon in each entry.
      /// </summary>
      private class Category {
         public static readonly string Hndl = "Hndl";
         public static readonly string Mem = "Mem";
         public static readonly string CPU = "CPU";
      }

      private static class HealthStatus {
         /// <summary>
         /// Appends "[category:name=value]" with the raw value in invariant culture; with addShort
         /// the scaled form goes before the closing bracket, so Mem, WS, 1536, true gives
         /// "[Mem:WS=1536 (1.50 KB)]".
         /// </summary>
         public static void FormatLine(StringBuilder sb, String category, String name, UInt64 value, bool addShort) {
            sb.AppendFormat("[{0}:{1}={2}", category, name, value.ToString(CultureInfo.InvariantCulture));
            if (addShort) {
               // AppendFormat with no arguments simply appends the literal " (".
               sb.AppendFormat(" (", new object[0])
                  .Append(BToL(value))
                  .Append(')');
            }
            sb.Append(']');
         }
         public static void FormatLine(StringBuilder sb, String category, String name, String value) {
            sb.AppendFormat("[{0}:{1}={2}]", category, name, value);
         }
         public static void FormatLine(StringBuilder sb, String category, String name, TimeSpan value) {
            sb.AppendFormat("[{0}:{1}={2}]", category, name, value.ToString());
         }
         /// <summary>
         /// Picks the largest binary unit the size reaches (thresholds 1024, 1024², 1024³, 1024⁴)
         /// and rounds to two decimals away from zero: 1048576 gives "1.00 MB", 1572864 gives "1.50
         /// MB", and anything under 1024 prints whole, such as "512 B".
         /// </summary>
         private static String BToL(UInt64 size) {
            double s = size;
            double divRes;
            string suffix;
            if (size >= 1099511627776UL) {
               divRes = s / 1099511627776.0;
               suffix = "TB";
            } else if (size >= 1073741824UL) {
               divRes = s / 1073741824.0;
               suffix = "GB";
            } else if (size >= 1048576UL) {
               divRes = s / 1048576.0;
               suffix = "MB";
            } else if (size >= 1024UL) {
               divRes = s / 1024.0;
               suffix = "KB";
            } else {
               return size.ToString(CultureInfo.InvariantCulture) + " B";
            }
            // The "0.00" format keeps two decimals even for whole values, and the invariant
            // culture keeps the decimal point the same whatever the user's locale.
            return string.Format(CultureInfo.InvariantCulture, "{0:0.00} {1}",
               Math.Round(divRes, 2, MidpointRounding.AwayFromZero), suffix);
         }
      }


      /// <summary>
      /// Key that must not appear in specMap; the password travels only as a SecureString, as
      /// asserted in InitializeVimClient.
      /// </summary>
      const string PASSWORD_KEY = "password";
      const string LOCALE_KEY = "locale";

      /// <summary>
      /// Static, so one timer reference is shared by all UI instances; TearDownClient stops it and
      /// clears the reference.
      /// </summary>
      static System.Timers.Timer _memPollerTimer;
      Startup.Business.ConnectionManagement _connectionManagement;
      VmomiSupport.VcService   _service;
      Form1                    _mainForm;
      ISSLValidator            _sslValidator;
      Startup.LoginEventHandler _loginEventHandler;
      EvteTo.Vim.Client.VimClient _vimClient;
      Plugins.PluginManager    _newPluginManager;
      /// <summary>
      /// Set by StartUpIfNotMultiVcSecure so StartUpSecure skips a second deployment cache
      /// initialization.
      /// </summary>
      bool                     _deploymentCacheInited;
      string                   _dllPath;
      Startup.CommandLine      _commandLine;
      /// <summary>
      /// Captured in StartUpSecure after a context is guaranteed to exist on the calling thread.
      /// </summary>
      SynchronizationContext   _syncContext;
      /// <summary>
      /// Set only by RequestCancel and checked between startup and login stages; once set it is
      /// never cleared.
      /// </summary>
      bool                     _cancelRequested;
      /// <summary>
      /// LoginProfiler clears this itself once the main form is first activated.
      /// </summary>
      LoginProfiler            _loginProfiler;
      Startup.Business.InactivityTimeout _inactivityTimeout;

      public static UI CreateInstance() {
         return new UI();
      }

      /// <summary>
      /// Starts the UI.
      /// </summary>
      /// <param name="specMap">Spec map including uri, thumbprint, username and locale</param>
      /// <param name="password">Password as SecureString</param>
      /// <param name="arguments">Command line arguments</param>
      /// <param name="handler">Login event handler</param>
      /// <param name="dllPath">Path to the DLL</param>
      /// <returns>1 if something was wrong</returns>
      public int StartUpSecure(
         Dictionary<string, string> specMap,
         SecureString password,
         string[] arguments,
         Startup.LoginEventHandler handler,
         string dllPath) {

         // Param checking
         if (specMap == null) {
            throw new ArgumentNullException("specMap");
         }
         if (arguments == null) {
            throw new ArgumentNullException("arguments");
         }
         if (handler == null) {
            throw new ArgumentNullException("handler");
         }
         if (dllPath == null) {
            throw new ArgumentNullException("dllPath");
         }
         
         // Returns 1 on any exception or a non-zero login result, and 0 on cancel, on a missing
         // service, or after the message loop ends; in every case the finally block disposes the
         // password and removes the thread exception handler. Only the path through the message
         // loop reaches the closing DisableAllDialogDisplay and Log.ShutDown.
         try {
            Application.ThreadException += new ThreadExceptionEventHandler(this.Application_ThreadException);

            // True only when StartUpIfNotMultiVcSecure already initialized the deployment cache
            // before calling here.
            if (!_deploymentCacheInited) {
               DeploymentScout.Init(DeploymentScout.InitMode.Minimal);
            }

            DiagnosticsInfo.Dump();
            WebRequestPatch.Install();

            AssemblyReflectionCache.PopulateCache(null);
            QuabeVia.Utils.CommandLine.SetCommandLineArgs(arguments);
            _loginProfiler = new LoginProfiler(this);
            _dllPath = dllPath;

            _loginEventHandler = handler;
            // Keeps dllPath up to its last path separator. A path with no separator makes
            // LastIndexOf return -1, and Substring then throws.
            Globals.DllPath = dllPath.Substring(0, dllPath.LastIndexOf(Path.DirectorySeparatorChar));
            // The help service is optional: when the component loader returns null nothing is
            // registered.
            var helpService = ComponentLoader.Instance.GetComponent<HelpService>("VpxClientCommon.Utils.HelpServiceImpl", null);
            if (helpService != null) {
               Globals.HelpServiceManager.Add(helpService.ID, helpService);
            }

            _commandLine = new Startup.CommandLine();
            _commandLine.ParseCommandLine(arguments);

            // Installs a Windows Forms context only when the thread has none, so the captured
            // context posts work to this UI thread.
            if (SynchronizationContext.Current == null) {
               SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            _syncContext = SynchronizationContext.Current;

            // After StartUpIfNotMultiVcSecure this only redoes the locale and log checks and
            // returns early, reusing the client and service it created.
            InitializeVimClient(specMap, arguments);
            // A cancel requested while the client started ends here with 0, before any form
            // exists.
            if (_cancelRequested) {
               TearDownClient();
               return 0;
            }

            if (_service == null) {
               VpxDebug.Assert(false, "Service should not be null");
               return 0;
            }

            // The form must exist before Login, because login events reaching OnLoginEvent build
            // and show it; creating it also starts the memory poller.
            CreateMainForm();
            // Hooks the form's first activation, where the startup timers are stopped.
            _loginProfiler.HandleMainFormCreation();

            // Non-zero means the login failed and returns 1; zero with a pending cancel cancels
            // the login, tears everything down and returns 0.
            int result = _vimClient.Login(specMap, password);
            password.Dispose();
            if (result != 0) {
               return 1;
            } else if (_cancelRequested) {
               _vimClient.CancelLogin();
               TearDownClient();
               return 0;
            }

            EvteTo.Vim.Client.Common.Localization.I18N.ReInit();

            // The message filter needs the form, and teardown on ApplicationExit is registered
            // just before the loop starts.
            Application.AddMessageFilter(new MainMessageFilter(_mainForm));
            Application.ApplicationExit += new EventHandler(this.Application_ApplicationExit);
            // Blocks until the message loop on this thread ends, which TerminateClientThread
            // triggers through Application.ExitThread.
            Application.Run();
         } catch (Exception e) {
            Dialogs.ShowException(e); // catch all unhandled exceptions!
            return 1;
         } finally {
            password.Dispose();
            Application.ThreadException -= new ThreadExceptionEventHandler(this.Application_ThreadException);
         }

         // Popups and asserts are switched off before the log closes, so errors raised late in
         // exit show no dialogs.
         DisableAllDialogDisplay();
         Log.ShutDown();
         return 0;
      }

      /// <summary>
      /// Starts the VpxClient. Attempts to do the login process and if we are logged into a multi-VC
      /// installation, fills in listOfVcUrls with the list of Urls.This method is meant to be used externally by the
      /// C# wrapper.
      /// </summary>
      /// <param name="specMap">Spec map including uri, thumbprint, username and locale</param>
      /// <param name="password">Password as SecureString</param>
      /// <param name="arguments">Command line arguments</param>
      /// <param name="handler">Login event handler</param>
      /// <param name="dllPath">Path to the DLL</param>
      /// <param name="listOfVcUrls">List of VC Urls</param>
      /// <returns>1 if something was wrong</returns>
      public int StartUpIfNotMultiVcSecure(
         Dictionary<string, string> specMap,
         SecureString password,
         string[] arguments,
         Startup.LoginEventHandler handler,
         string dllPath,
         List<string> listOfVcUrls) {

         // Initializes the deployment cache and marks it done so a following StartUpSecure call
         // skips that step.
         try {
            DeploymentScout.Init(DeploymentScout.InitMode.Minimal);
            _deploymentCacheInited = true;

            _commandLine = new Startup.CommandLine();
            _commandLine.ParseCommandLine(arguments);

            // Creates the client and performs the anonymous login; StartUpSecure later reuses this
            // client instead of creating another.
            InitializeVimClient(specMap, arguments);

            // The endpoint list is queried only when the server offers a service directory;
            // otherwise the list stays as passed in.
            Vmomi.InternalServiceInstanceContent internalContent = _service.InternalContent;
            if (internalContent.ServiceDirectory != null) {
               Vmomi.ServiceDirectory.ServiceEndpointArray sendArray = internalContent.ServiceDirectory.QueryServiceEndpointList();
               // false keeps the starting instance out, so the list holds only other instances.
               ExtractVcUrlsFromServiceEndPoints(sendArray, listOfVcUrls, false);
            }
         } catch (Exception e) {
            // The password is disposed here because StartUpSecure, which would otherwise dispose
            // it, is never reached on failure.
            password.Dispose();
            Dialogs.ShowException(e); // catch all unhandled exceptions!
            return 1;
         }

         if (_cancelRequested) {
            password.Dispose();
            TearDownClient();
            return 0;
         }

         // A null or empty list means no other instances were found, so startup continues and
         // StartUpSecure takes over the password; otherwise the caller gets the filled list and
         // this returns 0 without starting the UI.
         if (listOfVcUrls == null || listOfVcUrls.Count == 0) {
            return StartUpSecure(specMap, password, arguments, handler, dllPath);
         }

         password.Dispose();
         return 0;
      }

      /// <summary>
      /// Adds the trimmed URL of each endpoint whose protocol equals the server-given name of the
      /// ServiceProtocol enum's default value and whose instance UUID differs, ignoring case, from
      /// the connected instance; with includeStartService the connected instance's original URL is
      /// appended last. For matching endpoints A (the current one), B and C, the list gains B and
      /// C, plus the current URL when requested.
      /// </summary>
      private void ExtractVcUrlsFromServiceEndPoints(Vmomi.ServiceDirectory.ServiceEndpointArray serviceEndPoints, List<string> listOfVcUrls, bool includeStartService) {
         // Retrieve the UUID of the current VC.
         string currentVCUuid = _service.ServiceInstanceContent.About.InstanceUuid;
         // A null endpoint array adds nothing except, when requested, the starting URL.
         if (serviceEndPoints != null) {
            foreach (Vmomi.ServiceDirectory.ServiceEndpoint serviceEndPoint in serviceEndPoints) {
               if (serviceEndPoint.Protocol ==
                  TypeOps.ServerGivenEnumName(default(Vmomi.ServiceDirectory.ServiceProtocol))) {
                  // Skip the service with the same id as the initial service
                  // as VIMClient already has that information.
                  if (!serviceEndPoint.InstanceUuid.Equals(currentVCUuid, StringComparison.InvariantCultureIgnoreCase)) {
                     listOfVcUrls.Add(ClientsXml.TrimServiceUrl(serviceEndPoint.Url));
                  }
               }
            }
         }

         if (includeStartService) {
            // Add the VC we chose to start up with the list of VCs.
            listOfVcUrls.Add(_service.ConnectionInfo.Url.OriginalString);
         }
      }

      /// <summary>
      /// The same wrapper instance goes to Globals and to WebRequestPatch, so both SSL checks use
      /// one validator.
      /// </summary>
      public void SetValidator(object validator) {
         _sslValidator = SSLValidatorWrapper.Create(validator);
         Globals.TheSSLValidator = _sslValidator;
         WebRequestPatch.SSLValidator = _sslValidator;
      }

      /// <summary>
      /// Unsubscribes first so this registration runs the shutdown at most once.
      /// </summary>
      void Application_ApplicationExit(object sender, EventArgs e) {
         Application.ApplicationExit -= new EventHandler(this.Application_ApplicationExit);
         ShutdownClient();
      }

      /// <summary>
      /// Callback handed to the client's StartUp. Success builds the client UI; invalid, cancelled
      /// or failed logins shut the client down; other messages are only forwarded. The finally
      /// block passes every message to the caller's handler even when processing throws.
      /// </summary>
      void OnLoginEvent(string message, params object[] args) {
         try {
            switch (message) {
            case "Successful":
               // An exception while building the UI after login is shown to the user and then
               // shuts the client down.
               try {
                  OnSuccessfulLogin();
               } catch (Exception e) {
                  Dialogs.ShowException(e); // catch all unhandled exceptions!
                  ShutdownClient();
               }
               break;
            case "InvalidLogin":
            case "Cancelled":
            case "Failed":
               ShutdownClient();
               break;
            }
         } finally {
            _loginEventHandler(message, args);
         }
      }

      /// <summary>
      /// Runs the post-login stages in order: linked-instance discovery, plugin discovery, form
      /// building, group attach and IPC channel, then showing the form. Each stage is timed by the
      /// stage profiler, and each cancel check returns early so a RequestCancel stops further work.
      /// </summary>
      void OnSuccessfulLogin() {
         if (_cancelRequested) {
            return;
         }

         Profiler loginStageProfiler = _loginProfiler.LoginStageProfiler;
         loginStageProfiler.StartTiming();

         // Initialize context.
         ManagedVimComponent context = _mainForm;
         var vimContext = new VimContextImpl();
         vimContext.Service = _vimClient.Service;

         Globals.Vmomi.Initialize(_vimClient.Service);

         // This may be zero length depending on whether or not the client
         // is managing a single VC instance or an entire group. 
         if (_service.MultiServiceGroup != null && _service.MultiServiceGroup.VimServiceEndpoints != null) {
            List<string> listOfVCUrls = new List<string>();
            ExtractVcUrlsFromServiceEndPoints(_service.MultiServiceGroup.VimServiceEndpoints, listOfVCUrls, true);

            // The list always includes the starting instance, so more than one entry means linked
            // instances exist and their URLs are reported.
            if (listOfVCUrls.Count > 1) {
               _loginEventHandler("DownloadLinkedVc", listOfVCUrls.ToArray());
            }
         }

         if (_cancelRequested) {
            return;
         }

         _loginEventHandler("Status", VpxClient.Common.Localization.Resource.GetString("Main.DiscoverPlugins"));

         // Set the application path, for the AssemblyResolver, after we have logged in and since we need the
         // appropriate path for the VimClient libraries as well.
         AssemblyResolver.MainAppPath = Globals.DllPath;

         // Note: Plugin are discovered relative to VIClient.dll independently from the connection.
         // They might not match the connected server.
         string pluginpath = Path.GetDirectoryName(_dllPath);
         // Two GetDirectoryName calls climb two levels from the DLL file: for
         // C:\app\bin\client.dll the first gives C:\app\bin, this gives C:\app, and the plugin
         // folder becomes C:\app\Plugins.
         pluginpath = Path.GetDirectoryName(pluginpath);
         pluginpath = Path.Combine(pluginpath, "Plugins");

         _newPluginManager = new Plugins.PluginManager();
         // Discovery is skipped only when the noPlugins command-line flag reads true; the manager
         // is still created so cleanup and the context find it.
         if (_commandLine.VICommandLine.GetBool("noPlugins") != true) {
            _newPluginManager.DiscoverPlugins(pluginpath);
         }
         loginStageProfiler.StopAndStart("DiscoverNewPlugins");

         // The plugin manager reaches the UI through the context's property set under the key
         // "plugin manager".
         var data = new DynamicPropertySetImpl();
         data.AddProperty(_newPluginManager, "plugin manager");
         vimContext.Data = data;

         if (_cancelRequested) {
            return;
         }

         _loginEventHandler("Status", VpxClient.Common.Localization.Resource.GetString("Main.LoadingMainForm"));

         _mainForm.BuildForm1();
         loginStageProfiler.StopAndStart("BuildForm1");

         if (_cancelRequested) {
            return;
         }

         // The context carrying the service and plugin manager is handed to the form only after
         // BuildForm1 completes.
         context.VimContext = vimContext;

         _loginEventHandler("Status", VpxClient.Common.Localization.Resource.GetString("Main.LoadingPluginsStatus"));

         loginStageProfiler.StopAndStart("LoadOldEnabledPluginsAtStartup");

         _loginEventHandler("Status", VpxClient.Common.Localization.Resource.GetString("Main.DisplayingMainForm"));
         if (_cancelRequested) {
            return;
         }

         // Uses _connectionManagement, which CreateMainForm built from the service.
         _connectionManagement.AttachToGroup();
         VpxClient.Startup.Business.IPCHubManager.Instance.CreateIPCChannel();

         if (_cancelRequested) {
            return;
         }

         // Showing the form leads to its Activated event, where LoginProfiler stops the startup
         // timers.
         _mainForm.Show();
      }

      /// <summary>
      /// Thread aborts are ignored because TerminateClientThread aborts the UI thread on purpose.
      /// </summary>
      void Application_ThreadException(object sender, ThreadExceptionEventArgs e) {
         if (e.Exception is System.Threading.ThreadAbortException) {
            return;
         }
         Dialogs.ShowException(e.Exception); // catch all unhandled exceptions!
      }

      /// <summary>
      /// Throws ArgumentNullException named "specMap.uri" when the key is missing; a malformed
      /// value throws from the Uri constructor.
      /// </summary>
      QuabeVia.ConnectionSpec GetConnectionSpec(Dictionary<string, string> specMap) {
         ConnectionSpec serverSpec = VmomiSupport.ServiceManager.NewConnectionSpec();
         if (specMap.ContainsKey("uri")) {
            serverSpec.Url = new Uri(specMap["uri"]);
         } else {
            throw new ArgumentNullException("specMap.uri");
         }

         return serverSpec;
      }

      /// <summary>
      /// Locale and logging are set up on every call, but the client is created only once; later
      /// calls return after the log check and reuse the existing client and service.
      /// </summary>
      void InitializeVimClient(Dictionary<string, string> specMap, string[] arguments) {
         VpxDebug.Assert(!specMap.ContainsKey(PASSWORD_KEY), "Password should be passed in the SecureString password parameter.");

         // The dictionary indexer throws KeyNotFoundException when specMap has no "locale" entry.
         string locale = specMap[LOCALE_KEY];
         EvteTo.Vim.Client.Common.Localization.I18N.SetClientLocale(locale);

         // Logging is initialized once per application domain and reads _commandLine, so the
         // command line must be parsed first, as both startup methods do.
         if (!Log.AppDomainVarsAreSet) {
            InitLog(specMap, _commandLine.TraceFlags);
         }

         if (_vimClient != null) {
            return;
         }

         EvteTo.Vim.Client.VimClient vimClient = EvteTo.Vim.Client.VimClient.CreateInstance();
         vimClient.SendLoginErrors = false;
         // OnLoginEvent becomes the callback for all later login messages.
         vimClient.StartUp(specMap, arguments, OnLoginEvent);
         _vimClient = vimClient;
         _service = _vimClient.Service;

         // Perform the anonymous login.
         _service.InitializeTransport(_vimClient.GetAnonymousLoginSpec(specMap));

         // Create the enum translator. Call after ComponentLoader is initialized by VimClient.StartUp
         Globals.TheEnumTranslator = new EnumTranslatorImpl();
      }

      /// <summary>
      /// Private, so instances come only from CreateInstance.
      /// </summary>
      UI() {
      }

      /// <summary>
      /// Requires a "logfile" entry from the launcher and throws ApplicationException without it.
      /// </summary>
      void InitLog(Dictionary<string, string> specMap, Log.TraceType flags) {
         string logFile = null;
         if (!specMap.TryGetValue("logfile", out logFile)) {
            throw new ApplicationException("The log file name has not been provided by the launcher.");
         }
         Log.Init(logFile, flags, false, true);
      }

      internal VpxClient.Startup.CommandLine CommandLine {
         get {
            return _commandLine;
         }
      }

      /// <summary>
      /// Starts the memory poller, then creates the form and wires its closing handlers, connection
      /// management, which needs the service from InitializeVimClient, and the inactivity monitor,
      /// which receives this UI.
      /// </summary>
      private Form CreateMainForm() {
         InitializeMemPoller();

         _mainForm = new Form1();
         _mainForm.DllPath = _dllPath;
         _mainForm.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
         _mainForm.FormClosed += new FormClosedEventHandler(this._mainForm_FormClosed);
         _connectionManagement = new ConnectionManagement(_service, _mainForm);
         _inactivityTimeout = new InactivityTimeout();
         _inactivityTimeout.MonitorInactivity(this, _mainForm);
         FormDefaults.InitCustomControlHandlers();
         return _mainForm;
      }

      /// <summary>
      /// While tracked work is running the user is asked to confirm; the default button is No,
      /// which cancels the close, and Yes aborts the running work and lets the form close.
      /// </summary>
      void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
         string[] listOfWIPs;
         if (Watcher.IsWorkInProgress(out listOfWIPs)) {
            var messageFormat = Resource.GetString("vpxClient.Main.WorkInProgressText");
            var listOfTasks = string.Join(Environment.NewLine, listOfWIPs);
            var message = string.Format(messageFormat, listOfTasks);
            var caption = Resource.GetString("vpxClient.Main.WorkInProgressCaption");
            if (DialogResult.No == Dialogs.ShowWarning(message, caption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2)) {
               e.Cancel = true;
               return;
            }
            Watcher.Abort();
         }
      }

      /// <summary>
      /// Reports a new-login request with its URL, or a relogin, to the caller before shutting
      /// down; any other closing reason only shuts down.
      /// </summary>
      void _mainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
         Log.Trace("Main Form was closed.", Log.TraceType.TopLevel);
         if (_mainForm.ReasonForClosing == Form1.ClosingReason.NewLogin) {
            _loginEventHandler("Newlogin", _mainForm.NewLoginURL);
         } else if (_mainForm.ReasonForClosing == Form1.ClosingReason.ReLogin) {
            _loginEventHandler("Relogin", null);
         }
         ShutdownClient();
      }

      /// <summary>
      /// Tears down before asking, so the connection is already released while the dialog shows; a
      /// Yes answer is reported as "Relogin", and the message loop is ended either way.
      /// </summary>
      internal void InactivityLogout() {
         Log.Trace("The client was logged out due to inactivity.", Log.TraceType.TopLevel);
         Watcher.Abort();
         TearDownClient();
         if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
                  Resource.GetString("Main.InactivityTimeout.Message"),
                  Resource.GetString("Main.InactivityTimeout.Caption"),
                  MessageBoxButtons.YesNo
            )) {
            _loginEventHandler("Relogin", null);
         }
         TerminateClientThread();
      }

      /// <summary>
      /// Called before teardown and exit so errors raised while disposing produce no popups or
      /// assert dialogs.
      /// </summary>
      void DisableAllDialogDisplay() {
         Dialogs.PopupMessagesEnabled = false;
         QuabeVia.Utils.Diagnostics.SuppressAssert = true;
      }

      /// <summary>
      /// Each resource is released in its own try block and its field then cleared, so one failure
      /// is traced without stopping the rest and repeated calls skip what is already gone. Globals
      /// and resource strings are reset last.
      /// </summary>
      void TearDownClient() {
         Log.Trace("ShutdownClient", Log.TraceType.TopLevel);

         DisableAllDialogDisplay();

         if (_mainForm != null) {
            try {
               _mainForm.FormClosing -= new FormClosingEventHandler(this.MainForm_FormClosing); // clear event handler
               _mainForm.Dispose();
            } catch (Exception e) {
               Log.Trace("Error disposing main form", e);
            }
            _mainForm = null;
         }

         if (_newPluginManager != null) {
            try {
               _newPluginManager.Cleanup();
            } catch (Exception e) {
               Log.Trace(e);
            }
            _newPluginManager = null;
         }

         if (_memPollerTimer != null) {
            _memPollerTimer.Stop();
            _memPollerTimer = null;
         }

         if (_connectionManagement != null) {
            try {
               _connectionManagement.Dispose();
            } catch (Exception e) {
               Log.Trace(e);
            }
            _connectionManagement = null;
         }

         if (_service != null) {
            try {
               // Dispose the whole service group if there is one.
               var groupOfServices = VmomiSupport.ServiceManager.MultiServiceGroupFor(_service);
               if(groupOfServices != null)
                  groupOfServices.Dispose();
               else
                  _service.Dispose();
            } catch (Exception e) {
               Log.Trace(e);
            }
            _service = null;
         }

         Globals.Vmomi.Reset();
         Globals.TheApp = null;
         Globals.TheNavView = null;
         Globals.TheSSLValidator = null;
         VpxClient.Common.Localization.Resource.ClearAllResources();
      }

      /// <summary>
      /// ExitThread ends the message loop on this thread, which lets Application.Run in
      /// StartUpSecure return.
      /// </summary>
      void TerminateClientThread() {
         Application.ExitThread();
         // Killing the Application thread is the only way to cancel out the .Invoke() call we inherited from the Agent control.
         // Application thread can be aborted only if called from the Application.DoEvents().
         if (Environment.StackTrace.IndexOf("Application.DoEvents()") > 0) {
            Thread.CurrentThread.Abort();
         }
      }

      /// <summary>
      /// Used where resources must be released and the message loop stopped; TearDownClient alone
      /// leaves the loop running.
      /// </summary>
      void ShutdownClient() {
         TearDownClient();
         TerminateClientThread();
      }

      /// <summary>
      /// Disposes the UI
      /// </summary>
      public void Dispose() {
         ShutdownClient();
      }

      /// <summary>
      /// Cancels the login if it is in progress.
      /// </summary>
      public void RequestCancel() {
         // Only sets the flag and cancels an active login; startup code sees the flag at its next
         // check and tears down there.
         _cancelRequested = true;
         DisableAllDialogDisplay();
         if (_vimClient != null) {
            _vimClient.CancelLogin();
         }
      }

      /// <summary>
      /// Times total startup from construction, and the last login stage, until the main form is
      /// first activated.
      /// </summary>
      class LoginProfiler {
         private UI _ui;
         private Profiler _startupTime = new Profiler("TotalStartup");
         private Profiler _loginStageProfiler = new Profiler("Main");

         public LoginProfiler(UI ui) {
            if (ui == null) {
               throw new ArgumentNullException("ui");
            }
            _ui = ui;
            _startupTime.StartTiming();
         }

         public Profiler LoginStageProfiler {
            get {
               return _loginStageProfiler;
            }
         }

         public void HandleMainFormCreation() {
            // Needs _mainForm to exist, so it is called right after CreateMainForm.
            _ui._mainForm.Activated += new EventHandler(MainForm_Activated);
         }

         void MainForm_Activated(object sender, EventArgs e) {
            // Runs once: it detaches itself and clears the UI's reference, so later activations
            // record nothing.
            _ui._mainForm.Activated -= new EventHandler(MainForm_Activated);
            _loginStageProfiler.StopTiming("DisplayMainForm");
            _startupTime.StopTiming("TotalStartupTime");
            _ui._loginProfiler = null;
         }
      }
   }
}
