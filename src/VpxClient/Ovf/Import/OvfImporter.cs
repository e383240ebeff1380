using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using VpxClient.VMConfig;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// The deployment of one package: reads its descriptor (checked against the manifest, with
   /// the message bundles for the locale), has the server parse it (ParseInfo), check it against
   /// a host and build the import spec of the entity to create, then creates the entity and hands
   /// out the upload of its files (ImportEntity).
   /// </summary>
   public class OvfImporter : IDisposable
   {
      private OvfReader mOvfReader;
      private OvfManager mOvfManager;
      private ManifestChecker mManifestChecker;
      private CertificateChecker mCertificateChecker;
      private string mOvfDescriptor;
      private string mLocale;
      private KeyValueArray mMsgBundle;
      private OvfParseInfo mParseInfo;
      private ImportSpec mImportSpec;
      private OvfManager.FileItemArray mFileItems;
      private Folder mFolder;
      private ResourcePool mResourcePool;
      private HostSystem mHost;
      private StringArray mSupportedDiskProvisioning;
      private bool mAutomaticPowerOn;

      /// <summary>
      /// Raised when a host check has changed the disk formats the package can be deployed with.
      /// </summary>
      public event EventHandler SupportedDiskProvisioningChanged;

      /// <summary>
      /// The package read by ovfReader, deployed through the OVF manager of the datacenter's
      /// server (or the one set later when datacenter is null).
      /// </summary>
      public OvfImporter(OvfReader ovfReader, Datacenter datacenter)
      {
         mOvfReader = ovfReader;
         if (datacenter != null)
         {
            mOvfManager = datacenter.Service.ServiceInstanceContent.OvfManager;
         }
         mManifestChecker = new ManifestChecker(ovfReader);
         mCertificateChecker = new CertificateChecker(ovfReader, mManifestChecker);
      }

      public OvfImporter(OvfReader ovfReader)
         : this(ovfReader, null)
      {
      }

      public OvfManager OvfManager
      {
         get { return mOvfManager; }
         set { mOvfManager = value; }
      }

      /// <summary>
      /// The descriptor's text as read by ParseDescriptor.
      /// </summary>
      public string OvfDescriptor
      {
         get { return mOvfDescriptor; }
      }

      public OvfParseInfo ParseInfo
      {
         get { return mParseInfo; }
      }

      /// <summary>
      /// The spec of the entity to create, once PrepareDeployment has built it without errors.
      /// </summary>
      public ImportSpec ImportSpec
      {
         get { return mImportSpec; }
      }

      public CertificateChecker CertificateChecker
      {
         get { return mCertificateChecker; }
      }

      /// <summary>
      /// Whether the entity is powered on once its files are uploaded.
      /// </summary>
      public bool AutomaticPowerOn
      {
         get { return mAutomaticPowerOn; }
         set { mAutomaticPowerOn = value; }
      }

      /// <summary>
      /// The disk formats the last host check allows; null before any.
      /// </summary>
      public StringArray SupportedDiskProvisioning
      {
         get { return mSupportedDiskProvisioning; }
      }

      /// <summary>
      /// Reads the descriptor from ovfStream (checking it against the manifest) and the message
      /// bundles for locale, and has the server parse it. False, with the faults in errors, when
      /// anything fails; ParseInfo holds the result otherwise.
      /// </summary>
      public bool ParseDescriptor(Stream ovfStream, string locale, out List<MethodFault> errors)
      {
         errors = new List<MethodFault>();
         mLocale = locale;
         mParseInfo = null;
         mImportSpec = null;
         try
         {
            byte[] bytes = StreamUtils.GetBytes(ovfStream);
            mOvfDescriptor = ReadText(bytes);
            mManifestChecker.VerifyHashAsap(mOvfReader.GetOvfFilename(),
                                            Sha1Utils.ToHexString(Sha1Utils.HashBytes(bytes)));

            mMsgBundle = new KeyValueArray();
            MessageBundleLoader loader = new MessageBundleLoader(mOvfReader, mManifestChecker, locale);
            foreach (KeyValuePair<string, string> message in loader.InternalizeMessageBundles(mOvfDescriptor))
            {
               KeyValue kv = new KeyValue();
               kv.Key = message.Key;
               kv.Value = message.Value;
               mMsgBundle.Append(kv);
            }

            OvfParseInfo parseInfo;
            if (!Parse(string.Empty, errors, out parseInfo))
            {
               return false;
            }
            mParseInfo = parseInfo;
            return true;
         }
         catch (MethodFault fault)
         {
            errors.Add(fault);
         }
         catch (Exception e)
         {
            errors.Add(new RuntimeFault(e.Message));
         }
         return false;
      }

      /// <summary>
      /// Parses the descriptor again for the deployment option key, so that ParseInfo holds that
      /// option's properties and sizes. False, with the faults in warnings, when the server
      /// refuses it.
      /// </summary>
      public bool EstablishDeploymentOption(string key, out List<MethodFault> warnings)
      {
         warnings = new List<MethodFault>();
         OvfParseInfo parseInfo;
         if (!Parse(key, warnings, out parseInfo))
         {
            return false;
         }
         mParseInfo = parseInfo;
         return true;
      }

      /// <summary>
      /// Has the server check the package against host for the deployment option (the default
      /// one when null). The disk formats the host allows become SupportedDiskProvisioning.
      /// </summary>
      public bool ValidateHost(HostSystem host, string deploymentOption, out List<MethodFault> errors,
                               out List<MethodFault> warnings)
      {
         OvfManager.ValidateHostParams vhp = new OvfManager.ValidateHostParams();
         vhp.Locale = mLocale;
         vhp.DeploymentOption = deploymentOption ?? string.Empty;
         vhp.MsgBundle = mMsgBundle;
         OvfManager.ValidateHostResult result = mOvfManager.ValidateHost(mOvfDescriptor, host, vhp);
         errors = ToList(result.Error);
         warnings = ToList(result.Warning);
         mSupportedDiskProvisioning = result.SupportedDiskProvisioning;
         if (SupportedDiskProvisioningChanged != null)
         {
            SupportedDiskProvisioningChanged(this, EventArgs.Empty);
         }
         return errors.Count == 0;
      }

      /// <summary>
      /// Has the server build the import spec of the entity name in pool (and folder, on host),
      /// its disks on the datastore of storage (the one of a datastore cluster with the most free
      /// space). faults and warnings hold what the server reported; without faults, ImportSpec is
      /// the spec ImportEntity creates.
      /// </summary>
      public void PrepareDeployment(string name, bool isVApp, Folder folder, ResourcePool pool, HostSystem host,
                                    string deploymentOption, OvfManager.NetworkMappingArray networkMapping,
                                    string ipAllocationPolicy, string ipProtocol, KeyValueArray propertyValues,
                                    StorageSummaryInfo storage,
                                    OvfManager.CreateImportSpecParams.DiskProvisioningType diskProvisioning,
                                    Vmomi.OvfConsumer.OstNode annotatedOst,
                                    out List<MethodFault> faults, out List<MethodFault> warnings)
      {
         OvfManager.CreateImportSpecParams cisp = new OvfManager.CreateImportSpecParams();
         cisp.EntityName = name;
         cisp.HostSystem = host;
         cisp.Locale = mLocale;
         cisp.DeploymentOption = deploymentOption ?? string.Empty;
         cisp.MsgBundle = mMsgBundle;
         cisp.NetworkMapping = networkMapping;
         cisp.IpAllocationPolicy = ipAllocationPolicy;
         cisp.IpProtocol = ipProtocol;
         cisp.PropertyMapping = propertyValues;
         cisp.DiskProvisioning = TypeOps.ServerGivenEnumName(diskProvisioning);
         cisp.InstantiationOst = annotatedOst;

         OvfManager.CreateImportSpecResult result =
            mOvfManager.CreateImportSpec(mOvfDescriptor, pool, DatastoreOf(storage), cisp);
         faults = ToList(result.Error);
         warnings = ToList(result.Warning);
         if (faults.Count > 0)
         {
            return;
         }
         mImportSpec = result.ImportSpec;
         mFileItems = result.FileItem ?? new OvfManager.FileItemArray();
         mFolder = folder;
         mResourcePool = pool;
         mHost = host;
      }

      /// <summary>
      /// Creates the entity of ImportSpec and waits for its transfer lease. errors holds the
      /// reason when there is none to upload through; else the returned transporter uploads the
      /// package's files.
      /// </summary>
      public HttpFileTransporter ImportEntity(ProgressData progressData, out List<string> errors,
                                              out List<string> warnings)
      {
         errors = new List<string>();
         warnings = new List<string>();
         HttpNfcLease lease = mResourcePool.ImportVApp(mImportSpec, mFolder, mHost);
         OvfUtils.WaitForLeaseCreation(lease);
         HttpNfcLease.State state = lease.GetState();
         if (state == HttpNfcLease.State.error)
         {
            MethodFault fault = lease.GetError();
            errors.Add(fault != null ? TranslateFault(fault) : string.Empty);
            return null;
         }
         if (state != HttpNfcLease.State.ready || progressData.Cancelled)
         {
            lease.Abort((MethodFault)null);
            errors.Add(new Vmomi.Fault.OvfImportFailed("").Message);
            return null;
         }
         return new HttpFileTransporter(lease, mOvfReader, mFileItems, mManifestChecker);
      }

      /// <summary>
      /// All disk files are uploaded: the checks waiting for the manifest are made.
      /// </summary>
      public void DisksTransferred()
      {
         mManifestChecker.AllDiskFilesDownloaded();
      }

      /// <summary>
      /// The text shown for a fault the server reported about a package.
      /// </summary>
      public static string TranslateFault(MethodFault fault)
      {
         return fault.Message;
      }

      public void Dispose()
      {
         if (mOvfReader != null)
         {
            mOvfReader.Dispose();
            mOvfReader = null;
         }
      }

      private bool Parse(string deploymentOption, List<MethodFault> errors, out OvfParseInfo parseInfo)
      {
         parseInfo = null;
         OvfManager.ParseDescriptorParams pdp = new OvfManager.ParseDescriptorParams();
         pdp.Locale = mLocale;
         pdp.DeploymentOption = deploymentOption;
         pdp.MsgBundle = mMsgBundle;
         OvfManager.ParseDescriptorResult result = mOvfManager.ParseDescriptor(mOvfDescriptor, pdp);
         errors.AddRange(ToList(result.Error));
         if (errors.Count > 0)
         {
            return false;
         }

         parseInfo = new OvfParseInfo();
         parseInfo.Name = result.DefaultEntityName;
         parseInfo.Annotation = result.Annotation;
         parseInfo.Eula = result.Eula ?? new StringArray();
         parseInfo.Deployments = result.DeploymentOption ?? new OvfManager.DeploymentOptionArray();
         parseInfo.DefaultDeployment = result.DefaultDeploymentOption;
         parseInfo.Network = result.Network ?? new OvfManager.NetworkInfoArray();
         parseInfo.IpAllocationScheme = result.IpAllocationScheme ?? new StringArray();
         parseInfo.IpProtocols = result.IpProtocols ?? new StringArray();
         parseInfo.Property = result.Property ?? new Vmomi.VApp.PropertyInfoArray();
         parseInfo.ProductInfo = result.ProductInfo;
         parseInfo.ApproximateDownloadSize = result.ApproximateDownloadSize;
         parseInfo.ApproximateFlatDeploymentSize = result.ApproximateFlatDeploymentSize;
         parseInfo.ApproximateSparseDeploymentSize = result.ApproximateSparseDeploymentSize;
         parseInfo.IsVirtualApp = result.VirtualApp;
         parseInfo.AnnotatedOst = result.AnnotatedOst == null ? null : OvfUtils.ToOstNode(result.AnnotatedOst);
         parseInfo.Warnings = ToList(result.Warning);
         return true;
      }

      /// <summary>
      /// The descriptor's text in the encoding its byte order mark names (UTF-8 without one).
      /// </summary>
      private static string ReadText(byte[] bytes)
      {
         using (StreamReader reader = new StreamReader(new MemoryStream(bytes), Encoding.UTF8, true))
         {
            return reader.ReadToEnd();
         }
      }

      private static Datastore DatastoreOf(StorageSummaryInfo storage)
      {
         if (storage == null)
         {
            return null;
         }
         if (storage.Children == null)
         {
            return storage.Entity as Datastore;
         }
         StorageSummaryInfo best = null;
         foreach (StorageSummaryInfo child in storage.Children)
         {
            if (best == null || child.FreeSpace > best.FreeSpace)
            {
               best = child;
            }
         }
         return best == null ? null : best.Entity as Datastore;
      }

      private static List<MethodFault> ToList(MethodFaultArray faults)
      {
         List<MethodFault> list = new List<MethodFault>();
         if (faults != null)
         {
            foreach (MethodFault fault in faults)
            {
               list.Add(fault);
            }
         }
         return list;
      }
   }
}
