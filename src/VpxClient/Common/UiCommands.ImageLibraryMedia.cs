/*
 * Implements the client's image-library media commands: copy to a datastore, download, upload,
 * publish, export a template, edit, delete, deploy and configure storage. Each command first
 * confirms through a dialog or form, then calls an ImageLibraryClient built from the chosen
 * library or starts a server task. Media with an empty VCId are read through their library hrefs.
 * Media with a VCId refer to a datastore file on the VC service whose instance UUID matches it,
 * and are reached through that service's datastores. Transfers run on a delegate through
 * BeginInvoke and report through a ProgressData shown by a ProgressForm; publish and export tasks
 * store their media and library in mTaskTable under the task's Suid for their completion handlers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VpxClient.ImageLibrary;
using VpxClient.Common.Localization;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon;
using Vmomi;
using VpxClient.Common;
using VpxClientCommon.DatastoreBrowserClient;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using System.IO;
using System.Xml;
using VpxClientCommon.WizardFramework;
using VpxClient.Ovf.Import;
using System.Threading;
using VpxClient.Ovf;
using VpxClient.Ovf.Export;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using VpxClient.VMConfig;

namespace VpxClient.Common {
   public partial class UiCommands {

      public static partial class ImageLibrary {
         /// <summary>
         /// Copies library media into a datastore folder of destinationDC, choosing one of two
         /// paths by VCId. With an empty VCId, the copy is a server-side ImportLibraryMedia task
         /// that reads the media's first href using the library's request headers;
         /// taskCompletionHandler is told when that task ends. With a VCId, the media is a
         /// published datastore file, and it is copied only when it belongs to the same VC service
         /// as destinationDC; otherwise a cross-VC error is shown.
         /// </summary>
         static void CopyMediaToDatastore(ViLibrary library, VcService vcService, Media media, 
                                          Vmomi.Datacenter destinationDC, string destinationPath,
                                          TaskMonitor.TaskCompletionHandler taskCompletionHandler) {

            ImageLibraryClient lib = new ImageLibraryClient(library);
            // An empty VCId means the media's content lives behind its library hrefs rather than
            // as a datastore file on a VC service.
            if (string.IsNullOrEmpty(media.VCId)) {
               string warningMessageKey = "ImageLibrary.UICommands.FileOverwriteWarning";
               string warningMessage = Resource.GetString(warningMessageKey);
               string title = Resource.GetString("ImageLibrary.SaveToDatastore.Caption");
               
               // With OKCancel, Button2 is Cancel, so pressing Enter aborts; only an explicit OK
               // lets the copy continue.
               DialogResult userChoice = VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Warning, 
                  MessageBoxButtons.OKCancel, 
                  MessageBoxDefaultButton.Button2,
                  warningMessage, 
                  title, warningMessageKey, DialogResult.OK);

               if(userChoice != DialogResult.OK) {
                  return;
               }
               
               try {
                  // Only Hrefs[0] is passed, so this path needs at least one href. Exceptions
                  // thrown while starting the task are shown here, while the task's own outcome
                  // goes to taskCompletionHandler.
                  Task taskImportLibMedia = vcService.InternalContent.IlManager.ImportLibraryMedia(media.Hrefs[0],
                     null,lib.GetRequestHeaders(), destinationDC, destinationPath, true);
                  TaskMonitor.Watch(taskImportLibMedia, taskCompletionHandler,TaskMonitor.Options.None);
               } catch(Exception ex) {
                  VpxClientCommon.Util.Dialogs.ShowException(ex);
               }
            } else {
               VcService destinationService = destinationDC.Service as VcService;
               
               // The UUID match ignores case, so "AB12-cd" and "ab12-CD" are treated as the same
               // VC service and the copy proceeds.
               if (string.Compare(media.VCId, destinationService.ServiceInstanceContent.About.InstanceUuid, true) == 0) {
                  SavePublishedMediaToDatastore(media, destinationDC, destinationPath);
               } else {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("ImageLibrary.SaveToDatastore.CrossVCCopy"), Resource.GetString("ImageLibrary.SaveToDatastore.Caption"));
               }
            }
         } // copyMediaToDatastore

         /// <summary>
         /// Resolves published media to a datastore and path on the destination's VC service, then
         /// copies that file within the same service using the file-manager copy. If no datastore
         /// is found, or the copy throws, the user sees the DSNoAccess error; a thrown exception is
         /// also traced to the log.
         /// </summary>
         static void SavePublishedMediaToDatastore(Media media, Vmomi.Datacenter destinationDC, string destinationPath) {
            
            // Get the corresponding datastore from the destination service
            string dsPath;
            VcService vcService = destinationDC.Service as VcService;
            // Also fills dsPath with the media's datastore path, which is used as the copy source.
            Vmomi.Datastore datastore = VpxClient.ImageLibrary.Util.GetDatastoreForPublishedMedia(vcService, media, out dsPath);
            
            if (datastore == null) {
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("ImageLibrary.SaveToDatastore.DSNoAccess"), Resource.GetString("ImageLibrary.SaveToDatastore.Caption"));
            } else {
            
               string warningMessageKey = "ImageLibrary.UICommands.FileOverwriteWarning";
               string warningMessage = Resource.GetString(warningMessageKey);
               string title = Resource.GetString("ImageLibrary.SaveToDatastore.Caption");
            
               DialogResult userChoice = VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Warning, MessageBoxButtons.OKCancel,
                                           MessageBoxDefaultButton.Button2, warningMessage, title, warningMessageKey, DialogResult.OK);

               if (userChoice != DialogResult.OK) {
                  return;
               }

               try{
                  // copy from the coresponding datacenter
                  Vmomi.Datacenter sourceDc = vcService.Inventory.DatacenterFor[datastore];

                  // Case-insensitive type check: "vmdk" or "VMDK" media are copied as a VM disk
                  // item, and every other type is copied as a plain file.
                  DatastoreBrowserClipboard.ItemType type = 
                     string.Compare(media.Type, "vmdk", true) == 0 ? DatastoreBrowserClipboard.ItemType.VM_DISK : 
                        DatastoreBrowserClipboard.ItemType.FILE;
                  FileManagerCommands.CopyItem(vcService, sourceDc, dsPath, destinationDC, destinationPath, true,
                     type, DatastoreBrowserClipboard.OperationType.LibraryOp, DatastoreBrowserClipboard.Instance);

               } catch(Exception ex) {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("ImageLibrary.SaveToDatastore.DSNoAccess"), 
                     Resource.GetString("ImageLibrary.SaveToDatastore.Caption"));
                  QuabeVia.Utils.Log.Trace(ex);
               }                  
            }
         }
         /// <summary>
         /// Asks for a local folder and an overwrite confirmation, then downloads. Media with an
         /// empty VCId are fetched from their library hrefs in the background with a progress
         /// window. Media with a VCId are fetched from their source datastore through the library's
         /// service group.
         /// </summary>
         public static void DownloadMedia(ViLibrary library, Media media) {
            VpxClient.VpxDebug.Assert(media.Hrefs.Length > 0);
            
            using(FolderBrowserDialog folderBrowserDlg = new FolderBrowserDialog()) {
               folderBrowserDlg.Description = Resource.GetString("DatastoreBrowserClient.DatastoreBrowserForm.DownloadFile");
               // Cancelling the folder browser ends the command without any further prompt.
               if(DialogResult.OK == folderBrowserDlg.ShowDialog()) {
                  string outputPath = folderBrowserDlg.SelectedPath;
                  string srcVCId = media.VCId;
                  string warningMessageKey = "ImageLibrary.UICommands.FileOverwriteWarning";
                  string warningMessage = Resource.GetString(warningMessageKey);
                  string title = Resource.GetString("DatastoreBrowserClient.ProgressBar.UploadDownloadWarningCaption");

                  DialogResult userChoice = VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Warning, MessageBoxButtons.OKCancel,
                                              MessageBoxDefaultButton.Button2, warningMessage, title, warningMessageKey, DialogResult.OK);
                  if(userChoice != DialogResult.OK) {
                     return;
                  }

                  if(string.IsNullOrEmpty(srcVCId)) {
                     ProgressData pd = new ProgressData();
                     // The form and DoDownload share pd: the worker updates it, and the form
                     // displays it. The form is shown before the worker starts, so early progress
                     // is visible.
                     ProgressForm form = new ProgressForm(pd, "", ProgressForm.Mode.Import);
                     DownloadDelegate d = new DownloadDelegate(DoDownload);
                     AsyncCallback cb = new AsyncCallback(OnAsyncOperationCompleted);
                     form.Show();
                     // BeginInvoke runs DoDownload on a thread-pool thread, so this method returns
                     // while the download continues. The using block then disposes only the folder
                     // dialog.
                     d.BeginInvoke(library, media, outputPath, pd, cb, null);
                  } else {
                     DownloadFromDatastore(library.Service, media, outputPath);
                  }
               }
            }
         }
         
         /// <summary>
         /// Runs off the UI thread. It downloads every href of the media into folderPath, then
         /// marks the shared ProgressData as Finished. Only ILException is caught and shown here.
         /// </summary>
         private static void DoDownload(ViLibrary library, Media media, string folderPath, ProgressData progressData) {
            try {
               ImageLibraryClient lib = new ImageLibraryClient(library);

               lib.DownloadMedia(media.Hrefs, folderPath, progressData);
               progressData.Description = Resource.GetString("Common.UiCommands.DownloadFromLibrary.Finished");
               progressData.State = ProgressForm.State.Finished;
            } catch(ILException exc) {
               VpxClientCommon.Util.Dialogs.ShowException(exc);
            }
         }

         /// <summary>
         /// Finds the VC service that published the media, locates the datastore file there, and
         /// downloads it to selectedPath. Lookup failures end the command with an error dialog and
         /// nothing is downloaded.
         /// </summary>
         private static void DownloadFromDatastore(Service service, Media media, string selectedPath) {
            string srcVCId = media.VCId;
            VpxDebug.Assert(!string.IsNullOrEmpty(srcVCId),"VC_ID custom attribute must be set for all published items from a datastore");

            Service downloadService = null;

            // Only services in the same multi-service group as the library's service are searched.
            // The first service whose instance UUID equals VCId exactly, with case counted, is
            // used.
            MultiServiceGroup group = ServiceManager.MultiServiceGroupFor(service);
            foreach(Service sv in group.ParticipatingServices) {
               if(srcVCId == sv.ServiceInstanceContent.About.InstanceUuid) {
                  // Found the appropriate VC - use this
                  downloadService = sv;
                  break;
               }
            }

            if(downloadService == null) {
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.DownloadPublishedMedia.UnreachableVC"));
               return;
            }

            string dsPath = null;
            // dsPath receives the datastore-relative path of the media file and is passed on as
            // the download source.
            Vmomi.Datastore datastore = VpxClient.ImageLibrary.Util.GetDatastoreForPublishedMedia(downloadService, media, out dsPath);
            if ( datastore == null ) {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.DownloadPublishedMedia.MissingDatastore"));
                  return;
            }
            // An exact, case-sensitive comparison: only a type of "vmdk" is downloaded as a
            // virtual disk.
            bool isVMDK = media.Type == "vmdk";
            VpxClientCommon.UiCommands.ImageLibrary.DownloadDatastoreFile(datastore, dsPath, selectedPath, isVMDK, DatastoreBrowserClipboard.Instance);
         }
         

         /// <summary>
         /// Lets the user pick a local file, describe the media and choose a target library, then
         /// uploads in the background with a progress window. A non-null library is placed in the
         /// form's context data as the preselected choice. The library actually used is whichever
         /// one the form returns.
         /// </summary>
         public static void UploadMedia(Service service,  ViLibrary library) {
            VpxDebug.Assert(service != null);
            using(FormUploadMedia form = new FormUploadMedia()) {
               VimContextImpl context = new VimContextImpl();
               DynamicPropertySetImpl data = new DynamicPropertySetImpl();
               if(library != null) {
                  data.AddProperty(library);
               }
               context.Data = data;
               context.Service = service;
               form.VimContext = context;

               if(DialogResult.OK == form.ShowDialog()) {
                  string file = form.FileName;
                  Media media = form.Media;
                  ViLibrary lib = form.Library;
                  ProgressData pd = new ProgressData();
                  ProgressForm progressForm = new ProgressForm(pd, "", ProgressForm.Mode.Export);
                  UploadDelegate d = new UploadDelegate(DoUploadMedia);
                  AsyncCallback cb = new AsyncCallback(OnAsyncOperationCompleted);
                  progressForm.Show();
                  // DoUploadMedia runs on a thread-pool thread and shares pd with progressForm.
                  // This method returns once the upload has started.
                  d.BeginInvoke(lib, file, media, pd, cb, null);
               }
            }
         }

         // This must be public due to limitations of .NET Windows forms
         public static void DoUploadMedia(ViLibrary lib, string file, Media media, ProgressData progressData) {
            // For media that are not OVF, the size stays -1 and only the chosen file is sent. For
            // OVF, it becomes the sum of the descriptor, the manifest (if any) and every
            // referenced file.
            long archiveSize = -1; // the total OVF package size for a progress indicator
            try {
               List<string> reqfiles = new List<string>();
               reqfiles.Add(file);
               // Determine the archive size from all OVF package files 

               // check if we have an OVF package and need to add its files
               if(media.Type == "ovf") { // OVF
                  // check file size, we don't support big files
                  const long maxSizeMB = 64;
                  FileInfo fi = new FileInfo(file);
                  // Integer division truncates. A descriptor of 64 × Megabyte + (Megabyte − 1)
                  // bytes gives 64 and is accepted, while 65 × Megabyte gives 65 > 64 and is
                  // rejected.
                  if(((fi.Length) / Constants.Megabyte) > maxSizeMB) {
                     VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("VpxClient.OvfImporter.OvfTooLarge"));
                     return;
                  }

                  // need to parse the OVF and get the embedded file list + the archive size
                  string ovfContent = null;
                  using(StreamReader sr = fi.OpenText()) {
                     ovfContent = sr.ReadToEnd();
                  }
                  // A malformed descriptor that raises XmlException is reported by the outer catch
                  // as an invalid OVF descriptor.
                  OvfParser parser = new OvfParser(ovfContent);
                  List<string> ovfFiles = parser.GetAllFilePaths();
                  // Get package base path and its files sizes. The file paths must be relative to the OVF
                  string fbasename = Path.GetFileNameWithoutExtension(file);
                  string dirName = fi.DirectoryName;
                  
                  // The descriptor's own length seeds the total and replaces the -1.
                  archiveSize = fi.Length;
                    
                  // check if manifest exists. An OVF package may or may not have a manifest
                  FileInfo manf = new FileInfo(Path.Combine(dirName, fbasename + ".mf"));
                  if(manf.Exists) {
                     archiveSize += manf.Length;
                     reqfiles.Add(manf.FullName);
                  }

                  foreach(string relativeFilePath in ovfFiles) {
                     // An empty reference makes the whole descriptor invalid and aborts the upload
                     // before anything is sent.
                     if (string.IsNullOrEmpty(relativeFilePath)) {
                        VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.UploadMedia.InvalidOvfDescriptor"));
                        return;
                     }

                     try {
                        string filename = Path.GetFileName(relativeFilePath);
                        // Each reference must be a bare file name in the descriptor's folder.
                        // "disk1.vmdk" passes, but "disks/disk1.vmdk" yields "disk1.vmdk" from
                        // GetFileName, fails the comparison and is rejected. Invalid path
                        // characters make GetFileName throw ArgumentException, which is handled
                        // below.
                        if (filename != relativeFilePath) {
                           VpxClientCommon.Util.Dialogs.ShowError(string.Format(Resource.GetString("Common.UiCommands.UploadMedia.OvfPackageFileNotReferencedByRelativePath"), relativeFilePath));
                           return;
                        }
                     } catch (ArgumentException) {
                        VpxClientCommon.Util.Dialogs.ShowError(string.Format(Resource.GetString("Common.UiCommands.UploadMedia.InvalidFilePath"), relativeFilePath));
                        return;
                     }

                     string packageFilePath = Path.Combine(dirName, relativeFilePath);
                     // The path is queued before the existence check. On a missing file the method
                     // returns and the list is dropped, so no partial package is uploaded.
                     reqfiles.Add(packageFilePath);

                     if (!File.Exists(packageFilePath)) {
                        VpxClientCommon.Util.Dialogs.ShowError(string.Format(Resource.GetString("Common.UiCommands.UploadMedia.FileMissing"), relativeFilePath));
                        return;
                     }

                     FileInfo packageFileInfo = new FileInfo(packageFilePath);
                     archiveSize += packageFileInfo.Length;
                  }
               }

               ImageLibraryClient lc = new ImageLibraryClient(lib);

               bool isInReach = lc.UploadMedia(reqfiles, media, archiveSize, progressData);
               // The progress window is marked Finished once UploadMedia returns, whatever its
               // result.
               progressData.Description = Resource.GetString("Common.UiCommands.UploadToLibrary.Finished");
               progressData.State = ProgressForm.State.Finished;
               if (isInReach) {
                  // If we uploaded to the VC image library then update all open media lists.
                  OnMediaAdded(lib, media);
               }

            } catch (XmlException) {
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.UploadMedia.InvalidOvfDescriptor"));
            } catch (Exception exc) {
               VpxClientCommon.Util.Dialogs.ShowException(exc);
            }
         }

         public static void OnAsyncOperationCompleted(IAsyncResult res) {
         }

         /// <summary>
         /// Opens the edit form for media in the given library. Changes are written back through
         /// UpdateMedia only when the user confirms with OK.
         /// </summary>
         public static void EditMedia(ViLibrary library, Media media) {
            VpxDebug.Assert(null != library, "UiCommands.EditMedia(...): Library is null");
            VpxDebug.Assert(null != media, "UiCommands.EditMedia(...): Media is null");
            DynamicPropertySetImpl data = new DynamicPropertySetImpl();
            VimContextImpl context = new VimContextImpl();
            context.Service = library.Service;
            data.AddProperty(library);
            context.Data = data;
            using(FormEditMedia form = new FormEditMedia(media)) {
               form.VimContext = context;
               if(form.ShowDialog() == DialogResult.OK) {
                  UpdateMedia(library, form.Media);
               }
            }
         }

         /// <summary>
         /// Saves the media to the library, then reads the item back by URL. Observers of the
         /// caller's object are notified with the refreshed copy, so they see the server's state
         /// rather than the local edits. Any failure is shown in a dialog.
         /// </summary>
         public static void UpdateMedia(ViLibrary library, Media media) {
            VpxDebug.Assert(null != library, "UiCommands.UpdateMedia(...): Library is null");
            VpxDebug.Assert(null != media, "UiCommands.UpdateMedia(...): Media is null");
            ImageLibraryClient lib = new ImageLibraryClient(library);
            VpxDebug.Assert(null != lib, "UiCommands.UpdateMedia(...): ImageLibraryClient is null");
            
            try {
               lib.UpdateMedia(media);
               Media m = lib.GetItemInfo(media.URL);                  
               media.NotifyUpdateObservers(m);
            } catch(Exception exc) {
               VpxClientCommon.Util.Dialogs.ShowException(exc);
            }
         }

         /// <summary>
         /// Returns true only when the user answered Yes and the library delete completed. The wait
         /// cursor is restored in finally even when the delete throws. Only ILException is caught
         /// here.
         /// </summary>
         public static bool DeleteMedia(ViLibrary library, Media media) {
            bool isDeleted = false;
            if (DialogResult.Yes == VpxClientCommon.Util.Dialogs.ShowYesNoQs(Resource.GetString("vpxClient.ImageLibrary.MediaList.DeleteWarning"),Resource.GetString("vpxClient.ImageLibrary.MediaList.ConfirmDelete"))) {
               Cursor.Current = Cursors.WaitCursor;
               
               ImageLibraryClient lib = new ImageLibraryClient(library);
               
               try {
                  lib.DeleteMedia(media);
                  isDeleted = true;
               } catch (ILException exc) {
                  VpxClientCommon.Util.Dialogs.ShowException(exc);
               } finally {
                  Cursor.Current = Cursors.Default;
               }
            }
            return isDeleted;
         }

         // publish a datastore file for the currently connected library
         public static void PublishMedia(Vmomi.Datastore srcDs, string srcPath, Vmomi.Host.DatastoreBrowser.FileInfo fileInfo) {
            // The cast fails with an exception if the datastore does not belong to a VcService.
            VcService service = (VcService)srcDs.Service;
            VpxDebug.Assert(null != service);

            // get the src directory
            string srcDirPath = srcPath.Remove(0, srcPath.LastIndexOf(']')+1);
            srcDirPath = srcDirPath.Remove(srcDirPath.LastIndexOf('/') + 1).Trim();
            
            Media media = new Media();
            // The media type comes from the browser's file-info subtype. Any other subtype only
            // triggers the assertion and leaves Type unset.
            if(fileInfo is Vmomi.Host.DatastoreBrowser.FloppyImageInfo) {
               media.Type = ImageLibraryManager.MediaType.floppy.ToString();
            } else if(fileInfo is Vmomi.Host.DatastoreBrowser.IsoImageInfo) {
               media.Type = ImageLibraryManager.MediaType.iso.ToString();
            } else if(fileInfo is Vmomi.Host.DatastoreBrowser.VmDiskInfo) {
               media.Type = ImageLibraryManager.MediaType.vmdk.ToString();
            } else {
               VpxDebug.Assert(false, "Publish to Image Library is not supported for this file type.");
            }

            // media name
            int nameStart = srcPath.LastIndexOf('/') + 1;
            if (nameStart == 0) {
               nameStart = srcPath.LastIndexOf(']') + 1;
            }
            int nameEnd = srcPath.LastIndexOf('.');
            // if no '.' or if the dot is at a position before nameStart then the name ends at the end
            if (nameEnd > 0 && (nameEnd-nameStart) > 0) {
               media.Name = srcPath.Substring(nameStart, nameEnd - nameStart);
            } else {
               media.Name = srcPath.Substring(nameStart);
            }

            // The form is preloaded with the derived media and source path; the user chooses the
            // target library and may change the media fields.
            using(FormUploadMedia form = new FormUploadMedia(media)) {
               form.FileName = srcPath;
               form.Text = Resource.GetString("vpxClient.ImageLibrary.PublishMedia.Title");
               VimContextImpl context = new VimContextImpl();
               context.Service = srcDs.Service;
               form.VimContext = context;

               if(DialogResult.OK == form.ShowDialog()) {
                  media = form.Media;
                  ViLibrary lib = form.Library;
                  ImageLibraryClient lc = new ImageLibraryClient(lib);
                  try {
                     // The four source attributes are registered on the target library before
                     // their values are set. If registering fails, publishing stops before any
                     // task is started.
                     lc.AddCustomAttr("ds_id");
                     lc.AddCustomAttr("ds_path");
                     lc.AddCustomAttr("vc_id");
                     lc.AddCustomAttr("vc_name");
                  } catch (ILException exc) {
                     VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.PublishToLibrary.Unknown"), Resource.GetString("Common.UiCommands.PublishToLibrary.Caption"));
                     QuabeVia.Utils.Log.Trace("Error adding custom attributes to the library", exc);
                     return;
                  }
                  ImageLibraryManager.MediaInfo minfo = media.GetMediaInfo();

                  // add vcenter database identification as custom attributes
                  Vmomi.KeyValueArray customInfo = new Vmomi.KeyValueArray();

                  // These values record where the file came from: the datastore URL, its
                  // directory, the VC service's instance UUID and its host name. vc_id carries the
                  // same kind of UUID that the copy and download paths compare VCId against.
                  Vmomi.KeyValue kv = new Vmomi.KeyValue();
                  kv.Key = "ds_id";
                  kv.Value = srcDs.GetSummary().Url;
                  customInfo.Append(kv);

                  kv = new Vmomi.KeyValue();
                  kv.Key = "ds_path";
                  kv.Value = srcDirPath;
                  customInfo.Append(kv);

                  kv = new Vmomi.KeyValue();
                  kv.Key = "vc_id";
                  kv.Value = ((VcService)((ManagedObject)srcDs).Service).ServiceInstanceContent.About.InstanceUuid;
                  customInfo.Append(kv);
                  
                  kv = new Vmomi.KeyValue();
                  kv.Key = "vc_name";
                  kv.Value = ((ManagedObject)srcDs).Service.ConnectionInfo.Url.Host;
                  customInfo.Append(kv);

                  minfo.Custom = customInfo;

                  // The publish runs as a server task on the VC service that owns the source
                  // datastore. It is addressed by that datastore's datacenter and the full source
                  // path, and the target library is identified by its Key.
                  Task task = service.InternalContent.IlManager.PublishMediaToLibrary(
                     ((ManagedObject)srcDs).Service.Inventory.DatacenterFor[srcDs], srcPath, lib.Key, minfo, lc.GetRequestHeaders());

                  // Store the object used - if we need to get media url and add it to the library.
                  mTaskTable.Add(task.Suid, new object[] { media, lib });

                  // OnPublishMediaCompletion is called when the task ends. It is the consumer of
                  // the mTaskTable entry stored under this task's Suid.
                  TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(OnPublishMediaCompletion), 
                     TaskMonitor.Options.None);
               }
            }
         }

         // export an vm or vapp ovf for the appropriate library
         public static void UploadTemplateToLibrary(ManagedEntity entity) {
            string entityName = null;
            if(entity is Vmomi.VirtualMachine) {
               entityName = ((Vmomi.VirtualMachine)entity).GetName();
            } else if(entity is Vmomi.VirtualApp) {
               entityName = ((Vmomi.VirtualApp)entity).GetName();
            } else {
               return;
            }

            Media media = new Media();
            media.Name = entityName;
            media.Type = "ovf";
            
            using(FormUploadMedia form = new FormUploadMedia(media)) {
               VimContextImpl context = new VimContextImpl();
               context.Service = entity.Service;
               form.VimContext = context;

               if(DialogResult.OK == form.ShowDialog()) {
                  Media templ = form.Media;
                  ImageLibraryClient lc = new ImageLibraryClient(form.Library);
                  string url = lc.GetUploadUrl();
                  ImageLibraryManager.MediaInfo minfo = templ.GetMediaInfo();
                  Vmomi.KeyValueArray headers = lc.GetRequestHeaders();
                  // The request headers from the library client go with the export, so the server
                  // can write to the library URL directly.
                  Task exportOvfTask = entity.Service.ServiceInstanceContent.OvfManager.ExportOvfToUrl(
                     entity, url, headers, null);

                  // Store the object used - if we need to get media url and add it to the library.
                  mTaskTable.Add(exportOvfTask.Suid, new object[] { templ, form.Library });

                  TaskMonitor.Watch(exportOvfTask, new TaskMonitor.TaskCompletionHandler(OnUploadOvfToUrlCompleted), 
                     TaskMonitor.Options.None);
               }
            }
         }

         /// <summary>
         /// Retrieves and removes the media and library stored under the finished task's Suid. The
         /// entry is removed whether the task succeeded or failed. On success, the task result is
         /// taken as the list of uploaded file URLs.
         /// </summary>
         static void OnUploadOvfToUrlCompleted(TaskMonitor tm) {
            TaskInfo taskInfo = tm.TaskInfo;
            Media media = null;
            ViLibrary library = null;
            object[] host = mTaskTable[taskInfo.Task.Suid] as object[];
            mTaskTable.Remove(taskInfo.Task.Suid);

            // Entries are matched by type rather than position, so the order of the stored array
            // does not matter.
            foreach( object item in host ) {
               if( item is Media ) {
                  media = item as Media;
               } else if( item is ViLibrary ) {
                  library = item as ViLibrary;
               }
            }

            // get the returned url
            if(taskInfo.State_ != TaskInfo.State.error) {
               QuabeVia.StringArray ret = taskInfo.Result as QuabeVia.StringArray;
               VpxDebug.Assert(ret.Count > 0);

               // The URLs returned by the export become the media's hrefs before the media is
               // published, so the library entry points at the uploaded files.
               media.Hrefs = (string[]) ret.ToArray();

               // Add to library
               ImageLibraryClient lib = new ImageLibraryClient(library);
               try {
                  // If publishing fails, the error names the failure message and OnMediaAdded is
                  // skipped, so open media lists are not updated.
                  lib.PublishMedia(media);
               } catch(ILException ilE) {
                  VpxClientCommon.Util.Dialogs.ShowError(string.Format(Resource.GetString("Common.UiCommands.UploadTemplateToLibrary.PublishFailed"), ilE.Message),
                     Resource.GetString("Common.UiCommands.UploadTemplateToLibrary.Caption"));
                  return;
               }
               // If we uploaded to the VC image library then update all open media lists.
               OnMediaAdded(library, media);
            }
         }

         /// <summary>
         /// Deploys an OVF template from a library. It finds the descriptor href, downloads the
         /// descriptor and parses it, and aborts if parsing produced any warnings. Otherwise it
         /// runs the deployment wizard, then asks the chosen VC service's OvfManager to import from
         /// that URL with the wizard's answers. Any exception is shown in a dialog.
         /// </summary>
         public static void DeployFromOvfTemplate(Media ovfTemplate, ViLibrary library) {
            VpxDebug.Assert(null != ovfTemplate && null != library, "None of parameters can be null");
            try {
               string ovfHref = null;
               List<MethodFault> warningMessages = null;
               ImageLibraryClient lib = null;
               OvfManager ovfManager = null;
               OvfImporter importer = null;
               string locale = null;
               
               using(HourglassCursor hc = new HourglassCursor()) {
                  ovfHref = ovfTemplate.Hrefs[0];
                  // The first href is the default, and the last href ending in "ovf" (case
                  // ignored) replaces it. For hrefs [".../disk1.vmdk", ".../app.ovf"], app.ovf is
                  // chosen.
                  foreach(string href in ovfTemplate.Hrefs) {
                     if(href.EndsWith("ovf", StringComparison.OrdinalIgnoreCase)) {
                        ovfHref = href;
                     }
                  }
                  VpxDebug.Assert(!string.IsNullOrEmpty(ovfHref));

                  lib = new ImageLibraryClient(library);

                  ovfManager = library.Service.ServiceInstanceContent.OvfManager;
                  OvfUrlReader rdr = new OvfUrlReader(ovfHref, lib.GetRequestHeaders());
                  importer = new OvfImporter(rdr);
                  // The same culture tag is used both for parsing here and for the import spec
                  // later, so the descriptor is read and deployed in one language.
                  locale = Thread.CurrentThread.CurrentCulture.IetfLanguageTag;
                  importer.ParseDescriptor(lib.DownloadToStream(ovfHref), locale, out warningMessages);
               }

               // warningMessages is filled by ParseDescriptor. Any entry at all stops the
               // deployment after the messages are listed.
               if (warningMessages.Count > 0) {
                  ShowMultipleMessages.ShowOvfImportParseErrors(warningMessages, null, library.Service);
                  return;
               }
               
               NWz deployOvfWizard = new NWz(ovfTemplate);
               deployOvfWizard.OvfImporter = importer;
               VimContextImpl context = new VimContextImpl();
               context.Service = library.Service;
               deployOvfWizard.VimContext = context;
               // Run returns false when the wizard is not finished, in which case nothing is
               // imported.
               bool isFinished = deployOvfWizard.Run(Globals.TheApp);

               if(isFinished) {
                  OvfManager.CreateImportSpecParams importSpecParams = new OvfManager.CreateImportSpecParams();
                  importSpecParams.EntityName = deployOvfWizard.OutConfig.Name; 
                  importSpecParams.DeploymentOption = deployOvfWizard.DeploymentOption;
                  importSpecParams.HostSystem = deployOvfWizard.DetermineHost();
                  importSpecParams.IpAllocationPolicy = deployOvfWizard.ImportIpAllocationPolicy;
                  importSpecParams.IpProtocol = deployOvfWizard.ImportIpProtocol;
                  importSpecParams.Locale = locale;
                  importSpecParams.NetworkMapping = deployOvfWizard.ImportNetworkMapping;
                  importSpecParams.PropertyMapping = deployOvfWizard.ImportPropertyValues;

                  // The OvfManager is taken again from the wizard's context service, because the
                  // import goes to the service selected in the wizard, which need not be the
                  // library's service.
                  ovfManager = deployOvfWizard.VimContext.Service.ServiceInstanceContent.OvfManager;
                  ovfManager.ImportOvfAtUrl(ovfHref, importSpecParams, 
                     deployOvfWizard.OutFolder, deployOvfWizard.OutResPool, (Vmomi.Datastore)deployOvfWizard.OutDatastore.Entity, 
                     lib.GetRequestHeaders(), null);
               }
            } catch (Exception exc) {
               VpxClientCommon.Util.Dialogs.ShowException(exc);
            }
         }

         /// <summary>
         /// Opens the storage configuration dialog for the given library, passing the library's
         /// service and the library itself through the form's context.
         /// </summary>
         public static void ConfigureLibraryStorage(ViLibrary library) {
            using (VpxClient.ImageLibrary.Config.FormConfigStorage formConfigStorage = new VpxClient.ImageLibrary.Config.FormConfigStorage()) {
               DynamicPropertySetImpl data = new DynamicPropertySetImpl();
               VimContextImpl context = new VimContextImpl();
               context.Service = library.Service;
               data.AddProperty(library);
               context.Data = data;
               formConfigStorage.VimContext = context;

               formConfigStorage.ShowDialog();
            }
         }
      }
   }
}
