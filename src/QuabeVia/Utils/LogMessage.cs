using System;
using System.IO;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Log text given as a writing method; ToString runs it and returns the text.
    /// </summary>
    internal class LogMessage
    {
        readonly Action<TextWriter> _write;

        public LogMessage(Action<TextWriter> write)
        {
            _write = write;
        }

        public override string ToString()
        {
            return StringTextWriter.Convert(_write);
        }
    }
}
