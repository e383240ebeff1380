using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace QuabeVia.Utils
{
    /// <summary>
    /// Fetches a resource over HTTP(S) through a WebDownload, whose request honours the installed
    /// certificate validator: as text, as bytes or as an image.
    /// </summary>
    public static class WebQuery
    {
        /// <summary>
        /// The response body as text, read as UTF-8.
        /// </summary>
        public static string Request(string url, int timeoutSecs)
        {
            byte[] body = RequestBytes(url, timeoutSecs);
            return body == null ? null : Encoding.UTF8.GetString(body);
        }

        /// <summary>
        /// The response body; each of connecting and reading may take timeoutSecs seconds.
        /// </summary>
        public static byte[] RequestBytes(string url, int timeoutSecs)
        {
            using (WebDownload download = new WebDownload(url))
            {
                download.ConnetionTimeoutSecs = timeoutSecs;
                download.ReadWriteTimeoutSecs = timeoutSecs;
                download.GetResponse();
                using (MemoryStream body = new MemoryStream())
                {
                    download.ResponseStream.CopyTo(body);
                    return body.ToArray();
                }
            }
        }

        /// <summary>
        /// Writes the resource at url to the file at path; connecting may take timeoutSecs
        /// seconds. progress, when given, is told the bytes written so far and the length the
        /// server gave (-1 when it gave none) after each block.
        /// </summary>
        public static void DownloadFile(string url, string path, int timeoutSecs, Action<long, long> progress)
        {
            using (WebDownload download = new WebDownload(url))
            {
                download.ConnetionTimeoutSecs = timeoutSecs;
                download.GetResponse();
                long total = download.Response.ContentLength;
                using (FileStream file = File.Create(path))
                {
                    byte[] buffer = new byte[64 * 1024];
                    long written = 0;
                    int n;
                    while ((n = download.ResponseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        file.Write(buffer, 0, n);
                        written += n;
                        if (progress != null)
                            progress(written, total);
                    }
                }
            }
        }

        /// <summary>
        /// The image at url, with the download's default timeouts.
        /// </summary>
        public static Image GetHttpImage(string url)
        {
            using (WebDownload download = new WebDownload(url))
            {
                download.GetResponse();
                using (MemoryStream body = new MemoryStream())
                {
                    download.ResponseStream.CopyTo(body);
                    body.Position = 0;
                    // Image.FromStream needs its stream for the image's lifetime, so a copy is made.
                    using (Image image = Image.FromStream(body))
                    {
                        return new Bitmap(image);
                    }
                }
            }
        }
    }
}
