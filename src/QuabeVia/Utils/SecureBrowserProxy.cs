/*
 * Relays plain TCP connections accepted on a loopback port to a remote HTTPS endpoint over TLS, so
 * a client can reach the server through the http URI from GetRedirectedURI. Run blocks in an
 * accept loop. For each local connection it connects to the remote host, completes the TLS client
 * handshake and starts one asynchronous read per direction. ProcessRead copies each chunk to the
 * other side and issues the next read. Its ResponseObject state carries the buffer, both streams
 * and the client to close for that direction.
 */
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Threading;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace QuabeVia.Utils {
    internal class SecureBrowserProxy {
        const int BUFFER_LENGTH = 8192;
        volatile bool _run;
        TcpListener _listener;
        Uri _remoteUri;
        int _localPort;

        /// <summary>
        /// Delegates to WebRequestPatch.SSLValidator when one is set; otherwise it accepts only a
        /// certificate with no policy errors.
        /// </summary>
        bool CertCallback(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            if (WebRequestPatch.SSLValidator != null) {
                return WebRequestPatch.SSLValidator.ValidateCertificateCallback(sender, certificate, chain, sslPolicyErrors);
            }
            return sslPolicyErrors == SslPolicyErrors.None;
        }
        public SecureBrowserProxy(int localNum, string remoteHost, int remotePort) {
            // The listener starts here with a backlog of 10. The port is read back from
            // LocalEndpoint, so passing 0 lets the system pick a free port that GetRedirectedURI
            // then reports.
            _listener = new TcpListener(System.Net.IPAddress.Loopback, localNum);
            _listener.Start(10);
            _remoteUri = new Uri("https://" + remoteHost + ":" + remotePort);
            _localPort = ((IPEndPoint)_listener.LocalEndpoint).Port;
        }

        public void Stop() {
            // Run checks this flag only between connections, so a loop blocked in AcceptTcpClient
            // keeps waiting until another client arrives.
            _run = false;
        }

        internal Uri GetRedirectedURI() {
            return new Uri("http://" + System.Net.IPAddress.Loopback  + ":" + _localPort);
        }

		public void Run()
		{
			_run = true;
			while (_run)
			{
				try
				{
					TcpClient localClient = _listener.AcceptTcpClient();
					localClient.NoDelay = true;
					NetworkStream localNetworkStream = localClient.GetStream();
					TcpClient targetClient = new TcpClient(_remoteUri.Host, _remoteUri.Port);
					targetClient.NoDelay = true;
					// leaveInnerStreamOpen is true, so closing the SslStream leaves the socket
					// stream open; the TcpClient carried in a ResponseObject is closed separately.
					SslStream targetNetworkStream = new SslStream(targetClient.GetStream(), true, CertCallback);
					targetNetworkStream.AuthenticateAsClient(
						_remoteUri.Host)
					;




					byte[] localBuffer = new byte[BUFFER_LENGTH];
					byte[] remoteBuffer = new byte[BUFFER_LENGTH];
					try
					{
						localNetworkStream.BeginRead(localBuffer, 0, BUFFER_LENGTH,
						                             new AsyncCallback(ProcessRead),
						                             new ResponseObject(
						                             	localBuffer, localNetworkStream,
						                             	targetNetworkStream, targetClient));

						targetNetworkStream.BeginRead(remoteBuffer, 0, BUFFER_LENGTH,
						                              new AsyncCallback(ProcessRead),
						                              new ResponseObject(
						                              	remoteBuffer, targetNetworkStream,
						                              	localNetworkStream, localClient));
					}
					catch (Exception ex)
					{
						Log.Trace("SSL redirect socket has been closed.", ex);
						localNetworkStream.Close();
						localClient.Close();
						targetNetworkStream.Close();
						targetClient.Close();
					}
				}
				catch (Exception ex)
				{
					// A failure in accepting, connecting or the handshake is logged, and the loop
					// pauses one second before accepting again.
					Log.Trace("SSL Socket connection failed, sleeping for 1000ms", ex);
					System.Threading.Thread.Sleep(1000);
					continue;
				}
			}
		}

		private void ProcessRead(IAsyncResult result)
		{
			ResponseObject resp = (ResponseObject) result.AsyncState;
			try
			{
				int numBytes = resp.sourceStream.EndRead(result);
				// Zero bytes means the peer closed; the loop ends and closes both sides.
				if (numBytes > 0)
				{
					resp.targetStream.Write(resp.buffer, 0, numBytes);
					resp.targetStream.Flush();

					// Each direction reuses its own 8192-byte buffer. This works because the next
					// read starts only after the previous chunk has been written synchronously.
					resp.sourceStream.BeginRead(resp.buffer, 0, BUFFER_LENGTH,
					                            new AsyncCallback(ProcessRead),
					                            resp);
				}
				else
				{
					resp.sourceStream.Close();
					resp.targetStream.Close();
					resp.targetClient.Close();
				}
			}
			catch (Exception ex)
			{
				resp.sourceStream.Close();
				resp.targetStream.Close();
				resp.targetClient.Close();

				Log.Trace("Socket has been closed.", ex);
			}
		}
    }

    internal class ResponseObject {
        public byte[] buffer;
        public Stream sourceStream;
        public Stream targetStream;
        public TcpClient targetClient;

        public ResponseObject(byte[] buff, Stream source, Stream target, TcpClient tarClient) {
            buffer = buff;
            sourceStream = source;
            targetStream = target;
            targetClient = tarClient;
        }
    }
}
