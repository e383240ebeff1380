/*
 * Shows server plugins in a list view and lets the user enable, disable, download and install
 * them. AddItems builds two categories: installed plugins from the plugin manager, then server
 * extensions that no installed plugin covers. Downloads run through WebClient, tracked in
 * mDownloadDictionary by row and temp path. A finished download is tagged with the Internet zone,
 * started as a process and tracked in mProcessDictionary. When that process exits, the temp file
 * is deleted and the list is rebuilt or the row reset. mPlugins2Manager is only set through the
 * VimContext setter, so that must run before AddItems or the menu actions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Security.Authentication;
using System.Windows.Forms;
using QuabeVia.Utils;
using static QuabeVia.Utils.Diagnostics;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Plugins;
using VpxClientCommon.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.PluginManager {
   public class ExtensionsList : ListViewEx, VimComponent {
      /// <summary>
      /// Internal status values kept in PluginInformation.Status; they are never shown directly,
      /// since GetStatusText maps each one to localized text.
      /// </summary>
      private const string ENABLED = "Enabled";
      private const string DISABLED = "Disabled";
      private const string NOTINSTALLED = "Not installed";
      private const string NODOWNLOADNEEDED = "No download needed";
      private const string DOWNLOADING = "Downloading";
      private const string INSTALLING = "Installing";
      private const string PLUGIN_NOT_SUPPORTED = "Not supported";
      private const string SERENITY_PLUGIN_TYPE = "vsphere-client-serenity";
      /// <summary>
      /// Column positions set up by CreateItem: name 0, vendor 1, version 2, status 3, description
      /// 4, progress 5, errors 6. The progress column is reached as SubItems[5] throughout.
      /// </summary>
      private const int STATUS_INDEX = 3;
      private const int ERROR_INDEX = 6;
      /// <summary>
      /// Separates an optional proxy URI from the target URI in a client download URL.
      /// </summary>
      private const string TUNNEL_DELIMITER = "/|";

      /// <summary>
      /// Set only by the VimContext setter; every menu action and AddItems dereference it.
      /// </summary>
      Plugins.PluginManager mPlugins2Manager;
      /// <summary>
      /// One entry per active download, mapping its WebClient to the row and temp file path. An
      /// entry is removed on cancel, on failure, or when the download hands off to an installer
      /// process.
      /// </summary>
      readonly Dictionary<WebClient, DownloadInfo> mDownloadDictionary;
      /// <summary>
      /// One entry per running installer, so proc_Exited can find the row and temp file to clean
      /// up.
      /// </summary>
      readonly Dictionary<Process, DownloadInfo> mProcessDictionary;
      private IContainer components;

      public ExtensionsList() {
         InitializeComponent();
         mDownloadDictionary = new Dictionary<WebClient, DownloadInfo>();
         mProcessDictionary = new Dictionary<Process, DownloadInfo>();
      }

      ServerExtensionLookup _serverExtensionLookup;
      /// <summary>
      /// Fetches the shared lookup instance on first use and caches it for later calls.
      /// </summary>
      internal ServerExtensionLookup SELookup {
         get {
            if ( _serverExtensionLookup == null ) {
               _serverExtensionLookup = ServerExtensionLookup.Instance;
            }
            return _serverExtensionLookup;
         }
      }

      /// <summary>
      /// Handlers come off the old PluginInformation objects before the rows are removed, so stale
      /// objects stop calling into this list.
      /// </summary>
      public void AddItems() {
         RemovePluginInformationHandlers();
         RemoveItems(true);

         // Collects the first extension for each (key, uuid) pair. For example, two keys with
         // three uuids between them give three entries here, whatever the size of each uuid's
         // list.
         List<Vmomi.Extension> serverExtensions = new List<Vmomi.Extension>();
         List<String> keys = SELookup.ExtensionKeys;
         for(int i = 0; i < keys.Count; ++i) {
            string key = keys[i];
            Dictionary<string, List<Vmomi.Extension>> uuidBasedExtensionsForGivenKey =
               SELookup.UuidBasedExtensionsMapForGivenKey(key);
            foreach(string uuid in uuidBasedExtensionsForGivenKey.Keys) {
               serverExtensions.Add(uuidBasedExtensionsForGivenKey[uuid][0]);
            }
         }

         // Installed rows get status and error handlers so later changes update their cells in
         // place.
         List<PluginInformation> installedPlugins = mPlugins2Manager.InstalledPlugins;
         AddCategory(Resource.GetString("PluginManager.ExtensionList.InstalledExtensions"));
         foreach(PluginInformation info in installedPlugins) {
            ListViewItem item = CreateItem(info);
            Items.Add(item);
            info.StatusChangedEvent += OnPluginStatusChanged;
            info.ErrorStringChangedEvent += OnPluginErrorStringChanged;

            // Server plugins that are already installed drop their extensions from the pending
            // list, so no extension shows up in both categories. List.Remove ignores entries that
            // are not present.
            ServerPluginInformation sinfo = info as ServerPluginInformation;
            if(sinfo != null) {
               foreach(Vmomi.Extension extension in sinfo.ServerExtensions) {
                  serverExtensions.Remove(extension);
               }
            }
         }

         // Whatever is left is offered under the available category; AddAvailableServerExtension
         // skips entries that have no client info.
         AddCategory(Resource.GetString("PluginManager.ExtensionList.AvailableExtensions"));
         foreach(Vmomi.Extension extension in serverExtensions) {
            AddAvailableServerExtension(extension);
         }
      }

      public override void DoRefresh() {
         AddItems();
      }

      private ListViewItem AddItem(PluginInformation info) {
         ListViewItem item = CreateItem(info);
         Items.Add(item);
         return item;
      }

      /// <summary>
      /// Builds a row whose cells follow the fixed column layout. The row image is 1 when the
      /// plugin has an error string and 0 otherwise, which matches the scheme MenuOnClick and
      /// OnPluginErrorStringChanged reapply later.
      /// </summary>
      private ListViewItem CreateItem(PluginInformation info) {
         // Variables containing the available colors.
         int errorColorIndex = 0;

         // Set information about the item color
         if (!string.IsNullOrEmpty(info.ErrorString))
         {
            errorColorIndex = 1;
         }
         ListViewItem item = AddItem(info.Name, errorColorIndex);
         SetItemTag(item, info);

         int column = 0;
         AddTextSubItem(item, "Vendor", ++column, info.Vendor);
         AddTextSubItem(item, "Version", ++column, info.Version);

         TextObject to = AddTextSubItem(item, "Status", ++column, GetStatusText(info.Status));
         // For a server plugin that is not yet installed, the status cell becomes a link labelled
         // with the plugin key. TagRow lets OnLinkLabelClicked find the row again.
         if(info.Status == NOTINSTALLED) {
            ServerPluginInformation sinfo = info as ServerPluginInformation;
            if(sinfo != null) {
               to.TagRow = item;
               ((LinkObject)to).LinkLabelText = sinfo.Key;
               ((LinkObject)to).LinkLabelTextEx = sinfo.Key;
            }
         }

         AddTextSubItem(item, "Description", ++column, info.Description);

         // Level -1 is the value used whenever no download is running; DownloadAndInstall sets it
         // to 0 when one starts.
         ProgressObject po = AddProgressSubItem(item, "", ++column);
         po.Level = -1;

         //Error Column
         to = AddTextSubItem(item, "Errors", ++column, info.ErrorString);
         // An error cell with text gets image 0; with no text it keeps its default image.
         if (!string.IsNullOrEmpty(info.ErrorString))
         {
            to.ImageIndex = 0;
         }

         return item;
      }

      /// <summary>
      /// Counts selected rows that are not integral items; the menu opens only when exactly one
      /// such row is selected.
      /// </summary>
      public override void DoContextMenu(ListViewItem item, Point pt) {
         int count = 0;
         foreach(ListViewItem i in SelectedItems) {
            if(!IsIntegralItem(i)) {
               count++;
            }
         }
         if(count != 1) {
            return;
         }
         ContextMenuStrip ctxMenu = GetContextMenu(item);
         if(ctxMenu != null) {
            // A strip with no plugin action still gets the clipboard entries, but disabled.
            bool enabled = ctxMenu.Items != null && ctxMenu.Items.Count > 0;
            AddClipboardContextMenu(ctxMenu, null, enabled, false);
            ctxMenu.Show(this, Helper.PointToClient(this, pt));
         }
      }

      /// <summary>
      /// Picks the single action that fits the row's status, compared case-insensitively. An
      /// Installing row returns null, so no menu opens at all. Rows marked no download needed, not
      /// supported, or with any other status get an empty strip.
      /// </summary>
      private ContextMenuStrip GetContextMenu(ListViewItem item) {
         ContextMenuStrip ret = null;

         PluginInformation info = GetItemTag(item) as PluginInformation;
         if(info != null) {
            ret = new ContextMenuStripEx();
            EventHandler onClick = new EventHandler(MenuOnClick);
            ToolStripMenuItemEx toolStripMenuItem = null;
            if(string.Compare(info.Status, ENABLED, true) == 0) {
               toolStripMenuItem = new ToolStripMenuItemEx(
                                          Resource.GetString("PluginManager.ExtensionList.Disable"), null,
                                          onClick, (int)ClientDiagMenuItems.CDMI_PLUGIN_DISABLE);
            } else if(string.Compare(info.Status, DISABLED, true) == 0) {
               toolStripMenuItem = new ToolStripMenuItemEx(
                                         Resource.GetString("PluginManager.ExtensionList.Enable"), null,
                                         onClick, (int)ClientDiagMenuItems.CDMI_PLUGIN_ENABLE);
            } else if(string.Compare(info.Status, INSTALLING, true) == 0) {
               return null;
            }  else if(string.Compare(info.Status, NOTINSTALLED, true) == 0) {
               toolStripMenuItem = new ToolStripMenuItemEx(
                                         Resource.GetString("PluginManager.ExtensionList.DownloadAndInstallMenu"), null,
                                         onClick, (int)ClientDiagMenuItems.CDMI_PLUGIN_DOWNLOAD_INSTALL);
            } else if(string.Compare(info.Status, DOWNLOADING, true) == 0) {
               toolStripMenuItem = new ToolStripMenuItemEx(
                                         Resource.GetString("PluginManager.ExtensionList.CancelDownload"), null,
                                         onClick, (int)ClientDiagMenuItems.CDMI_PLUGIN_CANCEL_DL);
            }
            if(toolStripMenuItem != null) {
               ret.Items.Add(toolStripMenuItem);
               // The row rides on the menu item's Tag so MenuOnClick can get back to the row and
               // its PluginInformation.
               toolStripMenuItem.Tag = item;
            }
         }
         return ret;
      }

      public override void DoDefaultContextMenu(Point pt) {
         ContextMenuStrip ctxMenu = new ContextMenuStripEx();
         EventHandler onClick = new EventHandler(DefaultMenuOnClick);
         ToolStripMenuItemEx toolStripMenuItem = null;

         toolStripMenuItem = new ToolStripMenuItemEx(Resource.GetString("PluginManager.ExtensionList.NewExtensionFromXml"), null, onClick, (int)DefaultClientDiagMenuItems.CDMI_EXTENSION_XML);

         // Registering an extension from XML is turned off when the inventory is a single host.
         toolStripMenuItem.Enabled = !Globals.Vmomi.Service.Inventory.IsSingleHost;

         ctxMenu.Items.Add(toolStripMenuItem);
         ctxMenu.Show(this, pt);
      }

      public void DefaultMenuOnClick(object sender, EventArgs e) {
         if(!(sender is ToolStripMenuItemEx)) {
            return;
         }
         ToolStripMenuItemEx tsmi = (ToolStripMenuItemEx)sender;
         switch((DefaultClientDiagMenuItems)tsmi.Id) {
            case DefaultClientDiagMenuItems.CDMI_EXTENSION_XML: {
                  // show the appropriate form to load the dump xml
                  using ( FormRegisterExtensionFromXml form = new FormRegisterExtensionFromXml() ) {
                     // The list is rebuilt only when the dialog returns OK.
                     if (DialogResult.OK == form.ShowDialog()) {
                         DoRefresh();
                     }
                  }
                  break;
               }
            default: {
                  break;
               }
         }
      }

      /// <summary>
      /// Runs the chosen action, then rewrites the status text, the row image and the error cell
      /// from the updated PluginInformation. A download that has just started shows its new status
      /// right away.
      /// </summary>
      public void MenuOnClick(object sender, EventArgs e) {
         if(!(sender is ToolStripMenuItemEx) || ((ToolStripMenuItem)sender).Tag == null) {
            return;
         }
         ToolStripMenuItemEx tsmi = (ToolStripMenuItemEx)sender;
         ListViewItem item = tsmi.Tag as ListViewItem;
         if(item == null) {
            return;
         }

         PluginInformation info = GetItemTag(item) as PluginInformation;
         if(info == null) {
            return;
         }

         switch((ClientDiagMenuItems)tsmi.Id) {
            case ClientDiagMenuItems.CDMI_PLUGIN_ENABLE: {
                  mPlugins2Manager.EnablePlugin(info);
                  break;
               }
            case ClientDiagMenuItems.CDMI_PLUGIN_DISABLE: {
                  mPlugins2Manager.DisablePlugin(info, true);
                  break;
               }
            case ClientDiagMenuItems.CDMI_PLUGIN_DOWNLOAD_INSTALL: {
                  DownloadAndInstall(item, info);
                  break;
               }
            case ClientDiagMenuItems.CDMI_PLUGIN_CANCEL_DL: {
                  CancelDownload(item);
                  break;
               }
            case ClientDiagMenuItems.CDMI_PLUGIN_UNREGISTER: {
                     UnRegisterExtension(item, info as ServerPluginInformation);
                     break;
                  }
            default: {
                  break;
               }
         }

         // Update internal information based on user action
         UpdateTextSubitem(item, STATUS_INDEX, GetStatusText(info.Status));


         TextObject to = GetObject(item.SubItems[0]) as TextObject;
         to.ImageIndex = string.IsNullOrEmpty(info.ErrorString) ? 0 : 1;

         to = UpdateTextSubitem(item, ERROR_INDEX, info.ErrorString);
         to.ImageIndex = string.IsNullOrEmpty(info.ErrorString) ? -1 : 0;
      }

      /// <summary>
      /// The link is set up only on not-installed server rows, so a click starts the same download
      /// as the menu entry.
      /// </summary>
      protected override void OnLinkLabelClicked(LinkObject linkObject) {
         ListViewItem item = (ListViewItem)linkObject.TagRow;
         PluginInformation info = GetItemTag(item) as PluginInformation;
         DownloadAndInstall(item, info);
      }

      /// <summary>
      /// Uses exact, case-sensitive matching, unlike GetContextMenu. Any unknown status gives an
      /// empty string, which leaves the status cell blank.
      /// </summary>
      private string GetStatusText(string status) {
         if(status == ENABLED) {
            return Resource.GetString("PluginManager.ExtensionList.Enabled");
         } else if(status == DISABLED) {
            return Resource.GetString("PluginManager.ExtensionList.Disabled");
         } else if(status == NOTINSTALLED) {
            return Resource.GetString("PluginManager.ExtensionList.DownloadAndInstallLink");
         } else if(status == NODOWNLOADNEEDED) {
            return Resource.GetString("PluginManager.ExtensionList.DownloadNotNeeded");
         } else if(status == DOWNLOADING) {
            return Resource.GetString("PluginManager.ExtensionList.Downloading");
         } else if(status == INSTALLING) {
            return Resource.GetString("PluginManager.ExtensionList.Installing");
         } else if(status == PLUGIN_NOT_SUPPORTED) {
            return Resource.GetString("PluginManager.ExtensionList.NotSupported");
         }
         return string.Empty;
      }

      /// <summary>
      /// Acts only on AssemblyServerPluginInformation rows that have at least one extension. It
      /// downloads from the first client entry of the first extension.
      /// </summary>
      private void DownloadAndInstall(ListViewItem item, PluginInformation pluginInfo) {
         AssemblyServerPluginInformation spInfo = pluginInfo as AssemblyServerPluginInformation;
         if((item == null) || (spInfo == null) || (spInfo.ServerExtensions.Count == 0)) {
            return;
         }

         try {
            // Shows the progress bar at 0 as soon as the request is accepted.
            ProgressObject po = GetObject(item.SubItems[5]) as ProgressObject;
            po.Level = 0;
            po.Invalidate();

            Vmomi.Extension extension = spInfo.ServerExtensions[0];
            if((extension.Client == null) || (extension.Client.Count == 0) || (extension.Client[0] == null)) {
               return;
            }

            string url = extension.Client[0].Url;
            // The file name is the last segment after '/'. For example, a URL ending in
            // "/setup.exe" is saved as setup.exe in the user's temp folder.
            string[] uris = url.Split(new char[] { '/' });
            if(uris.Length > 0) {
               string fileName = uris[uris.Length - 1];

               string downloadPath = Path.Combine(Path.GetTempPath(), fileName);

               // We download to the hard-coded path.  Since there can be multiple
               // instances of the vsphere client run by the same user, we should
               // do some checking.
               if(File.Exists(downloadPath)) {
                  // A leftover file that cannot be deleted is treated as an install already
                  // running, so the user gets an error and nothing is downloaded.
                  try {
                     File.Delete(downloadPath);
                  } catch {
                     // This message should match the one from VpxClient.cs.
                     string msg = Resource.GetString("PluginManager.PluginControl.InstallRunning");
                     Dialogs.ShowError(msg, Resource.GetString("PluginManager.PluginControl.InstallerErrorCaption"));
                     return;
                  }
               }

               // The URL could be in one of two formats:
               // 1. https://x:443/x/await/x
               // 2. httpProxy/|https://x:443/x/await/x
               Uri uri;
               Uri proxyUri;
               // A value of the form P/|T, where P and T both parse as absolute URIs, downloads T
               // through proxy P. Anything else, including a URL with no delimiter or with two, is
               // parsed whole as the target with no proxy.
               string[] urlParts = url.Split(new string[] { TUNNEL_DELIMITER }, StringSplitOptions.None);
               if(urlParts.Length != 2 || !Uri.TryCreate(urlParts[0], UriKind.Absolute, out proxyUri) || !Uri.TryCreate(urlParts[1], UriKind.Absolute, out uri)) {
                  // url has 1 form
                  proxyUri = null;
                  uri = new Uri(url);
               }

               // client download events handled here 
               WebClient webClient = new WebClient { Proxy = new WebProxy(proxyUri) };
               // The dictionary entry is added after the download starts; both handlers ignore any
               // client that has no entry.
               webClient.DownloadFileAsync(uri, downloadPath);
               webClient.DownloadFileCompleted += web_DownloadFileCompleted;
               webClient.DownloadProgressChanged += web_DownloadProgressChanged;

               // Passing true leaves the bar showing while the status becomes Downloading.
               UpdateStatus(item, DOWNLOADING, true);

               lock(mDownloadDictionary) {
                  mDownloadDictionary.Add(webClient, new DownloadInfo(item, downloadPath));
               }
            }
         } catch(Exception ex) {
            // Any failure in parsing or starting the download is shown to the user, and the row
            // keeps its current status.
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Finds the download for the row by a linear scan, where the last match wins. If nothing is
      /// found, the row status is still reset.
      /// </summary>
      private void CancelDownload(ListViewItem item) {
         WebClient cancelWebClient = null;
         foreach(WebClient webclient in mDownloadDictionary.Keys) {
            if(mDownloadDictionary[webclient].Item == item) {
               cancelWebClient = webclient;
            }
         }
         CancelDownload(item, cancelWebClient);
      }

      /// <summary>
      /// With a null client it only resets the row to Not installed and hides the bar. Otherwise it
      /// cancels the transfer and stops tracking it first.
      /// </summary>
      private void CancelDownload(ListViewItem item, WebClient webClient) {
         if(webClient != null) {
            webClient.CancelAsync();

            lock(mDownloadDictionary) {
               mDownloadDictionary.Remove(webClient);
            }
         }
         UpdateStatus(item, NOTINSTALLED, false);
      }

      /// <summary>
      /// Raised once per download. Downloads that are no longer tracked, such as ones already
      /// cancelled from the menu, are ignored.
      /// </summary>
      void web_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e) {
         WebClient webClient = sender as WebClient;
         if(mDownloadDictionary.ContainsKey(webClient)) {
            DownloadInfo info = (DownloadInfo)mDownloadDictionary[webClient];
            string downloadPath = info.DownloadPath;
            ListViewItem item = mDownloadDictionary[webClient].Item;

            if(e.Cancelled) {
               // We could get here if the user cancels and then pulls it again
               CancelDownload(item, webClient);
               return;
            }

            // A failed download resets the row, and the error dialog is skipped when the failure
            // wraps an AuthenticationException.
            if(e.Error != null && !e.Cancelled) {
               CancelDownload(item, webClient);
               if(e.Error is WebException && e.Error.InnerException is AuthenticationException) {
                  // This is due to the user canceling the authorization dialog, so just suppress this exception
                  return;
               }
               Dialogs.ShowException(e.Error);
               return;
            }

            // Run the dowloaded installer
            UpdateStatus(item, INSTALLING, true);

            // lock the process from a referenced copy of the field
            lock(mProcessDictionary) {
               // The entry leaves the download map here, before the installer starts. Later
               // cancellation logic only sees the process map.
               mDownloadDictionary.Remove(sender as WebClient);
            }

            try {
               // Records the Internet zone on the downloaded file before it is run. A failure here
               // is only logged, and the install goes ahead anyway.
               SetInetZone(downloadPath, UrlZone.Internet);
            } catch(Exception ex) {
               VpxDebug.Log.Trace(ex);
            }

            try {
               // The same DownloadInfo moves to the process map, so proc_Exited can delete the
               // file and update the row.
               Process proc = Process.Start(downloadPath);
               proc.EnableRaisingEvents = true;
               proc.Exited += proc_Exited;

               // lock the process from a referenced copy of the field
               lock(mProcessDictionary) {
                  mProcessDictionary.Add(proc, info);
               }
            } catch(Win32Exception ex) {
               VpxDebug.Log.Trace(ex);
               // If the installer cannot be started, the row goes back to Not installed. The
               // client is no longer tracked at this point, so only the status is reset.
               CancelDownload(item, webClient);
               return;
            }
         }
      }

      // This enum needs to be in this scope for internal use
      private enum UrlZone {
         LocalMachine,
         Intranet,
         Trusted,
         Internet,
         Untrusted
      } ;

      // This interface needs to be in this scope for internal use
      [ComImport]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      [Guid("cd45f185-1b21-48e2-967b-ead743a8914e")]
      private interface IZoneIdentifier {
         /// <summary>
         /// The vtable order of these methods must match the COM interface exactly, since calls are
         /// made by slot.
         /// </summary>
         UrlZone GetID();
         void SetID(UrlZone dwZone);
         void Remove();
      }

      // This method sets a new url zone for installation
      // Inputs: string file name and url zone to set
      private void SetInetZone(string fileName, UrlZone zone) {
         // Creates the COM object for this CLSID and uses it both as IZoneIdentifier and as
         // IPersistFile. The zone is set first, and Save then writes it to the named file.
         Guid CLSID_PersistentZoneIdentifier = new Guid("0968E258-16C7-4DBA-AA86-462DD61E31A3");
         Type t = Type.GetTypeFromCLSID(CLSID_PersistentZoneIdentifier, true);
         object o = Activator.CreateInstance(t);
         try {
            // Set the url zone to Internet
            IZoneIdentifier zoneId = (IZoneIdentifier)o;
            zoneId.SetID(zone);

            // Save and close the file
            IPersistFile pFile = (IPersistFile)o;
            pFile.Save(fileName, false);
         } finally {
            // Releases the COM object even when SetID or Save throws.
            Marshal.FinalReleaseComObject(o);
         }
      }

      /// <summary>
      /// This callback method takes care of cleaning up remotely downloaded files
      /// after installation has completed.
      /// </summary>
      /// <param name="sender">sender process</param>
      /// <param name="e">event params</param>
      private void proc_Exited(object sender, EventArgs e) {
         // This handler runs outside the UI thread, so every list change is posted with
         // BeginInvoke. Any exception is logged rather than allowed to escape the event.
         try {
            Process proc = sender as Process;
            string path = null;
            ListViewItem item = null;

            // This must alwyas be true unless we have "safe guarded" against this case
            if(mProcessDictionary.ContainsKey(proc)) {
               path = ((DownloadInfo)mProcessDictionary[proc]).DownloadPath;
               item = ((DownloadInfo)mProcessDictionary[proc]).Item;
               lock(mProcessDictionary) {
                  mProcessDictionary.Remove(proc);
               }
            }

            // The temp installer is deleted whether the install succeeded or not.
            if(path != null && File.Exists(path)) {
               File.Delete(path);
            }

            // A nonzero exit code puts the row back to Not installed so the user can retry. A zero
            // code rediscovers plugins and rebuilds the whole list.
            if(proc != null && proc.ExitCode != 0) {
               if(item != null) {
                  DoPost reset = () => UpdateStatus(item, NOTINSTALLED, false);
                  BeginInvoke(reset);
               }
               return;
            }

            DoPost post = () => {
               // Refresh list
               mPlugins2Manager.DiscoverNewPlugins();
               DoRefresh();
            };
            BeginInvoke(post);
         } catch(Exception ex) {
            Unknown.Log.Trace("Error occurred in Plugin Installer Process Exit Event Handler", ex);
         }
      }

      private delegate void DoPost();

      /// <summary>
      /// Affects only server plugin rows. The status cell is a link labelled with the key only
      /// while the status is Not installed; any other status clears the link text.
      /// </summary>
      private void UpdateStatus(ListViewItem item, string status, bool needProgressBar) {
         if(item == null) {
            return;
         }
         ServerPluginInformation info = GetItemTag(item) as ServerPluginInformation;
         if(info == null) {
            return;
         }

         info.Status = status;
         SetItemTag(item, info);

         TextObject to = UpdateTextSubitem(item, STATUS_INDEX, GetStatusText(info.Status));
         if(info.Status == NOTINSTALLED) {
            ((LinkObject)to).LinkLabelText = info.Key;
            ((LinkObject)to).LinkLabelTextEx = info.Key;
         } else {
            ((LinkObject)to).LinkLabelText = string.Empty;
            ((LinkObject)to).LinkLabelTextEx = string.Empty;
         }

         // Passing false hides the bar (level -1); passing true leaves its level as it is.
         if(!needProgressBar) {
            ProgressObject po = GetObject(item.SubItems[5]) as ProgressObject;
            po.Level = -1;
            po.Invalidate();
         }
      }

      void web_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e) {
         WebClient webClient = sender as WebClient;
         if(mDownloadDictionary.ContainsKey(webClient)) {
            ListViewItem item = mDownloadDictionary[webClient].Item;
            ProgressObject po = GetObject(item.SubItems[5]) as ProgressObject;
            // The percentage, 0 to 100, becomes the bar level directly.
            po.Level = e.ProgressPercentage;
            po.Invalidate();
         }
      }

      /// <summary>
      /// The helper returns the row and the updated error cell; each one is told apart by type and
      /// gets the same image scheme MenuOnClick uses.
      /// </summary>
      private void OnPluginErrorStringChanged(PluginInformation sender) {
         if(sender != null) {
            object[] ret = UpdateExtenionListItemSubText(sender, ERROR_INDEX, sender.ErrorString);
            if(ret != null) {
               foreach(object o in ret) {
                  if(o is TextObject) {
                     TextObject to = o as TextObject;
                     to.ImageIndex = string.IsNullOrEmpty(sender.ErrorString) ? -1 : 0;
                  } else if(o is ListViewItem) {
                     ListViewItem item = o as ListViewItem;
                     TextObject to = GetObject(item.SubItems[0]) as TextObject;
                     to.ImageIndex = string.IsNullOrEmpty(sender.ErrorString) ? 0 : 1;
                  }
               }
            }
         }
      }

      private void OnPluginStatusChanged(PluginInformation sender) {
         if(sender != null) {
            UpdateExtenionListItemSubText(sender, STATUS_INDEX, GetStatusText(sender.Status));
         }
      }

      /// <summary>
      /// Returns {row, updated cell}, or null when the arguments are invalid or no row holds this
      /// plugin.
      /// </summary>
      private object[] UpdateExtenionListItemSubText(PluginInformation pluginInfo, int index, string newText) {
         if((pluginInfo == null) || (index < 0) || (newText == null)) {
            return null;
         }

         ListViewItem item = GetListViewItem(pluginInfo);
         if(item != null) {
            return new object[] { item, UpdateTextSubitem(item, index, newText) };
         }
         return null;
      }

      /// <summary>
      /// Linear scan comparing each row's tag to the plugin with ==; the first match is returned.
      /// </summary>
      private ListViewItem GetListViewItem(PluginInformation pluginInfo) {
         if(pluginInfo == null) {
            return null;
         }

         foreach(ListViewItem item in Items) {
            PluginInformation info = GetItemTag(item) as PluginInformation;
            if(info == pluginInfo) {
               return item;
            }
         }
         return null;
      }

      /// <summary>
      /// Each extension is unregistered by key on the service that owns it, and ones without a
      /// service or manager are skipped. The row is removed only if every call succeeds; the first
      /// exception stops the loop and is shown, leaving the row in place.
      /// </summary>
      private void UnRegisterExtension(ListViewItem item, ServerPluginInformation sInfo) {
         if(sInfo == null) {
            return;
         }
         try {
            foreach(Vmomi.Extension extn in sInfo.ServerExtensions) {
               Service service = SELookup.ServiceofExtension(extn);
               if(service != null && service.ServiceInstanceContent.ExtensionManager != null) {
                  Vmomi.ExtensionManager extManager = service.ServiceInstanceContent.ExtensionManager;
                  extManager.UnregisterExtension(extn.Key);
               }
            }
            RemoveItem(item, true);
         } catch(Exception exception) {
            Dialogs.ShowException(exception);
         }
      }

      /// <summary>
      /// Wraps the extension in an AssemblyServerPluginInformation so DownloadAndInstall will
      /// accept the row. Unlike installed rows, these get no status or error handlers.
      /// </summary>
      private void AddAvailableServerExtension(Vmomi.Extension ext) {
         if((ext.Client == null) || (ext.Client.Count == 0)) {
            return;
         }

         AssemblyServerPluginInformation info = new AssemblyServerPluginInformation();
         info.ServerExtensions.Add(ext);
         info.Key = ext.Key;
         mPlugins2Manager.ProcessExtensionDataAndUpdatePluginInformation(info, ext);

         Vmomi.Extension.ClientInfo clientInfo = ext.Client[0];
         if(ClientDownloadNeeded(clientInfo)) {
            info.Status = NOTINSTALLED;
         } else {
            info.Status = NODOWNLOADNEEDED;
         }
         AddItem(info);
      }

      /// <summary>
      /// A download is needed only when the client has a URL and its type is not
      /// SERENITY_PLUGIN_TYPE. For example, an empty URL gives "No download needed" whatever the
      /// type.
      /// </summary>
      private bool ClientDownloadNeeded(Vmomi.Extension.ClientInfo info) {
         return (!string.IsNullOrEmpty(info.Url)) && (info.Type != SERENITY_PLUGIN_TYPE);
      }

      /// <summary>
      /// Reads the stored UI property for the plugin. "Disabled" in any case returns DISABLED; an
      /// empty value is saved as ENABLED and returns ENABLED; any other value also returns ENABLED.
      /// </summary>
      private string GetPluginState(string pluginID) {
         string pluginState = string.Empty;

         RegKey.GetUIProp(pluginID, ref pluginState);
         if(string.Compare(pluginState, DISABLED, true) == 0) {
            return DISABLED;
         } else if(string.IsNullOrEmpty(pluginState)) {
            RegKey.SaveUIProp(pluginID, ENABLED);
         }
         return ENABLED;
      }
      #region VimComponent implementation

      public bool AdmitsSubComponents {
         get {
            return false;
         }
      }

      public object Content {
         get {
            return null;
         }
      }

      public string Id {
         get {
            // The runtime type name serves as the id, so every instance of this class reports the
            // same value.
            return this.GetType().ToString();
         }
      }

      public VimComponent Owner {
         get {
            return null;
         }
      }

      public List<VimComponent> SubComponents {
         get {
            return null;
         }
      }

      VimContextImpl mVimContext;
      public VimContext VimContext {
         get {
            return mVimContext;
         }
         // Keeps the first PluginManager in the context data, or null if there is none. If reading
         // the data throws, the error is logged and the earlier manager stays.
         set {
            try {
               mVimContext = value as VimContextImpl;
               Plugins.PluginManager[] propertyArray = mVimContext.Data.AllProperties<Plugins.PluginManager>();
               if(( propertyArray != null) && (propertyArray.Length > 0)) {
                  mPlugins2Manager = propertyArray [0];
               } else {
                  mPlugins2Manager = null;
               }
            } catch(Exception ex) {
               Log.Trace(ex);
            }
         }
      }

      /// <summary>
      /// Asks the framework for the PluginManager property that the VimContext setter looks for.
      /// </summary>
      public DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Plugins.PluginManager));
            return spec;
         }
      }
      #endregion

      /// <summary>
      /// Downloads and installers that are still running are not stopped here. Their handlers are
      /// detached, so completion or exit no longer calls into this disposed control.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if(disposing) {
            // Clean up the download handlers
            lock(mDownloadDictionary) {
               foreach(WebClient client in mDownloadDictionary.Keys) {
                  if(client != null) {
                     client.DownloadFileCompleted -= web_DownloadFileCompleted;
                     client.DownloadProgressChanged -= web_DownloadProgressChanged;
                  }
               }
               mDownloadDictionary.Clear();
            }

            lock(mProcessDictionary) {
               foreach(Process client in mProcessDictionary.Keys) {
                  if(client != null) {
                     client.Exited -= proc_Exited;
                  }
               }
               mProcessDictionary.Clear();
            }

            RemovePluginInformationHandlers();

            if(components != null) {
               components.Dispose();
            }

            Log.Trace("Removed all the handlers in extension list and now about to call base.Dispose");
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Detaches the handlers that AddItems attached; rows whose tag is not a PluginInformation
      /// are skipped.
      /// </summary>
      private void RemovePluginInformationHandlers() {
         if((Items == null) || (Items.Count < 1)) {
            return;
         }

         foreach(ListViewItem item in Items) {
            PluginInformation info = GetItemTag(item) as PluginInformation;
            if(info != null) {
               info.StatusChangedEvent -= OnPluginStatusChanged;
               info.ErrorStringChangedEvent -= OnPluginErrorStringChanged;
            }
         }
      }

      /// <summary>
      /// Sets the bold font used for the category header rows.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         this.SuspendLayout();
         // 
         // ExtensionsList
         // 
         this.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ResumeLayout(false);

      }
   }
}
