using System;
using System.Threading;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using VpxClientCommon.Util;
using Log = QuabeVia.Utils.Log;

namespace VpxClient.VMRC
{
   /// <summary>
   /// Keeps up to POOL_SIZE console processes started ahead of time by a background STA thread, so
   /// opening a console can often take a ready process instead of waiting. An empty string means no
   /// process is available.
   /// </summary>
   static class VMRCProcessPool
   {
      /// <summary>
      /// the number of consoles to have created
      /// </summary>
      private const int POOL_SIZE = 1;

      /// <summary>
      /// the amount of time to wait for a new process to start
      /// </summary>
      private const int CONSOLE_CREATION_TIMEOUT_MS = 10000;

      /// <summary>
      /// the amount of system memory to check for
      /// </summary>
      private const ulong MIN_MEMORY_REQUIRED = 75 * 1024 * 1024;

      /// <summary>
      /// lock object to protect state
      /// </summary>
      private static object _stateLock = new object();

      /// <summary>
      /// queue of server-side process guids
      /// </summary>
      private static Queue<string> _guids = new Queue<string>(POOL_SIZE);

      /// <summary>
      /// event to signal need to create a new process
      /// </summary>
      private static ManualResetEvent _consoleNeeded = new ManualResetEvent(true);

      /// <summary>
      /// event to signal a process exists
      /// </summary>
      private static AutoResetEvent _consoleReady = new AutoResetEvent(false);

      /// <summary>
      /// is the factory thread creating a console
      /// </summary>
      private static volatile bool _creatingConsole = false;

      /// <summary>
      /// has the factory thread successfully created a console
      /// </summary>
      private static volatile bool _creationWorks = false;

      /// <summary>
      /// Initialize the pool by starting the factory thread
      /// </summary>
      public static void Init()
      {
         Thread factoryThread = new Thread(ConsoleFactoryThread);
         // The console process object is COM, which needs a single-threaded apartment. Making the
         // thread a background thread lets the application exit while it waits.
         factoryThread.SetApartmentState(ApartmentState.STA);
         factoryThread.IsBackground = true;
         factoryThread.Name = "VMRCFactory";

         factoryThread.Start();
      }      

      /// <summary>
      /// Tell the caller which process to use
      /// </summary>
      /// <returns>the process's guid</returns>
      public static string NewVMRCProcessGuid()
      {
         string guidStr;
         bool waitForNewProcess = false;

         lock (_stateLock)
         {
            // if there's a guid available, just give that back
            if (_guids.Count != 0)
            {
               guidStr = _guids.Dequeue();
               _consoleNeeded.Set();       // post more work
               _creatingConsole = true;
               return guidStr;
            }

            // else, if another thread is working on getting it, wait for that thread
            if (_creatingConsole)
            {
               // A caller waits only if creation has succeeded at least once. If the factory has
               // never produced a process, waiting would likely time out, so the caller gets an
               // empty string at once.
               if (_creationWorks)
               {
                  // The ready signal is reset under the lock so a signal from an earlier creation
                  // does not release this wait too early.
                  _consoleReady.Reset();
                  waitForNewProcess = true;
               }
               else
               {
                  return string.Empty;
               }
            }
            else
            {
               // no one's working on creating a process, try to create one now
               if (_creationWorks)
               {
                  // Creation happens synchronously on the caller's thread, and the lock is held.
                  // With showWarning true the user may be asked about low memory while the pool
                  // stays locked.
                  return CreateProcess(true);
               }
            }

            // fall here if no process can be created
            if (!waitForNewProcess)
            {
               return string.Empty;
            }
         }

         // The wait is outside the lock so the factory can enqueue. After the 10 s timeout the
         // queue is checked anyway and may still be empty.
         _consoleReady.WaitOne(CONSOLE_CREATION_TIMEOUT_MS, false);

         // go get the new guid
         lock (_stateLock)
         {
            if (_guids.Count != 0)
            {
               guidStr = _guids.Dequeue();
               _consoleNeeded.Set();       // post more work
               _creatingConsole = true;
               return guidStr;
            }
            else
            {
               // wasnt able to create
               return String.Empty;
            }
         }
      }

