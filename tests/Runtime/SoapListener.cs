/*
 * Runs a loopback HTTP server on its own background thread so tests can drive a SOAP client
 * against it. The constructor finds a free port, starts the listener on the /sdk/ prefix and
 * launches Serve. Serve handles one request at a time: it reads the body and headers into a
 * Received, appends that to Requests under a lock, then writes whatever the reply function
 * returns. Requests is written from the serving thread under a lock on itself. Dispose closes the
 * listener, which makes the blocked GetContext throw and so ends the thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VpxClient.Tests.Runtime
{
    /// <summary>
    /// An HTTP listener on 127.0.0.1 at a free port that records each request and answers it with
    /// what the test's reply function gives (status, body, and a cookie to set, if any).
    /// </summary>
    sealed class SoapListener : IDisposable
    {
        /// <summary>
        /// Fields captured from one request; SoapAction and Cookie are null when the request does
        /// not carry those headers.
        /// </summary>
        public sealed class Received
        {
            public string Body;
            public string SoapAction;
            public string ContentType;
            public string Cookie;
        }

        /// <summary>
        /// Status defaults to 200, so a reply function need only set Body. A null Body sends an
        /// empty response, and a null SetCookie sends no Set-Cookie header.
        /// </summary>
        public sealed class Reply
        {
            public int Status = 200;
            public string Body;
            public string SetCookie;
        }

        readonly HttpListener _listener = new HttpListener();
        readonly Func<Received, Reply> _reply;
        public readonly List<Received> Requests = new List<Received>();
        public readonly Uri Url;

        public SoapListener(Func<Received, Reply> reply)
        {
            _reply = reply;
            // Binding port 0 lets the operating system pick a free port. The probe is stopped so
            // that HttpListener can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = new Uri("http://127.0.0.1:" + port + "/sdk/");
            // HttpListener only accepts prefixes ending in a slash, and Url ends in /sdk/.
            _listener.Prefixes.Add(Url.ToString());
            _listener.Start();
            // A background thread, so a listener left undisposed does not keep the test process
            // alive.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    // Blocks until a request arrives. Once Dispose closes the listener it throws,
                    // and the catch below ends the loop.
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // A request still open when the test disposes the listener fails here; the
                // thread ends quietly rather than end the test run.
                try
                {
                    Received received = new Received();
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        received.Body = reader.ReadToEnd();
                    }
                    received.SoapAction = context.Request.Headers["SOAPAction"];
                    received.ContentType = context.Request.ContentType;
                    received.Cookie = context.Request.Headers["Cookie"];
                    lock (Requests)
                    {
                        Requests.Add(received);
                    }
                    // The request is recorded before the reply function runs, so the function
                    // already finds it in Requests.
                    Reply reply = _reply(received);
                    context.Response.StatusCode = reply.Status;
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    if (reply.SetCookie != null)
                    {
                        context.Response.Headers.Add("Set-Cookie", reply.SetCookie);
                    }
                    // The length is set before writing, so the response goes out with a fixed
                    // length rather than chunked.
                    byte[] body = Encoding.UTF8.GetBytes(reply.Body ?? "");
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                    return;
                }
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
