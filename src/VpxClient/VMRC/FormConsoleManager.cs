/*
 * Holds two static helpers for the remote console. DiagnosticsInfo writes the console COM
 * component's registration and the version, timestamps and size of its related files to the trace
 * log. FormConsoleManager keeps one FormConsole per virtual machine in a shared static dictionary,
 * caps how many can be open and reuses an open console for the same machine. OpenConsole must run
 * ValidateOpenConsole before ShowConsole, because validation creates the dictionary and removes
 * hidden consoles before the limit is checked. Closing goes through CloseConsolesForVms or the
 * FormClosed handler, and each of them removes the console's dictionary entry.
 */
namespace VpxClient.VMRC
{
   using System;
   using System.Collections.Generic;
   using System.Windows.Forms;
   using QuabeVia;
   using QuabeVia.Utils;
   using EvteTo.Vim.Ui.Framework;

   internal static class DiagnosticsInfo
   {
      public static void Dump()
      {
         try
         {
            Type vmrcType = typeof(EvteToRemoteConsoleTypeLib.EvteToEmbeddedRemoteConsoleClass);
            // Format "D" is the plain hyphenated GUID; the registry key below uses "B", which adds
            // the braces that CLSID subkey names carry.
            VmrcLog("VMRC guid is " + vmrcType.GUID.ToString("D"));

            string regKeyPath = "CLSID\\" + vmrcType.GUID.ToString("B");
            using (Microsoft.Win32.RegistryKey vmrcKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(regKeyPath))
            {
               if (vmrcKey == null)
               {
                  VmrcLog("Cannot find vmrc COM key: " + regKeyPath);
                  // Returning here, or at the missing-subkey check below, also skips the interop
                  // assembly dump at the end.
                  return;
               }
               using (Microsoft.Win32.RegistryKey clsidInIni32Key = vmrcKey.OpenSubKey("InprocServer32"))
               {
                  if (clsidInIni32Key == null)
                  {
                     VmrcLog("Cannot find 'InprocServer32' subkey");
                     return;
                  }
                  else
                  {
                     // GetValue(null) reads the key's default value, the path of the registered
                     // in-process server DLL.
                     string defaultValue = clsidInIni32Key.GetValue(null) as string;
                     if (defaultValue == null)
                     {
                        VmrcLog("VMRC InProcSrv32 is null or not a string");
                     }
                     else
                     {
                        VmrcLog("VMRC InProcSrv32 is " + defaultValue);
                        DumpFileInfo(defaultValue);

                        // The standalone executable is expected beside the registered DLL, so its
                        // path is built from that DLL's directory.
                        string standalonePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(defaultValue), "evteto-vmrc.exe");
                        DumpFileInfo(standalonePath);
                     }
                  }
               }

               // Lets also dump out the info of the Interop assemblies
               string clientPath = System.IO.Path.GetDirectoryName(typeof(DiagnosticsInfo).Assembly.Location);
               DumpFileInfo(System.IO.Path.Combine(clientPath, "Interop.EvteToRemoteConsoleTypeLib.dll"));
               DumpFileInfo(System.IO.Path.Combine(clientPath, "AxInterop.EvteToRemoteConsoleTypeLib.dll"));
            }
         } 
         catch (Exception e)
         {
            // Any failure ends the dump and is traced; nothing is thrown to the caller.
            Log.Trace("Error while obtaining vmrc info", e, "VmrcInfo");
         }
      }
 
      private static void DumpFileInfo(string filePath)
      {
         if (String.IsNullOrEmpty(filePath))
         {
            return;
         }
         if (!System.IO.File.Exists(filePath))
         {
            // File.Exists also returns false when the caller lacks permission, so the message
            // covers both cases.
            VmrcLog(filePath + " appears to be missing (or user doesn't have access rights).");
            return;
         }
         System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
         System.IO.FileInfo fileInfo = new System.IO.FileInfo(filePath);


         // Timestamps use the "s" sortable format, e.g. 2001-02-03T04:05:06, so log entries
         // compare as text.
         string message = string.Format("{0}: FileVersion={1} ProductVersion={2} (Private={3}) {4} {5}\nCreated={6} Written={7} Size={8} bytes",
            System.IO.Path.GetFileName(filePath), versionInfo.FileVersion, versionInfo.ProductVersion, versionInfo.ProductPrivatePart.ToString(),
            versionInfo.Language, versionInfo.Comments, 
            fileInfo.CreationTime.ToString("s"), fileInfo.LastWriteTime.ToString("s"), fileInfo.Length.ToString());

         VmrcLog(message);
      }

