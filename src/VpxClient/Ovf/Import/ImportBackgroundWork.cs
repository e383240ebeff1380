/*
 * Runs an OVF import on its own background thread, started by the constructor, and reports its
 * state through an ImportProgress whose ProgressData a caller can poll. DoImport has the importer
 * create the entity and return a lease-backed file transporter, then takes the file transports one
 * by one and passes each to UploadFile, which streams it step by step. Both loops check the shared
 * mAborted flag between steps. After every file succeeds, the code records the leased entity,
 * completes the transporter, marks progress finished and may power the entity on. Failures leave
 * the progress in a failed state and abort the transporter or lease when one exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Ovf.Import;
using VpxClientCommon.Util;
using Vmomi;
using Vmomi.Fault;

namespace VpxClient.Ovf.Import
{
   internal class ImportBackgroundWork
   {
      private OvfImporter mOvfImporter;
      private ImportProgress mProgress;
      private string mName;
      private System.Threading.Thread mThread;
      /// <summary>
      /// The cancel handler sets this on the cancelling thread, and the worker reads it between
      /// files and between upload steps.
      /// </summary>
      private bool mAborted;
      /// <summary>
      /// Read from the lease info once all disks are uploaded; it stays null if the import stops
      /// earlier.
      /// </summary>
      private ManagedEntity mUploadedEntity;

      public ProgressData ProgressData
      {
         get
         {
            return mProgress.ProgressData;
         }
      }     

      public ManagedEntity UploadedEntity
      {
         get { return mUploadedEntity; }
      }

      public ImportBackgroundWork(OvfImporter ovfImporter, string name)
      {
         mOvfImporter = ovfImporter; 
         mProgress = new ImportProgress();        
         mName = name;
         mThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoImport));
         // The worker takes the creating thread's cultures so the localized progress strings it
         // formats match the UI language.
         mThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
         mThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
         mThread.IsBackground = true;
         // Start comes last, so every field that DoImport reads is already assigned when the
         // thread begins.
         mThread.Start();
      }

      private void DoImport()
      {
         string msg = VpxClient.Common.Localization.Resource.GetString(
             "vpxClient.ProgressForm.ImportDescription");
         string.Format(msg, mName);

         HttpFileTransporter fileTransporter = null;
         try
         {
            // Creation of the virtual machine and getting the HttpNfcLease
            mProgress.TemplateDeploymentStarting(mOvfImporter, mName);
            List<string> warnings, errors;
            fileTransporter = mOvfImporter.ImportEntity(mProgress.ProgressData, out errors, out warnings);
            // Only the first error reaches the progress text, and the thread ends here with no
            // transporter to abort.
            if (errors.Count > 0)
            {
               mProgress.ImportFailed(errors[0]);
               return;
            }

            VpxDebug.Assert(fileTransporter != null);


            ProgressData progressData = mProgress.ProgressData;

            // Cancelling sets the flag and then blocks the cancelling thread until the worker
            // thread has exited.
            progressData.OnCancel += delegate(object sender, EventArgs e)
            {
               mAborted = true;
               mThread.Join();
            };

            // The using block disposes the transporter on every exit from the upload phase,
            // including the early returns.
            using (HttpFileTransporter transporter = fileTransporter)
            {
               mProgress.DiskUploadStarting(fileTransporter);

               // Uploading the disks
               HttpFileTransport transport;
               // A null result means no files remain to upload.
               while ((transport = fileTransporter.GetNextFileTransport()) != null)
               {
                  if (mAborted)
                  {
                     // A cancel aborts with a null fault, while the failure paths pass an
                     // OvfImportFailed fault.
                     fileTransporter.Abort(null);
                     return;
                  }
                  // When UploadFile returns false it has already aborted the transporter and
                  // reported the outcome.
                  if (!UploadFile(transport, fileTransporter))
                  {
                     return;
                  }
               }

               mOvfImporter.DisksTransferred();
               try
               {
                  // If reading the lease info throws, the finally still completes the transporter
                  // and marks progress finished before the exception reaches the catch blocks
                  // below.
                  mUploadedEntity = fileTransporter.HttpNfcLease.GetInfo().Entity;
               }
               finally
               {
                  fileTransporter.Complete();
                  mProgress.ImportComplete();
               }

               // Power-on runs only after progress is marked finished; any entity that is not a
               // VirtualMachine is cast to VirtualApp.
               if (mOvfImporter.AutomaticPowerOn)
               {
                  if (mUploadedEntity is VirtualMachine)
                  {
                     VirtualMachine vm = (VirtualMachine)mUploadedEntity;
                     VpxClient.Common.UiCommands.VirtualMachine.PowerOn(vm);
                  }
                  else
                  {
                     VpxDebug.Assert(mUploadedEntity is VirtualApp);
                     VirtualApp vapp = (VirtualApp)mUploadedEntity;
                     VpxClient.Common.UiCommands.VirtualApp.PowerOn(vapp);

                  }
               }
            }
         }
         catch (MethodFault ex)
         {
            // Without a transporter or a lease there is nothing to abort.
            if (fileTransporter == null || fileTransporter.HttpNfcLease == null)
            {
               mProgress.ImportFailed(ex.Message);
               return;
            }
            HttpNfcLease lease = fileTransporter.HttpNfcLease;
            MethodFault fault = ex;
            // A lease already in the error state supplies its own fault for the message and is not
            // aborted again; otherwise the lease is aborted with the caught fault, and any fault
            // from that abort is ignored.
            if (lease.GetState() == HttpNfcLease.State.error)
            {
               fault = lease.GetError();
            }
            else
            {
               try
               {
                  lease.Abort(fault);
               }
               catch (MethodFault)
               {
               }
            }

            mProgress.ImportFailed(fault.Message);
         }
         catch (Exception ex)
         {
            // Other exceptions are reported first, then the transporter is aborted if the importer
            // got far enough to return one.
            mProgress.ImportFailed(ex.Message);
            if (fileTransporter != null)
            {
               fileTransporter.Abort(new OvfImportFailed(""));
            }
         }
      }

      /// <summary>
      /// Uploads one file and returns true only when its final status is Done. Every other outcome
      /// aborts the whole transporter (with a null fault on cancel) and returns false so DoImport
      /// stops, except the unexpected-status branch, which returns false without aborting.
      /// </summary>
      private bool UploadFile(HttpFileTransport transport, HttpFileTransporter fileTransporter)
      {
         // The transport is disposed on every return path, including after the explicit Close on
         // success.
         using (transport)
         {
            mProgress.NextFile(transport);
            try
            {
               transport.Open();
            }
            catch (Exception ex)
            {
               Log.Trace(ex);
               fileTransporter.Abort(new OvfImportFailed(""));
               mProgress.TransportError(transport,
                  VpxClient.Common.Localization.Resource.GetString(
                     "vpxClient.ImportBackgroundWork.OpenFileError"), ex.Message);
               return false;
            }

            // Each Iterate call moves the transfer one step, and progress is pushed to
            // ImportProgress between steps.
            HttpFileTransport.IterateStatus status = transport.Iterate();
            while (status == HttpFileTransport.IterateStatus.MoreToRead)
            {
               if (mAborted)
               {
                  fileTransporter.Abort(null);
                  return false;
               }
               mProgress.UpdateProgress(transport);
               status = transport.Iterate();
            }
            switch (status)
            {
               case HttpFileTransport.IterateStatus.Done:
                  mProgress.DiskCompleted(transport);
                  transport.Close();
                  return true;
               case HttpFileTransport.IterateStatus.ReadError:
                  fileTransporter.Abort(new OvfImportFailed(""));
                  mProgress.TransportError(transport,
                     VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.ImportBackgroundWork.ReadError"));
                  return false;
               case HttpFileTransport.IterateStatus.WriteError:
                  fileTransporter.Abort(new OvfImportFailed(""));
                  mProgress.TransportError(transport,
                     VpxClient.Common.Localization.Resource.GetString(
                        "vpxClient.ImportBackgroundWork.WriteError"));
                  return false;
               default:
                  // A status other than Done, ReadError or WriteError is unexpected.
                  VpxDebug.Assert(false);
                  return false;
            }
         }
      }
   }
}
