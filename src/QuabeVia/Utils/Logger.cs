using System;
using System.Diagnostics;

namespace QuabeVia.Utils
{
    /// <summary>
    /// A named source of log lines. Its label heads every line it writes; a line is written only
    /// when its trace type is in Log.Enabled. Plain messages are Quick lines and exceptions Error
    /// lines unless a type is given.
    /// </summary>
    public class Logger
    {
        /// <summary>
        /// The application's own logger, used by the static Log and wherever no source is named.
        /// </summary>
        public static readonly Logger Unknown = new Logger("App");

        readonly string _label;

        public Logger(string label)
        {
            _label = label;
        }

        public string Label
        {
            get { return _label; }
        }

        public void Trace(object message)
        {
            Write(typeof(Logger), null, null, message, null);
        }

        public void Trace(Exception ex)
        {
            Write(typeof(Logger), null, null, null, ex);
        }

        public void Trace(object message, Log.TraceType traceType)
        {
            Write(typeof(Logger), traceType, null, message, null);
        }

        public void Trace(string message, Exception ex)
        {
            Write(typeof(Logger), null, null, message, ex);
        }

        public void Trace(Exception ex, string message)
        {
            Write(typeof(Logger), null, null, message, ex);
        }

        public void Trace(object message, string caption)
        {
            Write(typeof(Logger), null, caption, message, null);
        }

        public void Trace(string message, Exception ex, string caption)
        {
            Write(typeof(Logger), null, caption, message, ex);
        }

        public void Trace(object message, string caption, Log.TraceType traceType)
        {
            Write(typeof(Logger), traceType, caption, message, null);
        }

        /// <summary>
        /// Builds the line and hands it to the log. The stacks written start at the first frame
        /// past skipType, the type whose Trace the caller called.
        /// </summary>
        internal void Write(Type skipType, Log.TraceType? traceType, string caption, object message, Exception ex)
        {
            if (ex == null && message is Exception)
            {
                ex = (Exception)message;
                message = null;
            }
            Log.TraceType tt = traceType ?? (ex != null ? Log.TraceType.Error : Log.TraceType.Quick);
            if ((Log.Enabled & tt) == 0)
            {
                return;
            }

            LogLine line;
            if (ex != null)
            {
                // The same exception at the same throw point is written once.
                if (!Log._exceptionHistory.Add(ex))
                {
                    return;
                }
                StackTrace callerStackTrace = Diagnostics.GetStackTrace_SkippingPastType(skipType);
                LogMessage text = new LogMessage(tw =>
                {
                    LogHelper.SafeWriteMessage(tw, message);
                    LogHelper.WriteException(tw, callerStackTrace, ex);
                });
                // The text already holds the exception's stack and the caller's.
                line = LogLine.Create(this, tt | Log.TraceType.NoStackTrace, caption, text.ToString());
            }
            else
            {
                string text = LogHelper.CorrectNewLine(message);
                if (text == null)
                {
                    return;
                }
                // Ends with a line break so that a captured stack starts on its own line.
                if (!text.EndsWith(LogHelper.NEW_LINE))
                {
                    text += LogHelper.NEW_LINE;
                }
                line = LogLine.Create(this, tt, caption, text);
                if (line != null)
                {
                    line.CaptureStack(skipType);
                }
            }

            if (line != null)
            {
                Log.Push(line);
            }
        }
    }
}
