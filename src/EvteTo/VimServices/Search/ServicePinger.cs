using System;
using System.Timers;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Pings a query service at a fixed interval while enabled, so its session does not expire. A
   /// failed ping is logged; the next one is tried all the same.
   /// </summary>
   internal class ServicePinger
      : IDisposable
   {
      private readonly QueryService _service;
      private readonly Timer _timer = new Timer();

      public ServicePinger(QueryService service)
      {
         _service = service;
         _timer.AutoReset = true;
         _timer.Elapsed += OnElapsed;
      }

      /// <summary>
      /// Milliseconds between pings.
      /// </summary>
      public uint PingInterval
      {
         get { return (uint)_timer.Interval; }
         set { _timer.Interval = value; }
      }

      public bool Enabled
      {
         get { return _timer.Enabled; }
         set { _timer.Enabled = value; }
      }

      private void OnElapsed(object sender, ElapsedEventArgs e)
      {
         try
         {
            _service.Ping();
         }
         catch (Exception ex)
         {
            _service.Log.Trace(ex);
         }
      }

      public void Dispose()
      {
         _timer.Dispose();
      }
   }
}