      /// <summary>
      /// thread to create new server-side MKS processes
      /// </summary>
      private static void ConsoleFactoryThread()
      {
         while (true)
         {
            // wait for a reason to create a new console
            _consoleNeeded.WaitOne();

            // check state
            lock (_stateLock)
            {
               // A full pool clears the request signal so the loop blocks again instead of
               // spinning.
               if (_guids.Count == POOL_SIZE)
               {
                  // already have enough, go back...
                  _consoleNeeded.Reset();
                  continue;
               }
               else
               {
                  // else... create a console
                  _creatingConsole = true;
               }
            }

            string guidStr = String.Empty;

            try
            {
               // The factory passes no warning, so on low memory it fails silently with an empty
               // guid and stops until the next request.
               guidStr = CreateProcess(false);
            }
            catch (Exception exp)
            {
               Log.Trace(exp, "VmrcInfo");
            }

            // update state with info about progress
            lock (_stateLock)
            {
               _creatingConsole = false;

               if (guidStr != String.Empty)
               {
                  // we did it ok!
                  _creationWorks = true;
                  _guids.Enqueue(guidStr);
                  // With a pool size of 1, the first queued process satisfies the request.
                  if (_guids.Count == 1)
                      _consoleNeeded.Reset();
                  _consoleReady.Set();
               }
               else
               {
                  // A failed creation stops further attempts until a caller sets the signal again.
                  // Otherwise the loop would retry in a tight cycle.
                  _consoleNeeded.Reset();
               }               
            }
         }
      }

      /// <summary>
      /// Create a new server-side vmrc process
      /// </summary>
      /// <param name="showWarning">True if there should be a warning message</param>
      /// <returns>the process's guid, or an empty string</returns>
      private static string CreateProcess(Boolean showWarning)
      {
         string guidStr = String.Empty;

         if (CheckRAMAvailability(showWarning))
         {
            EvteToRemoteConsoleTypeLib.EvteToEmbeddedRemoteConsoleClass vmrcProcess = new EvteToRemoteConsoleTypeLib.EvteToEmbeddedRemoteConsoleClass();
            // The COM wrapper is released right after startup. Only the returned guid identifies
            // the process, which is started as persistent.
            guidStr = vmrcProcess.startup(2u, EvteToRemoteConsoleTypeLib.VMRC_MessageMode.VMRC_EVENT_MESSAGES, "persistent=true");
            Marshal.FinalReleaseComObject(vmrcProcess);
         }

         return guidStr;
      }

      /// <summary>
      /// Checks system memory to determine if it is safe to start a VMRC process for the console
      /// It should be called before starting a new VMRC process.
      /// </summary>
      /// <param name="showWarning">True if there should be a warning message</param>
      /// <returns>True, if it si ok to open new console process</returns>
      private static bool CheckRAMAvailability(Boolean showWarning)
      {
         Boolean bOpenConsole = true;
         Common.Util.SystemMemory ram = new Common.Util.SystemMemory();

         // The process needs at least 75 MB of free system memory (75 × 1024 × 1024 bytes). The
         // user may override this only when a warning is allowed, and No is the default button.
         if (!ram.IsAvailMemoryMoreThan(MIN_MEMORY_REQUIRED))
         {
            bOpenConsole = false;
            if (showWarning)
            {
               Log.Trace("Insufficient system memory to open console process.");
               DialogResult res = Dialogs.ShowWarning(Common.Localization.Resource.GetString("PopoutConsoleManager.OpenConsole.InsufficientMemory"),
                  Common.Localization.Resource.GetString("PopoutConsoleManager.InsufficientMemory.Caption"),
                  MessageBoxButtons.YesNo,
                  MessageBoxDefaultButton.Button2);

               if (res == DialogResult.Yes)
               {
                  Log.Trace("Opening console anyway...a crash may occur soon.");
                  bOpenConsole = true;
               }
            }
         }
         return bOpenConsole;
      }
   }
}
