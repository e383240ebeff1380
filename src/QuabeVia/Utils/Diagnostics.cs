using System;
using System.Diagnostics;
using System.Reflection;
using QuabeVia.Utils;

namespace QuabeVia.Utils
{
    /// <summary>
    /// A class which provides all the diagnostics-related functions needed by the
    /// Managed DevKit.  Represents an abstract diagnostics
    /// listener which can be hooked to a particular Log instance to facilitate
    /// logging.
    /// </summary>
    public class Diagnostics
    {
        public static bool SuppressAssert
        {
            get { return mSuppressAssert; }
            set { mSuppressAssert = value; }
        }
        private static bool mSuppressAssert = false;

        public Logger Log { get { return _log; } }
        private Logger _log;
        private Type _ignoreType;


        /// <summary>
        /// Default Diagnostics instance, bound to the Logger.Unknown logger.
        /// </summary>
        public static readonly Diagnostics Unknown = new Diagnostics(Logger.Unknown);

        /// <summary>
        /// Create a Diagnostics object whose callstack-tracing will skip past the given type
        /// to find the correct context in which the offending error occurred.
        ///
        /// If 'ignoreType' is null, the Diagnostics type itself is skipped.
        /// If 'log' is null, Logger.Unknown is used.
        /// </summary>
        public Diagnostics(Logger log, Type ignoreType)
        {
            if (log == null) log = Logger.Unknown;
            if (ignoreType == null) ignoreType = typeof(Diagnostics);
            _log = log;
            _ignoreType = ignoreType;
        }

        /// <summary>
        /// Create a Diagnostics object whose callstack-tracing will skip past the frames declared
        /// in the Diagnostics type.  The 'log' param is the logger that receives the assert traces.
        /// </summary>
        public Diagnostics(Logger log) : this(log,null) { }

        public void Assert(bool condition)
        {
            Assert(condition, "No Message Provided", "");
        }
        public void Assert(bool condition, string message)
        {
            Assert(condition, message, "");
        }

        public void Assert(bool condition, string message, string detailMessage)
        {
            // Only a false condition is logged; nothing is thrown, so execution continues past a
            // failed assert.
            if (!condition) // assume we failed
            {
                LogStackTrace(message, detailMessage);
            }
        }

        private void LogStackTrace(string msg, string detailedMsg)
        {
            StackTrace st = GetStackTrace_SkippingPastType(_ignoreType);

            // Force Log to use the standard formatting of stacktrace
            LogMessage lm = new LogMessage((tw) =>
            {
                tw.WriteLine("Assert Triggered: {0} -- {1} -- Stack Trace:", msg, detailedMsg);
                QuabeVia.Utils.Log.WriteStackTrace(tw, st, false);
            });

            // NoStackTrace stops the logger from adding its own trace, since the message already
            // holds the trimmed one.
            this.Log.Trace(lm.ToString(), QuabeVia.Utils.Log.TraceType.Warning | QuabeVia.Utils.Log.TraceType.NoStackTrace);
        }

        internal static StackTrace GetStackTrace_SkippingPastType(Type skipPastType)
        {
            if (skipPastType == null)
                return new StackTrace(0, true);

            // First pass, start at frame 0 on the first call, and obtain a stack trace of all frames.  We use
            // this to compute which frame iindex to start the second callstack at.
            bool getFileLineInfo = false;
            // First pass omits file and line data because it only counts frames.
            StackTrace fullStackTrace = new StackTrace(getFileLineInfo);

            int numFramesToSkip = NumFramesToSkip(skipPastType, fullStackTrace);

            // Second pass, get the first stack-trace, and include the source file-line information, and
            // start at the new index (discarding frames on the bottom that are part of the diadnostics
            // instrumentation process.)
            getFileLineInfo = true;
            // The frame count from the first pass is reused in a new trace taken from this method,
            // which sits at a similar stack depth.
            StackTrace trimmedStackTrace = new StackTrace(numFramesToSkip, getFileLineInfo);

            return trimmedStackTrace;
        }

        private static int NumFramesToSkip(Type ignoreToType, StackTrace stackTrace)
        {
            if (ignoreToType == null)
                return 0;
            int numFramesToSkip = 0;
            bool foundSkipType = false;
            // Skips frames up to and through the run of ignored-type frames; frames before the
            // first match are skipped too, so the result starts at the first caller past that run.
            for (; numFramesToSkip < stackTrace.FrameCount; ++numFramesToSkip)
            {
                StackFrame frame = stackTrace.GetFrame(numFramesToSkip);
                Type declaring = frame.GetMethod().DeclaringType;
                // IsAssignableFrom also matches subclasses of the ignored type; a frame with no
                // declaring type yields null and does not match.
                bool match = ignoreToType.IsAssignableFrom(declaring);
                if (match)
                {
                    foundSkipType = true;
                }
                else if (foundSkipType)
                {
                    break; // stop looking if we hit the first callstack-frame *past* the given type.
                }
            }
            return numFramesToSkip;
        }

        // Return the class and method name (and file line, if known) of the first frame
        // past the given type in the callstack.
        public static string GetCallstackTop_SkippingPastType(Type skipPastType)
        {
            return GetCallstackTop_SkippingPastType(skipPastType, null);
        }
        public static string GetCallstackTop_SkippingPastType(Type skipPastType, StackTrace stackTrace)
        {
            // Include the source file-line information when a new stack-trace has to be taken.
            bool getFileLineInfo = true;
            if (stackTrace == null)
            {
                stackTrace = new StackTrace(getFileLineInfo);
            }
            int numFramesToSkip = NumFramesToSkip(skipPastType, stackTrace);
            // If no frame lies past the ignored type, the index equals FrameCount and GetFrame
            // returns null, so this would throw.
            StackFrame frame = stackTrace.GetFrame(numFramesToSkip);
            string topLevelClassAndMethod = string.Format("{0}.{1}",
                frame.GetMethod().DeclaringType.FullName,
                frame.GetMethod().Name);
            int callerLine = frame.GetFileLineNumber();
            if (callerLine > 0)
            {
                topLevelClassAndMethod += string.Format(" (file line# {0})", callerLine);
            }
            return topLevelClassAndMethod;
        }
    }
}
