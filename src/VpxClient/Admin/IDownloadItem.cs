/*
 * Defines the lifecycle states and data of a single download, and the callbacks a foreground
 * manager receives when a download begins, ends or throws, and when a server certificate must be
 * judged.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace VpxClient.Admin
{
   /// <summary>
   /// Defines the states of a download.
   /// </summary>
   internal enum EnumDownloadStatus
   {
      /// <summary>
      /// Listed first, so Missing is the value 0 and the default of any status that was never set.
      /// </summary>
      Missing,
      Pending,
      Started,
      Progress,
      Complete,
      Failed,
      Timeout,
      Skip
   }

   /// <summary>
   /// A single item to download.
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
   }

   /// <summary>
   /// Receives notifications about downloads running in the foreground.
   /// </summary>
   internal interface IForegroundDownloadManager
   {
      void OnDownloadBegin(IDownloadItem item);
      void OnDownloadEnd(IDownloadItem item);
      void OnDownloadException(IDownloadItem item, Exception exception);
      /// <summary>
      /// Has the shape of the RemoteCertificateValidationCallback delegate, so it can be passed
      /// where that delegate is expected; returning true accepts the certificate.
      /// </summary>
      bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors);
      /// <summary>
      /// Mirrors ICertificatePolicy.CheckValidationResult with the download item added in front;
      /// problem carries the certificate problem code.
      /// </summary>
      bool OnCheckValidationResult(IDownloadItem item, ServicePoint servicePoint, X509Certificate x509Certificate, WebRequest webRequest, int problem);
   }
}
