/*
 *  CommandLine.cs
 *
 *  This module handles the inputting and parsing of the command line.
 */
using System;
using System.Text.RegularExpressions;
using QuabeVia.Utils;

namespace VpxClient.Startup
{
   /// <summary>
   /// Parses the arguments once in ParseCommandLine and exposes the results through read-only
   /// properties, which hold null or false until then. Several options also set process-wide static
   /// flags as a side effect (Diagnostics.SuppressAssert, Dialogs settings, FeatureFlags.Alarms),
   /// so parsing changes global state as well as this object.
   /// </summary>
   public class CommandLine
   {
      public CommandLine()
      {
      }

      public QuabeVia.Utils.CommandLine VICommandLine
      {
         get
         {
            return mCommandLine;
         }
      }

      public string UserName
      {
         get
         {
            return mUserName;
         }
      }

      public string Password
      {
         get
         {
            return mPassword;
         }
      }

      public string ServerName
      {
         get
         {
            return mServerName;
         }
      }
      public string Locale
      {
         get
         {
           return mLocale;
         }
      }
     
      public bool ConnectAndLogin
      {
         get
         {
            return mConnectAndLogin;
         }
      }

      public bool Profiling
      {
         get
         {
            return mProfiling;
         }
      }
      
      public bool DumpLogOnExit
      {
         get
         {
            return mDumpLogOnExit;
         }
      }

      public bool ReportVersion
      {
         get
         {
            return mReportVersion;
         }
      }

      public bool ReportUsage
      {
         get
         {
            return mReportUsage;
         }
      }

     
      public Log.TraceType TraceFlags
      {
         get
         {
            return mTraceType;
         }
      }

      /// <summary>
      /// The process name comes from Environment.GetCommandLineArgs()[0], not from the arguments
      /// passed in, and only PrintUsage uses it. ProcessArgs must run after mCommandLine is built
      /// because every option lookup goes through it.
      /// </summary>
      public void ParseCommandLine(string[] arguments)
      {
         string[] cmdLineArgs = Environment.GetCommandLineArgs();
         mProcessName = cmdLineArgs[0];

         mCommandLine = new QuabeVia.Utils.CommandLine(arguments);
         ProcessArgs();
        
      }

      // Raw processes arguments
      private void ProcessArgs()
      {
         // v | reportversion
         mReportVersion = mCommandLine.IsSpecified(new[] { "v", "reportversion" });

         // l | login 
         string loginArg = mCommandLine.GetFirstValue(new[] { "l", "login" });
         // With "admin:pw@host1", UserName is "admin", Password is "pw", ServerName is "host1" and
         // ConnectAndLogin becomes true. With "admin@host1" no password is set and no login is
         // requested. "admin:@host1" still counts as a password, an empty one, and turns login on.
         // If the regex does not match, the group values are empty strings, so UserName and
         // ServerName become "" rather than staying null.
         if (loginArg != null)
         {
            Match m = _connSpecRegEx.Match(loginArg);
            mUserName = m.Groups["user"].Value;
            if (m.Groups["pass"].Success)
            {
               mPassword = m.Groups["pass"].Value;
               mConnectAndLogin = true;
            }
            mServerName = m.Groups["host"].Value;
         }

         // s | server, u | user, p | password, as PrintUsage lists them; each overrides the part
         // of -l it names, and a password logs in as -l does.
         string server = mCommandLine.GetFirstValue(new[] { "s", "server" });
         if (server != null)
         {
            mServerName = server;
         }
         string user = mCommandLine.GetFirstValue(new[] { "u", "user" });
         if (user != null)
         {
            mUserName = user;
         }
         string password = mCommandLine.GetFirstValue(new[] { "p", "password" });
         if (password != null)
         {
            mPassword = password;
            mConnectAndLogin = true;
         }

         // locale 
         string locale = mCommandLine.GetFirstValue("locale");
         if(locale != null)
         {
           mLocale = locale;
         }

         // log
         string log = mCommandLine.GetFirstValue("log");
         if (log != null)
         {
            // A non-empty value without a leading '+' makes the letters replace the default,
            // starting from Disabled. With a '+', they add to the Log.Enabled default. For
            // example, "e" gives Disabled | Error and "+d" gives Log.Enabled | Debug. An empty
            // value keeps the default unchanged.
            if (log.Length > 0 && log[0] != '+')
            {
               mTraceType = Log.TraceType.Disabled;
            }
            foreach (char c in log)
            {
               // Unknown characters, including the leading '+', fall through the switch and are
               // ignored.
               switch (c)
               {
                  case 'c': mTraceType |= Log.TraceType.Critical; break;
                  case 'd': mTraceType |= Log.TraceType.Debug; break;
                  case 'e': mTraceType |= Log.TraceType.Error; break;
                  // 'p' also turns on Profiling, which no other option sets.
                  case 'p': mTraceType |= Log.TraceType.PerfCounter; mProfiling = true; break;
                  case 'q': mTraceType |= Log.TraceType.Quick; break;
                  case 's': mTraceType |= Log.TraceType.Server; break;
                  case 'n': mTraceType |= Log.TraceType.Normal; break;
                  case 'w': mTraceType |= Log.TraceType.Warning; break;
                  case 'i': mTraceType |= Log.TraceType.Rpc; break;
                  case 'h': mTraceType |= Log.TraceType.Html; break;
               }
            }
         }

         // a | suppressassert
         bool isSuppressAssert = mCommandLine.IsSpecified(new[] { "a", "suppressassert" });
         if (isSuppressAssert)
         {
            QuabeVia.Utils.Diagnostics.SuppressAssert = true;
         }

       

         // o
         bool dumpLogOnExit = mCommandLine.IsSpecified("o");
         if (dumpLogOnExit)
         {
            mDumpLogOnExit = true;
         }

         // m | nomessages
         bool noMessages = mCommandLine.IsSpecified(new[] { "m", "nomessages" });
         // -m also suppresses asserts, so it covers what -a does as well as turning off popup
         // messages.
         if (noMessages)
         {
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            QuabeVia.Utils.Diagnostics.SuppressAssert = true;
         }

         // ? | h | help
         mReportUsage = mCommandLine.IsSpecified(new[] { "?", "h", "help" });

         // show-stack
         if (mCommandLine.IsSpecified("show-stack"))
         {
             VpxClientCommon.Util.Dialogs.ForceShowStack = true;
         }

         // expand-stack
         if (mCommandLine.IsSpecified("expand-stack"))
         {
             VpxClientCommon.Util.Dialogs.ExpandErrorStack = true;
         }

         // GetBool yields null when the option is absent, and in that case FeatureFlags.Alarms
         // keeps whatever value it already had.
         bool? isAlarmsTabVisible = mCommandLine.GetBool(new[] { "alarms" });
         if (isAlarmsTabVisible.HasValue)
         {
            VpxClientCommon.FeatureFlags.Alarms = isAlarmsTabVisible.Value;
         }
      }