      private static void VmrcLog(string message)
      {
         Log.Trace(message, "VmrcInfo", Log.TraceType.INFO);
      }

   }


   #region Console Manager

   /// <summary>
   /// Manages FormConsole new console tracking and limitaion
   /// </summary>
   internal class FormConsoleManager
   {
      public static void OpenConsole(Vmomi.VirtualMachine vm)
      {
         if (!ValidateOpenConsole(vm)) return;
         ShowConsole(vm);
      }

      /// <summary>
      /// Sends CAD command to corresponding mks console
      /// </summary>
      /// <param name="vm"></param>
      public static void SendCADToMKS(Vmomi.VirtualMachine vm)
      {
         FormConsole console = null;
         // Does nothing when no console is tracked for the machine.
         _consoles.TryGetValue(vm, out console);
         if (console != null)
         {
            console.SendCADToMKS();
         }
      }

      private static bool ValidateOpenConsole(Vmomi.VirtualMachine vm)
      {
         if(vm == null)
         {
            VpxDebug.Assert(false, "vm object is null in OpenConsole");
            return false;
         }

         // Check for the console interact privilege.
         if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(vm, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.ConsoleInteract))
         {
            return false;
         }

         // The dictionary is created lazily here, so ShowConsole, which locks it without a null
         // check, depends on this running first.
         if (_consoles == null) _consoles = new Dictionary<Vmomi.VirtualMachine, FormConsole>();
         lock (_consoles)
         {
            // Since we try to open vm consoles in the background, this 
            // may leave phantom FormConsole objects (already closed)
            // in the dictionary, which will prevent legit consoles from
            // launching. Check if there are any such phantom consoles 
            // and remove them first.
            RemoveDisconnected();
            // Consoles already open for this machine do not count against the limit, since
            // ShowConsole will reuse them; e.g. with a limit of 25 and 25 open, a new machine is
            // refused but an open one is brought forward.
            if (_consoles.Count >= ConsoleLimit && !_consoles.ContainsKey(vm))
            {
               VpxClientCommon.Util.DialogBox.ShowError(
                  VpxClient.Common.Localization.Resource.GetString("vpxClient.ConsolesLimitText"),
                  VpxClient.Common.Localization.Resource.GetString("vpxClient.ConsolesLimitCaption"));
               return false;
            }
         }
         return true;
      }

      private static void ShowConsole(Vmomi.VirtualMachine vm)
      {
         lock (_consoles)
         {
            FormConsole console;
            // An existing console is reused and only shown and brought to the front; a new one is
            // registered before it gets its context.
            _consoles.TryGetValue(vm, out console);
            if (console == null)
            {
               console = new FormConsole();
               _consoles[vm] = console;
               // This handler removes the entry when the user closes the window.
               console.FormClosed += new FormClosedEventHandler(OnFormConsoleClosed);

               VimContext vimContext = CreateVimContext(vm);
               console.VimContext = vimContext;
            }
            console.Show();
            console.BringToFront();
         }
      }

      private static VimContext CreateVimContext(Vmomi.VirtualMachine vm)
      {
         // The context carries the machine's service and a property set holding only that machine.
         VimContextImpl vimContext = new VimContextImpl();
         DynamicPropertySetImpl vProps = new DynamicPropertySetImpl();
         vProps.AddProperty(vm);
         vimContext.Service = vm.Service;
         vimContext.Data = vProps;

         return vimContext;
      }

      private static bool CloseConsolesForVms(List<Vmomi.VirtualMachine> vms)
      {
         bool result = true;
         // Nothing to close counts as success.
         if ( vms == null || vms.Count == 0 || _consoles == null)
         {
            return result;
         }

         lock (_consoles)
         {
            foreach (Vmomi.VirtualMachine vm in vms)
            {
               try
               {
                  FormConsole console = null;
                  _consoles.TryGetValue(vm, out console);
                  if (console != null)
                  {
                     // The handler is removed before Close so OnFormConsoleClosed does not try to
                     // remove the entry a second time.
                     console.FormClosed -= new FormClosedEventHandler(OnFormConsoleClosed);
                     _consoles.Remove(vm);
                     console.Close();
                  }
               }
               catch (Exception e)
               {
                  QuabeVia.Utils.Log.Trace(e);
                  // A failure on one machine marks the result false but the loop goes on closing
                  // the others.
                  result = false;
               }
            }
         }
         return result;
      }

      public static bool CloseConsole(Vmomi.VirtualMachine vm)
      {
         if (vm == null || _consoles == null)
         {
            return true;
         }
         // A one-item list reuses the batch close path and its locking.
         return CloseConsolesForVms(new List<Vmomi.VirtualMachine>(1){vm});
      }

      public static bool CloseAll()
      {
         if (_consoles == null) return true;

         List<Vmomi.VirtualMachine> vms = new List<Vmomi.VirtualMachine>();
         // Keys are copied first because closing removes entries, and enumerating the dictionary
         // while it changes would throw.
         vms.AddRange(_consoles.Keys);
         return CloseConsolesForVms(vms);
      }

      static void OnFormConsoleClosed(object sender, FormClosedEventArgs e)
      {
         FormConsole console = sender as FormConsole;
         if (console != null)
         {
            console.FormClosed -= new FormClosedEventHandler(OnFormConsoleClosed);

            Vmomi.VirtualMachine vm = null;
            // Finds the machine by a linear scan over the values, since the dictionary is keyed by
            // machine.
            foreach (KeyValuePair<Vmomi.VirtualMachine, FormConsole> pair in _consoles)
            {
               if (pair.Value == console)
               {
                  vm = pair.Key;
                  break;
               }
            }
            if (vm != null)
            {
               _consoles.Remove(vm);
            }
         }
      }

      private static void RemoveDisconnected()
      {
         // Entries are collected first and closed afterwards, as CloseConsolesForVms removes them
         // from the dictionary being enumerated.
         List<Vmomi.VirtualMachine> disconnected = new List<Vmomi.VirtualMachine>();
         foreach (KeyValuePair<Vmomi.VirtualMachine, FormConsole> item in _consoles)
         {
            FormConsole console = item.Value;
            Vmomi.VirtualMachine vm = item.Key;
            // A console that is no longer visible is treated as disconnected and closed.
            if (console != null && !console.Visible)
            {
               disconnected.Add(vm);
            }
         }
         if (disconnected.Count > 0)
         {
            CloseConsolesForVms(disconnected);
         }
      }

      /// <summary>
      /// Maximum numbers of console we can launch
      /// </summary>
      public static int ConsoleLimit
      {
         get
         {
            // -1 marks the limit as not yet read, so the registry is read once, on first use.
            if (maxConsoleLimit == -1)
            {
               ReadConsolesLimitFromRegistry();
            }
            return maxConsoleLimit;
         }
         set
         {
            // Writes to the registry only when the value changes; the value is stored as given,
            // without the lower bound used when reading.
            if (value == maxConsoleLimit) return;
            WriteConsoleLimitToRegistry(value);
            maxConsoleLimit = value;
         }
      }

      /// <summary>
      /// Number of consoles opened
      /// </summary>
      public static int ConsolesConnected
      {
         get
         {
            if (_consoles != null)
            {
               // Counts every tracked console, including hidden ones not yet removed by
               // RemoveDisconnected.
               return _consoles.Count;
            }
            return 0;
         }
      }

      private static void WriteConsoleLimitToRegistry(int val)
      {
         VpxClientCommon.Util.RegKey.SavePreferencesProp(CONSOLE_CONNECTIONS_REG_KEY, val.ToString());
      }

      /// <summary>
      /// Reads the value of CONSOLE_CONNECTIONS_REG_KEY 
      /// from the user registry and sets it if
      /// the key does not exit or has an invalid value.
      /// </summary>
      private static void ReadConsolesLimitFromRegistry()
      {
         // Nothing is written back here; a missing value only selects the default in memory.
         int? limit = VpxClientCommon.Util.RegKey.GetPreferencesIntProp(CONSOLE_CONNECTIONS_REG_KEY);
         if (limit == null)
         {
            maxConsoleLimit = DEFAULT_CONSOLES_LIMIT;
         }
         else
         {
            // Values below 1 are raised to 1, e.g. 0 or -5 give a limit of 1, while 10 stays 10.
            if (limit.Value < 1)
            {
               maxConsoleLimit = 1;
            }
            else
            {
               maxConsoleLimit = (int)limit;
            }
         }
      }

      #region Data Members
      const string CONSOLE_CONNECTIONS_REG_KEY = "CONSOLE_CONNECTIONS_LIMIT";
      const int DEFAULT_CONSOLES_LIMIT = 25;

      /// <summary>
      /// -1 means the limit is not loaded yet; after loading it is always at least 1.
      /// </summary>
      static int maxConsoleLimit = -1;

      /// <summary>
      /// Shared by all callers, null until the first ValidateOpenConsole; the open and close paths
      /// lock on it.
      /// </summary>
      static Dictionary<Vmomi.VirtualMachine, FormConsole> _consoles;
      #endregion
   }
   #endregion
}
