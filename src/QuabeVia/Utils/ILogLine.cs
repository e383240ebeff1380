using System.IO;

namespace QuabeVia.Utils
{
    /// <summary>
    /// One entry queued for the log file; its text is written by Write.
    /// </summary>
    internal interface ILogLine
    {
        void Write(TextWriter tw);
    }
}
