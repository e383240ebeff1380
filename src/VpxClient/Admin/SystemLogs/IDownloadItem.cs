/*
 * Defines the states and data of one log bundle download and the callbacks a foreground manager
 * receives for it; unlike the Admin download item, these items also carry a session cookie and
 * connect and read timeouts.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace VpxClient.Admin.SystemLogs
{
   /// <summary>
   /// Defines the states of a log download.
   /// </summary>
   internal enum EnumDownloadStatus
   {
      Missing,
      /// <summary>
      /// Waiting shifts every later value up by one compared with the Admin download enum, e.g.
      /// Pending is 2 here but 1 there, so values must not be cast between the two enums.
      /// </summary>
      Waiting,
      Pending,
      Started,
      Progress,
      Complete,
      Failed,
      Timeout,
      /// <summary>
      /// Verified takes the last position, 8, where the Admin enum has Skip at 7.
      /// </summary>
      Verified
   }

   /// <summary>
   /// A single log bundle to download.
   /// </summary>
   internal interface IDownloadItem
   {
      EnumDownloadStatus DownloadStatus
      {
         get;
         set;
      }

      string TargetFolder
      {
         get;
         set;
      }

      string TargetFile
      {
         get;
         set;
      }

      string TargetPath
      {
         get;
         set;
      }

      string SourceName
      {
         get;
      }

      string SourceUrl
      {
         get;
         set;
      }

      string Status
      {
         get;
         set;
      }

      Exception Exception
      {
         get;
         set;
      }

      Cookie SessionCookie
      {
         get;
      }

      int ConnectTimeout
      {
         get;
         set;
      }

      int ReadTimeout
      {
         get;
         set;
      }
   }

   /// <summary>
   /// Receives notifications about log downloads running in the foreground.
   /// </summary>
   internal interface IForegroundDownloadManager
   {
      void OnDownloadBegin(IDownloadItem item);
      void OnDownloadEnd(IDownloadItem item);
      void OnDownloadException(IDownloadItem item, Exception exception);
      /// <summary>
      /// Matches the RemoteCertificateValidationCallback delegate shape; returning true accepts the
      /// server certificate.
      /// </summary>
      bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
      bool OnCheckValidationResult(IDownloadItem item, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem);
   }
}
