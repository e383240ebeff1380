using System;
using System.Threading;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.ImageLibrary;
using VpxClient.ImageLibrary.Config;
using VpxClientCommon.Util;

namespace VpxClient.Common
{
   public partial class UiCommands
   {
      /// <summary>
      /// This class contains a set of wrapper methods around the ImageLibrary API that provides
      /// end-to-end functionality and standardizes UI-centric error-handling.
      /// </summary>
      static public partial class ImageLibrary
      {
         static public event AddMediaEventHandler MediaAdded;
         
         // Raises the MediaAdded event.
         public static void OnMediaAdded(ViLibrary library, Media media)
         {
            if (MediaAdded != null)
            {
               MediaAdded(library, media);
            }
         }
         
         /// <summary>
         /// This is a convenience method that walks the UI pipe through the process of adding
         /// an image library.  It runs the FormAddLibrary dialog and then registers the
         /// library with the server
         /// </summary>
         /// <param name="service">The service for the server the library will live on</param>
         static public void AddLibrary(Service service)
         {
            // A direct cast throws on a non-VcService, so the assert only catches null.
            VcService service14 = (VcService)service;
            VpxDebug.Assert(null != service14);

            if (!LibraryManager.Instance.ILServiceAvailable)
            {
               return;
            }

            using (FormAddLibrary dialog = new FormAddLibrary())
            {
               if (DialogResult.OK == dialog.ShowDialog())
               {
                  try
                  {
                     // The null third argument leaves that option unset.
                     service14.InternalContent.IlManager.AddLibrary(dialog.LibraryRegistrationInfo.Url, dialog.LibraryRegistrationInfo.Name, null);
                  }
                  catch (Exception e)
                  {
                     Dialogs.ShowException(e);
                     return;
                  }
                  // Manually kick off a poll to ensure we are not waiting for the next
                  // poll cycle to get our update
                  Poller.GetInstance(service14).Refresh();
               }
            }
         }

         /// <summary>
         /// This method walks through the process of removing an image library after asking
         /// the user for confirmation.
         /// </summary>
         static public void RemoveLibrary(ViLibrary library)
         {
            VcService service14 = (VcService)library.Service;
            VpxDebug.Assert(null != service14);

            if (!LibraryManager.Instance.LibraryAvailable)
            {
               return;
            }
            
            // Prompt for confirmation
            if (DialogResult.Yes == Dialogs.ShowYesNoQs(Resource.GetString("Common.UiCommands.RemoveLibrary.DeleteWarning"), Resource.GetString("Common.UiCommands.RemoveLibrary.Caption")))
            {
               try
               {
                  // Removal runs as a task, and OnTaskCreated receives the invocation result.
                  service14.InternalContent.IlManager.RemoveLibrary(library.Key, new MethodInvocationReturnHandler(OnTaskCreated));
               }
               catch (Exception e)
               {
                  Dialogs.ShowException(e);
                  return;
               }
               // Manually kick off a poll to ensure we are not waiting for the next
               // poll cycle to get our update
               Poller.GetInstance(service14).Refresh();
            }
         }

        /// <summary>
        /// This method copies a media file from a datastore to an image library.  It displays the
        /// Export To Image Library dialog allowing the user to select the target library.
        /// </summary>
        /// <param name="srcDs">The source datastore</param>
        /// <param name="srcPath">Full path to the media file on the source datastore</param>
        /// <param name="fileInfo">Information object describing file type. Determines
        /// the media type passed to the ImageLibraryManager.ExportMediaToLibrary()
        /// API
        /// </param>
        static public void ExportMediaToLibrary(Vmomi.Datastore srcDs, string srcPath, Vmomi.Host.DatastoreBrowser.FileInfo fileInfo)
        {
           VcService service = (VcService)srcDs.Service;
           VpxDebug.Assert(null != service);

           Media media = new Media();
           if (fileInfo is Vmomi.Host.DatastoreBrowser.FloppyImageInfo)
           {
              media.Type = Vmomi.ImageLibraryManager.MediaType.floppy.ToString();
           }
           else if (fileInfo is Vmomi.Host.DatastoreBrowser.IsoImageInfo)
            {
               media.Type = Vmomi.ImageLibraryManager.MediaType.iso.ToString();
            }
            else if (fileInfo is Vmomi.Host.DatastoreBrowser.VmDiskInfo)
            {
               media.Type = Vmomi.ImageLibraryManager.MediaType.vmdk.ToString();
            }
            else
            {
               // For an unsupported type the assert fires only in debug builds. Otherwise
               // media.Type stays unset and the export goes ahead.
               VpxDebug.Assert(false, "Export to Image Library is not supported for this file type.");
            }

            // Set the media name to the default value and extension stripped out (for filename)
            int first = srcPath.LastIndexOf('/') + 1;
            if (first == 0)
            {
               first = srcPath.LastIndexOf(']') + 1;
            }
            int last = srcPath.LastIndexOf('.');
            // Without a dot after the start of the name, the whole remainder is kept.
            if (last > 0 && (last - first) > 0)
            {
               media.Name = srcPath.Substring(first, last - first);
            }
            else
            {
               media.Name = srcPath.Substring(first);
            }

            // Launch the dialog used to setup the upload configuration
            using (FormUploadMedia dialog = new FormUploadMedia(media))
            {
               dialog.FileName = srcPath;
               dialog.Text = Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Caption");
               VimContextImpl context = new VimContextImpl();
               context.Service = srcDs.Service;
               dialog.VimContext = context;
               if (DialogResult.OK == dialog.ShowDialog())
               {
                  media = dialog.Media;
                  ViLibrary targetLibrary = dialog.Library;
                  Vmomi.ImageLibraryManager.MediaInfo mi = media.GetMediaInfo();

                  ImageLibraryClient ilClient = new ImageLibraryClient(targetLibrary);
                  Task task = service.InternalContent.IlManager.ExportMediaToLibrary(
                     srcDs.Service.Inventory.DatacenterFor[srcDs], 
                     srcPath, 
                     targetLibrary.Key, 
                     mi, 
                     ilClient.GetRequestHeaders());

                  // The media and library are stored by task id so the completion handler can find
                  // what was exported.
                  mTaskTable.Add(task.Suid, new object[] { media, targetLibrary });
                  VpxClientCommon.TaskMonitor.Watch(task, OnExportMediaToLibraryCompletion, VpxClientCommon.TaskMonitor.Options.None);
               }
            }
         }

