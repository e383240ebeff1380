using System.Diagnostics;
using System.IO;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Writes stack traces in the standard "   at ..." form. Only the stack of the outermost
    /// exception ends with a line break; every other trace ends on its last frame and its
    /// writer finishes the line.
    /// </summary>
    internal static class LogStackTraceHelper
    {
        public static void WriteStackTrace(TextWriter tw, StackTrace stackTrace, bool outermost)
        {
            if (stackTrace == null)
            {
                return;
            }
            WriteStackTrace(tw, stackTrace.ToString(), outermost);
        }

        public static void WriteStackTrace(TextWriter tw, string stackTrace, bool outermost)
        {
            if (string.IsNullOrEmpty(stackTrace))
            {
                return;
            }
            tw.Write(LogHelper.CorrectNewLine(stackTrace).TrimEnd('\r', '\n'));
            if (outermost)
            {
                tw.WriteLine();
            }
        }
    }
}
