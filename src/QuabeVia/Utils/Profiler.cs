using System;
using System.Diagnostics;
using System.Globalization;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Times the stages of a piece of work under one name. StartTiming starts the clock;
    /// StopTiming gives the time since then as text, and with a stage name also writes it to the
    /// log as a PerfCounter line ("-log +p"); StopAndStart ends one stage and starts the next.
    /// </summary>
    public class Profiler
    {
        private readonly string _name;
        private readonly Stopwatch _watch = new Stopwatch();

        public Profiler(string name)
        {
            _name = name;
        }

        public void StartTiming()
        {
            _watch.Reset();
            _watch.Start();
        }

        /// <summary>
        /// The time since StartTiming, e.g. " (25 ms)".
        /// </summary>
        public string StopTiming()
        {
            _watch.Stop();
            return string.Format(CultureInfo.InvariantCulture, " ({0} ms)", _watch.ElapsedMilliseconds);
        }

        /// <summary>
        /// Ends the stage and logs "name: stage (N ms)".
        /// </summary>
        public string StopTiming(string stage)
        {
            string time = StopTiming();
            Log.Trace(_name + ": " + stage + time, Log.TraceType.PerfCounter);
            return time;
        }

        public void StopAndStart(string stage)
        {
            StopTiming(stage);
            StartTiming();
        }
    }
}
