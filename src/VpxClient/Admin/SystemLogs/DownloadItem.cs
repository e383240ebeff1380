/*
 * Holds the state of one log download: source name and URL, target folder, file and path, a
 * textual status, the download status, any exception and two timeouts. Everything except the
 * source name is settable and starts empty or at a default, so callers fill it in as the download
 * proceeds. SessionCookie and the timeouts are virtual so subclasses can supply authentication and
 * other limits.
 */
using System;
using System.Net;
using VMomiSupport = VmomiSupport.MetaTypes.Vmomi;

namespace VpxClient.Admin.SystemLogs
{
   internal class DownloadItem : IDownloadItem
   {
      /// <summary>
      /// Every item starts Pending until its status is set.
      /// </summary>
      private EnumDownloadStatus mEnumDownloadStatus = EnumDownloadStatus.Pending;
      private string mTargetFolder = string.Empty;
      private string mTargetFile = string.Empty;
      private string mTargetPath = string.Empty;
      /// <summary>
      /// Set only by the constructor, so the source name is fixed for the item's lifetime.
      /// </summary>
      private readonly string mSourceName = string.Empty;
      private string mStatus = string.Empty;
      private Exception mException;
      private string mSourceUrl = string.Empty;

      #region Properties

      public EnumDownloadStatus DownloadStatus
      {
         get { return mEnumDownloadStatus; }
         set { mEnumDownloadStatus = value; }
      }

      public Exception Exception
      {
         get { return mException; }
         set { mException = value; }
      }

      public string TargetFolder
      {
         get { return mTargetFolder; }
         set { mTargetFolder = value; }
      }

      public string TargetFile
      {
         get { return mTargetFile; }
         set { mTargetFile = value; }
      }

      public string TargetPath
      {
         get { return mTargetPath; }
         set { mTargetPath = value; }
      }

      public string SourceName
      {
         get { return mSourceName; }
      }

      public string SourceUrl
      {
         get { return mSourceUrl; }
         set { mSourceUrl = value; }
      }

      public string Status
      {
         get { return mStatus; }
         set { mStatus = value; }
      }

      public virtual Cookie SessionCookie
      {
         // No cookie by default; HostLogsDownloadItem overrides this to request one.
         get { return null; }
      }

      /// <summary>
      /// 300 here and 600 below are the defaults until a caller sets other values.
      /// </summary>
      private int mConnectTimeout = 300;
      public virtual int ConnectTimeout 
      { 
         get { return mConnectTimeout; }
         set { mConnectTimeout = value; }
      }

      private int mReadTimeout = 600;
      public virtual int ReadTimeout 
      {
         get { return mReadTimeout; }
         set { mReadTimeout = value; }
      }
      #endregion
      #region Constructor
      public DownloadItem(string name)
      {
         mSourceName = name;
      }
      #endregion
   }
}
