/*
 * Collects log output and writes it to numbered, size-rotated files, with helpers that format
 * lines and exceptions. Callers push ILogLine items into LogFileWriter, whose three-state mode
 * decides the path. When true, items are queued under a lock and a background thread drains them
 * in batches and appends each batch to the current file. When null, items are written straight to
 * the file on the caller's thread. When false, they only reach debug listeners. LogLine fixes time
 * and thread details when it is created, and ExceptionHistory, compacted after each batch, tracks
 * exception objects already seen.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Web;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Configuration;
using System.Windows.Forms.Layout;


namespace QuabeVia.Utils
{
    /// <summary>
    /// Remembers exceptions by weak reference, so an exception object can be recognised as already
    /// recorded without keeping it alive; every access is serialised on _lock.
    /// </summary>
    class ExceptionHistory
    {
        class ExceptionNode
        {
            public WeakReference<Exception> Error;
            /// <summary>
            /// Copied when the entry is added; the same exception object thrown again carries a
            /// different trace, so it counts as a new entry.
            /// </summary>
            public string StackTrace;
        }
        object _lock = new object();
        List<ExceptionNode> _exceptions = new List<ExceptionNode>();

        public ExceptionHistory()
        { }
        /// <summary>
        /// Returns false only when this exact object with the same stack trace is already recorded;
        /// otherwise it records the exception and returns true, which is also the answer for null.
        /// The first slot whose target was collected is reused before the list grows.
        /// </summary>
        public bool Add(Exception ex)
        {
            if (ex == null)
            {
                return true;
            }
            lock (_lock)
            {

                ExceptionNode n2reuse = null;
                foreach (ExceptionNode node in _exceptions)
                {
                    Exception e = node.Error.Target;
                    if (e != null)
                    {
                        if (ReferenceEquals(ex, e) && node.StackTrace == ex.StackTrace)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (n2reuse == null)
                        {
                            n2reuse = node;
                        }
                    }
                }

                if (n2reuse != null)
                {
                    // This is the project's WeakReference<T>, whose Target setter replaces the
                    // inner reference, so the slot can be reused in place.
                    n2reuse.Error.Target = ex;
                    n2reuse.StackTrace = ex.StackTrace;
                }
                else
                {
                    ExceptionNode newNode = new ExceptionNode();
                    newNode.Error = new WeakReference<Exception>(ex);
                    newNode.StackTrace = ex.StackTrace;
                    _exceptions.Add(newNode);
                }

                return true;
            }
        }
        /// <summary>
        /// Compacts the list in place and keeps live entries in their original order. Example: [A
        /// live, dead, B live] copies B into slot 1, index ends at 2, and the one trailing slot is
        /// removed.
        /// </summary>
        public void Cleanup()
        {
            lock (_lock)
            {
                int index = 0;
                for (int c = 0; c < _exceptions.Count; c++)
                {
                    if (_exceptions[c].Error.IsAlive)
                    {
                        if (index != c)
                        {
                            _exceptions[index] = _exceptions[c];
                        }
                        index++;
                    }
                }
                int b = _exceptions.Count - index;
                if (b > 0)
                {
                    _exceptions.RemoveRange(index, b);
                }
            }
        }
    }
    /// <summary>
    /// The limits are read once, in the static constructor; changes made to app settings later are
    /// not seen.
    /// </summary>
    internal static class LogConfig
    {
        /// <summary>
        /// max count of all log files that can be written.
        /// </summary>
        public readonly static int MaxLogFileCount = 10;

        /// <summary>
        /// max count of log rotation files
        /// </summary>
        public readonly static int MaxLogSegments = 10;

        /// <summary>
        /// max size of the log file (in megabytes)
        /// </summary>

        public readonly static int LogSegmentMaxMB = 5;

        /// <summary>
        /// Static readonly fields can be passed by ref here only because this is the type's static
        /// constructor.
        /// </summary>
        static LogConfig()
        {
            TryGetConfig("MaxLogFileCount", ref MaxLogFileCount);
            TryGetConfig("MaxLogSegments", ref MaxLogSegments);
            TryGetConfig("LogSegmentMaxMB", ref LogSegmentMaxMB);
        }
        /// <summary>
        /// A missing key gives null, TryParse fails and the default above stays; only a value that
        /// parses as an int replaces it.
        /// </summary>
        static void TryGetConfig(string key, ref int resultVar)
        {
            int a;
            if (int.TryParse(ConfigurationManager.AppSettings[key], out a))
            {
                resultVar = a;
            }
        }
    }
    /// <summary>
    /// Writes log text to files named prefix-NNNN.log. It moves to the next number once the current
    /// segment passes its limit and deletes the file that falls out of the rotation window.
    /// </summary>
    internal class LogFileWriter
    {
        const int MB = 1048576;
        const int DEFAULT_BYTE_LIMIT = 5 * MB;
        const int MAX_RETRY = 30;
        object _queueLock = new object();
        /// <summary>
        /// Supplied by the caller and exposed as LogLock; every file write, rotation and FileName
        /// lookup takes it.
        /// </summary>
        object _logLock;

        static List<ILogLine> _queue = new List<ILogLine>();
        /// <summary>
        /// Starts as false, so lines pushed before Enabled is set only reach the debug listeners.
        /// </summary>
        bool? _enabled = false;
        ManualResetEvent _logEvent = new ManualResetEvent(false);
        Thread _thread;

        int _rotationWindowSize = 10;
        readonly string _filePrefix;
        string _fileName;
        int _fileNumber;
        /// <summary>
        /// Counts characters of the text written to the current segment and is compared against
        /// _fileByteLimit.
        /// </summary>
        int _fileBytesWritten;
        int _fileByteLimit = DEFAULT_BYTE_LIMIT;

        /// <summary>
        /// Creates the thread but leaves it unstarted; EnsureThreadState starts it when Enabled
        /// becomes true. The 5 MB and 10-segment defaults are replaced by the LogConfig values.
        /// </summary>
        public LogFileWriter(string fileName, object logLock)
        {

            _filePrefix = fileName;
            _thread = new Thread(new ThreadStart(ThreadMain));
            _thread.IsBackground = true;
            _thread.Name = "LoggerThread";
            _logLock = logLock;
            _fileByteLimit = LogConfig.LogSegmentMaxMB * MB;
            _rotationWindowSize = LogConfig.MaxLogSegments;
        }
        /// <summary>
        /// Reads the mode once under the queue lock. A line is therefore either queued and
        /// signalled with respect to ThreadMain's empty check, or handled on the calling thread. In
        /// null mode it is formatted and appended to the file directly; in false mode it is only
        /// echoed to debug listeners.
        /// </summary>
        public void Push(ILogLine obj)
        {

            // enable/ disable or push into queue

            bool? enabled;
            string messageText = null;
            lock (_queueLock)
            {
                enabled = _enabled;
                if (enabled == true)
                {
                    _queue.Add(obj);
                    _logEvent.Set();
                }
            }

            if (enabled == true)
            {
                // Starts the thread again if it has ended, for example after an earlier disable.
                EnsureThreadState(enabled);
                return;
            }

            messageText = GetString(obj);
            if (enabled == null && messageText != null)
            {
                LogToFile(messageText);
            }
            else
            {
                if (messageText != null)
                {
                    LogHelper.DebugWriteLine(messageText);
                }
            }
        }

    
        public object LogLock { get { return _logLock; } }
        public void ForceRotation()
        {
            RotateFileName();
        }
        /// <summary>
        /// Example with a window of 10: moving from file 10 to file 11 deletes file 1. File 0 is
        /// never deleted, because f2d must be above zero, so it stays available for
        /// ImportantFileNames.
        /// </summary>
        void RotateFileName()
        {
            _fileNumber++;
            int f2d = _fileNumber - _rotationWindowSize;
            if (f2d > 0)
            {
                string fname = GetFileName(f2d);
                if (File.Exists(fname))
                {
                    File.Delete(fname);
                }
            }

            // Clearing the cached name makes the next FileName read build the name from the new
            // number.
            lock (_logLock)
            {
                _fileName = null;
            }
        }
        string GetFileName(int fNumber)
        {
            // Example: prefix "app" and number 3 give "app-0003.log".
            string ret = string.Format("{0}-{1:0000}.log", _filePrefix, fNumber);
            return ret;
        }

        public string FileNamePrefix
        {
            get
            {
                return _filePrefix;
            }
        }
        public string FileName
        {
            get
            {
                lock (_logLock)
                {
                    if (_fileName == null)
                    {
                        _fileName = GetFileName(_fileNumber);
                    }
                }
                return _fileName;
            }
        }
        /// <summary>
        /// Lists file 0, the previous segment and the current one. With _fileNumber 0 only the
        /// current file is listed; with 1, files 0 and 1; with 5, files 0, 4 and 5.
        /// </summary>
        public string[] ImportantFileNames
        {
            get
            {
                List<string> list = new List<string>();
                if (_fileNumber > 0)
                {
                    list.Add(GetFileName(0));
                }

                if (_fileNumber > 1)
                {
                    list.Add(GetFileName(_fileNumber - 1));
                }

                list.Add(FileName);
                return list.ToArray();
            }
        }

        /// <summary>
        /// The setter stores the new mode, then starts, wakes or joins the logger thread to match
        /// it. Setting false or null from another thread blocks until the thread exits.
        /// </summary>
        public bool? Enabled
        {
            get
            {
                lock (_queueLock)
                {
                    return _enabled;
                }
            }
            set
            {
                lock (_queueLock)
                {
                    _enabled = value;
                }
                EnsureThreadState(value);
            }
        }
        // logger should be started after the full initialization
        void EnsureThreadState(bool? enabled)
        {
            if (enabled == true)
            {
                lock (_queueLock)
                {
                    if (!_thread.IsAlive)
                    {
                        // A Thread object cannot be started twice, so one that has already run is
                        // replaced by a fresh one.
                        if ((_thread.ThreadState & System.Threading.ThreadState.Unstarted) == 0)
                        {
                            _thread = new Thread(new ThreadStart(ThreadMain));
                            _thread.IsBackground = true;
                            _thread.Name = "LoggerThread";
                        }
                        _thread.Start();
                    }
                }
            }
            else
            {
                // Wakes a thread blocked in WaitOne, so it sees the new mode and leaves its loop.
                _logEvent.Set();
            }

            if (enabled == false || enabled == null)
            {
                // The current-thread check matters because LogToFile, running on the logger
                // thread, sets Enabled to false after repeated failures, and joining itself would
                // never return.
                if (_thread.IsAlive && _thread != Thread.CurrentThread)
                {
                    _thread.Join();
                }
            }

        }
        /// <summary>
        /// Drains the queue in batches while the mode is not false. In true mode it waits for the
        /// event. In null mode it does not wait, exits once the queue is empty and writes the total
        /// busy time as a final line. The event is reset only under the queue lock after an empty
        /// queue is seen, and Push sets it under the same lock, so no signal is lost between the
        /// check and the reset.
        /// </summary>
        void ThreadMain()
        {
            Stopwatch sw = new Stopwatch();
            while (Enabled != false)
            {
                if (Enabled == true)
                {
                    _logEvent.WaitOne();
                }

                sw.Start();
                object[] list = null;
                lock (_queueLock)
                {
                    if (_queue.Count == 0)
                    {
                        if (!_enabled.HasValue)
                        {
                            break;
                        }
                        _logEvent.Reset();
                        continue;
                    }
                    // Takes a snapshot and clears the queue, so formatting and file I/O run
                    // outside the queue lock and Push can continue meanwhile.
                    list = _queue.ToArray();
                    _queue.Clear();
                }

                if (list != null && list.Length > 0)
                {
                    // Items are formatted here, on the logger thread; each LogLine already
                    // captured its time and thread id when it was created.
                    LogMessage text = new LogMessage(tw =>
                    {
                        foreach (object obj in list)
                        {
                            string line = GetString(obj);
                            LogHelper.SafeWriteLine(tw, line);
                        }
                    });
                    LogToFile(text.ToString());
                }
                // Reclaims the slots of collected exceptions once per batch.
                Log._exceptionHistory.Cleanup();
                sw.Stop();
            }
            sw.Stop();
            // Disabled after the file could not be written: the thread ends without trying again.
            if (Enabled == false)
            {
                return;
            }
            // Reached only in null mode after the final drain, because the loop breaks only when
            // _enabled has no value.
            lock (_logLock)
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Append))
                {
                    using (TextWriter tw = new StreamWriter(fs))
                    {
                        tw.WriteLine("Log Thread Time: {0}", sw.Elapsed);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for null input or when ToString throws; callers skip null text.
        /// </summary>
        string GetString(object obj)
        {
            if (obj == null)
            {
                return null;
            }

            string text = obj as string;
            if (text == null)
            {
                try { text = obj.ToString(); }
                catch (Exception ex)
                {
                    Logger.Unknown.Trace(ex);
                    return null;
                }
            }
            return text;
        }
        /// <summary>
        /// Retries up to 30 times, a second apart. If all fail, logging is disabled, which also
        /// ends the logger thread.
        /// </summary>
        void LogToFile(string line)
        {
            int retryCount = 0;
            while (retryCount < MAX_RETRY)
            {
                try
                {
                    // The whole write, including the size check and any rotation, runs under
                    // _logLock; Monitor locks are re-entrant, so RotateFileName and FileName can
                    // take it again on this thread.
                    lock (_logLock)
                    {
                        LogHelper.DebugWriteLine(line);
                        if (FileName == null)
                        {
                            return;
                        }
                        // Turns bare \n into the platform newline before writing, so the file's
                        // line endings are consistent.
                        line = LogHelper.CorrectNewLine(line);
                        using (FileStream fs = new FileStream(FileName, FileMode.Append))
                        {
                            using (TextWriter tw = new StreamWriter(fs))
                            {
                                LogHelper.SafeWriteLine(tw, line);
                                tw.Flush();
                            }
                        }

                        // Example with the default 5 MB limit: once the running count passes
                        // 5,242,880, the counter resets and the next write goes to the next
                        // numbered file.
                        _fileBytesWritten += line.Length;
                        if (_fileBytesWritten > _fileByteLimit)
                        {
                            _fileBytesWritten = 0;
                            RotateFileName();
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.DebugWriteLine(string.Format("Logger Error (retry #{0}): {1}", retryCount, ex));
                    retryCount++;
                    Thread.Sleep(1000);
                    continue;
                }
                // A successful write leaves the retry loop at once.
                return;
            }
            Enabled = false;
        }
    }
    /// <summary>
    /// Text helpers shared by the logger: newline normalisation, newline-aware writing, debug
    /// listener output and exception formatting.
    /// </summary>
    internal static class LogHelper
    {
        /// <summary>
        /// Matches a \n preceded by any character other than \r; a \n at the very start of the
        /// string is not matched.
        /// </summary>
        internal static readonly Regex INVALID_ENDL = new Regex("[^\r]\n", RegexOptions.Compiled);
        /// <summary>
        /// Matches both \r\n and bare \n, so pairs that are already correct stay single newlines
        /// after replacement.
        /// </summary>
        internal static readonly Regex ENDL_REGEX = new Regex(@"\r?\n", RegexOptions.Compiled);
        internal static readonly string NEW_LINE = Environment.NewLine;

        /// <summary>
        /// Non-string objects are converted with ToString; null writes nothing.
        /// </summary>
        internal static void SafeWriteObject(TextWriter tw, object obj)
        {
            if (obj == null)
            {
                return;
            }
            string msg = obj as string;
            if (msg == null)
            {
                msg = obj.ToString();
            }

            SafeWriteLine(tw, msg);
        }

        // all code that writes to the log should go through here
        internal static void SafeWriteLine(TextWriter tw, string line)
        {
            if (string.IsNullOrEmpty(line))
            {
                return;
            }
            // Avoids an extra blank line when the text already ends with the platform newline.
            if (line.EndsWith(NEW_LINE))
            {
                tw.Write(line);
            }
            else
            {
                tw.WriteLine(line);
            }
        }
        /// <summary>
        /// Example: "a\nb" matches INVALID_ENDL and becomes "a" + NewLine + "b", while "a\r\nb"
        /// does not match and is returned unchanged. Once any bare \n is found, every newline in
        /// the string is rewritten.
        /// </summary>
        internal static string CorrectNewLine(string src)
        {
            if (string.IsNullOrEmpty(src))
            {
                return src;
            }

            // To normalize the line endings, we look for line feeds that are not preceded by '\r'. The \n and the
            // \r must never appear individually.

            if (INVALID_ENDL.Match(src).Success)
            {
                return ENDL_REGEX.Replace(src, NEW_LINE);
            }
            return src;

        }
        internal static string CorrectNewLine(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            string src = obj as string;
            if (src == null)
            {
                src = obj.ToString();
            }

            return CorrectNewLine(src);
        }
        /// <summary>
        /// Holds the listener collection's SyncRoot so the list cannot change during the loop. It
        /// also locks each listener that reports it is not thread-safe.
        /// </summary>
        internal static void DebugWriteLine(string s)
        {
            lock (((System.Collections.ICollection)Debug.Listeners).SyncRoot)
            {
                foreach (TraceListener listener in Debug.Listeners)
                {
                    if (!listener.IsThreadSafe)
                    {
                        lock (listener)
                        {
                            DebugWriteLineInternal(s, listener);
                        }
                    }
                    else
                    {
                        DebugWriteLineInternal(s, listener);
                    }

                }
            }

        }

        static void DebugWriteLineInternal(string s, TraceListener listener)
        {
            // Applies the same rule as SafeWriteLine, so text that already ends in a newline does
            // not gain a second one.
            if (s.EndsWith(NEW_LINE))
            {
                listener.Write(s);
            }
            else
            {
                listener.WriteLine(s);
            }

            // Flushes only when Debug.AutoFlush asks for it.
            if (Debug.AutoFlush)
            {
                listener.Flush();
            }
        }

        internal static void WriteException(TextWriter sb, StackTrace callerStackTrace, Exception exp)
        {
            WriteException(sb, callerStackTrace, exp, true);
        }
        /// <summary>
        /// Writes the type and message, then the exception's own trace, then each inner exception
        /// recursively, prefixed by a space and followed by an end marker. The caller's stack trace
        /// is added only at the outermost level, because the recursion passes null. Its separator
        /// line appears only when the exception had its own trace.
        /// </summary>
        static void WriteException(TextWriter sw, StackTrace callerStackTrace, Exception exp, bool outermost)
        {
            if (exp == null)
            {
                return;
            }
            sw.WriteLine("{0}: {1}", exp.GetType().FullName, CorrectNewLine(exp.Message));
            LogStackTraceHelper.WriteStackTrace(sw, exp.StackTrace, outermost);
            if (exp.InnerException != null)
            {
                sw.Write(" ");
                WriteException(sw, null, exp.InnerException, false);
                sw.WriteLine();
                sw.WriteLine("   --- End of inner exception stack trace ---");
            }

            if (callerStackTrace != null)
            {
                if (!string.IsNullOrEmpty(exp.StackTrace))
                {
                    sw.WriteLine("   --- End of exception stack trace ---");
                }
                LogStackTraceHelper.WriteStackTrace(sw, callerStackTrace, false);
            }
        }

        /// <summary>
        /// Writes only type names and messages along the inner chain, each on its own line, with
        /// inner entries prefixed by " Inner Exception - ".
        /// </summary>
        internal static void WriteExceptionMessages(TextWriter sw, Exception exp)
        {
            if (exp == null)
            {
                return;
            }
            string msg = CorrectNewLine(exp.Message);
            sw.WriteLine("{0}: {1}", exp.GetType().FullName, msg);
            if (exp.InnerException != null)
            {
                sw.Write(" Inner Exception - ");
                WriteExceptionMessages(sw, exp.InnerException);
            }

        }
        /// <summary>
        /// Normalises the newlines of any object's text, then writes it; null writes nothing.
        /// </summary>
        internal static void SafeWriteMessage(TextWriter tw, object text)
        {
            string msg = CorrectNewLine(text);
            SafeWriteLine(tw, msg);

        }

    }

    /// <summary>
    /// One log entry whose time, thread id and thread kind are fixed at creation, so output
    /// formatted later on the logger thread still describes the original call.
    /// </summary>
    sealed class LogLine : ILogLine
    {
        const Log.TraceType STACKTRACE_TYPES = Log.TraceType.Error | Log.TraceType.Warning;

        readonly DateTime _time = DateTime.Now;
        readonly Logger _owner;
        readonly Log.TraceType _traceType;
        readonly string _caption;
        readonly int _managedThreadId;
        readonly char _threadTypeMarker;
        readonly string _message;
        /// <summary>
        /// Header layout: in brackets, the owner label, the 8-character caption, the thread marker
        /// and the thread id right-aligned to width 2; then the date, the time to milliseconds and
        /// two spaces. Argument 3 is the thread id and argument 4 the marker, which is why the
        /// indices appear out of order.
        /// </summary>
        static readonly string LOG_FORMAT = "[{0}:{1}:{4}:{3,2}] {2:yyyy-MM-dd} {2:HH}:{2:mm}:{2:ss.fff}  ";
        System.Diagnostics.StackTrace _stackTrace;

        private LogLine(Logger owner, Log.TraceType tt, string caption, string message)
        {
            _owner = owner;
            _traceType = tt;
            _caption = caption;
            _managedThreadId = Thread.CurrentThread.ManagedThreadId;
            _threadTypeMarker = GetThreadTypeMarker();
            _message = message;
        }
        public string Message
        {
            get { return _message; }
        }

        public DateTime Time
        {
            get { return _time; }
        }
        public Logger Owner
        {
            get { return _owner; }
        }
        public Log.TraceType TraceType
        {
            get { return _traceType; }
        }
        public string Caption
        {
            get { return _caption; }
        }
        public StackTrace StackTrace
        {
            get { return _stackTrace; }
            set { _stackTrace = value; }
        }

        /// <summary>
        /// Captures a stack only for Error or Warning entries without NoStackTrace; in every other
        /// case it clears any stack set earlier.
        /// </summary>
        public void CaptureStack(Type skipType)
        {
            StackTrace stack = null;
            if ((TraceType & STACKTRACE_TYPES) != 0 && (TraceType & Log.TraceType.NoStackTrace) == 0)
            {
                stack = Diagnostics.GetStackTrace_SkippingPastType(skipType);
            }
            _stackTrace = stack;
        }
        /// <summary>
        /// Throws for a null owner, but returns null instead of an entry for a null message or for
        /// a trace type masked out by Log.Enabled.
        /// </summary>
        public static LogLine Create(Logger owner, Log.TraceType tt, string caption, string message)
        {
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            if (message == null)
            {
                return null;
            }
            if ((Log.Enabled & tt) == 0)
            {
                return null;
            }
            return new LogLine(owner, tt, caption, message);
        }
        /// <summary>
        /// Without a caption, the trace type name is used with the NoStackTrace flag removed;
        /// subtracting is valid only because the bit is known to be set. Captions are padded or cut
        /// to 8 characters, so "Warning" gains one space.
        /// </summary>
        public void WriteHeader(TextWriter tw)
        {
            string caption = Caption;
            if (caption == null)
            {
                Log.TraceType tt = TraceType;
                if ((tt & Log.TraceType.NoStackTrace) != 0)
                {
                    tt -= Log.TraceType.NoStackTrace;
                }
                caption = tt.ToString();
            }
            if (caption.Length < 8)
            {
                caption = caption.PadRight(8, ' ');
            }
            else
            {
                caption = caption.Substring(0, 8);
            }


            tw.Write(LOG_FORMAT, Owner.Label, caption, Time, _managedThreadId, _threadTypeMarker);
        }
        public void Write(TextWriter tw)
        {
            WriteHeader(tw);
            tw.Write(Message);
            if (StackTrace != null)
            {
                tw.WriteLine("Stack Trace: ");
                Log.WriteStackTrace(tw, StackTrace, false);
            }
        }

        /// <summary>
        /// Formats through Write, so GetString hands the file the full header, message and stack
        /// text.
        /// </summary>
        public override string ToString()
        {
            return StringTextWriter.Convert(this.Write);
        }

        /// <summary>
        /// Evaluated on the creating thread: M when that thread runs a message loop, P for a
        /// thread-pool thread, W otherwise.
        /// </summary>
        char GetThreadTypeMarker()
        {
            if (System.Windows.Forms.Application.MessageLoop)
            {
                return 'M';
            }
            if (Thread.CurrentThread.IsThreadPoolThread)
            {
                return 'P';
            }
            return 'W';
        }
    }
}