         /// <summary>
         /// This method copies a media object from a library to the root of a selected datastore
         /// folder.  It displays a folder selection UI that allows users to pick the destination
         /// datastore folder.
         /// </summary>
         /// <param name="library">The source library</param>
         /// <param name="media">The specific media object to copy</param>
         static public void SaveToDatastore(ViLibrary library, Media media)
         {
            string name = null;
            Vmomi.Datacenter destDatacenter = null;

            VcService service14 = (VcService)library.Service;
            VpxDebug.Assert(null != service14);

            using (VpxClientCommon.DatastoreBrowserClient.SelectFolderDlg folderSelectionDlg = new VpxClientCommon.DatastoreBrowserClient.SelectFolderDlg(
                              library.Service, null,
                              null,
                              true,  // destination folder
                              true))
            {
               folderSelectionDlg.Text = Resource.GetString("Common.UiCommands.SaveToDatastore.Caption");
               folderSelectionDlg.SelectionExplanation = Resource.GetString("Common.UiCommands.SaveToDatastore.Explanation");
               folderSelectionDlg.OkButtonLabel = Resource.GetString("Common.UiCommands.SaveToDatastore.OkButtonLabel");
               if (folderSelectionDlg.ShowDialog() == DialogResult.OK)
               {
                  destDatacenter = folderSelectionDlg.DestinationDC;
                  // DestinationFolder is expected to end with a separator, because the name is
                  // joined on directly.
                  name = folderSelectionDlg.DestinationFolder + media.Name + "." + media.Type;

               }
               else
               {
                  return;
               }
            }
            CopyMediaToDatastore(library, service14, media, destDatacenter, name, new VpxClientCommon.TaskMonitor.TaskCompletionHandler(OnSaveToDatastoreCompletion));
         }

         /// <summary>
         /// This method copies a media object from a library to a selected datastore. It displays
         /// a library browser that allows users to select a media object from an image library.
         /// </summary>
         /// <param name="destDatacenter">The datacenter that holds the destination datastore</param>
         /// <param name="destPath">The destination datastore path to copy the media object to</param>
         static public void SaveToSelectedDatastore(Vmomi.Datacenter destDatacenter, string destPath, ParameterizedThreadStart refreshMethod)
         {
            VpxDebug.Assert(null != destDatacenter, "ImageLibrary.ImportMediaFromLibrary(..): destDatacenter == null");
            VpxDebug.Assert(null != destPath, "ImageLibrary.ImportMediaFromLibrary(..): destPath == null");
            VcService service = (VcService)destDatacenter.Service;

            Media srcMedia = null;
            ViLibrary srcLibrary = null;

            // Start by prompting user for media from library
            using (FormBrowseLibrary librariesDialog = new FormBrowseLibrary())
            {
               VimContextImpl context = new VimContextImpl();
               context.Service = service;
               librariesDialog.VimContext = context;
               librariesDialog.MediaType = VpxClient.ImageLibrary.MediaView.MediaType.ALL;
               if (DialogResult.OK != librariesDialog.ShowDialog())
               {
                  return;
               }

               // Only the first selected item is copied, and OK is assumed to mean at least one
               // item was selected.
               srcMedia = librariesDialog.SelectedMediaItems[0];
               srcLibrary = librariesDialog.Library;
            }
            VpxDebug.Assert(null != srcMedia, "ImageLibrary.ImportMediaFromLibrary(..): srcMedia == null");
            VpxDebug.Assert(null != srcLibrary, "ImageLibrary.ImportMediaFromLibrary(..): srcLibrary == null");
            // Builds the file name as name.type, for example "win" and "ISO" give "win.ISO".
            destPath = destPath + srcMedia.Name + "." + srcMedia.Type;

            // Copy the media file to the datastore
            CompletionHandlerHelper helper = new CompletionHandlerHelper(destPath, refreshMethod);
            CopyMediaToDatastore(srcLibrary, service, srcMedia, destDatacenter, destPath, new VpxClientCommon.TaskMonitor.TaskCompletionHandler(helper.OnComplete));
         }
      }
   }
}
