using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace QuabeVia.Utils
{
    /// <summary>
    /// One-shot HTTP GETs of a resource: its text, its bytes or an image. A timeout given in
    /// seconds bounds both the connection and each read.
    /// </summary>
    public static class WebQuery
    {
        /// <summary>
        /// The resource's text, read in the encoding the response names (UTF-8 when it names none).
        /// </summary>
        public static string Request(string url, int timeoutSecs)
        {
            using (WebDownload download = Open(url, timeoutSecs))
            {
                string charset = download.Response.CharacterSet;
                Encoding encoding = Encoding.UTF8;
                if (!string.IsNullOrEmpty(charset))
                {
                    try
                    {
                        encoding = Encoding.GetEncoding(charset);
                    }
                    catch (ArgumentException)
                    {
                        encoding = Encoding.UTF8;
                    }
                }
                using (StreamReader reader = new StreamReader(download.ResponseStream, encoding))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static byte[] RequestBytes(string url, int timeoutSecs)
        {
            using (WebDownload download = Open(url, timeoutSecs))
            using (MemoryStream buffer = new MemoryStream())
            {
                download.ResponseStream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        /// <summary>
        /// The image at the url, loaded whole so that it does not depend on the response stream.
        /// </summary>
        public static Image GetHttpImage(string url)
        {
            using (WebDownload download = new WebDownload(url))
            using (MemoryStream buffer = new MemoryStream())
            {
                download.ResponseStream.CopyTo(buffer);
                buffer.Position = 0;
                using (Image image = Image.FromStream(buffer))
                {
                    return new Bitmap(image);
                }
            }
        }

        private static WebDownload Open(string url, int timeoutSecs)
        {
            WebDownload download = new WebDownload(url);
            download.ConnetionTimeoutSecs = timeoutSecs;
            download.ReadWriteTimeoutSecs = timeoutSecs;
            return download;
        }
    }
}
