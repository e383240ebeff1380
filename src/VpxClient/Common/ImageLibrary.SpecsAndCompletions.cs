/*
 * Moves customization specs between a service's customization spec manager and an image library,
 * and turns the outcome of library tasks into error dialogs or follow-up refreshes. Importing into
 * a service starts from either public AddCustomizationSpecToVC overload, one letting the user
 * browse a library and the other letting the user pick a service, and both end in the private
 * overload that downloads the spec XML and creates the spec. ImportCustomizationSpecFromVC goes
 * the other way: it serializes a spec item, uploads it, then calls OnMediaAdded. The publish and
 * export completion handlers read the Media and ViLibrary stored in mTaskTable under the task's
 * Suid, so an entry must be stored there before those tasks finish.
 */
namespace VpxClient.Common
{
   using System;
   using System.Collections;
   using VmomiSupport= VmomiSupport;
   using SvcInst = VpxClient.Common;
   using System.Windows.Forms;
   using VpxClient.ImageLibrary;
   using VpxClient.ImageCustomization;
   using VpxClient.Ovf;
   using VpxClient.Common.Localization;
   
   
   public partial class UiCommands
   {
      public static partial class ImageLibrary
      {
         /// <summary>
         /// Signature for handlers told which library received which media item.
         /// </summary>
         public delegate void AddMediaEventHandler(ViLibrary library, Media media);
         private delegate void UploadDelegate(ViLibrary lib, string file, Media media, ProgressData progressData);
         /// <summary>
         /// Signature for downloading one media item from a library into a local folder, with
         /// progress reported through progressData.
         /// </summary>
         public delegate void DownloadDelegate(ViLibrary library, Media media, string folderPath, ProgressData progressData);
         #region Import From OVF Library
         /// <summary>
         /// Entry point when only the target service is known: the user browses a library for a
         /// spec, and only the first selected item is imported into this same service.
         /// </summary>
         public static void AddCustomizationSpecToVC(VmomiSupport.Service service)
         {
            using (FormBrowseLibrary form = new FormBrowseLibrary())
            {
               form.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = service };
               // Limits the browse dialog to customization spec media, the same kind
               // ImportCustomizationSpecFromVC uploads with type "cstpf".
               form.MediaType = MediaView.MediaType.CSTPF;
               if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
               {
                  AddCustomizationSpecToVC(service, form.SelectedMediaItems[0], form.Library);
               }
            }
         }

         /// <summary>
         /// Entry point when the library item is already known: the user picks the target service,
         /// and the dialog starts from the library's own service.
         /// </summary>
         public static void AddCustomizationSpecToVC(Media media, ViLibrary library)
         {
            using (FormSelectVC form = new FormSelectVC())
            {
               form.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = library.Service };
               if(form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
               { 
                  VpxDebug.Assert(null != form.SelectedService);       
                  AddCustomizationSpecToVC((VmomiSupport.Service)form.SelectedService, media, library);
               }
            }
         }

         /// <summary>
         /// Shared final step of both public overloads: the spec XML is fetched from the library
         /// and passed unchanged to the chosen service's CustomizationSpecManager.
         /// </summary>
         private static void AddCustomizationSpecToVC(VmomiSupport.Service service, Media media, ViLibrary library)
         {
            VpxDebug.Assert(null != media);
            VpxDebug.Assert(null != media.Hrefs);
            VpxDebug.Assert(null != media.Hrefs[0]);
            VpxDebug.Assert(null != library);

            // Creating a new customization spec in the manager.
            EvteTo.Vim.Ui.Framework.VimContextImpl vimCtx = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = service };
            ImageLibraryClient libraryClient = new ImageLibraryClient(library);
            // Only the first href is read, so media with several hrefs is imported from Hrefs[0]
            // alone.
            string xml = libraryClient.DownloadXml(media.Hrefs[0]);
            VpxClient.ImageCustomization.Utilities.CreateCustomizationSpec(service.ServiceInstanceContent.CustomizationSpecManager, xml, vimCtx, null);
         }
         #endregion Import From OVF Library

         #region Export To OVF Library

