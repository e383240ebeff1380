using System;
using System.Diagnostics;
using System.IO;

namespace QuabeVia.Utils
{
    /// <summary>
    /// The application log. Until Init names a file, lines go to the debug listeners only; after
    /// it they are written to numbered files (prefix-0000.log, ...) by a LogFileWriter.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// What a line is about. A line is written when any of its types is in Enabled.
        /// NoStackTrace is not a type: it keeps the log from adding the caller's stack.
        /// </summary>
        [Flags]
        public enum TraceType
        {
            Disabled = 0,
            Error = 0x1,
            Warning = 0x2,
            Critical = 0x4,
            Quick = 0x8,
            Server = 0x10,
            Debug = 0x20,
            Normal = 0x40,
            PerfCounter = 0x80,
            Rpc = 0x100,
            Html = 0x200,
            TopLevel = 0x400,
            Special = 0x800,
            Plugin = 0x1000,
            Licensing = 0x2000,
            InventoryModel = 0x4000,
            Trace = 0x8000,
            API = 0x10000,
            NoStackTrace = 0x40000000,

            // Other spellings of the same types: "critical info", "quick info" and "detailed
            // info" are the c, q and d letters of the -log option.
            ERROR = Error,
            critical = Critical,
            CriticalInfo = Critical,
            Info = Quick,
            INFO = Quick,
            DEBUG = Debug,
            DetailedInfo = Debug,
            LICENSING = Licensing,
        }

        /// <summary>
        /// Errors, warnings, critical and quick info: the default that "-log +..." adds to.
        /// </summary>
        const TraceType DEFAULT_ENABLED = TraceType.Error | TraceType.Warning | TraceType.Critical | TraceType.Quick;
        const string APPDOMAIN_LOG_KEY = "VIC_LogFileName";

        static TraceType _enabled = DEFAULT_ENABLED;
        internal static readonly ExceptionHistory _exceptionHistory = new ExceptionHistory();
        static readonly object _logLock = new object();
        static LogFileWriter _writer;
        static string _logDirectory = Path.Combine(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VpxClient"), "Logs");

        public static TraceType Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// The folder of the log files, without a trailing separator.
        /// </summary>
        public static string LOG_DIRECTORY
        {
            get { return _logDirectory; }
        }

        /// <summary>
        /// The file being written, or null before Init.
        /// </summary>
        public static string FileName
        {
            get
            {
                LogFileWriter writer = _writer;
                return writer == null ? null : writer.FileName;
            }
        }

        /// <summary>
        /// True once the log of this AppDomain was set up by Init.
        /// </summary>
        public static bool AppDomainVarsAreSet
        {
            get { return AppDomain.CurrentDomain.GetData(APPDOMAIN_LOG_KEY) != null; }
        }

        /// <summary>
        /// Starts writing the lines of the enabled types to files named after fileName (a name
        /// without a folder goes into LOG_DIRECTORY; a ".log" ending is dropped from the prefix).
        /// Unless append is set, an earlier first file of that name is replaced. With threaded,
        /// a background thread writes the lines; otherwise each is written as it comes.
        /// </summary>
        public static void Init(string fileName, TraceType enabled, bool append, bool threaded)
        {
            string prefix = Path.GetFullPath(Path.Combine(LOG_DIRECTORY, fileName));
            if (string.Equals(Path.GetExtension(prefix), ".log", StringComparison.OrdinalIgnoreCase))
            {
                prefix = prefix.Substring(0, prefix.Length - ".log".Length);
            }
            string directory = Path.GetDirectoryName(prefix);
            Directory.CreateDirectory(directory);

            ShutDown();
            LogFileWriter writer = new LogFileWriter(prefix, _logLock);
            if (!append && File.Exists(writer.FileName))
            {
                File.Delete(writer.FileName);
            }
            lock (_logLock)
            {
                _writer = writer;
                _logDirectory = directory;
            }
            Enabled = enabled;
            AppDomain.CurrentDomain.SetData(APPDOMAIN_LOG_KEY, writer.FileName);
            writer.Enabled = threaded ? true : (bool?)null;
        }

        /// <summary>
        /// Writes out the queued lines and stops the background thread; later lines are written
        /// as they come.
        /// </summary>
        public static void ShutDown()
        {
            LogFileWriter writer = _writer;
            if (writer != null)
            {
                writer.Enabled = null;
            }
        }

        /// <summary>
        /// Runs operation while no line is written, e.g. to copy the current log file.
        /// </summary>
        public static void OperateOnLogFile(QuabeVia.SimpleDelegate operation)
        {
            lock (_logLock)
            {
                operation();
            }
        }

        public static void WriteStackTrace(TextWriter tw, StackTrace stackTrace, bool outermost)
        {
            LogStackTraceHelper.WriteStackTrace(tw, stackTrace, outermost);
        }

        internal static void Push(ILogLine line)
        {
            LogFileWriter writer = _writer;
            if (writer != null)
            {
                writer.Push(line);
            }
            else
            {
                LogHelper.DebugWriteLine(line.ToString());
            }
        }

        public static void Trace(object message)
        {
            Logger.Unknown.Write(typeof(Log), null, null, message, null);
        }

        public static void Trace(Exception ex)
        {
            Logger.Unknown.Write(typeof(Log), null, null, null, ex);
        }

        public static void Trace(object message, TraceType traceType)
        {
            Logger.Unknown.Write(typeof(Log), traceType, null, message, null);
        }

        public static void Trace(string message, Exception ex)
        {
            Logger.Unknown.Write(typeof(Log), null, null, message, ex);
        }

        public static void Trace(Exception ex, string message)
        {
            Logger.Unknown.Write(typeof(Log), null, null, message, ex);
        }

        public static void Trace(object message, string caption)
        {
            Logger.Unknown.Write(typeof(Log), null, caption, message, null);
        }

        public static void Trace(string message, Exception ex, string caption)
        {
            Logger.Unknown.Write(typeof(Log), null, caption, message, ex);
        }

        public static void Trace(object message, string caption, TraceType traceType)
        {
            Logger.Unknown.Write(typeof(Log), traceType, caption, message, null);
        }
    }
}
