using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using VmomiSupport;

namespace VpxClient.Ovf.Export
{
   /// <summary>
   /// Exports one virtual machine or vApp on a background thread, reporting through
   /// ExportProgress: takes the entity's export lease, downloads each of its files into the
   /// writer of the chosen format, has the server describe the entity with those files, writes
   /// the descriptor and the manifest, and completes the lease. A failure or a cancel aborts the
   /// lease and removes what was written.
   /// </summary>
   public class ExportBackgroundWork
   {
      private ManagedEntity mEntity;
      private string mName;
      private string mDescription;
      private bool mIncludeImageFiles;
      private AbstractOvfWriter mWriter;
      private ExportProgress mProgress;
      private Thread mThread;

      public ExportBackgroundWork(ManagedEntity entity, string name, string description, string directory,
                                  ExportFormat format, bool includeImageFiles)
      {
         mEntity = entity;
         mName = name;
         mDescription = description;
         mIncludeImageFiles = includeImageFiles;
         mWriter = format == ExportFormat.Ova ? (AbstractOvfWriter)new OvaWriter(entity, name, directory)
                                                : new OvfWriter(entity, name, directory);
         mProgress = new ExportProgress();
      }

      public ProgressData ProgressData
      {
         get { return mProgress.ProgressData; }
      }

      /// <summary>
      /// Starts the export's thread (in the caller's cultures, so that its texts read as the
      /// window's).
      /// </summary>
      public void Start()
      {
         mThread = new Thread(new ThreadStart(DoExport));
         mThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
         mThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
         mThread.IsBackground = true;
         mThread.Start();
      }

      private void DoExport()
      {
         HttpNfcLease lease = null;
         try
         {
            mProgress.ExportStarting(mName);
            string error;
            if (!mWriter.PrepareDirectory(out error))
            {
               mProgress.ExportFailed(error, mEntity);
               return;
            }

            lease = mEntity is VirtualApp ? ((VirtualApp)mEntity).ExportVApp() : ((VirtualMachine)mEntity).ExportVm();
            OvfUtils.WaitForLeaseCreation(lease);
            if (lease.GetState() != HttpNfcLease.State.ready)
            {
               MethodFault fault = lease.GetError();
               lease = null;
               mWriter.Abort();
               mProgress.ExportFailed(fault != null ? fault.Message : string.Empty, mEntity);
               return;
            }
            HttpNfcLease.Info info = lease.GetInfo();
            mProgress.SetLease(lease, info);

            List<HttpNfcLease.DeviceUrl> devices = new List<HttpNfcLease.DeviceUrl>();
            long total = 0;
            if (info.DeviceUrl != null)
            {
               foreach (HttpNfcLease.DeviceUrl device in info.DeviceUrl)
               {
                  devices.Add(device);
                  total += device.FileSize ?? 0;
               }
            }

            // The files' names, and a first descriptor of them (sizes as the lease gives them)
            // that fixes their order in the package.
            OvfManager.OvfFileArray ovfFiles = new OvfManager.OvfFileArray();
            List<string> urls = new List<string>();
            for (int i = 0; i < devices.Count; i++)
            {
               HttpNfcLease.DeviceUrl device = devices[i];
               string url = OvfUtils.NormalizeDeviceUrl(mEntity.Service as VcService, device.Url);
               urls.Add(url);
               OvfManager.OvfFile ovfFile = new OvfManager.OvfFile();
               ovfFile.DeviceId = device.Key;
               ovfFile.Path = OvfExportUtils.GetDiskFileName(mName, i + 1, device.Disk == true, url);
               ovfFile.Size = device.FileSize ?? 0;
               ovfFiles.Append(ovfFile);
            }
            mWriter.WriteFirstOvf(new OvfParser(CreateDescriptor(ovfFiles)));

            long position = 0;
            for (int i = 0; i < devices.Count; i++)
            {
               mProgress.StartExportingItem(mWriter.GetProgressDescription(i + 1, devices.Count, urls[i]));
               ovfFiles[i].Size = Download(devices[i], urls[i], ovfFiles[i].Path, ref position, total);
               if (mProgress.Cancelled)
               {
                  lease.Abort((MethodFault)null);
                  lease = null;
                  mWriter.Dispose();
                  mWriter.Abort();
                  return;
               }
            }
            mWriter.WriteFinalOvf(CreateDescriptor(ovfFiles));
            mWriter.WriteManifest();
            mWriter.Dispose();

            lease.Complete();
            lease = null;
            mProgress.ExportComplete();
         }
         catch (Exception e)
         {
            Log.Trace(e);
            if (lease != null)
            {
               try
               {
                  lease.Abort(e as MethodFault);
               }
               catch (Exception)
               {
               }
            }
            mWriter.Dispose();
            mWriter.Abort();
            mProgress.ExportFailed(e.Message, mEntity);
         }
      }

      /// <summary>
      /// The server's descriptor of the entity with the files given.
      /// </summary>
      private string CreateDescriptor(OvfManager.OvfFileArray ovfFiles)
      {
         OvfManager.CreateDescriptorParams cdp = new OvfManager.CreateDescriptorParams();
         cdp.OvfFiles = ovfFiles;
         cdp.Name = mName;
         cdp.Description = mDescription;
         cdp.IncludeImageFiles = mIncludeImageFiles;
         OvfManager.CreateDescriptorResult result =
            mEntity.Service.ServiceInstanceContent.OvfManager.CreateDescriptor(mEntity, cdp);
         if (result.Error != null && result.Error.Count > 0)
         {
            throw result.Error[0];
         }
         return result.OvfDescriptor;
      }

      /// <summary>
      /// Downloads the device's file from url into the writer's file fileName; position counts
      /// the bytes of all files so far (out of total) for the progress. Returns the file's size;
      /// stops early on a cancel.
      /// </summary>
      private long Download(HttpNfcLease.DeviceUrl device, string url, string fileName, ref long position, long total)
      {
         using (new HttpNfcAccepter.ConnectionInfo(url, device.SslThumbprint, device.TargetId, device.DatastoreKey))
         {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            // The transfer belongs to the session that holds the lease.
            Cookie cookie = mEntity.Service.SessionCookie;
            if (cookie != null)
            {
               request.Headers[HttpRequestHeader.Cookie] = cookie.Name + "=" + cookie.Value;
            }
            using (WebResponse response = request.GetResponse())
            using (Stream input = response.GetResponseStream())
            {
               string progressName;
               Stream output = mWriter.BeginWriteFile(fileName, out progressName);
               byte[] buffer = new byte[65536];
               long size = 0;
               int read;
               while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
               {
                  if (mProgress.Cancelled)
                  {
                     break;
                  }
                  output.Write(buffer, 0, read);
                  size += read;
                  position += read;
                  if (total > 0)
                  {
                     mProgress.UpdateExportProgress(Math.Min(position, total), total);
                  }
               }
               mWriter.EndWriteFile(fileName);
               return size;
            }
         }
      }
   }
}