      public void PrintVersion()
      {
         string versionString = "vSphere Client 5.1.0, build 1064113";
         Console.WriteLine(versionString);
      }

      /// <summary>
      /// The process name is only set by ParseCommandLine. If this runs before parsing, the name
      /// concatenates as an empty string.
      /// </summary>
      public void PrintUsage()
      {
         string usageString = "usage: " + mProcessName + " [-v | --reportversion]";
         usageString += " [-log <type>]";

         Console.WriteLine(usageString);

         Console.WriteLine("   -v or --reportversion sends a string to stdout and exits");
         Console.WriteLine("   -log <type> defines the type of info to log; type can be any combination of the letters ewcqsd, representing errors, warnings, critical info, quick info, server messages and detailed info respectively; it can be preceded by a + to add to the default setting ewcq");
         Console.WriteLine("      Note: You must redirect stdout to get results - ask a Windows guru why.");
         Console.WriteLine("   -u or --user <username> ");
         Console.WriteLine("   -s or --server <servername> ");
         Console.WriteLine("   -p or --password <password> ");
         Console.WriteLine("   -locale <locale> ");
         Console.WriteLine("   -i or --ignorecert yes will ignore certificate problems in SSL");
         Console.WriteLine("   -h or --help displays this help document.");
      }

      // Private fields
      private string mProcessName;
      private string mUserName;
      private string mPassword;
      private string mServerName;
      private string mLocale;

      /// <summary>
      /// Starts as Log.Enabled. A -log value with a '+' adds to this, and one without a '+'
      /// discards it.
      /// </summary>
      private Log.TraceType mTraceType = Log.Enabled;
      private bool mConnectAndLogin;
      private bool mProfiling;
      private bool mDumpLogOnExit;
      private bool mReportVersion;
      private bool mReportUsage;
      /// <summary>
      /// Stays null until ParseCommandLine runs. ProcessArgs reads every option through it.
      /// </summary>
      private QuabeVia.Utils.CommandLine mCommandLine;


       /// <summary>
       /// The pattern is not anchored. The user part cannot contain ':' or '@', the optional
       /// password runs up to the '@', and the host takes the rest of the text.
       /// </summary>
       private static readonly Regex _connSpecRegEx = new Regex(
         @"(?<user>[^:@]+)(:(?<pass>[^@]*))?@(?<host>.+)",
         RegexOptions.Compiled);


   }
}
