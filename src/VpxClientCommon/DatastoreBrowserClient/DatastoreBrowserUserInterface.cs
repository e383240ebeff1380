using System;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using DSB = Vmomi.Host.DatastoreBrowser;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// The datastore browser as a machine's settings and wizards use it: the datastores the
   /// machine can use (its config target's), searched through the given datastore browser (the
   /// machine's host's); pickers for the files its devices take (an ISO or floppy image, a disk,
   /// any file, new or not) and checks that a typed path names a file. Explore opens the browser
   /// window of one datastore, with its file operations.
   /// </summary>
   public class DatastoreBrowserUserInterface : IDatastoreBrowserUI
   {
      private readonly VcService mService;
      private readonly Vmomi.Vm.DatastoreInfoArray mDatastores;
      private readonly DSB mBrowser;
      private bool mBrowsePrivilege = true;
      private bool mBrowsingDRSVM;

      public DatastoreBrowserUserInterface(VcService service, Vmomi.Vm.DatastoreInfoArray datastores, DSB browser)
      {
         mService = service;
         mDatastores = datastores ?? new Vmomi.Vm.DatastoreInfoArray();
         mBrowser = browser;
      }

      public bool BrowsePrivilege
      {
         get { return mBrowsePrivilege; }
         set { mBrowsePrivilege = value; }
      }

      /// <summary>
      /// The machine goes to a cluster none of whose hosts can be used: the given browser reaches
      /// no datastore, so each datastore is searched through its own browser.
      /// </summary>
      public bool BrowsingDRSVM
      {
         get { return mBrowsingDRSVM; }
         set { mBrowsingDRSVM = value; }
      }

      private DSB BrowserFor(Datastore ds)
      {
         return mBrowsingDRSVM || mBrowser == null ? ds.GetBrowser() : mBrowser;
      }

      /// <summary>
      /// The datastore of the machine's that has the name, or null.
      /// </summary>
      private Vmomi.Vm.DatastoreInfo Find(string name)
      {
         foreach (Vmomi.Vm.DatastoreInfo info in mDatastores)
         {
            if (info.Datastore != null && info.Datastore.Name == name)
            {
               return info;
            }
         }
         return null;
      }

      #region Checks

      public bool CheckFileExists(string path)
      {
         DSB.FileInfo fileInfo;
         return CheckFileExists(path, out fileInfo, null, false);
      }

      public bool CheckFileExists(string path, out DSB.FileInfo fileInfo, DSB.QueryArray queries)
      {
         return CheckFileExists(path, out fileInfo, queries, false);
      }

      /// <summary>
      /// Whether the path names a file (not a folder) on one of the machine's datastores that the
      /// queries take (any with none); fileInfo gets its info, with its owner with owner.
      /// A folder on the way that is not there means no file; other faults are thrown.
      /// </summary>
      public bool CheckFileExists(string path, out DSB.FileInfo fileInfo, DSB.QueryArray queries, bool owner)
      {
         fileInfo = null;
         string ds, rel;
         if (!DatastorePath.Parse(path, out ds, out rel) || rel.Length == 0)
         {
            return false;
         }
         Vmomi.Vm.DatastoreInfo info = Find(ds);
         if (info == null || info.Datastore.Datastore == null)
         {
            return false;
         }
         string name;
         string folder = DatastorePath.Split(path, out name);
         DSB.SearchResults results;
         try
         {
            results = DatastoreSearch.List(BrowserFor(info.Datastore.Datastore), folder, queries, name, owner, false);
         }
         catch (Vmomi.Fault.FileNotFound)
         {
            return false;
         }
         if (results.File != null)
         {
            foreach (DSB.FileInfo file in results.File)
            {
               if (!(file is DSB.FolderFileInfo) && string.Equals(file.Path, name, StringComparison.OrdinalIgnoreCase))
               {
                  fileInfo = file;
                  return true;
               }
            }
         }
         return false;
      }

      #endregion

      #region Pickers

      public bool BrowseForExistingOrNewFile(string initialPath, out string path)
      {
         DSB.FileInfo info;
         Vmomi.Vm.DatastoreInfo ds;
         return Browse(initialPath, null, true, "Select File", out path, out info, out ds);
      }

      public bool BrowseForIsoImage(string initialPath, out string path)
      {
         DSB.FileInfo info;
         Vmomi.Vm.DatastoreInfo ds;
         return Browse(initialPath, DatastoreSearch.Queries(DSB.IsoImageQuery.NewInstance()), false, "Select ISO Image",
                       out path, out info, out ds);
      }

      public bool BrowseForFloppyImage(string initialPath, out string path)
      {
         DSB.FileInfo info;
         Vmomi.Vm.DatastoreInfo ds;
         return Browse(initialPath, DatastoreSearch.Queries(DSB.FloppyImageQuery.NewInstance()), false, "Select Floppy Image",
                       out path, out info, out ds);
      }

      public bool BrowseNewFloppyImage(string initialPath, out string path)
      {
         DSB.FileInfo info;
         Vmomi.Vm.DatastoreInfo ds;
         return Browse(initialPath, DatastoreSearch.Queries(DSB.FloppyImageQuery.NewInstance()), true, "New Floppy Image",
                       out path, out info, out ds);
      }

      /// <summary>
      /// Picks a disk whose backing is one of diskTypes (any with none); diskInfo gets its
      /// capacity and type, datastore the datastore it is on.
      /// </summary>
      public bool BrowseForVmDisk(string initialPath, out string path, TypeArray diskTypes, out DSB.VmDiskInfo diskInfo,
                                  out Vmomi.Vm.DatastoreInfo datastore)
      {
         DSB.VmDiskQuery query = DSB.VmDiskQuery.NewInstance();
         query.Details_ = DSB.VmDiskQuery.Details.NewInstance();
         query.Details_.CapacityKb = true;
         query.Details_.DiskType = true;
         query.Details_.HardwareVersion = true;
         query.Details_.ControllerType = true;
         if (diskTypes != null && diskTypes.Count > 0)
         {
            query.Filter_ = DSB.VmDiskQuery.Filter.NewInstance();
            query.Filter_.DiskType = diskTypes;
         }
         DSB.FileInfo info;
         bool ok = Browse(initialPath, DatastoreSearch.Queries(query), false, "Select Existing Disk", out path, out info,
                          out datastore);
         diskInfo = info as DSB.VmDiskInfo;
         return ok;
      }

      /// <summary>
      /// Shows the picker on the machine's accessible datastores, open at the initial path's folder
      /// (the first datastore's top folder when it names none of them).
      /// </summary>
      private bool Browse(string initialPath, DSB.QueryArray queries, bool allowNew, string title, out string path,
                          out DSB.FileInfo fileInfo, out Vmomi.Vm.DatastoreInfo datastore)
      {
         path = initialPath;
         fileInfo = null;
         datastore = null;
         using (DatastoreBrowserForm form = new DatastoreBrowserForm(true, allowNew))
         {
            form.Text = title;
            form.Explorer.Queries = queries;
            string first = null;
            foreach (Vmomi.Vm.DatastoreInfo info in mDatastores)
            {
               if (info.Datastore == null || info.Datastore.Datastore == null || !info.Datastore.Accessible)
               {
                  continue;
               }
               form.Explorer.AddDatastore(mService, info.Datastore.Datastore, BrowserFor(info.Datastore.Datastore));
               first = first ?? DatastorePath.Make(info.Datastore.Name, null);
            }
            string ds, rel, name;
            if (DatastorePath.Parse(initialPath, out ds, out rel) && Find(ds) != null && Find(ds).Datastore.Accessible)
            {
               form.Explorer.ShowFolder(DatastorePath.Split(initialPath, out name));
               if (form.Explorer.CurrentFolder != DatastorePath.Split(initialPath, out name))
               {
                  name = string.Empty;
               }
               form.FileName = name;
            }
            else if (first != null)
            {
               form.Explorer.ShowFolder(first);
            }
            if (form.ShowDialog(Form.ActiveForm) != DialogResult.OK)
            {
               return false;
            }
            path = form.SelectedPath;
            fileInfo = form.SelectedFileInfo;
            DatastorePath.Parse(path, out ds, out rel);
            datastore = Find(ds);
            return true;
         }
      }

      #endregion

      /// <summary>
      /// Opens the browser window of the datastore, with its file operations, the program's
      /// callbacks for machine files and library media, and the clipboard.
      /// </summary>
      public static void Explore(VcService service, Datastore datastore,
                                 DatastoreExplorerControl.RegisterSelectedVMHandler registerVM,
                                 DatastoreExplorerControl.ExportMediaToLibraryHandler exportMedia,
                                 DatastoreExplorerControl.ImportMediaFromLibraryHandler importMedia,
                                 DatastoreBrowserClipboard clipboard)
      {
         DatastoreBrowserForm form = new DatastoreBrowserForm();
         form.Explorer.RegisterVMCallback = registerVM;
         form.Explorer.ExportMediaCallback = exportMedia;
         form.Explorer.ImportMediaCallback = importMedia;
         form.Explorer.Clipboard = clipboard;
         form.Explorer.AddDatastore(service, datastore, datastore.GetBrowser());
         string name = service.Inventory.GetName(datastore) ?? datastore.GetSummary().Name;
         form.Text = "Datastore Browser - " + DatastorePath.Make(name, null);
         form.Explorer.ShowFolder(DatastorePath.Make(name, null));
         form.Show();
      }
   }
}
