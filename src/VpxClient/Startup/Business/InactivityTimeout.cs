using System.Timers;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VpxClient.Startup.Business
{
   /// <summary>
   /// monitors keyboard/mouse activity
   /// </summary>
   class InactivityTimeout : System.IDisposable
   {
      /// <summary>
      /// timeout in milliseconds
      /// </summary>
      const int TIMER_INTERVAL = 60 * 1000;
      /// <summary>
      /// Inactivity is traced once it reaches this share of the timeout; for example, with a 10
      /// minute timeout, tracing starts at 8 minutes.
      /// </summary>
      const double EIGHTY_PERCENT = 0.8;

      /// <summary>
      /// main UI
      /// </summary>
      UI _ui = null;

      /// <summary>
      /// time for timer to check times
      /// </summary>
      System.Timers.Timer _timer = null;

      /// <summary>
      /// last time the user had proof of activity
      /// </summary>
      System.DateTime _lastActive = System.DateTime.MinValue;

      /// <summary>
      /// last tick time detected
      /// </summary>
      uint _lastTickTime = 0;

      /// <summary>
      /// number of minutes for the timeout
      /// </summary>
      int _timeoutMinutes = 0;
      
      // Struct we'll need to pass to the function
      [StructLayout(LayoutKind.Sequential)]
      internal struct LastInputInfo {
         /// <summary>
         /// Must be set to the struct size before the call, or the call fails.
         /// </summary>
         public uint cbSize;
         /// <summary>
         /// Tick count of the last input, in milliseconds since system start.
         /// </summary>
         public uint dwTime;
      }

      [DllImport("user32.dll", EntryPoint = "GetLastInputInfo")]
      static extern bool NativeGetLastInputInfo(ref LastInputInfo plii);

      /// <summary>
      /// False where the platform cannot tell the time of the last input.
      /// </summary>
      static bool GetLastInputInfo(ref LastInputInfo plii)
      {
         try
         {
            return NativeGetLastInputInfo(ref plii);
         }
         catch (System.DllNotFoundException)
         {
            return false;
         }
         catch (System.EntryPointNotFoundException)
         {
            return false;
         }
      }
   
      /// <summary>
      /// The timeout comes from the inactivityTimeout command-line value. A missing, non-numeric,
      /// zero or negative value leaves monitoring off. The parent control marshals ticks onto the
      /// UI thread, and its disposal stops the timer.
      /// </summary>
      public void MonitorInactivity(UI ui, Control parent) {
         _ui = ui;

         string sTimeoutMinutes = _ui.CommandLine.VICommandLine.GetFirstValue("inactivityTimeout");

         if (string.IsNullOrEmpty(sTimeoutMinutes))
         {
            return; // skip
         }

         if (!int.TryParse(sTimeoutMinutes, out _timeoutMinutes))
         {
            return; // skip
         }

         if (_timeoutMinutes <= 0)
         {
            return; // skip
         }

         // Create a Timer object. 
         _timer = new System.Timers.Timer();
         // Makes Elapsed run on the UI thread, so the logout call may touch the UI.
         _timer.SynchronizingObject = parent;
         _timer.Interval = TIMER_INTERVAL;
         _timer.Elapsed += new System.Timers.ElapsedEventHandler(OnElapsed);
         _timer.Start();

         parent.Disposed += new System.EventHandler(this.Parent_Disposed);
      }

      private void Parent_Disposed(object sender, System.EventArgs e)
      {
         Control c = (Control)sender;

         if (c == null)
         {
            return;
         }

         c.Disposed -= new System.EventHandler(this.Parent_Disposed);

         if (_timer == null)
         {
            return;
         }

         this.Dispose();
      }

      /// <summary>
      /// Runs once a minute. Activity is noticed only when the last-input tick changes, so logout
      /// can come up to one interval after the timeout is reached.
      /// </summary>
      private void OnElapsed(object sender, ElapsedEventArgs e)
      {
         // get last mouse activity
         LastInputInfo lastInputInfo = new LastInputInfo();

         lastInputInfo.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(lastInputInfo);

         // If the input query fails, this tick is skipped and no logout happens.
         if (GetLastInputInfo(ref lastInputInfo))
         {
            if (_lastTickTime != lastInputInfo.dwTime)
            {
               // something changed, update the tick time and the lastactive time
               _lastTickTime = lastInputInfo.dwTime;
               _lastActive = System.DateTime.Now;
            }
         }
         else
         {
            return;
         }

         // _lastActive starts at MinValue, but the first successful tick always sets it, because
         // the stored tick starts at 0 and so differs from any nonzero input time.
         System.TimeSpan ts = System.DateTime.Now.Subtract(_lastActive);

         if (ts.TotalMinutes >= (_timeoutMinutes * EIGHTY_PERCENT))
         {
            VpxDebug.Log.Trace(string.Format("Inactive for: {0}", ts));
         }

         if (ts.TotalMinutes >= _timeoutMinutes)
         {
            _ui.InactivityLogout();
         }
      }

      public void Dispose()
      {
         VpxDebug.Log.Trace("Disposing InactivityTimeout");

         if (_timer != null)
         {
            // The synchronizing object is cleared before stopping, so it no longer marshals calls
            // to a parent that may already be disposed.
            _timer.SynchronizingObject = null;
            _timer.Stop();
            _timer.Dispose();
            _timer = null;
         }
      }
   }
}