         /// <summary>
         /// On an error state, shows one dialog chosen by fault type (NotFound, InvalidLogin,
         /// AlreadyExists, or a generic Unknown message) and returns without refreshing. Any other
         /// state refreshes the Poller of the task's service so the library list picks up the
         /// change.
         /// </summary>
         private static void OnAddLibraryCompletion(VpxClientCommon.TaskMonitor tm)
         {
            Vmomi.TaskInfo taskInfo = tm.TaskInfo;
            if (taskInfo.State_ == Vmomi.TaskInfo.State.error)
            {
               if(taskInfo.Error is Vmomi.Fault.NotFound)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.AddLibrary.NotFound"), Resource.GetString("Common.UiCommands.AddLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.InvalidLogin)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.AddLibrary.InvalidLogin"), Resource.GetString("Common.UiCommands.AddLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.AlreadyExists)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.AddLibrary.AlreadyExists"), Resource.GetString("Common.UiCommands.AddLibrary.Caption"));
                  return;
               }

               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.AddLibrary.Unknown"), Resource.GetString("Common.UiCommands.AddLibrary.Caption"));
               return;
            }

            // Fire poller to update the Libraris state
            Poller.GetInstance(taskInfo.Task.Service as VmomiSupport.VcService).Refresh();
         }

         /// <summary>
         /// Maps a task's Suid to an object[] holding the Media and ViLibrary the task works on.
         /// The publish and export completion handlers remove the entry as they read it, so each
         /// entry is used at most once.
         /// </summary>
         private static Hashtable mTaskTable = new Hashtable();
         /// <summary>
         /// Reports the result of a publish task and, on success, announces the new media through
         /// OnMediaAdded.
         /// </summary>
         private static void OnPublishMediaCompletion(VpxClientCommon.TaskMonitor tm)
         {
            Vmomi.TaskInfo taskInfo = tm.TaskInfo;
            Media media=null;
            ViLibrary library=null;
            // An object[] entry must exist for this Suid, because with none paramArray is null and
            // the foreach throws. The entry is removed before the state is checked, so failed
            // tasks also leave nothing behind.
            object[] paramArray = mTaskTable[taskInfo.Task.Suid] as object[];
            mTaskTable.Remove(taskInfo.Task.Suid);
            // Parameters are found by type, not by position, so {media, library} and {library,
            // media} both work; if two Media objects are present, the later one wins.
            foreach(object obj in paramArray)
            {
               if(obj is Media)
                  media = obj as Media;
               else if(obj is ViLibrary)
               library = obj as ViLibrary;
            }
            // Specific fault types are tested before FileFault and LibraryFault. If the specific
            // faults derive from those, moving a broader check up would give them the broader
            // message.
            if (taskInfo.State_ == Vmomi.TaskInfo.State.error)
            {
               if(taskInfo.Error is Vmomi.Fault.InvalidDatastore)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.PublishToLibrary.InvalidDatastore"), Resource.GetString("Common.UiCommands.PublishToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileNotFound)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.PublishToLibrary.FileNotFound"), Resource.GetString("Common.UiCommands.PublishToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileLocked)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.PublishToLibrary.FileLocked"), Resource.GetString("Common.UiCommands.PublishToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileFault)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.PublishToLibrary.FileFault"), Resource.GetString("Common.UiCommands.PublishToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.LibraryFault)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.PublishToLibrary.LibraryFault"), Resource.GetString("Common.UiCommands.PublishToLibrary.Caption"));
                  return;
               }
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.PublishToLibrary.Unknown"), Resource.GetString("Common.UiCommands.PublishToLibrary.Caption"));
               return;
            }
            // Reached only when the task did not end in error; library and media come from the
            // mTaskTable entry.
            OnMediaAdded(library, media);
         }

         /// <summary>
         /// Only reports failures; a successful save does nothing here, and CompletionHandlerHelper
         /// adds a refresh after it when one is needed.
         /// </summary>
         private static void OnSaveToDatastoreCompletion(VpxClientCommon.TaskMonitor tm)
         {
            Vmomi.TaskInfo taskInfo = tm.TaskInfo;
            if (taskInfo.State_ == Vmomi.TaskInfo.State.error)
            {
               if(taskInfo.Error is Vmomi.Fault.InvalidDatastore)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.SaveToDatastore.InvalidDatastore"), Resource.GetString("Common.UiCommands.SaveToDatastore.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileAlreadyExists)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.SaveToDatastore.FileAlreadyExists"), Resource.GetString("Common.UiCommands.SaveToDatastore.Caption"));
                  return;
               }
               if (taskInfo.Error is Vmomi.Fault.NoDiskSpace)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.SaveToDatastore.FileLocked"), Resource.GetString("Common.UiCommands.SaveToDatastore.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileFault)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.SaveToDatastore.FileFault"), Resource.GetString("Common.UiCommands.SaveToDatastore.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.LibraryFault)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.SaveToDatastore.LibraryFault"), Resource.GetString("Common.UiCommands.SaveToDatastore.Caption"));
                  return;
               }
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.SaveToDatastore.Unknown"), Resource.GetString("Common.UiCommands.SaveToDatastore.Caption"));
               return;
            }
         }

         /// <summary>
         /// Same flow as OnPublishMediaCompletion (consume the mTaskTable entry, map faults to
         /// dialogs, then call OnMediaAdded), but with messages under the ExportMediaToLibrary
         /// keys.
         /// </summary>
         private static void OnExportMediaToLibraryCompletion(VpxClientCommon.TaskMonitor tm)
         {
            Vmomi.TaskInfo taskInfo = tm.TaskInfo;
            Media media=null;
            ViLibrary library=null;
            object []paramArray = mTaskTable[taskInfo.Task.Suid] as object[];
            mTaskTable.Remove(taskInfo.Task.Suid);
            foreach(object obj in paramArray)
            {
               if(obj is Media)
                  media = obj as Media;
               else if(obj is ViLibrary)
               library = obj as ViLibrary;
            }
            // As in the publish handler, the narrower fault checks come before FileFault and
            // LibraryFault so they keep their own messages.
            if (taskInfo.State_ == Vmomi.TaskInfo.State.error)
            {
               if(taskInfo.Error is Vmomi.Fault.InvalidDatastore)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.ExportMediaToLibrary.InvalidDatastore"), Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileNotFound)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.ExportMediaToLibrary.FileNotFound"), Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileLocked)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.ExportMediaToLibrary.FileLocked"), Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.FileFault)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.ExportMediaToLibrary.FileFault"), Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Caption"));
                  return;
               }
               if(taskInfo.Error is Vmomi.Fault.LibraryFault)
               {
                  VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.ExportMediaToLibrary.LibraryFault"), Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Caption"));
                  return;
               }
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Unknown"), Resource.GetString("Common.UiCommands.ExportMediaToLibrary.Caption"));
               return;
            }
            OnMediaAdded(library, media);
         }

         /// <summary>
         /// Lets a task callback that receives only a TaskMonitor also refresh a stored path, by
         /// keeping that path and a refresh method in the instance whose OnComplete is used as the
         /// callback.
         /// </summary>
         private class CompletionHandlerHelper
         {
            /// <summary>
            /// Passed as the object argument of the refresh method; stays empty if the constructor
            /// receives an empty string.
            /// </summary>
            private string mRefreshPath = string.Empty;
            private System.Threading.ParameterizedThreadStart mRefreshMehtod;
            public CompletionHandlerHelper (string refreshPath, System.Threading.ParameterizedThreadStart refreshMethod)
            {
               mRefreshPath = refreshPath;
               mRefreshMehtod = refreshMethod;
            }
            
            /// <summary>
            /// Reports any save error first, then calls the refresh method whether the task failed
            /// or succeeded; when no refresh method was given, only the error reporting runs.
            /// </summary>
            public void OnComplete(VpxClientCommon.TaskMonitor tm)
            {
               ImageLibrary.OnSaveToDatastoreCompletion(tm);
               if ( mRefreshMehtod != null)
                  mRefreshMehtod(mRefreshPath);
            }
         }
         #endregion Export to OVF Library

         /// <summary>
         /// Adds media according to the user.
         /// </summary>
         /// <param name="service">The service that will be used for adding media.</param>
         public static void ImportCustomizationSpecFromVC(VmomiSupport.Service service, Vmomi.CustomizationSpecItem specItem)
         {
            // specItem.Info supplies the default name, description and guest OS type below.
            VpxDebug.Assert(null != specItem);

            // Setting up default media
            Media media = new Media();
            media.Name = specItem.Info.Name;
            media.Description = specItem.Info.Description;
            // Marks the upload as a customization spec, so it has the type that the library browse
            // in AddCustomizationSpecToVC filters on.
            media.Type = "cstpf";

            using (FormUploadMedia form = new FormUploadMedia(media))
            {
               form.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = service };
               // Suggested file name is the spec name plus ".xml", e.g. spec "WinBase" becomes
               // "WinBase.xml"; the value is read back from the form, so a user edit is the one
               // uploaded.
               form.FileName = media.Name + ".xml";
               if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
               {
                  // The spec is serialized only after the user confirms, so cancelling the dialog
                  // makes no call to the spec manager.
                  string xml = service.ServiceInstanceContent.CustomizationSpecManager.SpecItemToXml(specItem);
                  // Takes the media as edited in the dialog; GuestOS is set after this so it
                  // always comes from the spec item, not from the form.
                  media = form.Media;
                  media.GuestOS = specItem.Info.Type;
                  ImageLibraryClient lib = new ImageLibraryClient(form.Library);
                  try
                  { 
                     lib.UploadXml(media, xml, form.FileName);
                  }
                  catch (ILException e)
                  {
                     // An upload failure shows the exception and returns early, so OnMediaAdded is
                     // not raised; exceptions other than ILException are not caught here.
                     VpxClientCommon.Util.Dialogs.ShowException(e);
                     return;
                  }
                  // form.Library is the library picked in the dialog, the same one the upload went
                  // to.
                  OnMediaAdded(form.Library, media);
               }
            }
         }

      }
   }
}
