// Stand-in for the management server (see Program.cs): the datastores' files. Each datastore holds
// a small tree of folders and files in memory, at first each virtual machine's configuration
// file and disk descriptors in the folder its path names, and the files the data file names (an
// ISO image). The datastore browsers search it, the file and disk managers make folders in it and
// move, copy and delete its entries, and
// /folder/<path>?dcPath=<datacenter>&dsName=<datastore> reads (GET) and writes (PUT) a file's
// bytes for a logged-in session. Nothing reaches a real disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using QuabeVia;
using Vmomi;
using DSB = Vmomi.Host.DatastoreBrowser;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// A folder or file of a datastore; a disk's file is its descriptor, with the capacity of
      /// the disk it describes.
      /// </summary>
      private class DsEntry {
         public string Name;
         public bool Folder;
         public SortedDictionary<string, DsEntry> Children = new SortedDictionary<string, DsEntry>(StringComparer.Ordinal);
         public byte[] Content = new byte[0];
         public long CapacityKb;
         public DateTime Modified = DateTime.UtcNow;

         public DsEntry Copy(string name) {
            DsEntry e = new DsEntry { Name = name, Folder = Folder, Content = Content, CapacityKb = CapacityKb };
            foreach (DsEntry child in Children.Values) {
               e.Children[child.Name] = child.Copy(child.Name);
            }
            return e;
         }
      }

      private readonly Dictionary<ManagedObject, DsEntry> mDsRoots = new Dictionary<ManagedObject, DsEntry>();

      // The layout each disk's partition spec was last computed from, by the disk's path: the spec's
      // partitions carry only their numbers (as the API types hold them), their sectors are here.
      private readonly Dictionary<string, object> mComputedLayouts = new Dictionary<string, object>();

      // The size each extent made here was made with, by its disk's name and partition (ExtentKey).
      private readonly Dictionary<string, long> mExtentSizes = new Dictionary<string, long>();

      private void DefineDatastore() {
         lock (mStore.Lock) {
            foreach (ManagedObject ds in mStore.Objects.OfType<Datastore>().ToList()) {
               mDsRoots[ds] = new DsEntry { Name = "", Folder = true };
               mStore.Set(ds, "browser", NewBrowser(new[] { ds }));
            }
            foreach (ManagedObject host in mStore.Objects.OfType<HostSystem>().ToList()) {
               mStore.Set(host, "datastoreBrowser", NewBrowser(Store.Items(mStore.Get(host, "datastore")).Cast<ManagedObject>()));
            }
            foreach (ManagedObject vm in mStore.Objects.OfType<VirtualMachine>().ToList()) {
               SeedVmFiles(vm);
            }
            // The other files the data file names, by their paths.
            foreach (string path in Store.Items(mStore.ReadData("datastoreFile", typeof(StringArray))).Cast<string>()) {
               ManagedObject ds;
               List<string> parts;
               if (ParsePath(path, null, out ds, out parts) && parts.Count > 0) {
                  Walk(mDsRoots[ds], parts.Take(parts.Count - 1), true).Children[parts.Last()] = new DsEntry { Name = parts.Last() };
               }
            }
            mStore.Set(mStore.Find<ServiceInstance>(), "content.virtualDiskManager",
               mStore.Create(typeof(VirtualDiskManager), "virtualDiskManager", null, null));
         }

         On("Host.DatastoreBrowser.SearchDatastore", c => Search(c.Target, (string)c["datastorePath"], c["searchSpec"], false).First());
         On("Host.DatastoreBrowser.SearchDatastoreSubFolders", c => Data.ToArray(typeof(DSB.SearchResultsArray),
            Search(c.Target, (string)c["datastorePath"], c["searchSpec"], true)));
         On("FileManager.MakeDirectory", c => MakeDirectory((string)c["name"], c.Arg<ManagedObject>("datacenter"),
            true.Equals(c["createParentDirectories"])));
         On("FileManager.DeleteDatastoreFile", c => DeleteFile((string)c["name"], c.Arg<ManagedObject>("datacenter")));
         On("FileManager.MoveDatastoreFile", c => CopyFile(c, "sourceName", "sourceDatacenter", "destinationName", "destinationDatacenter", true));
         On("FileManager.CopyDatastoreFile", c => CopyFile(c, "sourceName", "sourceDatacenter", "destinationName", "destinationDatacenter", false));
         On("VirtualDiskManager.DeleteVirtualDisk", c => DeleteFile((string)c["name"], c.Arg<ManagedObject>("datacenter")));
         On("VirtualDiskManager.MoveVirtualDisk", c => CopyFile(c, "sourceName", "sourceDatacenter", "destName", "destDatacenter", true));
         On("VirtualDiskManager.CopyVirtualDisk", c => CopyFile(c, "sourceName", "sourceDatacenter", "destName", "destDatacenter", false));
         On("Host.StorageSystem.RetrieveDiskPartitionInfo", c => Store.Items(c["devicePath"]).Cast<string>()
            .Select(path => DiskPartitions(c.Target, path)).ToList());
         // No disk holds a copy of a volume to mount again.
         On("Host.StorageSystem.QueryUnresolvedVmfsVolume", c => new List<object>());
         On("Host.StorageSystem.ComputeDiskPartitionInfo", c => {
            mComputedLayouts[(string)c["devicePath"]] = Data.Copy(c["layout"]);
            return Data.New(typeof(Vmomi.Host.DiskPartitionInfo), "deviceName", c["devicePath"],
               "spec", Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Specification), "partitionFormat", c["partitionFormat"],
                  "partition", Store.Items(Data.Get(c["layout"], "partition")).Where(r => Data.Get(r, "partition") != null)
                     .Select(r => Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Partition), "partition", Data.Get(r, "partition"), "logical", false)).ToList()),
               "layout", Data.Copy(c["layout"]));
         });
      }

      /// <summary>
      /// The partition table of a host's disk: one VMFS partition for each extent that a volume
      /// of the host has on it, in the order of their numbers, laid one after the other from
      /// block 2048, each the size it was made with here, else (one of the data file's volumes) the
      /// volume's capacity left shared among such extents, but ending by the disk's last block (as
      /// a partition that the create options lay over the disk); the table is GPT under
      /// a VMFS 5 volume, else MBR, and "unknown" on a disk without partitions.
      /// </summary>
      private object DiskPartitions(ManagedObject storageSystem, string devicePath) {
         object lun = Store.Items(Data.Get(mStore.Get(storageSystem, "storageDeviceInfo"), "scsiLun"))
            .FirstOrDefault(l => (string)Data.Get(l, "devicePath") == devicePath);
         if (lun == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("No disk has the path " + devicePath, "invalidProperty", "devicePath");
         }
         int blockSize = (int)Data.Get(lun, "capacity.blockSize");
         long blocks = (long)Data.Get(lun, "capacity.block");
         var extents = new SortedDictionary<int, long>();
         string format = "unknown";
         foreach (object mount in Store.Items(Data.Get(mStore.Get(storageSystem, "fileSystemVolumeInfo"), "mountInfo"))) {
            object volume = Data.Get(mount, "volume");
            List<object> parts = Store.Items(Data.Get(volume, "extent"));
            List<object> shared = parts.Where(p => !mExtentSizes.ContainsKey(ExtentKey(p))).ToList();
            long made = parts.Except(shared).Sum(p => mExtentSizes[ExtentKey(p)]);
            foreach (object part in parts.Where(p => (string)Data.Get(p, "diskName") == (string)Data.Get(lun, "canonicalName"))) {
               long size;
               extents[(int)Data.Get(part, "partition")] = (mExtentSizes.TryGetValue(ExtentKey(part), out size) ? size
                  : ((long)Data.Get(volume, "capacity") - made) / shared.Count) / blockSize;
               format = Convert.ToInt32(Data.Get(volume, "majorVersion")) >= 5 ? "gpt" : "mbr";
            }
         }
         var ranges = new List<object>();
         var partitions = new List<object>();
         long start = 2048;
         foreach (KeyValuePair<int, long> extent in extents) {
            ranges.Add(Data.New(typeof(Vmomi.Host.DiskPartitionInfo.PartitionBlockRange), "partition", extent.Key, "type", "vmfs",
               "start", Data.New(typeof(Vmomi.Host.DiskDimensions.Lba), "blockSize", blockSize, "block", start),
               "end", Data.New(typeof(Vmomi.Host.DiskDimensions.Lba), "blockSize", blockSize, "block", Math.Min(start + extent.Value, blocks) - 1)));
            partitions.Add(Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Partition), "partition", extent.Key, "logical", false));
            start += extent.Value;
         }
         return Data.New(typeof(Vmomi.Host.DiskPartitionInfo), "deviceName", devicePath,
            "spec", Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Specification), "partitionFormat", format, "partition", partitions),
            "layout", Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Layout), "total", Data.Copy(Data.Get(lun, "capacity")), "partition", ranges));
      }

      /// <summary>
      /// The host's disks on which no volume of the host has an extent.
      /// </summary>
      private List<object> FreeDisks(ManagedObject storageSystem) {
         List<object> used = Store.Items(Data.Get(mStore.Get(storageSystem, "fileSystemVolumeInfo"), "mountInfo"))
            .SelectMany(m => Store.Items(Data.Get(m, "volume.extent"))).Select(e => Data.Get(e, "diskName")).ToList();
         return Store.Items(Data.Get(mStore.Get(storageSystem, "storageDeviceInfo"), "scsiLun")).OfType<Vmomi.Host.ScsiDisk>()
            .Where(d => !used.Contains(Data.Get(d, "canonicalName"))).Select(Data.Copy).ToList();
      }

      /// <summary>
      /// How a VMFS volume of the version can be made on a free disk: one partition over the disk
      /// from block 2048 (GPT for VMFS 5, else MBR), the volume's head extent; with extend, how
      /// the partition is added to a volume as its new extent.
      /// </summary>
      private List<object> VmfsCreateOptions(ManagedObject storageSystem, string devicePath, int version, bool extend = false) {
         object disk = FreeDisks(storageSystem).FirstOrDefault(d => (string)Data.Get(d, "devicePath") == devicePath);
         if (disk == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("No free disk has the path " + devicePath, "invalidProperty", "devicePath");
         }
         int blockSize = (int)Data.Get(disk, "capacity.blockSize");
         object range = Data.New(typeof(Vmomi.Host.DiskPartitionInfo.PartitionBlockRange), "partition", 1, "type", "vmfs",
            "start", Data.New(typeof(Vmomi.Host.DiskDimensions.Lba), "blockSize", blockSize, "block", 2048L),
            "end", Data.New(typeof(Vmomi.Host.DiskDimensions.Lba), "blockSize", blockSize, "block", (long)Data.Get(disk, "capacity.block") - 1));
         object partition = Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Specification), "partitionFormat", version >= 5 ? "gpt" : "mbr",
            "partition", new List<object> { Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Partition), "partition", 1, "logical", false) });
         object extent = Data.New(typeof(Vmomi.Host.ScsiDisk.Partition), "diskName", Data.Get(disk, "canonicalName"), "partition", 1);
         return new List<object> { Data.New(typeof(Vmomi.Host.VmfsDatastoreOption),
            "info", Data.New(typeof(Vmomi.Host.VmfsDatastoreOption.SingleExtentInfo), "partitionFormatChange", false, "vmfsExtent", range,
               "layout", Data.New(typeof(Vmomi.Host.DiskPartitionInfo.Layout), "total", Data.Copy(Data.Get(disk, "capacity")),
                  "partition", new List<object> { Data.Copy(range) })),
            "spec", extend ? Data.New(typeof(Vmomi.Host.VmfsDatastoreExtendSpec), "partition", partition, "extent", new List<object> { extent })
               : Data.New(typeof(Vmomi.Host.VmfsDatastoreCreateSpec), "partition", partition,
                  "vmfs", Data.New(typeof(Vmomi.Host.VmfsVolume.Specification), "majorVersion", version, "volumeName", "", "blockSizeMb", 1,
                     "extent", extent))) };
      }

      private ManagedObject NewBrowser(IEnumerable<ManagedObject> datastores) {
         ManagedObject browser = mStore.Create(typeof(DSB), "datastoreBrowser", null, null);
         mStore.Set(browser, "datastore", datastores.ToList());
         return browser;
      }

      /// <summary>
      /// The machine's configuration file, and a descriptor for each of its disks, in the folder
      /// its path names.
      /// </summary>
      private void SeedVmFiles(ManagedObject vm) {
         string path = (mStore.Get(vm, "config.files.vmPathName") ?? mStore.Get(vm, "summary.config.vmPathName")) as string;
         ManagedObject ds;
         List<string> parts;
         if (path == null || !ParsePath(path, null, out ds, out parts) || parts.Count == 0) {
            return;
         }
         string name = (string)mStore.Get(vm, "name");
         DsEntry folder = Walk(mDsRoots[ds], parts.Take(parts.Count - 1), true);
         folder.Children[parts.Last()] = new DsEntry { Name = parts.Last(),
            Content = Encoding.UTF8.GetBytes("displayName = \"" + name + "\"\n") };
         int n = 0;
         foreach (object disk in Store.Items(mStore.Get(vm, "config.hardware.device")).Where(d => d is Vmomi.Vm.Device.VirtualDisk)) {
            string file = Path.GetFileNameWithoutExtension(parts.Last()) + (n++ == 0 ? "" : "_" + (n - 1)) + ".vmdk";
            long capacity = Convert.ToInt64(Data.Get(disk, "capacityInKB") ?? 0L);
            folder.Children[file] = new DsEntry { Name = file, CapacityKb = capacity,
               Content = Encoding.UTF8.GetBytes("# Disk DescriptorFile\ncreateType=\"vmfs\"\nRW " + capacity * 2 + " VMFS \"" + file + "\"\n") };
         }
      }

      // ---- paths

      /// <summary>
      /// Splits "[datastore] folder/file" into the datastore (by name, within the datacenter when
      /// one is given) and the names of the path below it.
      /// </summary>
      private bool ParsePath(string path, ManagedObject datacenter, out ManagedObject ds, out List<string> parts) {
         ds = null;
         parts = null;
         Match m = Regex.Match(path ?? "", @"^\s*\[([^\]]*)\]\s*(.*)$");
         if (!m.Success) {
            return false;
         }
         string name = m.Groups[1].Value;
         ds = mDsRoots.Keys.FirstOrDefault(d => (string)mStore.Get(d, "name") == name && mStore.Exists(d)
            && (datacenter == null || mStore.Above<Datacenter>(d) == datacenter));
         parts = m.Groups[2].Value.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).ToList();
         return ds != null;
      }

      private static DsEntry Walk(DsEntry root, IEnumerable<string> parts, bool create) {
         DsEntry e = root;
         foreach (string part in parts) {
            DsEntry next;
            if (!e.Folder) {
               return null;
            }
            if (!e.Children.TryGetValue(part, out next)) {
               if (!create) {
                  return null;
               }
               next = e.Children[part] = new DsEntry { Name = part, Folder = true };
            }
            e = next;
         }
         return e;
      }

      /// <summary>
      /// The entry a path names, or the FileNotFound fault (InvalidDatastore for a datastore the
      /// path does not name).
      /// </summary>
      private DsEntry Resolve(string path, ManagedObject datacenter, out ManagedObject ds, out List<string> parts) {
         if (!ParsePath(path, datacenter, out ds, out parts)) {
            throw Fault<Vmomi.Fault.InvalidDatastore>("Invalid datastore path '" + path + "'.");
         }
         DsEntry e = Walk(mDsRoots[ds], parts, false);
         if (e == null) {
            throw Fault<Vmomi.Fault.FileNotFound>("File " + path + " was not found", "file", path);
         }
         return e;
      }

      private string DsName(ManagedObject ds) {
         return (string)mStore.Get(ds, "name");
      }

      // ---- browsing

      /// <summary>
      /// The files of the folder (and with subFolders, of each folder below it) that match the
      /// spec's patterns and queries, with the details the spec asks for.
      /// </summary>
      private List<object> Search(ManagedObject browser, string path, object spec, bool subFolders) {
         ManagedObject ds;
         List<string> parts;
         DsEntry folder = Resolve(path, null, out ds, out parts);
         if (!Store.Items(mStore.Get(browser, "datastore")).Contains(ds)) {
            throw Fault<Vmomi.Fault.InvalidDatastore>("The datastore is not reached through this browser.");
         }
         if (!folder.Folder) {
            throw Fault<Vmomi.Fault.FileNotFound>("File " + path + " is not a folder", "file", path);
         }
         List<object> results = new List<object>();
         SearchFolder(ds, parts, folder, spec, subFolders, results);
         return results;
      }

      private void SearchFolder(ManagedObject ds, List<string> parts, DsEntry folder, object spec, bool subFolders, List<object> results) {
         bool insensitive = !false.Equals(Data.Get(spec, "searchCaseInsensitive"));
         List<Regex> patterns = Store.Items(Data.Get(spec, "matchPattern")).Cast<string>()
            .Select(p => new Regex("^" + Regex.Escape(p).Replace(@"\*", ".*").Replace(@"\?", ".") + "$",
               insensitive ? RegexOptions.IgnoreCase : RegexOptions.None)).ToList();
         List<object> queries = Store.Items(Data.Get(spec, "query"));
         IEnumerable<DsEntry> entries = folder.Children.Values;
         if (true.Equals(Data.Get(spec, "sortFoldersFirst"))) {
            entries = entries.OrderBy(e => e.Folder ? 0 : 1);
         }
         List<object> files = new List<object>();
         foreach (DsEntry e in entries) {
            if (patterns.Count > 0 && !patterns.Any(r => r.IsMatch(e.Name))) {
               continue;
            }
            object query = queries.Count == 0 ? null : queries.FirstOrDefault(q => Matches(q, e));
            if (queries.Count > 0 && query == null) {
               continue;
            }
            files.Add(Info(e, Data.Get(spec, "details"), query));
         }
         string folderPath = "[" + DsName(ds) + "]" + (parts.Count == 0 ? "" : " " + string.Join("/", parts));
         results.Add(Data.New(typeof(DSB.SearchResults), "datastore", ds, "folderPath", folderPath,
            "file", files.Count == 0 ? null : files));
         if (subFolders) {
            foreach (DsEntry sub in folder.Children.Values.Where(e => e.Folder)) {
               SearchFolder(ds, parts.Concat(new[] { sub.Name }).ToList(), sub, spec, true, results);
            }
         }
      }

      /// <summary>
      /// The info type of an entry, by what it is (a folder) or by its extension.
      /// </summary>
      private static Type InfoType(DsEntry e) {
         if (e.Folder) {
            return typeof(DSB.FolderFileInfo);
         }
         switch (Path.GetExtension(e.Name).ToLowerInvariant()) {
            case ".vmdk": return typeof(DSB.VmDiskInfo);
            case ".iso": return typeof(DSB.IsoImageInfo);
            case ".flp": case ".img": return typeof(DSB.FloppyImageInfo);
            case ".vmx": return typeof(DSB.VmConfigFileInfo);
            case ".vmtx": return typeof(DSB.TemplateConfigFileInfo);
            default: return typeof(DSB.FileInfo);
         }
      }

      /// <summary>
      /// Whether the query takes the entry: a plain query every entry, a typed one the entries of
      /// its kind (a disk query only disks of the backing types its filter names).
      /// </summary>
      private static bool Matches(object query, DsEntry e) {
         Type info = InfoType(e);
         if (query is DSB.VmDiskQuery) {
            List<object> types = Store.Items(Data.Get(query, "filter.diskType"));
            return info == typeof(DSB.VmDiskInfo)
               && (types.Count == 0 || types.Contains(typeof(Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo)));
         }
         if (query is DSB.TemplateConfigQuery) {
            return info == typeof(DSB.TemplateConfigFileInfo);
         }
         if (query is DSB.VmConfigQuery) {
            return info == typeof(DSB.VmConfigFileInfo) || info == typeof(DSB.TemplateConfigFileInfo);
         }
         if (query is DSB.FolderFileQuery) {
            return info == typeof(DSB.FolderFileInfo);
         }
         if (query is DSB.IsoImageQuery) {
            return info == typeof(DSB.IsoImageInfo);
         }
         if (query is DSB.FloppyImageQuery) {
            return info == typeof(DSB.FloppyImageInfo);
         }
         return true;
      }

      private static object Info(DsEntry e, object details, object query) {
         object info = Data.New(InfoType(e), "path", e.Name);
         if (true.Equals(Data.Get(details, "fileSize"))) {
            Data.Set(info, "fileSize", e.Folder ? 0L : e.Content.Length);
         }
         if (true.Equals(Data.Get(details, "modification"))) {
            Data.Set(info, "modification", e.Modified);
         }
         if (true.Equals(Data.Get(details, "fileOwner"))) {
            Data.Set(info, "owner", "root");
         }
         object diskDetails = Data.Get(query, "details");
         if (info is DSB.VmDiskInfo) {
            if (diskDetails == null || true.Equals(Data.Get(diskDetails, "capacityKb"))) {
               Data.Set(info, "capacityKb", e.CapacityKb);
            }
            if (diskDetails == null || true.Equals(Data.Get(diskDetails, "diskType"))) {
               Data.Set(info, "diskType", typeof(Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo));
            }
         }
         return info;
      }

      // ---- file and disk managers

      private void MakeDirectory(string path, ManagedObject datacenter, bool parents) {
         ManagedObject ds;
         List<string> parts;
         if (!ParsePath(path, datacenter, out ds, out parts) || parts.Count == 0) {
            throw Fault<Vmomi.Fault.InvalidDatastore>("Invalid datastore path '" + path + "'.");
         }
         DsEntry parent = Walk(mDsRoots[ds], parts.Take(parts.Count - 1), parents);
         if (parent == null || !parent.Folder) {
            throw Fault<Vmomi.Fault.FileNotFound>("File " + path + " was not found", "file", path);
         }
         if (parent.Children.ContainsKey(parts.Last())) {
            throw Fault<Vmomi.Fault.FileAlreadyExists>("Cannot complete the operation because the file or folder " + path
               + " already exists", "file", path);
         }
         parent.Children[parts.Last()] = new DsEntry { Name = parts.Last(), Folder = true };
      }

      private void DeleteFile(string path, ManagedObject datacenter) {
         ManagedObject ds;
         List<string> parts;
         Resolve(path, datacenter, out ds, out parts);
         if (parts.Count == 0) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The datastore's top folder cannot be deleted", "invalidProperty", "name");
         }
         Walk(mDsRoots[ds], parts.Take(parts.Count - 1), false).Children.Remove(parts.Last());
      }

      /// <summary>
      /// Copies (or moves) the entry at the source path to the destination path; an entry already
      /// there is replaced only with force.
      /// </summary>
      private void CopyFile(Call c, string sourceName, string sourceDc, string destName, string destDc, bool move) {
         ManagedObject srcDs, destDs;
         List<string> src, dest;
         string destPath = (string)c[destName];
         DsEntry e = Resolve((string)c[sourceName], c.Arg<ManagedObject>(sourceDc), out srcDs, out src);
         if (!ParsePath(destPath, c.Arg<ManagedObject>(destDc), out destDs, out dest) || dest.Count == 0 || src.Count == 0) {
            throw Fault<Vmomi.Fault.InvalidDatastore>("Invalid datastore path '" + destPath + "'.");
         }
         DsEntry parent = Walk(mDsRoots[destDs], dest.Take(dest.Count - 1), false);
         if (parent == null || !parent.Folder) {
            throw Fault<Vmomi.Fault.FileNotFound>("File " + destPath + " was not found", "file", destPath);
         }
         if (parent.Children.ContainsKey(dest.Last()) && !true.Equals(c["force"])) {
            throw Fault<Vmomi.Fault.FileAlreadyExists>("Cannot complete the operation because the file or folder " + destPath
               + " already exists", "file", destPath);
         }
         if (move) {
            Walk(mDsRoots[srcDs], src.Take(src.Count - 1), false).Children.Remove(src.Last());
         }
         DsEntry copy = e.Copy(dest.Last());
         copy.Modified = DateTime.UtcNow;
         parent.Children[dest.Last()] = copy;
      }

      // ---- file transfer over HTTP

      /// <summary>
      /// Answers /folder/&lt;path&gt;?dcPath=&lt;datacenter&gt;&amp;dsName=&lt;datastore&gt;: GET sends the file, PUT
      /// writes it (its folder must be there). False when the request is not for /folder.
      /// </summary>
      public bool AnswerFolder(HttpListenerContext context) {
         string url = context.Request.Url.AbsolutePath;
         if (!url.StartsWith("/folder/", StringComparison.Ordinal) && url != "/folder") {
            return false;
         }
         HttpListenerResponse response = context.Response;
         try {
            byte[] body;
            int status = AnswerFolder(context.Request, out body);
            response.StatusCode = status;
            response.ContentType = "application/octet-stream";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.OutputStream.Close();
         } catch (Exception e) {
            Console.Error.WriteLine("stand-in: " + e);
            try {
               response.Abort();
            } catch (Exception) {
            }
         }
         return true;
      }

      private int AnswerFolder(HttpListenerRequest request, out byte[] body) {
         body = new byte[0];
         byte[] upload = null;
         if (request.HttpMethod == "PUT" || request.HttpMethod == "POST") {
            using (MemoryStream ms = new MemoryStream()) {
               request.InputStream.CopyTo(ms);
               upload = ms.ToArray();
            }
         }
         Cookie cookie = request.Cookies[Program.CookieName];
         lock (mStore.Lock) {
            if (cookie == null || !mSessions.ContainsKey(cookie.Value)) {
               return 401;
            }
            string dcPath = request.QueryString["dcPath"];
            ManagedObject dc = dcPath == null ? null
               : mStore.Objects.OfType<Datacenter>().FirstOrDefault(d => (string)mStore.Get(d, "name") == dcPath);
            string file = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring("/folder".Length)).Trim('/');
            ManagedObject ds;
            List<string> parts;
            if ((dcPath != null && dc == null)
                || !ParsePath("[" + request.QueryString["dsName"] + "] " + file, dc, out ds, out parts) || parts.Count == 0) {
               return 404;
            }
            DsEntry parent = Walk(mDsRoots[ds], parts.Take(parts.Count - 1), false);
            if (parent == null || !parent.Folder) {
               return 404;
            }
            DsEntry e;
            parent.Children.TryGetValue(parts.Last(), out e);
            if (upload != null) {
               if (e != null && e.Folder) {
                  return 409;
               }
               parent.Children[parts.Last()] = new DsEntry { Name = parts.Last(), Content = upload };
               return e == null ? 201 : 200;
            }
            if (e == null || e.Folder) {
               return 404;
            }
            body = e.Content;
            return 200;
         }
      }
   }
}
