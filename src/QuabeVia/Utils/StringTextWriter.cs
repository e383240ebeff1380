using System;
using System.Globalization;
using System.IO;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Runs a writing method against a string writer and returns the text it wrote.
    /// </summary>
    internal static class StringTextWriter
    {
        public static string Convert(Action<TextWriter> write)
        {
            using (StringWriter sw = new StringWriter(CultureInfo.InvariantCulture))
            {
                write(sw);
                return sw.ToString();
            }
        }
    }
}
