namespace VpxClient {
   using System;
   using System.Collections.Generic;
   using System.Globalization;
   using System.Reflection;
   using System.Security;
   using System.Threading;
   using QuabeVia.Utils;

   /// <summary>
   /// The program's start: reads the login from the command line as Startup.CommandLine parses
   /// it (server, user, password, locale), and hands it to one UI, which logs in, shows the main
   /// form and runs until the form is closed.
   /// </summary>
   public static class Program {
      /// <summary>
      /// Name of the log file, in Log.LOG_DIRECTORY.
      /// </summary>
      const string LOG_FILE = "viclient";

      [STAThread]
      public static int Main(string[] args) {
         Startup.CommandLine commandLine = new Startup.CommandLine();
         commandLine.ParseCommandLine(args);
         if (commandLine.ReportVersion) {
            commandLine.PrintVersion();
            return 0;
         }
         if (commandLine.ReportUsage || string.IsNullOrEmpty(commandLine.ServerName)) {
            commandLine.PrintUsage();
            return commandLine.ReportUsage ? 0 : 1;
         }

         Dictionary<string, string> specMap = new Dictionary<string, string>();
         specMap["uri"] = ServiceUrl(commandLine.ServerName);
         specMap["username"] = commandLine.UserName;
         specMap["locale"] = commandLine.Locale ?? CultureInfo.CurrentUICulture.Name.Replace('-', '_');
         specMap["logfile"] = LOG_FILE;

         SecureString password = new SecureString();
         foreach (char c in commandLine.Password ?? string.Empty) {
            password.AppendChar(c);
         }

         UI ui = UI.CreateInstance();
         int result = ui.StartUpSecure(specMap, password, args,
            new Startup.LoginEventHandler(OnLoginEvent), Assembly.GetExecutingAssembly().Location);
         if (result != 0 && sLoginError != null) {
            // On a thread of its own: the UI's shutdown has ended this thread's message loops.
            Thread error = new Thread(() => System.Windows.Forms.MessageBox.Show(sLoginError, null,
               System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error));
            error.SetApartmentState(ApartmentState.STA);
            error.Start();
            error.Join();
         }
         return result;
      }

      /// <summary>
      /// A server given as a URL is taken as it stands; a plain host (with an optional port) is
      /// served at http://host/sdk.
      /// </summary>
      static string ServiceUrl(string server) {
         if (server.Contains("://")) {
            return server;
         }
         return "http://" + server + "/sdk";
      }

      /// <summary>
      /// Writes each login event to the log, and shows the server's message of a refused or
      /// failed login once the UI has ended, as a login dialog would.
      /// </summary>
      static void OnLoginEvent(string message, params object[] args) {
         string detail = args != null && args.Length > 0 && args[0] != null ? ": " + args[0] : string.Empty;
         Log.Trace("Login event " + message + detail, Log.TraceType.Quick);
         if ((message == "InvalidLogin" || message == "Failed") && detail.Length > 0) {
            sLoginError = args[0].ToString();
         }
      }

      /// <summary>
      /// The message of the last refused or failed login, shown once the UI has ended.
      /// </summary>
      static string sLoginError;
   }
}
