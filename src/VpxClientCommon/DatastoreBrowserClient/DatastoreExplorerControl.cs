/*
 * Browses datastores as a tree of folders beside a list of the selected folder's entries, with
 * optional file operations. Each added datastore becomes a Root keyed by its name and a tree node
 * tagged with its datastore path. Nodes carry an empty placeholder child so they can expand, and
 * expanding replaces it with the folders a browser search returns. Selecting a node or calling
 * ShowFolder sets mFolder, the folder that every list fill and operation uses. When a clipboard is
 * set, the operations leave refreshing to its FolderChanged event, which may arrive on another
 * thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Vmomi;
using VmomiSupport;
using VpxClientCommon.Util;
using DSB = Vmomi.Host.DatastoreBrowser;
using FileInfo = Vmomi.Host.DatastoreBrowser.FileInfo;
using Service = VmomiSupport.Service;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// Browses the folders and files of one or more datastores through the server's datastore
   /// browsers: the folders as a tree (a datastore at each root), the entries of the folder
   /// selected in it as a list with their size, type and time. With Operations it also offers
   /// the file operations: a new folder, delete, upload and download, copy, cut and paste
   /// through the clipboard, and what the program's callbacks do with a file (register a
   /// machine, export to or import from an image library). Queries restrict the files listed to
   /// the kinds a picker wants.
   /// </summary>
   public class DatastoreExplorerControl : UserControl
   {
      /// <summary>
      /// Callbacks supplied by the program; the context menu offers their items only when they are
      /// set, passing the selected path or the folder shown.
      /// </summary>
      public delegate void RegisterSelectedVMHandler(Form parentForm, string pathName, bool asTemplate, Service service);
      public delegate void ExportMediaToLibraryHandler(Datastore ds, string datastorePath, ExportMediaMode mode, FileInfo fileInfo);
      public delegate void ImportMediaFromLibraryHandler(Datacenter dc, string destinationPath, ParameterizedThreadStart refreshMethod);

      /// <summary>
      /// A datastore the control browses, and the browser that searches it.
      /// </summary>
      private class Root
      {
         public Datastore Datastore;
         public DSB Browser;
         public string Name;
      }

      /// <summary>
      /// Keyed by datastore name, the same name that root node tags and datastore paths carry, so
      /// RootOf can find the root from any path.
      /// </summary>
      private readonly Dictionary<string, Root> mRoots = new Dictionary<string, Root>();
      /// <summary>
      /// Set by each AddDatastore call, so the last service passed is used for every datastore's
      /// commands and datacenter lookups.
      /// </summary>
      private VcService mService;
      private DSB.QueryArray mQueries;
      /// <summary>
      /// Null until a folder is shown; NewFolder, Upload and Paste return at once while it is null.
      /// </summary>
      private string mFolder;
      private DatastoreBrowserClipboard mClipboard;
      private bool mOperations;

      private readonly ToolStrip mToolStrip = new ToolStrip();
      private readonly SplitContainer mSplit = new SplitContainer();
      private readonly TreeView mTree = new TreeView();
      private readonly ListView mList = new ListView();
      private readonly ContextMenuStrip mMenu = new ContextMenuStrip();

      public event EventHandler SelectionChanged;

      /// <summary>
      /// Raised when the user opens (double-clicks) a file rather than a folder.
      /// </summary>
      public event EventHandler FileActivated;

      public DatastoreExplorerControl()
      {
         mList.View = View.Details;
         mList.FullRowSelect = true;
         mList.HideSelection = false;
         mList.Dock = DockStyle.Fill;
         mList.Columns.Add("Name", 200);
         mList.Columns.Add("Size", 90, HorizontalAlignment.Right);
         mList.Columns.Add("Type", 120);
         mList.Columns.Add("Modified", 140);
         // Selection changes in the list are passed on as SelectionChanged.
         mList.SelectedIndexChanged += delegate { OnSelectionChanged(); };
         mList.DoubleClick += OnListDoubleClick;
         mList.ContextMenuStrip = mMenu;
         mMenu.Opening += OnMenuOpening;

         mTree.Dock = DockStyle.Fill;
         mTree.HideSelection = false;
         mTree.BeforeExpand += OnTreeBeforeExpand;
         mTree.AfterSelect += OnTreeAfterSelect;

         mSplit.Dock = DockStyle.Fill;
         mSplit.Panel1.Controls.Add(mTree);
         mSplit.Panel2.Controls.Add(mList);

         mToolStrip.Dock = DockStyle.Top;
         mToolStrip.GripStyle = ToolStripGripStyle.Hidden;
         // Hidden until Operations is set to true.
         mToolStrip.Visible = false;
         mToolStrip.Items.Add(new ToolStripButton("Refresh", null, delegate { RefreshFolder(); }));
         mToolStrip.Items.Add(new ToolStripButton("New Folder", null, delegate { NewFolder(); }));
         mToolStrip.Items.Add(new ToolStripButton("Upload File", null, delegate { Upload(); }));
         mToolStrip.Items.Add(new ToolStripButton("Download", null, delegate { Download(); }));
         mToolStrip.Items.Add(new ToolStripButton("Delete", null, delegate { DeleteSelected(); }));

         // The fill control is added before the top-docked toolbar, so docking gives the toolbar
         // its strip first and the split takes only the space left.
         Controls.Add(mSplit);
         Controls.Add(mToolStrip);
         Size = new Size(640, 400);
         mSplit.SplitterDistance = 180;
      }

      #region Properties

      public RegisterSelectedVMHandler RegisterVMCallback { get; set; }

      public ExportMediaToLibraryHandler ExportMediaCallback { get; set; }

      public ImportMediaFromLibraryHandler ImportMediaCallback { get; set; }

      /// <summary>
      /// The clipboard for copy, cut and paste; the control reads again each folder it shows
      /// that the clipboard reports changed.
      /// </summary>
      public DatastoreBrowserClipboard Clipboard
      {
         get { return mClipboard; }
         set
         {
            // Unsubscribing the old clipboard stops it from refreshing this control once it is
            // replaced; Dispose relies on this by setting the property to null.
            if (mClipboard != null)
            {
               mClipboard.FolderChanged -= OnFolderChanged;
            }
            mClipboard = value;
            if (mClipboard != null)
            {
               mClipboard.FolderChanged += OnFolderChanged;
            }
         }
      }

      /// <summary>
      /// Whether the file operations are offered (toolbar and context menu).
      /// </summary>
      public bool Operations
      {
         get { return mOperations; }
         set
         {
            mOperations = value;
            mToolStrip.Visible = value;
         }
      }

      /// <summary>
      /// The kinds of files listed (folders are always listed); all when null.
      /// </summary>
      public DSB.QueryArray Queries
      {
         get { return mQueries; }
         set { mQueries = value; }
      }

      /// <summary>
      /// The path of the folder shown, "[datastore] folder".
      /// </summary>
      public string CurrentFolder
      {
         get { return mFolder; }
      }

      /// <summary>
      /// The datastore of the folder shown.
      /// </summary>
      public Datastore CurrentDatastore
      {
         get
         {
            // Null when no folder is shown or when its datastore was not added.
            Root root = RootOf(mFolder);
            return root == null ? null : root.Datastore;
         }
      }

      public ListView List
      {
         get { return mList; }
      }

      public TreeView Tree
      {
         get { return mTree; }
      }

      /// <summary>
      /// The selected entry's info, or null.
      /// </summary>
      public FileInfo SelectedFileInfo
      {
         // Only the first selected entry counts; its Tag holds the FileInfo that NewItem stored.
         get { return mList.SelectedItems.Count == 0 ? null : mList.SelectedItems[0].Tag as FileInfo; }
      }

      /// <summary>
      /// The selected entry's datastore path, or null.
      /// </summary>
      public string SelectedPath
      {
         get
         {
            FileInfo info = SelectedFileInfo;
            return info == null ? null : DatastorePath.Combine(mFolder, info.Path);
         }
      }

      #endregion

      #region Datastores and folders

      /// <summary>
      /// Adds a datastore to browse through the given browser (its own when null).
      /// </summary>
      public void AddDatastore(VcService service, Datastore datastore, DSB browser)
      {
         mService = service;
         string name = service.Inventory.GetName(datastore);
         // Falls back to the datastore's summary when the inventory has no name for it.
         if (name == null)
         {
            name = datastore.GetSummary().Name;
         }
         // A second datastore with a name already added is ignored, even when it comes with
         // another browser.
         if (mRoots.ContainsKey(name))
         {
            return;
         }
         // Without a browser, the datastore's own browser searches it.
         Root root = new Root { Datastore = datastore, Browser = browser ?? datastore.GetBrowser(), Name = name };
         mRoots[name] = root;
         TreeNode node = new TreeNode(DatastorePath.Make(name, null));
         node.Tag = DatastorePath.Make(name, null);
         // An empty placeholder child gives the node an expand glyph; FillTreeNode replaces it
         // with the real folders on the first expand.
         node.Nodes.Add(new TreeNode());
         mTree.Nodes.Add(node);
      }

      private Root RootOf(string path)
      {
         string ds, rel;
         Root root;
         // Null when the path does not parse or names a datastore never added; the lookup runs
         // only after a successful parse.
         return DatastorePath.Parse(path, out ds, out rel) && mRoots.TryGetValue(ds, out root) ? root : null;
      }

      private Datacenter DatacenterOf(Root root)
      {
         // The service's inventory maps the datastore to its datacenter, which the file manager
         // commands take; a null root gives null.
         return root == null ? null : mService.Inventory.DatacenterFor[root.Datastore];
      }

      /// <summary>
      /// Shows the folder's entries, and selects it in the tree (going down from its datastore).
      /// </summary>
      public void ShowFolder(string folderPath)
      {
         Root root = RootOf(folderPath);
         if (root == null)
         {
            return;
         }
         string ds, rel;
         // Rebuilding the path from its parts puts it in the same form as the tree tags, so the
         // string comparisons below can match.
         DatastorePath.Parse(folderPath, out ds, out rel);
         mFolder = DatastorePath.Make(ds, rel);
         TreeNode node = null;
         foreach (TreeNode n in mTree.Nodes)
         {
            if ((string)n.Tag == DatastorePath.Make(ds, null))
            {
               node = n;
            }
         }
         string sub = string.Empty;
         // Walks down one part at a time: for [ds] a/b it looks for the child tagged [ds] a, then
         // [ds] a/b. Expanding each node first raises BeforeExpand, which loads its folders so the
         // child can be found.
         foreach (string part in rel.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
         {
            sub = sub.Length == 0 ? part : sub + "/" + part;
            node.Expand();
            TreeNode next = null;
            foreach (TreeNode n in node.Nodes)
            {
               if ((string)n.Tag == DatastorePath.Make(ds, sub))
               {
                  next = n;
               }
            }
            if (next == null)
            {
               // A part with no matching folder stops the walk at the deepest node found.
               break;
            }
            node = next;
         }
         // Selecting raises AfterSelect. If the node's tag differs from mFolder, as when the walk
         // stopped early, that handler makes the tag the folder shown and fills the list.
         if (mTree.SelectedNode != node)
         {
            mTree.SelectedNode = node;
         }
         // Fills even when the selection did not change, so showing the same folder again reads it
         // afresh.
         FillList();
      }

      /// <summary>
      /// Reads the folder shown again.
      /// </summary>
      public void RefreshFolder()
      {
         if (mFolder != null)
         {
            FillList();
            TreeNode node = mTree.SelectedNode;
            // A collapsed node is read again on its next expand anyway, so only an expanded one is
            // refilled here.
            if (node != null && node.IsExpanded)
            {
               FillTreeNode(node);
            }
         }
      }

      private void FillList()
      {
         Root root = RootOf(mFolder);
         // BeginUpdate batches the repaint, and EndUpdate in finally restores drawing even if
         // filling throws.
         mList.BeginUpdate();
         try
         {
            mList.Items.Clear();
            // A null root or a failed search leaves the list empty.
            DSB.SearchResults results = Search(root, mFolder, mQueries, null);
            if (results != null && results.File != null)
            {
               foreach (FileInfo info in results.File)
               {
                  mList.Items.Add(NewItem(info));
               }
            }
         }
         finally
         {
            mList.EndUpdate();
         }
         // Clearing the list drops any selection, so listeners are told.
         OnSelectionChanged();
      }

      private static ListViewItem NewItem(FileInfo info)
      {
         ListViewItem item = new ListViewItem(info.Path);
         item.Tag = info;
         // Sizes are rounded up to whole KB: 1 byte shows 1 KB, 1024 shows 1 KB and 1025 shows 2
         // KB. Folders and entries without a size show nothing.
         item.SubItems.Add(info is DSB.FolderFileInfo || info.FileSize == null
                           ? string.Empty : ((info.FileSize.Value + 1023) / 1024).ToString("N0") + " KB");
         item.SubItems.Add(KindOf(info));
         // Server times are shown in local time, in the short date and time pattern.
         item.SubItems.Add(info.Modification == null ? string.Empty : info.Modification.Value.ToLocalTime().ToString("g"));
         return item;
      }

      /// <summary>
      /// The kind of entry, as the list shows it.
      /// </summary>
      public static string KindOf(FileInfo info)
      {
         // Order matters: the template test comes before the VM config test because a template's
         // info also counts as VM config info, which the menu's Add to Inventory check relies on.
         if (info is DSB.FolderFileInfo) return "Folder";
         if (info is DSB.VmDiskInfo) return "Virtual Disk";
         if (info is DSB.TemplateConfigFileInfo) return "Template";
         if (info is DSB.VmConfigFileInfo) return "Virtual Machine";
         if (info is DSB.IsoImageInfo) return "ISO Image";
         if (info is DSB.FloppyImageInfo) return "Floppy Image";
         return "File";
      }

      /// <summary>
      /// The folder's entries through the datastore's browser; a failed search is shown and
      /// gives null.
      /// </summary>
      private DSB.SearchResults Search(Root root, string folder, DSB.QueryArray queries, string pattern)
      {
         if (root == null)
         {
            return null;
         }
         try
         {
            // The cursor is restored on leaving the using block, whether the search returns or
            // throws.
            using (new WaitCursor(this))
            {
               return DatastoreSearch.List(root.Browser, folder, queries, pattern, false, true);
            }
         }
         catch (Exception e)
         {
            // Errors are shown to the user here and not rethrown; callers treat null as no
            // entries.
            Dialogs.ShowException(e);
            return null;
         }
      }

      private void FillTreeNode(TreeNode node)
      {
         string folder = (string)node.Tag;
         // Only folders are asked for, whatever Queries holds, since the tree shows only folders.
         DSB.SearchResults results = Search(RootOf(folder), folder, DatastoreSearch.Queries(DSB.FolderFileQuery.NewInstance()), null);
         // Clearing also drops the placeholder, so a failed search leaves the node with no
         // children.
         node.Nodes.Clear();
         if (results == null || results.File == null)
         {
            return;
         }
         foreach (FileInfo info in results.File)
         {
            if (info is DSB.FolderFileInfo)
            {
               string path = DatastorePath.Combine(folder, info.Path);
               TreeNode child = new TreeNode(info.Path);
               child.Tag = path;
               // Each child folder gets its own placeholder so it can be expanded in turn.
               child.Nodes.Add(new TreeNode());
               node.Nodes.Add(child);
            }
         }
      }

      private void OnTreeBeforeExpand(object sender, TreeViewCancelEventArgs e)
      {
         // Every expand searches again; no children are cached between expands.
         FillTreeNode(e.Node);
      }

      private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
      {
         // Tags are folder paths; placeholder nodes have none and are skipped.
         string folder = e.Node.Tag as string;
         // When ShowFolder selects the folder it already set, nothing is filled here, and
         // ShowFolder does the fill itself.
         if (folder != null && folder != mFolder)
         {
            mFolder = folder;
            FillList();
         }
      }

      private void OnListDoubleClick(object sender, EventArgs e)
      {
         FileInfo info = SelectedFileInfo;
         // Double-clicking a folder enters it; any other entry is reported through FileActivated.
         if (info is DSB.FolderFileInfo)
         {
            ShowFolder(SelectedPath);
         }
         else if (info != null && FileActivated != null)
         {
            FileActivated(this, EventArgs.Empty);
         }
      }

      private void OnFolderChanged(string folderPath)
      {
         // The clipboard may raise the event after disposal or before any folder is shown; both
         // cases are ignored.
         if (IsDisposed || mFolder == null)
         {
            return;
         }
         if (InvokeRequired)
         {
            // Events from another thread are posted again to the UI thread, where the same checks
            // run once more.
            BeginInvoke(new DatastoreBrowserClipboard.FolderChangedHandler(OnFolderChanged), folderPath);
            return;
         }
         // Only a change to exactly the folder shown refreshes it.
         if (folderPath == mFolder)
         {
            RefreshFolder();
         }
      }

      private void OnSelectionChanged()
      {
         if (SelectionChanged != null)
         {
            SelectionChanged(this, EventArgs.Empty);
         }
      }

      #endregion

      #region Operations

      private static DatastoreBrowserClipboard.ItemType TypeOf(FileInfo info)
      {
         // Maps an entry to the clipboard's kind of item: a folder, a virtual disk, or any other
         // file.
         return info is DSB.FolderFileInfo ? DatastoreBrowserClipboard.ItemType.FOLDER
            : info is DSB.VmDiskInfo ? DatastoreBrowserClipboard.ItemType.VM_DISK
            : DatastoreBrowserClipboard.ItemType.FILE;
      }

      /// <summary>
      /// Asks for a name and makes a folder of that name in the folder shown.
      /// </summary>
      public void NewFolder()
      {
         if (mFolder == null)
         {
            return;
         }
         // AskName returns null on cancel, and an empty name is treated the same way.
         string name = AskName(FindForm(), "New Folder", "Name of the new folder:", "New Folder");
         if (string.IsNullOrEmpty(name))
         {
            return;
         }
         MakeFolder(name.Trim());
      }

      /// <summary>
      /// Makes a folder of that name in the folder shown.
      /// </summary>
      public void MakeFolder(string name)
      {
         try
         {
            // The folder is made in the datacenter of the folder shown. With a clipboard, the list
            // is not refreshed here; its FolderChanged event for this folder does that.
            FileManagerCommands.MakeDirectory(mService, DatacenterOf(RootOf(mFolder)), DatastorePath.Combine(mFolder, name), mClipboard);
            if (mClipboard == null)
            {
               RefreshFolder();
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Deletes the selected entries, once the user agrees.
      /// </summary>
      public void DeleteSelected()
      {
         if (mList.SelectedItems.Count == 0)
         {
            return;
         }
         if (Dialogs.ShowYesNoQs("Delete the selected files and folders from the datastore?", "Confirm Delete") != DialogResult.Yes)
         {
            return;
         }
         // The datacenter is looked up once for all the selected entries.
         Datacenter dc = DatacenterOf(RootOf(mFolder));
         foreach (ListViewItem item in mList.SelectedItems)
         {
            FileInfo info = (FileInfo)item.Tag;
            // Each entry is deleted on its own, so a failure shows its error and the remaining
            // entries are still tried.
            try
            {
               FileManagerCommands.DeleteItem(mService, dc, DatastorePath.Combine(mFolder, info.Path), TypeOf(info), mClipboard);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }
      }

      /// <summary>
      /// Asks for local files and uploads them into the folder shown.
      /// </summary>
      public void Upload()
      {
         if (mFolder == null)
         {
            return;
         }
         using (OpenFileDialog dlg = new OpenFileDialog())
         {
            dlg.Multiselect = true;
            if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
            {
               return;
            }
            foreach (string file in dlg.FileNames)
            {
               // UploadFile shows its own errors, so one failed file doesn't stop the rest.
               UploadFile(file);
            }
         }
      }

      /// <summary>
      /// Uploads the local file into the folder shown, under its own name.
      /// </summary>
      public void UploadFile(string localFile)
      {
         try
         {
            using (new WaitCursor(this))
            {
               // The file keeps its local name inside the folder shown.
               UiCommands.ImageLibrary.UploadDatastoreFile(CurrentDatastore, localFile,
                  DatastorePath.Combine(mFolder, Path.GetFileName(localFile)), mClipboard);
            }
            if (mClipboard == null)
            {
               RefreshFolder();
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Asks for a local folder and downloads the selected files into it.
      /// </summary>
      public void Download()
      {
         if (mList.SelectedItems.Count == 0)
         {
            return;
         }
         using (FolderBrowserDialog dlg = new FolderBrowserDialog())
         {
            dlg.Description = "Select the local folder to download to";
            if (dlg.ShowDialog(FindForm()) != DialogResult.OK)
            {
               return;
            }
            foreach (ListViewItem item in mList.SelectedItems)
            {
               FileInfo info = (FileInfo)item.Tag;
               // Folders are skipped; only files are downloaded.
               if (info is DSB.FolderFileInfo)
               {
                  continue;
               }
               try
               {
                  using (new WaitCursor(this))
                  {
                     // Passes whether the entry is a virtual disk, along with the local folder
                     // chosen.
                     UiCommands.ImageLibrary.DownloadDatastoreFile(CurrentDatastore, DatastorePath.Combine(mFolder, info.Path),
                        dlg.SelectedPath, info is DSB.VmDiskInfo, mClipboard);
                  }
               }
               catch (Exception e)
               {
                  Dialogs.ShowException(e);
               }
            }
         }
      }

      /// <summary>
      /// Puts the selected entries on the clipboard, for a copy (or a move with cut).
      /// </summary>
      public void CopySelected(bool cut)
      {
         // Without a clipboard, copy and cut do nothing.
         if (mClipboard == null || mList.SelectedItems.Count == 0)
         {
            return;
         }
         Datacenter dc = DatacenterOf(RootOf(mFolder));
         List<DatastoreBrowserClipboard.Item> items = new List<DatastoreBrowserClipboard.Item>();
         foreach (ListViewItem item in mList.SelectedItems)
         {
            FileInfo info = (FileInfo)item.Tag;
            // Each item keeps its datacenter and full path, so it can later be pasted into a
            // folder of another datastore.
            items.Add(new DatastoreBrowserClipboard.Item(dc, DatastorePath.Combine(mFolder, info.Path), TypeOf(info)));
         }
         // The operation stored here decides, at paste time, whether the items are copied or
         // moved.
         mClipboard.Set(items, cut ? DatastoreBrowserClipboard.OperationType.Cut : DatastoreBrowserClipboard.OperationType.Copy);
      }

      /// <summary>
      /// Copies (or moves) the clipboard's entries into the folder shown; an entry of the same
      /// name there is replaced once the user agrees.
      /// </summary>
      public void Paste()
      {
         if (mClipboard == null || mClipboard.IsEmpty || mFolder == null)
         {
            return;
         }
         Datacenter dc = DatacenterOf(RootOf(mFolder));
         bool force = false;
         foreach (DatastoreBrowserClipboard.Item item in mClipboard.Items)
         {
            string name;
            // Only the entry's own name is kept; the entry is placed under that name in the folder
            // shown.
            DatastorePath.Split(item.Path, out name);
            // The clash test looks only at the list shown and matches names exactly.
            if (FindItem(name) != null)
            {
               if (Dialogs.ShowYesNoQs("An entry named " + name + " is already in this folder. Replace it?", "Confirm Replace")
                   != DialogResult.Yes)
               {
                  // A declined replace skips only that entry.
                  continue;
               }
               force = true;
            }
            try
            {
               // The source datacenter comes from the item, and the target datacenter from the
               // folder shown.
               FileManagerCommands.CopyItem(mService, item.Datacenter, item.Path, dc, DatastorePath.Combine(mFolder, name), force,
                  item.Type, mClipboard.Operation, mClipboard);
            }
            catch (Exception e)
            {
               Dialogs.ShowException(e);
            }
         }
         // After a move the sources are gone, so the clipboard is emptied; after a copy it stays
         // for further pastes.
         if (mClipboard.Operation == DatastoreBrowserClipboard.OperationType.Cut)
         {
            mClipboard.Clear();
         }
      }

      private ListViewItem FindItem(string name)
      {
         foreach (ListViewItem item in mList.Items)
         {
            if (item.Text == name)
            {
               return item;
            }
         }
         return null;
      }

      private void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // The menu is rebuilt each time it opens, so its items match the current selection and
         // callbacks.
         mMenu.Items.Clear();
         if (!mOperations)
         {
            // Cancelling keeps the menu from opening at all while operations are off.
            e.Cancel = true;
            return;
         }
         FileInfo info = SelectedFileInfo;
         bool one = mList.SelectedItems.Count == 1;
         if (one && info is DSB.VmConfigFileInfo && RegisterVMCallback != null)
         {
            bool template = info is DSB.TemplateConfigFileInfo;
            // The path is captured now, so the item acts on the entry that was selected when the
            // menu opened.
            string path = SelectedPath;
            mMenu.Items.Add("Add to Inventory", null, delegate { RegisterVMCallback(FindForm(), path, template, mService); });
         }
         if (one && ExportMediaCallback != null && (info is DSB.VmDiskInfo || info is DSB.IsoImageInfo || info is DSB.FloppyImageInfo))
         {
            Datastore ds = CurrentDatastore;
            string path = SelectedPath;
            mMenu.Items.Add("Export to Library", null, delegate { ExportMediaCallback(ds, path, ExportMediaMode.Export, info); });
            mMenu.Items.Add("Publish to Library", null, delegate { ExportMediaCallback(ds, path, ExportMediaMode.Publish, info); });
         }
         if (ImportMediaCallback != null && mFolder != null)
         {
            Datacenter dc = DatacenterOf(RootOf(mFolder));
            string folder = mFolder;
            mMenu.Items.Add("Import from Library", null, delegate
            {
               // The callback gets a refresh method that asks the clipboard to announce the folder
               // changed, which refreshes the folder if it is still shown; without a clipboard the
               // method does nothing.
               ImportMediaCallback(dc, folder, delegate(object o) { mClipboard?.NotifyFolderChanged(folder); });
            });
         }
         // The separator goes in only when a callback item is above it.
         if (mMenu.Items.Count > 0)
         {
            mMenu.Items.Add(new ToolStripSeparator());
         }
         mMenu.Items.Add("New Folder", null, delegate { NewFolder(); });
         mMenu.Items.Add("Upload File", null, delegate { Upload(); });
         // Items that need a selection are disabled while nothing is selected; Paste needs a
         // clipboard that is not empty.
         mMenu.Items.Add("Download", null, delegate { Download(); }).Enabled = info != null;
         mMenu.Items.Add(new ToolStripSeparator());
         mMenu.Items.Add("Copy", null, delegate { CopySelected(false); }).Enabled = info != null && mClipboard != null;
         mMenu.Items.Add("Cut", null, delegate { CopySelected(true); }).Enabled = info != null && mClipboard != null;
         mMenu.Items.Add("Paste", null, delegate { Paste(); }).Enabled = mClipboard != null && !mClipboard.IsEmpty;
         mMenu.Items.Add("Delete", null, delegate { DeleteSelected(); }).Enabled = info != null;
         mMenu.Items.Add(new ToolStripSeparator());
         mMenu.Items.Add("Refresh", null, delegate { RefreshFolder(); });
      }

      #endregion

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Setting the property to null unsubscribes from the clipboard, which may outlive this
            // control.
            Clipboard = null;
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Asks the user for a name; null when cancelled.
      /// </summary>
      private static string AskName(IWin32Window owner, string caption, string prompt, string initial)
      {
         using (Form form = new Form())
         {
            Label label = new Label { Text = prompt, Left = 12, Top = 12, AutoSize = true };
            TextBox box = new TextBox { Text = initial, Left = 12, Top = 34, Width = 300 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 156, Top = 66 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 237, Top = 66 };
            form.Text = caption;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MinimizeBox = form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(324, 100);
            form.Controls.AddRange(new Control[] { label, box, ok, cancel });
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            // The text is returned as typed, untrimmed and possibly empty.
            return form.ShowDialog(owner) == DialogResult.OK ? box.Text : null;
         }
      }

      /// <summary>
      /// The wait cursor on the control while a call to the server runs.
      /// </summary>
      private class WaitCursor : IDisposable
      {
         private readonly Control mControl;
         private readonly Cursor mCursor;

         public WaitCursor(Control control)
         {
            mControl = control;
            // The previous cursor is saved so Dispose puts it back instead of a default cursor.
            mCursor = control.Cursor;
            control.Cursor = Cursors.WaitCursor;
         }

         public void Dispose()
         {
            mControl.Cursor = mCursor;
         }
      }
   }
}
