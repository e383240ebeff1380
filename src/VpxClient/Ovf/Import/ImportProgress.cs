/*
 * Tracks an import in a ProgressData that the worker thread writes and the UI reads, and locks
 * that object for each write. Progress moves through entity creation, disk upload and per-file and
 * per-step updates, then ends as finished or failed. DiskUploadStarting must run before NextFile,
 * DiskCompleted and UpdateProgress, because they read the transporter it stores. Besides the
 * displayed percentage, the private UpdateProgress also reports a percent to the HttpNfcLease,
 * throttled by time and by change.
 */
using System;

namespace VpxClient.Ovf.Import
{
   public class ImportProgress
   {
      private HttpFileTransporter mFileTransporter;
      /// <summary>
      /// The time and percent of the last report sent to the lease, used to throttle later reports.
      /// </summary>
      private DateTime mLastTaskUpdate;
      private int mLastTaskPercent;
      private TimeSpan mUpdateInterval;
      private ProgressData mProgressData;

      public ProgressData ProgressData
      {
         get { return mProgressData; }
      }
   

      public ImportProgress()
      {       
         mProgressData = new ProgressData();         
         // MinValue starting values make the first progress report pass both throttle checks.
         mLastTaskUpdate = DateTime.MinValue;
         mLastTaskPercent = int.MinValue;
         mUpdateInterval = TimeSpan.MinValue;
      }

      public void TemplateDeploymentStarting(OvfImporter importer, string name)
      {
         string mDescription;
         // The VM or vApp creation message is chosen from the parsed package, with the entity name
         // put in its placeholder.
         if (importer.ParseInfo.IsVirtualApp)
         {
            mDescription = VpxClient.Common.Localization.Resource.GetString(
               "vpxClient.ImportBackgroundWork.CreatingVApp");
         }
         else
         {
            mDescription = VpxClient.Common.Localization.Resource.GetString(
               "vpxClient.ImportBackgroundWork.CreatingVM");
         }
         mDescription = string.Format(mDescription, name);

         lock (mProgressData)
         {
            mProgressData.Description = mDescription;
         }
      }

      public void DiskUploadStarting(HttpFileTransporter transporter)
      {
         mFileTransporter = transporter;

         string description = 
            VpxClient.Common.Localization.Resource.GetString(
            "vpxClient.ImportBackgroundWork.ImportingDisks");

         lock (mProgressData)
         {
            mProgressData.Description = description;
            mProgressData.Percent = 0.0f;
            mProgressData.StartTime = DateTime.Now;
         }
         try
         {
            int timeoutSeconds = mFileTransporter.HttpNfcLease.GetInfo().LeaseTimeout;
            // The lease report interval is 90% of the lease timeout: a 300 s timeout gives
            // 300*90/100 = 270 s, the same value used below when the lease info cannot be read.
            timeoutSeconds = timeoutSeconds * 90/100;
            mUpdateInterval = new TimeSpan(0, 0, timeoutSeconds);
         }
         catch
         {
            mUpdateInterval = new TimeSpan(0, 0, 270);
         }
      }

      public void NextFile(HttpFileTransport transport)
      {
         // The disk position and count come from the transporter, and the path comes from this
         // transport.
         string description = transport.OvfReader.GetProgressDescription(mFileTransporter.CurrentDisk, mFileTransporter.DiskCount,
                                                                                                transport.GetFullPath());
         lock (mProgressData)
         {
            mProgressData.Description = description;
         }
      }

      public void DiskCompleted(HttpFileTransport transport)
      {
         // Both public progress methods use the transporter's running byte total for all files,
         // not a count for this transport alone.
         long bytes_uploaded = mFileTransporter.BytesUploaded;
         UpdateProgress(bytes_uploaded);
      }   
      
      public void UpdateProgress(HttpFileTransport transport)
      {
         long bytes_uploaded = mFileTransporter.BytesUploaded;
         UpdateProgress(bytes_uploaded);      
      }

      public void TransportError(HttpFileTransport transport, string format)
      {
         // The transport's own error text becomes the second format argument.
         TransportError(transport, format, transport.ErrorMessage);
      }

      public void TransportError(HttpFileTransport transport, string format, string errorMessage)
      {
         lock (mProgressData)
         {
            mProgressData.State = ProgressForm.State.Failed;
            // Format argument 0 is the file path and argument 1 is the error text.
            mProgressData.Description = string.Format(format, transport.GetFullPath(), errorMessage);
         }
      }

      public void ImportFailed(string exceptionMessage)
      {
         string message = VpxClient.Common.Localization.Resource.GetString(
            "vpxClient.ImportBackgroundWork.ImportFailed");
         message = string.Format(message, exceptionMessage);

         lock (mProgressData)
         {
            mProgressData.State = ProgressForm.State.Failed;
            mProgressData.Description = message;
         }
      }

      public void ImportComplete()
      {
         string message = VpxClient.Common.Localization.Resource.GetString(
            "vpxClient.ImportBackgroundWork.UploadComplete");

         lock (mProgressData)
         {
            mProgressData.State = ProgressForm.State.Finished;
            mProgressData.Description = message;
         }
      }
   
      public bool Cancelled
      {
         get { return mProgressData.Cancelled; }  
      }

      private void UpdateProgress(long complete)
      {
         int taskPercent;
         lock(mProgressData)
         {
            // A zero total shows 100% and returns before any lease report.
            if (mFileTransporter.TotalDownloadSize == 0)
            {
               mProgressData.Percent = 100.0f;
               return;
            }

            // A negative total is treated as an unknown size, shown as -1% and reported to the
            // lease as 0.
            if (mFileTransporter.TotalDownloadSize < 0)
            {
               taskPercent = 0;
               mProgressData.Percent = -1.0f;
            }
            else
            {
               // The division is done in long arithmetic before the float conversion, so 250 of
               // 1000 bytes gives 25000/1000 = 25 and fractions are dropped.
               float progress = (complete * 100) / mFileTransporter.TotalDownloadSize;
               mProgressData.Percent = progress;
               taskPercent = (int)progress;
            }

            DateTime now = DateTime.Now;
            // No lease report is sent within 5 seconds of the previous one.
            if (mLastTaskUpdate.AddSeconds(5) < now)
            {
               if (taskPercent != 0)
               {
                  taskPercent = Math.Max(0, taskPercent);
                  taskPercent = Math.Min(taskPercent, 100);
               }
               // A report is sent when the percent has risen, or when the timeout-derived interval
               // has passed with no change. On the first call, int.MinValue makes the left side
               // true, so the MinValue interval is never added.
               if (mLastTaskPercent < taskPercent  ||  mLastTaskUpdate.Add(mUpdateInterval) < now)
               {
                  mLastTaskUpdate = now;
                  mLastTaskPercent = taskPercent;
                  mFileTransporter.HttpNfcLease.Progress(taskPercent);
               }
            }
         }
      }
   }
}
