// Stand-in for the management server (see Program.cs): the calls of vApps and of OVF packages.
// A vApp is made, powered (with the virtual machines in it), reconfigured, cloned and removed as
// its calls ask. The OVF manager reads a descriptor's sections (its entity, annotation, licences,
// networks, product and properties, deployment options, files and disks), checks it against a
// host, makes the import spec of the entity it describes, and writes the descriptor of a virtual
// machine or vApp for its export. An import or export runs through a transfer lease: its files
// are uploaded to (PUT/POST, answered with the SHA-1 of what was received) or downloaded from
// http://127.0.0.1:PORT/nfc/LEASE/disk-N (Transfer below); what an import uploads is kept in
// memory as the disks of the machines made, and an export serves them back (a machine not
// imported gets a small zero-filled file for each disk).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private const int ExportDiskSize = 64 * 1024;

      /// <summary>
      /// The thumbprint the leases give for their transfer addresses (plain HTTP here, so no
      /// certificate is ever checked against it).
      /// </summary>
      private const string Thumbprint = "00:00:00:00:00:00:00:00:00:00:00:00:00:00:00:00:00:00:00:00";

      private int mPort;

      /// <summary>
      /// The port the stand-in listens on, for the transfer addresses of the leases and the
      /// addresses of the extensions it serves itself (SetExtensionPorts).
      /// </summary>
      public int Port {
         get { return mPort; }
         set { mPort = value; }
      }

      /// <summary>
      /// An import or export lease: its entity and, by device key, the machine and disk its
      /// transfer is about.
      /// </summary>
      private class Lease {
         public ManagedObject Object;
         public ManagedObject Entity;
         public bool Import;
         public Dictionary<string, KeyValuePair<ManagedObject, int>> Devices = new Dictionary<string, KeyValuePair<ManagedObject, int>>();
         public List<string> Paths = new List<string>();
      }

      private readonly Dictionary<string, Lease> mLeases = new Dictionary<string, Lease>();

      /// <summary>
      /// The content of the disks uploaded by imports, by machine and disk key.
      /// </summary>
      private readonly Dictionary<string, byte[]> mDisks = new Dictionary<string, byte[]>();

      private void DefineVoe() {
         // ---- vApps
         On("ResourcePool.CreateVApp", c => NewVApp(c.Target, (string)c["name"], c["resSpec"], c["configSpec"]));
         On("VirtualApp.PowerOn", c => PowerVApp(c.Target, "poweredOn"));
         On("VirtualApp.PowerOff", c => PowerVApp(c.Target, "poweredOff"));
         On("VirtualApp.Suspend", c => PowerVApp(c.Target, "suspended"));
         On("VirtualApp.UpdateVAppConfig", c => UpdateVAppConfig(c.Target, c["spec"]));
         On("VirtualApp.Unregister", c => Destroy(c.Target));
         On("VirtualApp.Clone", c => CloneVApp(c.Target, (string)c["name"], c.Arg<ManagedObject>("target"), c["spec"]));

         // ---- OVF packages
         On("OvfManager.ParseDescriptor", c => ParseDescriptor((string)c["ovfDescriptor"], (string)Data.Get(c["pdp"], "deploymentOption")));
         // The host and the validation parameters are never read, so any well-formed package gets
         // the same fixed result. vSphere checks the package against the given host.
         On("OvfManager.ValidateHost", c => ValidateHost((string)c["ovfDescriptor"]));
         // Of the import spec parameters, only entityName is read here. vSphere also applies the
         // chosen deployment option, the network and property mappings and the disk provisioning.
         On("OvfManager.CreateImportSpec", c => CreateImportSpec((string)c["ovfDescriptor"], c.Arg<ManagedObject>("resourcePool"),
            c.Arg<ManagedObject>("datastore"), c["cisp"]));
         On("OvfManager.CreateDescriptor", c => CreateDescriptor(c.Arg<ManagedObject>("obj"), c["cdp"]));
         On("ResourcePool.ImportVApp", c => ImportVApp(c.Target, c["spec"], c.Arg<ManagedObject>("folder"), c.Arg<ManagedObject>("host")));
         On("VirtualMachine.ExportVm", c => ExportLease(c.Target));
         On("VirtualApp.ExportVApp", c => ExportLease(c.Target));
         // This stub has an empty body. vSphere's HttpNfcLeaseProgress records the reported
         // percentage and renews the lease, but here the call changes nothing on the lease.
         On("HttpNfcLease.Progress", c => { });
         On("HttpNfcLease.Complete", c => EndLease(c.Target, null));
         On("HttpNfcLease.Abort", c => EndLease(c.Target, c.Arg<MethodFault>("fault") ?? Fault<Vmomi.Fault.OvfImportFailed>("The transfer was cancelled")));

         // ---- IP pools of a datacenter, numbered as they are made
         On("IpPoolManager.QueryIpPools", c => IpPoolsOf(c["dc"]).Select(NamedIpPool).ToList());
         On("IpPoolManager.CreateIpPool", c => {
            object pool = Data.Copy(c["pool"]);
            Data.Set(pool, "id", ++mIpPoolId);
            IpPoolsOf(c["dc"]).Add(pool);
            return mIpPoolId;
         });
         On("IpPoolManager.UpdateIpPool", c => {
            List<object> pools = IpPoolsOf(c["dc"]);
            pools[pools.IndexOf(IpPool(pools, Data.Get(c["pool"], "id")))] = Data.Copy(c["pool"]);
         });
         On("IpPoolManager.DestroyIpPool", c => {
            List<object> pools = IpPoolsOf(c["dc"]);
            pools.Remove(IpPool(pools, c["id"]));
         });
      }

      // ---- IP pools

      private readonly Dictionary<string, List<object>> mIpPools = new Dictionary<string, List<object>>();
      private int mIpPoolId;

      private List<object> IpPoolsOf(object dc) {
         string key = IdOf((ManagedObject)dc);
         if (!mIpPools.ContainsKey(key)) {
            mIpPools[key] = new List<object>();
         }
         return mIpPools[key];
      }

      /// <summary>
      /// A copy of the pool whose network associations name their networks as they are now named.
      /// </summary>
      private object NamedIpPool(object pool) {
         object copy = Data.Copy(pool);
         foreach (object association in Store.Items(Data.Get(copy, "networkAssociation"))) {
            Data.Set(association, "networkName", mStore.Get((ManagedObject)Data.Get(association, "network"), "name"));
         }
         return copy;
      }

      private object IpPool(List<object> pools, object id) {
         object pool = pools.FirstOrDefault(p => Equals(Data.Get(p, "id"), id));
         if (pool == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("No IP pool has the id " + id, "invalidProperty", "id");
         }
         return pool;
      }

      // ---- vApps

      /// <summary>
      /// A new vApp below the pool, with the resources and the vApp configuration of the specs.
      /// </summary>
      private ManagedObject NewVApp(ManagedObject pool, string name, object resSpec, object configSpec) {
         ManagedObject vapp = New(typeof(VirtualApp), "resgroup-v", name, pool);
         object config = Data.Copy(resSpec) ?? Data.Copy(mStore.Get(pool, "config"));
         mStore.Set(vapp, "config", config);
         mStore.Set(vapp, "summary", Data.New(typeof(VirtualApp.Summary), "name", name, "config", Data.Copy(config),
            "vAppState", "stopped", "suspended", false,
            "quickStats", Data.New(typeof(ResourcePool.Summary.QuickStats), "overallCpuUsage", 0L, "hostMemoryUsage", 0L)));
         mStore.Set(vapp, "vAppConfig", Data.New(typeof(Vmomi.VApp.VAppConfigInfo), "annotation", "",
            "ipAssignment", Data.New(typeof(Vmomi.VApp.IPAssignmentInfo), "ipAllocationPolicy", "fixedPolicy")));
         if (pool is VirtualApp) {
            mStore.Set(vapp, "parentVApp", pool);
         }
         UpdateVAppConfig(vapp, configSpec);
         return vapp;
      }

      /// <summary>
      /// Applies a vApp config spec: its plain fields, then the products and properties it adds,
      /// edits or removes by key.
      /// </summary>
      private void UpdateVAppConfig(ManagedObject vapp, object spec) {
         object info = mStore.Get(vapp, "vAppConfig");
         if (spec == null || info == null) {
            return;
         }
         Data.Merge(spec, info);
         foreach (string field in new[] { "product", "property" }) {
            List<object> items = Store.Items(Data.Get(info, field));
            foreach (object change in Store.Items(Data.Get(spec, field))) {
               string operation = Convert.ToString(Data.Get(change, "operation"));
               object item = Data.Get(change, "info");
               object key = operation == "remove" ? Data.Get(change, "removeKey") : Data.Get(item, "key");
               items.RemoveAll(i => Equals(Convert.ToString(Data.Get(i, "key")), Convert.ToString(key)));
               if (operation != "remove") {
                  items.Add(Data.Copy(item));
               }
            }
            Data.Set(info, field, items);
         }
         mStore.Touch(vapp, "vAppConfig");
      }

      /// <summary>
      /// The virtual machines of the vApp and of the vApps in it.
      /// </summary>
      private List<ManagedObject> VmsOf(ManagedObject vapp) {
         List<ManagedObject> vms = Store.Items(mStore.Get(vapp, "vm")).Cast<ManagedObject>().ToList();
         foreach (ManagedObject child in Store.Items(mStore.Get(vapp, "resourcePool")).Cast<ManagedObject>().ToList()) {
            vms.AddRange(VmsOf(child));
         }
         return vms;
      }

      /// <summary>
      /// This stub sets every machine of the tree to the state one after another. vSphere starts
      /// and stops a vApp's members by the start order and delays in the vApp's configuration.
      /// </summary>
      private void PowerVApp(ManagedObject vapp, string state) {
         foreach (ManagedObject vm in VmsOf(vapp)) {
            Power(vm, state);
         }
         foreach (ManagedObject va in new[] { vapp }.Concat(Store.Items(mStore.Get(vapp, "resourcePool")).OfType<VirtualApp>())) {
            mStore.Set(va, "summary.vAppState", state == "poweredOn" ? "started" : "stopped");
            mStore.Set(va, "summary.suspended", state == "suspended");
         }
      }

      /// <summary>
      /// A copy of the vApp below target, named, with copies of its machines (on the spec's
      /// datastore, where it gives one).
      /// </summary>
      private ManagedObject CloneVApp(ManagedObject source, string name, ManagedObject target, object spec) {
         // Only resourceSpec, vmFolder and location are read from the clone spec. vSphere's clone
         // spec also carries a host, properties, and network and resource mappings, which this
         // stub ignores.
         ManagedObject copy = NewVApp(target, name, Data.Get(spec, "resourceSpec") ?? mStore.Get(source, "config"), null);
         mStore.Set(copy, "vAppConfig", Data.Copy(mStore.Get(source, "vAppConfig")));
         ManagedObject folder = Data.Get(spec, "vmFolder") as ManagedObject;
         object location = Data.Get(spec, "location");
         foreach (ManagedObject vm in Store.Items(mStore.Get(source, "vm")).Cast<ManagedObject>().ToList()) {
            ManagedObject vmFolder = folder ?? mStore.Get(vm, "parent") as ManagedObject;
            string vmName = (string)mStore.Get(vm, "name");
            object cloneSpec = Data.New(typeof(Vmomi.Vm.CloneSpec), "location", Data.New(typeof(Vmomi.Vm.RelocateSpec), "pool", copy,
               "datastore", location), "template", false, "powerOn", false);
            CloneVm(vm, vmFolder, UniqueName(vmFolder, vmName), cloneSpec);
         }
         return copy;
      }

      private string UniqueName(ManagedObject parent, string name) {
         HashSet<string> names = new HashSet<string>(Store.Items(mStore.Get(parent, "childEntity"))
            .Select(e => (string)mStore.Get((ManagedObject)e, "name")));
         string unique = name;
         for (int i = 1; names.Contains(unique); i++) {
            unique = name + " (" + i + ")";
         }
         return unique;
      }

      // ---- descriptors

      private static XNamespace sOvf = "http://schemas.dmtf.org/ovf/envelope/1";

      private static IEnumerable<XElement> Children(XElement e, string name) {
         return e == null ? Enumerable.Empty<XElement>() : e.Elements().Where(x => x.Name.LocalName == name);
      }

      private static XElement Child(XElement e, string name) {
         return Children(e, name).FirstOrDefault();
      }

      private static string Attr(XElement e, string name) {
         XAttribute a = e == null ? null : e.Attributes().FirstOrDefault(x => x.Name.LocalName == name);
         return a == null ? null : a.Value;
      }

      private static string Text(XElement e, string name) {
         XElement child = Child(e, name);
         return child == null ? null : child.Value.Trim();
      }

      /// <summary>
      /// The descriptor's envelope; a text that is no OVF envelope is refused with the fault of an
      /// invalid package.
      /// </summary>
      private static XElement Envelope(string descriptor) {
         XElement root;
         try {
            root = XDocument.Parse(descriptor ?? "").Root;
         } catch (System.Xml.XmlException e) {
            throw Fault<Vmomi.Fault.OvfInvalidPackage>("The descriptor is not well formed: " + e.Message, "lineNumber", e.LineNumber);
         }
         if (root.Name.LocalName != "Envelope" || Content(root) == null) {
            throw Fault<Vmomi.Fault.OvfInvalidPackage>("The descriptor holds no OVF envelope with a virtual system", "lineNumber", 1);
         }
         return root;
      }

      private static XElement Content(XElement envelope) {
         return envelope.Elements().FirstOrDefault(e => e.Name.LocalName == "VirtualSystem" || e.Name.LocalName == "VirtualSystemCollection");
      }

      private static List<XElement> VirtualSystems(XElement content) {
         return content.Name.LocalName == "VirtualSystem" ? new List<XElement> { content }
            : content.Descendants().Where(e => e.Name.LocalName == "VirtualSystem").ToList();
      }

      private static string NameOf(XElement system) {
         return Text(system, "Name") ?? Attr(system, "id");
      }

      /// <summary>
      /// The size in bytes of a disk's capacity, with its allocation units.
      /// </summary>
      private static long Capacity(XElement disk) {
         // Only the 2^30 and 2^20 factors are recognised, and any other units leave the number as
         // it stands. vSphere evaluates the whole unit expression of capacityAllocationUnits.
         long capacity;
         long.TryParse(Attr(disk, "capacity"), out capacity);
         string units = Attr(disk, "capacityAllocationUnits") ?? "";
         if (units.Contains("2^30")) {
            return capacity << 30;
         }
         if (units.Contains("2^20")) {
            return capacity << 20;
         }
         return capacity;
      }

      private static string PropertyType(string ovfType) {
         ovfType = ovfType ?? "string";
         if (ovfType.StartsWith("uint") || ovfType.StartsWith("sint") || ovfType == "int") {
            return "int";
         }
         if (ovfType.StartsWith("real")) {
            return "real";
         }
         return ovfType == "boolean" ? "boolean" : "string";
      }

      private object ParseDescriptor(string descriptor, string deploymentOption) {
         XElement envelope;
         try {
            envelope = Envelope(descriptor);
         } catch (MethodFault fault) {
            return Data.New(typeof(OvfManager.ParseDescriptorResult), "error", new List<object> { fault });
         }
         XElement content = Content(envelope);
         XElement product = content.Descendants().FirstOrDefault(e => e.Name.LocalName == "ProductSection");
         List<object> properties = new List<object>();
         foreach (XElement p in content.Descendants().Where(e => e.Name.LocalName == "Property")) {
            string value = Attr(p, "value") ?? "";
            properties.Add(Data.New(typeof(Vmomi.VApp.PropertyInfo), "key", properties.Count, "id", Attr(p, "key"),
               "classId", Attr(p.Parent, "class") ?? "", "instanceId", Attr(p.Parent, "instance") ?? "", "category", "",
               "type", PropertyType(Attr(p, "type")), "defaultValue", value, "value", value,
               "userConfigurable", Attr(p, "userConfigurable") == "true", "label", Text(p, "Label") ?? "",
               "description", Text(p, "Description") ?? ""));
         }
         List<object> options = new List<object>();
         string defaultOption = "";
         foreach (XElement o in Children(Child(envelope, "DeploymentOptionSection"), "Configuration")) {
            options.Add(Data.New(typeof(OvfManager.DeploymentOption), "key", Attr(o, "id"), "label", Text(o, "Label") ?? "",
               "description", Text(o, "Description") ?? ""));
            if (Attr(o, "default") == "true" || defaultOption == "") {
               defaultOption = Attr(o, "id");
            }
         }
         long download = Children(Child(envelope, "References"), "File").Sum(f => { long s; long.TryParse(Attr(f, "size"), out s); return s; });
         long flat = Children(Child(envelope, "DiskSection"), "Disk").Sum(d => Capacity(d));
         return Data.New(typeof(OvfManager.ParseDescriptorResult),
            "defaultEntityName", NameOf(content),
            "virtualApp", content.Name.LocalName == "VirtualSystemCollection",
            "annotation", Text(Child(content, "AnnotationSection"), "Annotation") ?? "",
            "eula", content.Descendants().Where(e => e.Name.LocalName == "License").Select(e => (object)e.Value.Trim()).ToList(),
            "network", Children(Child(envelope, "NetworkSection"), "Network").Select(n => Data.New(typeof(OvfManager.NetworkInfo),
               "name", Attr(n, "name"), "description", Text(n, "Description") ?? "")).ToList(),
            "productInfo", product == null ? null : Data.New(typeof(Vmomi.VApp.ProductInfo), "key", 0,
               "name", Text(product, "Product"), "vendor", Text(product, "Vendor"), "version", Text(product, "Version"),
               "fullVersion", Text(product, "FullVersion"), "productUrl", Text(product, "ProductUrl"), "vendorUrl", Text(product, "VendorUrl")),
            "property", properties,
            "deploymentOption", options,
            "defaultDeploymentOption", string.IsNullOrEmpty(deploymentOption) ? defaultOption : deploymentOption,
            "approximateDownloadSize", download,
            "approximateFlatDeploymentSize", flat,
            "approximateSparseDeploymentSize", download);
      }

      private object ValidateHost(string descriptor) {
         XElement envelope;
         try {
            envelope = Envelope(descriptor);
         } catch (MethodFault fault) {
            return Data.New(typeof(OvfManager.ValidateHostResult), "error", new List<object> { fault });
         }
         long flat = Children(Child(envelope, "DiskSection"), "Disk").Sum(d => Capacity(d));
         return Data.New(typeof(OvfManager.ValidateHostResult), "flatDeploymentSize", flat, "sparseDeploymentSize", flat,
            "supportedDiskProvisioning", new List<object> { "thin", "thick", "eagerZeroedThick" });
      }

      /// <summary>
      /// The import spec of the package's entity (a virtual machine, or a vApp of them) on the
      /// datastore, and the files to upload: one per disk with a file, its device id naming the
      /// machine and the disk's key.
      /// </summary>
      private object CreateImportSpec(string descriptor, ManagedObject pool, ManagedObject datastore, object cisp) {
         XElement envelope;
         try {
            envelope = Envelope(descriptor);
         } catch (MethodFault fault) {
            return Data.New(typeof(OvfManager.CreateImportSpecResult), "error", new List<object> { fault });
         }
         XElement content = Content(envelope);
         string entityName = (string)Data.Get(cisp, "entityName") ?? NameOf(content);
         Dictionary<string, XElement> files = Children(Child(envelope, "References"), "File").ToDictionary(f => Attr(f, "id"));
         Dictionary<string, XElement> disks = Children(Child(envelope, "DiskSection"), "Disk").ToDictionary(d => Attr(d, "diskId"));
         string dsName = datastore == null ? "datastore1" : (string)mStore.Get(datastore, "name");
         List<object> fileItems = new List<object>();

         List<object> vmSpecs = new List<object>();
         foreach (XElement system in VirtualSystems(content)) {
            string name = content == system ? entityName : NameOf(system);
            XElement hardware = Child(system, "VirtualHardwareSection");
            int cpus = 1;
            long memory = 512;
            List<object> changes = new List<object>();
            // Only processor (3), memory (4) and disk drive (17) items are read. Memory is taken
            // as megabytes whatever its AllocationUnits say. Network adapters and controllers add
            // no devices here, while vSphere puts them in the import spec.
            foreach (XElement item in Children(hardware, "Item")) {
               string type = Text(item, "ResourceType");
               long quantity;
               long.TryParse(Text(item, "VirtualQuantity"), out quantity);
               if (type == "3" && quantity > 0) {
                  cpus = (int)quantity;
               } else if (type == "4" && quantity > 0) {
                  memory = quantity;
               } else if (type == "17") {
                  string resource = Text(item, "HostResource") ?? "";
                  XElement disk;
                  disks.TryGetValue(resource.Substring(resource.LastIndexOf('/') + 1), out disk);
                  int key = 2000 + changes.Count;
                  object device = Data.New(typeof(Vmomi.Vm.Device.VirtualDisk), "key", key,
                     "capacityInKB", disk == null ? 0 : Capacity(disk) / 1024,
                     "deviceInfo", Data.New(typeof(Description), "label", Text(item, "ElementName") ?? "Hard disk", "summary", ""));
                  changes.Add(Data.New(typeof(Vmomi.Vm.Device.VirtualDeviceSpec), "operation", "add", "fileOperation", "create", "device", device));
                  XElement file;
                  if (disk != null && Attr(disk, "fileRef") != null && files.TryGetValue(Attr(disk, "fileRef"), out file)) {
                     long size, chunk;
                     fileItems.Add(Data.New(typeof(OvfManager.FileItem), "deviceId", "/" + name + "/" + key,
                        "path", Uri.UnescapeDataString(Attr(file, "href")), "create", true,
                        "size", long.TryParse(Attr(file, "size"), out size) ? (object)size : null,
                        "chunkSize", long.TryParse(Attr(file, "chunkSize"), out chunk) ? (object)chunk : null,
                        "compressionMethod", Attr(file, "compression")));
                  }
               }
            }
            object configSpec = Data.New(typeof(Vmomi.Vm.ConfigSpec), "name", name, "numCPUs", cpus, "memoryMB", memory,
               "annotation", Text(Child(system, "AnnotationSection"), "Annotation") ?? "", "deviceChange", changes,
               "files", Data.New(typeof(Vmomi.Vm.FileInfo), "vmPathName", "[" + dsName + "] " + name + "/" + name + ".vmx"));
            vmSpecs.Add(Data.New(typeof(VirtualMachineImportSpec), "configSpec", configSpec));
         }
         object spec = vmSpecs[0];
         if (content.Name.LocalName == "VirtualSystemCollection") {
            spec = Data.New(typeof(VirtualAppImportSpec), "name", entityName, "child", vmSpecs,
               "vAppConfigSpec", Data.New(typeof(Vmomi.VApp.VAppConfigSpec),
                  "annotation", Text(Child(content, "AnnotationSection"), "Annotation") ?? ""),
               "resourcePoolSpec", Data.Copy(mStore.Get(pool, "config")));
         }
         return Data.New(typeof(OvfManager.CreateImportSpecResult), "importSpec", spec, "fileItem", fileItems);
      }

      /// <summary>
      /// The descriptor of a virtual machine or vApp with the files given (their disks by the
      /// device keys of an export lease).
      /// </summary>
      private object CreateDescriptor(ManagedObject entity, object cdp) {
         if (!(entity is VirtualMachine) && !(entity is VirtualApp)) {
            throw Fault<Vmomi.Fault.NotSupported>("Only virtual machines and vApps can be exported");
         }
         XNamespace rasd = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ResourceAllocationSettingData";
         List<object> ovfFiles = Store.Items(Data.Get(cdp, "ovfFiles"));
         XElement references = new XElement(sOvf + "References");
         XElement diskSection = new XElement(sOvf + "DiskSection", new XElement(sOvf + "Info", "Virtual disks"));
         XElement networkSection = new XElement(sOvf + "NetworkSection", new XElement(sOvf + "Info", "Networks"));
         HashSet<string> networks = new HashSet<string>();
         string name = (string)Data.Get(cdp, "name") ?? (string)mStore.Get(entity, "name");

         Func<ManagedObject, bool, XElement> system = (vm, top) => {
            string vmName = top ? name : (string)mStore.Get(vm, "name");
            XElement hardware = new XElement(sOvf + "VirtualHardwareSection", new XElement(sOvf + "Info", "Virtual hardware"),
               new XElement(sOvf + "Item", new XElement(rasd + "ElementName", "CPUs"), new XElement(rasd + "InstanceID", 1),
                  new XElement(rasd + "ResourceType", 3), new XElement(rasd + "VirtualQuantity", mStore.Get(vm, "config.hardware.numCPU") ?? 1)),
               new XElement(sOvf + "Item", new XElement(rasd + "AllocationUnits", "byte * 2^20"), new XElement(rasd + "ElementName", "Memory"),
                  new XElement(rasd + "InstanceID", 2), new XElement(rasd + "ResourceType", 4),
                  new XElement(rasd + "VirtualQuantity", mStore.Get(vm, "config.hardware.memoryMB") ?? 512)));
            foreach (object device in Store.Items(mStore.Get(vm, "config.hardware.device")).Where(d => d is Vmomi.Vm.Device.VirtualDisk)) {
               string diskId = "vmdisk" + (diskSection.Elements().Count());
               string deviceKey = "/" + IdOf(vm) + "/" + Data.Get(device, "key");
               object ovfFile = ovfFiles.FirstOrDefault(f => (string)Data.Get(f, "deviceId") == deviceKey);
               XElement disk = new XElement(sOvf + "Disk", new XAttribute(sOvf + "diskId", diskId),
                  new XAttribute(sOvf + "capacity", Data.Get(device, "capacityInKB")),
                  new XAttribute(sOvf + "capacityAllocationUnits", "byte * 2^10"));
               if (ovfFile != null) {
                  string fileId = "file" + (references.Elements().Count() + 1);
                  references.Add(new XElement(sOvf + "File", new XAttribute(sOvf + "href", Data.Get(ovfFile, "path")),
                     new XAttribute(sOvf + "id", fileId), new XAttribute(sOvf + "size", Data.Get(ovfFile, "size"))));
                  disk.Add(new XAttribute(sOvf + "fileRef", fileId));
               }
               diskSection.Add(disk);
               hardware.Add(new XElement(sOvf + "Item", new XElement(rasd + "ElementName", Data.Get(device, "deviceInfo.label") ?? "Hard disk"),
                  new XElement(rasd + "HostResource", "ovf:/disk/" + diskId), new XElement(rasd + "InstanceID", 2000 + hardware.Elements().Count()),
                  new XElement(rasd + "ResourceType", 17)));
            }
            foreach (ManagedObject net in Store.Items(mStore.Get(vm, "network")).Cast<ManagedObject>()) {
               string netName = (string)mStore.Get(net, "name");
               if (networks.Add(netName)) {
                  networkSection.Add(new XElement(sOvf + "Network", new XAttribute(sOvf + "name", netName),
                     new XElement(sOvf + "Description", "The " + netName + " network")));
               }
            }
            return new XElement(sOvf + "VirtualSystem", new XAttribute(sOvf + "id", vmName), new XElement(sOvf + "Info", "A virtual machine"),
               new XElement(sOvf + "Name", vmName),
               new XElement(sOvf + "AnnotationSection", new XElement(sOvf + "Info", "Description"),
                  new XElement(sOvf + "Annotation", top ? (string)Data.Get(cdp, "description") ?? "" : (string)mStore.Get(vm, "config.annotation") ?? "")),
               hardware);
         };

         XElement content;
         if (entity is VirtualMachine) {
            content = system(entity, true);
         } else {
            content = new XElement(sOvf + "VirtualSystemCollection", new XAttribute(sOvf + "id", name), new XElement(sOvf + "Info", "A vApp"),
               new XElement(sOvf + "Name", name),
               new XElement(sOvf + "AnnotationSection", new XElement(sOvf + "Info", "Description"),
                  new XElement(sOvf + "Annotation", (string)Data.Get(cdp, "description") ?? "")));
            foreach (ManagedObject vm in VmsOf(entity)) {
               content.Add(system(vm, false));
            }
         }
         // The OVF namespace is the default one as well, declared last: the elements are written
         // with plain names (as OVF packages write them, and as readers that match names expect)
         // and the attributes, which need a prefix, as ovf:.
         XElement envelope = new XElement(sOvf + "Envelope", new XAttribute(XNamespace.Xmlns + "ovf", sOvf.NamespaceName),
            new XAttribute(XNamespace.Xmlns + "rasd", rasd.NamespaceName), new XAttribute("xmlns", sOvf.NamespaceName),
            references, diskSection, networkSection, content);
         string text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" + envelope.ToString();
         return Data.New(typeof(OvfManager.CreateDescriptorResult), "ovfDescriptor", text, "includeImageFiles", false);
      }

      // ---- transfer leases

      /// <summary>
      /// Makes the entity of the import spec below the pool (a vApp with its machines, or a
      /// machine) and the lease its files are uploaded through.
      /// </summary>
      private ManagedObject ImportVApp(ManagedObject pool, object spec, ManagedObject folder, ManagedObject host) {
         folder = folder ?? VmFolderOf(pool);
         Lease lease = NewLease(true);
         lease.Entity = ImportEntity(spec, pool, folder, host, lease);
         SetLeaseInfo(lease);
         return lease.Object;
      }

      private ManagedObject ImportEntity(object spec, ManagedObject pool, ManagedObject folder, ManagedObject host, Lease lease) {
         if (spec is VirtualAppImportSpec) {
            ManagedObject vapp = NewVApp(pool, (string)Data.Get(spec, "name"), Data.Get(spec, "resourcePoolSpec"), Data.Get(spec, "vAppConfigSpec"));
            foreach (object child in Store.Items(Data.Get(spec, "child"))) {
               ImportEntity(child, vapp, folder, host, lease);
            }
            return vapp;
         }
         object config = Data.Get(spec, "configSpec");
         ManagedObject vm = NewVm(folder, config, pool is VirtualApp ? pool : (Data.Get(spec, "resPoolEntity") as ManagedObject ?? pool), host);
         foreach (object device in Store.Items(mStore.Get(vm, "config.hardware.device")).Where(d => d is Vmomi.Vm.Device.VirtualDisk)) {
            int key = (int)Data.Get(device, "key");
            lease.Devices["/" + (string)Data.Get(config, "name") + "/" + key] = new KeyValuePair<ManagedObject, int>(vm, key);
         }
         return vm;
      }

      /// <summary>
      /// The lease of an export of the virtual machine or vApp: a device for each disk of its
      /// machines.
      /// </summary>
      private ManagedObject ExportLease(ManagedObject entity) {
         Lease lease = NewLease(false);
         lease.Entity = entity;
         foreach (ManagedObject vm in entity is VirtualApp ? VmsOf(entity) : new List<ManagedObject> { entity }) {
            foreach (object device in Store.Items(mStore.Get(vm, "config.hardware.device")).Where(d => d is Vmomi.Vm.Device.VirtualDisk)) {
               int key = (int)Data.Get(device, "key");
               lease.Devices["/" + IdOf(vm) + "/" + key] = new KeyValuePair<ManagedObject, int>(vm, key);
            }
         }
         SetLeaseInfo(lease);
         return lease.Object;
      }

      private Lease NewLease(bool import) {
         Lease lease = new Lease { Object = mStore.Create(typeof(HttpNfcLease), "lease", null, null), Import = import };
         mLeases[IdOf(lease.Object)] = lease;
         return lease;
      }

      private void SetLeaseInfo(Lease lease) {
         List<object> urls = new List<object>();
         foreach (KeyValuePair<string, KeyValuePair<ManagedObject, int>> device in lease.Devices) {
            byte[] content;
            mDisks.TryGetValue(DiskId(device.Value), out content);
            lease.Paths.Add(device.Key);
            urls.Add(Data.New(typeof(HttpNfcLease.DeviceUrl), "key", device.Key, "importKey", device.Key,
               "url", "http://*:" + Port + "/nfc/" + IdOf(lease.Object) + "/disk-" + lease.Paths.Count,
               "sslThumbprint", Thumbprint, "targetId", IdOf(device.Value.Key), "disk", true,
               "fileSize", lease.Import ? null : (object)(long)(content == null ? ExportDiskSize : content.Length)));
         }
         mStore.Set(lease.Object, "info", Data.New(typeof(HttpNfcLease.Info), "entity", lease.Entity, "deviceUrl", urls,
            "hostMap", new List<object>(), "leaseTimeout", 300));
         mStore.Set(lease.Object, "state", "ready");
      }

      private static string DiskId(KeyValuePair<ManagedObject, int> disk) {
         return IdOf(disk.Key) + "/" + disk.Value;
      }

      /// <summary>
      /// Ends the lease: done, or (with a fault) in error, an import's entity then removed.
      /// </summary>
      private void EndLease(ManagedObject leaseObject, MethodFault fault) {
         Lease lease;
         if (!mLeases.TryGetValue(IdOf(leaseObject), out lease)) {
            throw Fault<Vmomi.Fault.InvalidState>("The lease has already ended");
         }
         mLeases.Remove(IdOf(leaseObject));
         if (fault == null) {
            mStore.Set(leaseObject, "state", "done");
            return;
         }
         mStore.Set(leaseObject, "error", fault);
         mStore.Set(leaseObject, "state", "error");
         if (lease.Import && lease.Entity != null && mStore.Exists(lease.Entity)) {
            Destroy(lease.Entity);
         }
      }

      /// <summary>
      /// Answers a transfer of a lease's device at /nfc/LEASE/disk-N: an upload is kept as the
      /// disk's content and answered 201 with the SHA-1 of what was received; a download gets the
      /// disk's content.
      /// </summary>
      public void Transfer(HttpListenerContext context) {
         string[] parts = context.Request.Url.AbsolutePath.Split('/');
         KeyValuePair<ManagedObject, int> disk = default(KeyValuePair<ManagedObject, int>);
         bool found = false;
         bool import = false;
         lock (mStore.Lock) {
            Lease lease;
            int index;
            if (parts.Length == 4 && mLeases.TryGetValue(parts[2], out lease) && parts[3].StartsWith("disk-")
                  && int.TryParse(parts[3].Substring(5), out index) && index >= 1 && index <= lease.Paths.Count) {
               disk = lease.Devices[lease.Paths[index - 1]];
               found = true;
               import = lease.Import;
            }
         }
         HttpListenerResponse response = context.Response;
         string method = context.Request.HttpMethod;
         if (!found || (import ? method != "PUT" && method != "POST" : method != "GET")) {
            response.StatusCode = 404;
            response.Close();
            return;
         }
         if (import) {
            MemoryStream received = new MemoryStream();
            context.Request.InputStream.CopyTo(received);
            byte[] content = received.ToArray();
            lock (mStore.Lock) {
               mDisks[DiskId(disk)] = content;
            }
            using (SHA1 sha1 = SHA1.Create()) {
               response.AddHeader("x-content-sha1", string.Concat(sha1.ComputeHash(content).Select(b => b.ToString("x2"))));
            }
            response.StatusCode = 201;
            response.Close();
            return;
         }
         byte[] data;
         lock (mStore.Lock) {
            if (!mDisks.TryGetValue(DiskId(disk), out data)) {
               data = new byte[ExportDiskSize];
            }
         }
         response.StatusCode = 200;
         response.ContentType = "application/octet-stream";
         response.ContentLength64 = data.Length;
         response.OutputStream.Write(data, 0, data.Length);
         response.OutputStream.Close();
      }
   }
}
