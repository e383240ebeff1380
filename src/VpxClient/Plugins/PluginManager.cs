namespace VpxClient.Plugins {
   using System;
   using System.IO;
   using System.Collections;
   using System.Diagnostics;
   using System.Reflection;
   using System.Xml;
   using System.Text;
   using System.Text.RegularExpressions;
   using System.ComponentModel;
   using System.Xml.Schema;
   using System.Runtime.InteropServices;
   using System.Threading;
   using System.Runtime.Remoting;
   using System.Runtime.Remoting.Lifetime;
   using System.Runtime.Remoting.Channels;
   using System.Runtime.Remoting.Messaging;
   using System.Collections.Generic;
   using EvteTo.VIClient.Plugins2;

   internal class PluginManager
   {
      #region C O N S T A N T S
      // plugin status enum
      private const string PLUGIN_ENABLED = "Enabled";
      private const string PLUGIN_DISABLED = "Disabled";
      private const string PLUGIN_NOT_SUPPORTED = "Not supported";
      public const int DOWNLOAD_TIMEOUT_SEC = 30;
      private static string SCRIPT_PLUGIN_TYPE = "com.evteto.vim.viClientScripts";
      #endregion

      #region M E M B E R S
      private List<PluginInformation> _plugins;
      private List<PluginInformation> _unknownAssemblyServerPlugins;
      private SynchronizationContext _syncContext;
      private string _pluginBasePath = string.Empty;
      private KnownPluginStore _knownPluginStore;
      private bool _allPluginsDiscovered;
      private string _CSVAPIVersion;
      private ServerExtensionLookup _serverExtensionLookup;
      private readonly string[] API_VERSIONS = new string[] { "1.0.0.0" };
      #endregion

      #region C O N S T R U C T O R
      internal PluginManager() {
         // new List of PluginInformation objects
         _plugins = new List<PluginInformation>();
         _unknownAssemblyServerPlugins = new List<PluginInformation>();
         _knownPluginStore = new KnownPluginStore();

         // register for close event
         // PluginManager is singleton, so no need to deregister
         VpxClient.Home.ChromeView.InventoryViewInitializedCompleted += new System.EventHandler(ChromeView_InventoryViewInitializedCompleted);
      } //  .ctor() of PluginManager
      #endregion

      #region P R O P E R T I E S
      private ServerExtensionLookup SELookup {
         get {
            if (_serverExtensionLookup == null) {
               _serverExtensionLookup = ServerExtensionLookup.Instance;
               _serverExtensionLookup.ExtensionAddRemoveEvent += OnExtensionAddRemoveEvent;
            }
            return _serverExtensionLookup;
         } //  get for SELookup
      } //  SELookup

      private string CSVAPIVersion {
         get {
            if (string.IsNullOrEmpty(_CSVAPIVersion)) {
               _CSVAPIVersion = string.Join(",", API_VERSIONS);
            }
            return _CSVAPIVersion;
         } // get for CSVAPIVersion
      } // CSVAPIVersion

      private bool PluginAPISupported(string pluginAPIVersion) {
         foreach (string s in API_VERSIONS) {
            if (string.Compare(s, pluginAPIVersion) == 0) {
               return true;
            }
         }
         return false;
      } // PluginAPISupported
      #endregion

      // regards a given UUID, if any installed plugin return the plugin that represents group and version of the extension.
      // During a group and version match of a given UUID, the plugin in discovery and installation changing mode have precendence
      // over the ones that are not
      private ServerPluginInformation GetServerPluginWithMatchingUuid(string uuid) {
         string extensionKey = SELookup.ExtractExtensionKey(uuid);
         string extensionVersion = SELookup.ExtractExtensionVersion(uuid);

         if (string.IsNullOrEmpty(extensionKey) || string.IsNullOrEmpty(extensionVersion)) {
            return null;
         }

         // search the inactive _plugins list - consider prior groups  accesible
         foreach (PluginInformation pluginInfo in _plugins) {
            AssemblyServerPluginInformation aPlugin = pluginInfo as AssemblyServerPluginInformation;
            if (aPlugin != null) {
               if (IsExtensionMatchingPluginKey(extensionKey, aPlugin.Key) &&
                  aPlugin.SupportedServerAPIs.Contains(extensionVersion)) {
                  return aPlugin;
               }
               continue;
            }
            ScriptServerPluginInformation sPlugin = pluginInfo as ScriptServerPluginInformation;
            if (sPlugin != null) {
               // for each serverextension
               foreach (Vmomi.Extension serverExtension in sPlugin.ServerExtensions) {
                  if (SELookup.FetchExtensionUuid(serverExtension) == uuid) {
                     return sPlugin;
                  }
               }
            }
         }
         // search the active unknown plugin list in case the plugin did not enable the server extension
         foreach (PluginInformation pluginInfo in _unknownAssemblyServerPlugins) {
            AssemblyServerPluginInformation aPlugin = pluginInfo as AssemblyServerPluginInformation;
            if (aPlugin != null) {
               if (IsExtensionMatchingPluginKey(extensionKey, aPlugin.Key) &&
                  aPlugin.SupportedServerAPIs.Contains(extensionVersion)) {
                  return aPlugin;
               }
            }
         }
         return null;
      } // GetServerPluginWithMatchingUuid

      private static bool IsExtensionMatchingPluginKey(string extensionKey, string pluginKey) {
         bool regexMatch = false;
         if (pluginKey.Contains("*")) {
            string regexPattern = System.Text.RegularExpressions.Regex.Escape(pluginKey);
            regexPattern = regexPattern.Replace(@"\*", @"[^\s" + @"\*" + @"]" + "*");
            regexPattern = "^" + regexPattern + "$";
            regexMatch = System.Text.RegularExpressions.Regex.IsMatch(extensionKey, regexPattern);
         }
         else {
            regexMatch = (extensionKey == pluginKey);
         }
         return regexMatch;
      } // IsExtensionMatchingPluginKey

      #region E V E N T    H A N D L E R S
      /*
       * ChromeView_InventoryViewInitializedCompleted event handler
       * Invoke InitializeInventoryConstraints on all active extension managers
       */
      void ChromeView_InventoryViewInitializedCompleted(object sender, EventArgs e) {
         foreach (PluginInformation pluginInfo in _plugins) {
            foreach (PVE pve in pluginInfo.PVEs) {
               if (pve.ExtensionManager != null) {
                  pve.ExtensionManager.InitializeInventoryConstraints();
               }
            }
         }
         return;
      } // ChromeView_InventoryViewInitializedCompleted

      void OnExtensionAddRemoveEvent(ExtensionTupleAddRemoveEventArgs args) {
         if (args.Added) {
            if (args.Tuples != null) {
               // form a map of uuid to ServerExtensionTuples
               // there could be more than ServerExtensionTuples for the same uuid
               Dictionary<string, List<ServerExtensionTuple>> uuidToTuplesMap = 
                  new Dictionary<string, List<ServerExtensionTuple>>();
               foreach (ServerExtensionTuple tuple in args.Tuples) {
                  string uuid = SELookup.FetchExtensionUuid(tuple.Extension);
                  if (!uuidToTuplesMap.ContainsKey(uuid)) {
                     uuidToTuplesMap[uuid] = new List<ServerExtensionTuple>();
                  }
                  uuidToTuplesMap[uuid].Add(tuple);
               }
               ProcessExtensionTuples(uuidToTuplesMap);
            }
            if (args.Services != null) {
               UpdateClientOnlyPlugins(args.Services);
            }
         }
      } // OnExtensionAddRemoveEvent

      private void UpdateClientOnlyPlugins(VmomiSupport.Service[] services) {
         // Iterate over _plugins backward to enable removal of unsuccessful plugins
         for (int i = _plugins.Count - 1; i >= 0; i--) {
            PluginInformation info = _plugins[i];
            if (info is ServerPluginInformation) {
               // only copy over client only plugins. Server plugin information will be taken
               // care of using a different route
               continue;
            }
            if (IsPluginEnabled(info.Location, info)) {
               if (info.MultiVCSupported) {
                  UpdateMultiVCClientPlugin(services, info);

               } else {
                  AssemblyPluginInformation aInfo = info as AssemblyPluginInformation;
                  ScriptPluginInformation sInfo = info as ScriptPluginInformation;
                  if (aInfo != null) {
                     UpdateClientAssemblyPlugin(services, aInfo);
                  } else if (sInfo != null) {
                     UpdateClientScriptPlugin(services, sInfo);
                  }
               }
            }
         }
      } //UpdateClientOnlyPlugins

      private void UpdateClientScriptPlugin(VmomiSupport.Service[] services, ScriptPluginInformation sPluginInfo) {
         if (sPluginInfo == null) {
            VpxDebug.Assert(false, "A non client only plugin sneaked through!");
            return;
         }
         if (sPluginInfo.PVEs.Count < 1 || !(sPluginInfo.PVEs[0].PluginObject is ScriptPlugin)) {
            VpxDebug.Assert(false, "No script plugin available to copy");
            return;
         }
         ScriptPlugin scriptPlugin = sPluginInfo.PVEs[0].PluginObject as ScriptPlugin;
         foreach (VmomiSupport.Service service in services) {
            if (!sPluginInfo.Services.Contains(service)) {
               sPluginInfo.Services.Add(service);
               try {
                  PVE pve = new PVE();
                  pve.PluginObject = ScriptPlugin.Create(scriptPlugin.Config, null, scriptPlugin.FilePath);
                  List<VmomiSupport.Service> serviceList = new List<VmomiSupport.Service>(1);
                  serviceList.Add(service);
                  sPluginInfo.PVEs.Add(pve);
                  LoadPlugin(pve, sPluginInfo, serviceList);
               } catch (Exception ex) {
                  QuabeVia.Utils.Log.Trace(ex);
               }
            }
         }
      } // UpdateClientScriptPlugin

      private void UpdateClientAssemblyPlugin(VmomiSupport.Service[] services, AssemblyPluginInformation aPluginInfo) {
         foreach (VmomiSupport.Service service in services) {
            if (!aPluginInfo.Services.Contains(service)) {
               try {
                  aPluginInfo.Services.Add(service);
                  PVE pve = new PVE();
                  pve.PluginObject = CreatePluginObject(aPluginInfo);
                  List<VmomiSupport.Service> servList = new List<VmomiSupport.Service>(1);
                  servList.Add(service);
                  aPluginInfo.PVEs.Add(pve);

                  LoadPlugin(pve, aPluginInfo, servList);

               } catch (Exception ex) {
                  QuabeVia.Utils.Log.Trace(ex);
               } // try/catch 
            } // if
         } // foreach VimService
      } // UpdateClientAssemblyPlugin     

      private void UpdateMultiVCClientPlugin(VmomiSupport.Service[] services, PluginInformation info) {
         ClientOnlyPlugin cOnlyInfo = info as ClientOnlyPlugin;
         if (cOnlyInfo == null) {
            return;
         }
         if (info.PVEs.Count < 1) {
            return;
         }

         PVE pve = info.PVEs[0];
         foreach (VmomiSupport.Service service in services) {

            ExtensionManager eMgr = pve.ExtensionManager;
            VIAppImpl vApp = pve.VIAppImpl;

            if (eMgr != null && vApp != null) {

               if (!cOnlyInfo.Services.Contains(service)) {
                  eMgr.UpdateServiceConstraint(service);
                  vApp.UpdateService(service);
                  cOnlyInfo.Services.Add(service);
               }
            } else {
               VpxDebug.Assert(eMgr == null && vApp == null, "Both VIApp and ExtMgr are not null");
               List<VmomiSupport.Service> servList = new List<VmomiSupport.Service>(1);
               servList.Add(service);
               try {
                  LoadPlugin(pve, info, servList);
               } catch (Exception ex) {
                  QuabeVia.Utils.Log.Trace(ex);
               }
            }
         }
      } //UpdateMultiVCClientPlugin
      #endregion

      #region E X T E N S I O N    P R O C E S S I N G
      private void ProcessExtensionTuples(Dictionary<string, List<ServerExtensionTuple>> uuidToTuplesMap) {
         foreach (KeyValuePair<string, List<ServerExtensionTuple>> item in uuidToTuplesMap) {
            ServerPluginInformation pInfo;
            string uuid = item.Key;
            List<ServerExtensionTuple> tuples = item.Value;
            pInfo = GetServerPluginWithMatchingUuid(uuid);

            // resolving aked plugin constraints
            AssemblyServerPluginInformation aPlugin = pInfo as AssemblyServerPluginInformation;
            if (aPlugin != null && _unknownAssemblyServerPlugins.Remove(aPlugin)) {
               if (tuples.Count > 0) {
                  Vmomi.Extension @extension = tuples[0].Extension;
                  aPlugin.Version = @extension.Version;  // as we do not add unknown plugins before this, there is no need for duplicate checks
                  if (ValidateVersioningChecksForPlugin(aPlugin)) {
                     // if validated proceed with adding the plugin to store
                     _plugins.Add(aPlugin);
                     ProcessExtensionDataAndUpdatePluginInformation(aPlugin, @extension);
                     pInfo = aPlugin;
                  } else {
                     continue;
                  }
               }
            }

            if (pInfo != null) {
               UpdateServerPlugin(pInfo, tuples);
            } else {
               ProcessIfScriptExtension(ExtractExtensions(tuples));
            }
         }
      } // ProcessExtensionTuples

      // sugar method to extract extension from the list of ServerExtensionTuple
      private List<Vmomi.Extension> ExtractExtensions(List<ServerExtensionTuple> seTuples) {
         List<Vmomi.Extension> extensions = new List<Vmomi.Extension>(seTuples.Count);
         foreach (ServerExtensionTuple tuple in seTuples) {
            extensions.Add(tuple.Extension);
         }
         return extensions;
      } // ExtractExtensions

      /*
       * Will load a plugin to repesent the extension(s) represented by the uuid.
       * If the plugin already exits, we add the uuid request to the plugin so that
       * the extension subscription is processed when user chooses to enable the plugin.
       * Else we create a new plugin representing the uuid and add it to the store  
       */
      private void UpdateServerPlugin(ServerPluginInformation info, List<ServerExtensionTuple> tuples) {
         if (tuples == null || tuples.Count < 1) {
            return;
         }
         string registryKey = (info is ScriptServerPluginInformation) ? SELookup.FetchExtensionUuid(tuples[0].Extension) : info.Location;
         bool enable = IsPluginEnabled(registryKey, info);

         // newly added server plugin
         if (info.PVEs.Count == 0) {
            foreach (ServerExtensionTuple tuple in tuples) {
               // add  known/unknown server plugins to the extensions list in PluginInformation
               // but do not enable them. Loading happens only through user action
               if (!info.ServerExtensions.Contains(tuple.Extension)) {
                  info.ServerExtensions.Add(tuple.Extension);
               }
            }
            if (enable) {
               // If the plugin status is enable, the user is expecting the plugin to be loaded
               // so succesfully subscribe to newly added extensions in the law of
               // unversioned plugin. The reason being "unversionedplugin" arise from fixes where
               // the author either incorrectly registered the plugin or has a kit fix to do the same
               EnablePlugin(info);
            }
            return;
         }

         // A loaded MultiVCSupported plugin
         if (info.MultiVCSupported) {
            UpdateMultiVCServerPlugin(info, tuples, enable);
            return;
         }

         // a loaded VC Specific plugin
         UpdateSingleVCServerPlugin(info, tuples, enable);
      } // UpdateServerPlugin

      private void UpdateMultiVCServerPlugin(ServerPluginInformation info, List<ServerExtensionTuple> tuples, bool pluginEnabled) {
         if (info == null || info.PVEs.Count < 1) {
            return;
         }
         PVE pve = info.PVEs[0];
         foreach (ServerExtensionTuple tuple in tuples) {
            if (tuple.Service != null && tuple.Extension != null) {
               Vmomi.Extension extension = tuple.Extension;
               // add  known/unknown server plugins to the extensions list in PluginInformation
               // but do not enable them. Loading happens only through user action
               if (!info.ServerExtensions.Contains(extension)) {
                  info.ServerExtensions.Add(extension);
               }
               if (pluginEnabled) {
                  ExtensionManager eMgr = pve.ExtensionManager;
                  VIAppImpl vApp = pve.VIAppImpl;
                  if (eMgr != null && vApp != null) {
                     eMgr.UpdateServiceConstraint(tuple.Service);
                     vApp.UpdateService(tuple.Service);
                  } else {
                     VpxDebug.Assert(eMgr == null && vApp == null, "Both VIApp and ExtMgr are not null");
                     List<VmomiSupport.Service> serv = new List<VmomiSupport.Service>(1);
                     serv.Add(tuple.Service);
                     try {
                        LoadPlugin(pve, info, serv);
                     } catch (Exception ex) {
                        QuabeVia.Utils.Log.Trace(ex);
                     }
                  }
               }
            }
         }
      } // UpdateMultiVCServerPlugin

      private void UpdateSingleVCServerPlugin(ServerPluginInformation info, List<ServerExtensionTuple> tuples, bool pluginEnabled) {
         foreach (ServerExtensionTuple tuple in tuples) {
            if (tuple.Service != null && tuple.Extension != null) {
               info.ServerExtensions.Add(tuple.Extension);
               if (pluginEnabled) {
                  // create the plugin and  a new PVE each service in the tuple list
                  // We expect service to be unique in   ServerExtensionTuple 
                  Plugin plugin = null;
                  if (info is AssemblyPlugin) {
                     plugin = CreatePluginObject(info as AssemblyPlugin);
                  } else {  // ScriptServerPlugin
                     // No instance fetch or plugin loading here as it dowesn't
                     // really make sense for script plugin
                     StringBuilder sb = new StringBuilder();
                     string config = DownloadScriptPlugin(tuple.Extension, ref sb);
                     plugin = CreateScriptPlugin(config, string.Empty, tuple.Extension, ref sb);
                     if (!string.IsNullOrEmpty(sb.ToString())) {
                        info.ErrorString += sb.ToString();
                     }
                  }
                  if (plugin != null) {
                     PVE pve = new PVE();
                     pve.PluginObject = plugin;
                     info.PVEs.Add(pve);
                     List<VmomiSupport.Service> serv = new List<VmomiSupport.Service>(1);
                     serv.Add(tuple.Service);
                     LoadPlugin(pve, info, serv);
                  }
               }
            }
         }
      } // UpdateSingleVCServerPlugin
      #endregion

      #region P L U G I N    D I S C O V E R Y
      // called from VpxClientApp.cs
      internal void DiscoverPlugins(string basePath) {
         Assembly asm = System.Reflection.Assembly.GetAssembly(typeof(EvteTo.VIClient.Plugins.VIApp));
         QuabeVia.Utils.AssemblyResolver.SetVIPluginsAssembly(asm);
         QuabeVia.Utils.Profiler profiler = new QuabeVia.Utils.Profiler("DiscoverPluginsProfiler");
         QuabeVia.Utils.Log.Trace("Start : PluginManager.DiscoverPlugins");
         profiler.StartTiming();
         _syncContext = SynchronizationContext.Current;
         _pluginBasePath = basePath;
         DirectoryInfo rootDir = new DirectoryInfo(_pluginBasePath);
         ProcessServerScriptPlugins();
         if (_knownPluginStore != null) {
            _knownPluginStore.BuildStore();
         }
         QuabeVia.Utils.Profiler dirProfiler = new QuabeVia.Utils.Profiler("DirectoryProfiler");
         if (rootDir.Exists) {
            // process directories
            foreach (DirectoryInfo subDir in rootDir.GetDirectories()) {
               dirProfiler.StartTiming();
               ProcessDirectory(subDir);
               QuabeVia.Utils.Log.Trace("Plugins2.DiscoverPlugins processed directory (" + subDir.FullName + ") " + dirProfiler.StopTiming());
            }
            // process root dir for xml config files
            foreach (FileInfo configFile in rootDir.GetFiles()) {
               if (string.Compare(configFile.Extension, ".xml", true) == 0) {
                  ProcessXml(configFile);
               }
            }
         }
         _allPluginsDiscovered = true;
         QuabeVia.Utils.Log.Trace("Stop : PluginManager.DiscoverPlugins" + profiler.StopTiming());
      } // DiscoverPlugins

      internal void DiscoverNewPlugins() {
         QuabeVia.Utils.Profiler profiler = new QuabeVia.Utils.Profiler("DiscoverNewPluginsProfiler");
         profiler.StartTiming();
         if (string.IsNullOrEmpty(_pluginBasePath)) {
            return;
         }
         DirectoryInfo rootDir = new DirectoryInfo(_pluginBasePath);
         QuabeVia.Utils.Profiler dirProfiler = new QuabeVia.Utils.Profiler("DirectoryProfiler");
         // process directories
         foreach (DirectoryInfo subDir in rootDir.GetDirectories()) {
            dirProfiler.StartTiming();
            ProcessDirectory(subDir);
            QuabeVia.Utils.Log.Trace("Plugins2.DiscoverPlugins processed directory (" + subDir.FullName + ") " + dirProfiler.StopTiming());
         }

         QuabeVia.Utils.Log.Trace("Plugins2.DiscoverNewPlugins completed in " + profiler.StopTiming());
      } // DiscoverNewPlugins

      private bool ProcessDirectory(DirectoryInfo di) {
         if (di == null) {
            return false;
         }

         PluginStoreItem cachedItem = _knownPluginStore[di.FullName];
         string cachedPluginFileName = string.Empty;
         if (cachedItem != null) {
            cachedPluginFileName = cachedItem.FileName;
         }

         // try processing the cached plugin file first
         bool plugInLoaded = false;
         if (!string.IsNullOrEmpty(cachedPluginFileName) && File.Exists(cachedPluginFileName)) {
            FileInfo sFile = new FileInfo(cachedPluginFileName);
            plugInLoaded = ProcessFile(sFile);
            if (!plugInLoaded) {
               // the cached plugin does not qualify as a plugin anymore, remove it from store
               _knownPluginStore.RemoveItem(cachedItem);
            }
         }
         // if the cached entry of assembly/xml was not found, process all the files to 
         // find the known assembly/xml file
         if (!plugInLoaded) {
            foreach (FileInfo sFile in di.GetFiles()) {
               plugInLoaded |= ProcessFile(sFile);
            }
         }
         return plugInLoaded;
      } // ProcessDirectory

      // returns true when the any plugin was found.
      private bool ProcessFile(FileInfo fileInfo) {
         bool found = false;

         if (String.Compare(fileInfo.Extension, ".dll", true) == 0) {
            found = ProcessDll(fileInfo);
         } else if (String.Compare(fileInfo.Extension, ".xml", true) == 0) {
            found = ProcessXml(fileInfo);
         }
         return found;
      } // ProcessFile
      #endregion

      #region C L E A N U P
      internal void Cleanup() {
         try {
            try {
               UnloadAll();
               VpxClient.Home.ChromeView.InventoryViewInitializedCompleted -=
                                  new System.EventHandler(ChromeView_InventoryViewInitializedCompleted);
               if (_serverExtensionLookup != null) {
                  _serverExtensionLookup.ExtensionAddRemoveEvent -= OnExtensionAddRemoveEvent;
                  _serverExtensionLookup.Cleanup();
               }
               ServerInfoImpl.Cleanup();
               _knownPluginStore.Persist();
            } catch (Exception ex) {
               QuabeVia.Utils.Log.Trace(ex);
            }
         } finally {
            _plugins.Clear();
            _unknownAssemblyServerPlugins.Clear();
            _syncContext = null;
         }
      } // Cleanup

      internal void UnloadAll() {
         QuabeVia.Utils.Log.Trace("Start : PluginManager.UnloadAll", QuabeVia.Utils.Log.TraceType.Plugin);
         for (int i = _plugins.Count - 1; i >= 0; i--) {
            UnloadPlugin(_plugins[i], true);
         }
         QuabeVia.Utils.Log.Trace("End : PluginManager.UnloadAll", QuabeVia.Utils.Log.TraceType.Plugin);
      } // UnloadAll

      internal void UnloadPlugin(PluginInformation info, bool removeFromCache) {
         try {
            if (info == null || info.PVEs.Count < 1) {
               return;
            }
            foreach (PVE pve in info.PVEs) {
               if (pve.ExtensionManager != null) {
                  pve.ExtensionManager.RemoveExtensions();
                  pve.ExtensionManager = null;
               }
               if (pve.PluginObject != null) {
                  try {
                     pve.PluginObject.Unload();
                  } catch (Exception ex) {
                     QuabeVia.Utils.Log.Trace(ex);
                  }
                  // as per the update interface contract,
                  if (info is AssemblyPlugin) {
                     pve.PluginObject = null;
                  }
               }
               if (pve.VIAppImpl != null) {
                  try {
                     pve.VIAppImpl.Cleanup();
                  } catch (Exception ex) {
                     QuabeVia.Utils.Log.Trace(ex);
                  }
                  pve.VIAppImpl = null;
               }
            }
            if (info is AssemblyPlugin) {
               info.PVEs.Clear();
               if (removeFromCache) {
                  info.PVEs = null;
               }
            }
            ClientOnlyPlugin cOnlyInfo = info as ClientOnlyPlugin;
            if (cOnlyInfo != null) {
               cOnlyInfo.Services.Clear();
            }
            if (removeFromCache) {
               _plugins.Remove(info);
            }
         } catch (Exception ex) {
            QuabeVia.Utils.Log.Trace("Exception unloading " + info.Name, ex);
         }
      } // UnloadPlugin
      #endregion

      #region P L U G I N    C R E A T I O N
      private bool IsSingleHost {
         get {
            VmomiSupport.VcService[] services = VmomiSupport.VimServiceManager.AllServices;
            return (services != null && services.Length > 0 && services[0].Inventory.IsSingleHost);
         }
      }

      private bool ProcessDll(FileInfo fileInfo) {
         Assembly asm = null;
         try {
            QuabeVia.Utils.AssemblyResolver.PluginChildDir = fileInfo.Directory.FullName;
            asm = System.Reflection.Assembly.ReflectionOnlyLoadFrom(fileInfo.FullName);
            // process the assembly
            PluginInformation pInfo = ProcessAssembly(asm);
            // if an assembly does not qualify return false
            if (pInfo == null) {
               return false;
            }
            // skip processing if VC Only plugin is loaded against Server Version older than vc
            if (pInfo.VCOnly && IsSingleHost) {
               return true;
            }

            string regEntryLoc = pInfo.Location;
            AssemblyServerPluginInformation sPluginInfo = pInfo as AssemblyServerPluginInformation;
            if (sPluginInfo != null) {
               // NOTE :
               // if a server plugin is not having a uuid match ,it doesnt do any harm.
               // it is added to the list of unknown plugins so extensions if matching can be processed later.
               // to consider bug fixes where the server extension uuids were not correct.
               if (sPluginInfo.ServerExtensions == null || sPluginInfo.ServerExtensions.Count == 0) {
                  _unknownAssemblyServerPlugins.Add(pInfo);
                  return true;
               } else if (!ValidateVersioningChecksForPlugin(sPluginInfo)) {
                  return false;
               }
            }
            _plugins.Add(pInfo);
            if (IsPluginEnabled(regEntryLoc, pInfo)) {
               EnablePlugin(pInfo);
            }
            return true;
         } catch (System.BadImageFormatException) {
            // we get this exception if the assembly is not regstered in the GAC.
            // As of now, we ignore this assembly and let the normal flow happen
            return false;
         } catch (System.IO.FileLoadException fileLoadEx) {
            QuabeVia.Utils.Log.Trace(fileLoadEx.Message, QuabeVia.Utils.Log.TraceType.Plugin);
            return false;
         } catch (Exception ex) {
            QuabeVia.Utils.Log.Trace(ex);
            return false;
         }
      } // ProcessDll

      //This method resolves backward compatibilty of plugins. If there is any valid duplicates we return false
      //In all other cases we return true and removes the obsolete plugins from the list
      private bool ValidateVersioningChecksForPlugin(AssemblyServerPluginInformation serverPluginInfo) {
         for (int i = _plugins.Count - 1; i >= 0; i--) {
            AssemblyServerPluginInformation storedPlugin = _plugins[i] as AssemblyServerPluginInformation;
            // if plugin keys are same we check 
            //1.If the supported apis are exactly same,
            //   * if same API same Version or smaller,we remove the stored plugin and return true
            //   * if same API but higher Version, we return false
            //2.If the supported APIs differ
            //   * if the new plugin supports subset of the stored plugin APIs, but lower Version,
            //        we ignore the new plugin (return false)
            //   * the new plugin extra api but higher version, we remove the stored plugin and return true
            //   * In the stored plugin, stored plugin has some plugins unique to it but higher version
            //       we return false
            //   * In the stored plugin, stored plugin has some plugins unique to it but lower version
            //       we remove the stored plugin and return true
            if (storedPlugin != null && storedPlugin.Key == serverPluginInfo.Key) {
               bool fullMatch = serverPluginInfo.SupportedServerAPIs.Count == storedPlugin.SupportedServerAPIs.Count;
               bool clientAPISuperSet = true;
               foreach (string api in serverPluginInfo.SupportedServerAPIs) {
                  if (!storedPlugin.SupportedServerAPIs.Contains(api)) {
                     fullMatch = false;
                     clientAPISuperSet = false;
                     break;
                  }
               }
               if (fullMatch) {
                  //checking versions
                  if (CompareVersions(serverPluginInfo.ClientVersion, storedPlugin.ClientVersion) == true) {
                     if (IsPluginEnabled(storedPlugin.Location, storedPlugin)) {
                        DisablePlugin(storedPlugin, false);
                     }
                     _plugins.RemoveAt(i);
                  } else {
                     return false;
                  }
               } else {
                  if (clientAPISuperSet) {
                     return false;
                  } else {
                     bool storedAPISuperSet = true;
                     foreach (string api in storedPlugin.SupportedServerAPIs) {
                        if (!serverPluginInfo.SupportedServerAPIs.Contains(api)) {
                           storedAPISuperSet = false;
                           break;
                        }
                     }
                     if (storedAPISuperSet) {
                        if (IsPluginEnabled(storedPlugin.Location, storedPlugin)) {
                           DisablePlugin(storedPlugin, false);
                        }
                        _plugins.RemoveAt(i);
                     }
                  }
               }
            }
         }  // for each stored plugins in _plugins
         return true;
      } // ValidateVersioningChecksForPlugin

      // returns true when the newVersion is greater than currVersion
      public static bool CompareVersions(string newVersion, string currVersion) {
         try {
            Version currentVersion = new Version(currVersion);
            Version newPluginVersion = new Version(newVersion);
            if (newPluginVersion > currentVersion) {
               return true;
            }
         } catch (Exception ex) {
            QuabeVia.Utils.Log.Trace(ex);
         }
         return false;
      }

      ///<summary>
      /// The caller sends an assembly here and we return PluginInformation
      /// if this assembly qualifies as a plugin
      ///</summary>
      private PluginInformation ProcessAssembly(Assembly asm) {
         Type pluginType = ExtractPluginType(asm);
         if (pluginType == null) {
            return null;
         }
         return CreateAssemblyPluginInformation(asm, pluginType);
      } // ProcessAssembly

      /// Returns true when the given type's interface list contains
      /// the interface name 
      private bool CheckIfTypeImplementsGivenInterface(Type t, string interfaceName) {
         TypeFilter tf = new TypeFilter(MyInterfaceFilter);
         Type[] TypeInterfaces = t.FindInterfaces(tf, interfaceName);
         if (TypeInterfaces.Length > 0) {
            return true;
         }
         return false;
      } // CheckIfTypeImplementsGivenInterface

      // extracts the Plugin derived object in a given assembly
      private Type ExtractPluginType(Assembly asm) {
         if (asm == null) {
            return null;
         }
         Type pluginType = null;
         PluginStoreItem pluginStoreItem = null;
         try {
            pluginStoreItem = _knownPluginStore[asm];
            string pluginTypeName = string.Empty;
            if (pluginStoreItem != null) {
               pluginTypeName = pluginStoreItem.ObjectType;
            }
            if (!string.IsNullOrEmpty(pluginTypeName)) {
               pluginType = asm.GetType(pluginTypeName, false, false);
            }
         } catch (Exception ex) {
            QuabeVia.Utils.Log.Trace(ex);
         } finally {
            if (pluginStoreItem != null && pluginType == null) {
               _knownPluginStore.RemoveItem(pluginStoreItem);
            }
         }
         if (pluginType != null) {
            return pluginType;
         }
         try {
            Type[] asmTypes = asm.GetExportedTypes();
            TypeFilter filter = new TypeFilter(MyInterfaceFilter);
            foreach (Type type in asmTypes) {
               Type[] TypeInterfaces = type.FindInterfaces(filter, "EvteTo.VIClient.Plugins2.Plugin");
               if (TypeInterfaces.Length > 0) {
                  pluginType = type;
                  break;
               }
               // legacy support for plugins over the Plugins.dll
               TypeInterfaces = type.FindInterfaces(filter, "EvteTo.VIClient.Plugins.Plugin");
               if (TypeInterfaces.Length > 0) {
                  pluginType = type;
                  break;
               }
            }
         } catch (Exception ex) {
            QuabeVia.Utils.Log.Trace(ex);
         }
         if (pluginType != null) {
            _knownPluginStore.AddDiscoveredPlugin(asm, pluginType);
         }
         return pluginType;
      } // ExtractPluginType

      // the input key needs to be an extension id or a an extension id with
      // an "*" pattern. The output is a unique list of extensions
      // This methodis called by ProcessAssembly() and hence the UI mapping data is avaliable
      private List<Vmomi.Extension> GetServerExtensions(string key) {
         List<Vmomi.Extension> ret = new List<Vmomi.Extension>();
         if (string.IsNullOrEmpty(key)) {
            return ret;
         }
         foreach (Vmomi.Extension extension in GetServerExtensionList()) {
            if (IsExtensionMatchingPluginKey(extension.Key, key)) {
               ret.Add(extension);
            }
         }
         return ret;
      } // GetServerExtensions

      /*
       * Returns unique (uuid) list of extensions  on the vc
       */
      internal List<Vmomi.Extension> GetServerExtensionList() {
         return SELookup.Extensions;
      } // GetServerExtensionList

      internal static bool MyInterfaceFilter(Type typeObj, Object criteriaObj) {
         if (typeObj.ToString() == criteriaObj.ToString())
            return true;
         else
            return false;
      } // MyInterfaceFilter

      // This method is called by DiscoverPlugins() during the process of plugin 
      // discovery, hence the extensionList is not part of the object model
      // This method is used only for the purprose of info UI.
      internal List<Vmomi.Extension> GetAvailableServerExtensions() {
         List<Vmomi.Extension> allExtensions = GetServerExtensionList();
         foreach (PluginInformation info in _plugins) {
            ServerPluginInformation serverInfo = info as ServerPluginInformation;
            if (serverInfo != null && serverInfo.ServerExtensions != null) {
               foreach (Vmomi.Extension extension in serverInfo.ServerExtensions) {
                  allExtensions.Remove(extension);
               }
            }
         }
         return allExtensions;
      } // GetAvailableServerExtensions

      internal List<PluginInformation> InstalledPlugins {
         get {
            return _plugins;
         } // get for installed plugins
      } // property InstalledPlugins

      internal void EnablePlugin(PluginInformation info) {
         if (info == null) {
            VpxDebug.Assert(false, "Info object is null");
            return;
         }
         if (string.Compare(info.Status, PLUGIN_NOT_SUPPORTED, true) == 0) {
            return;
         }
         // stamp an empty string to error string
         // cannot stamp before return as : If an assembly plugin fails to load,(not due to versioning issues)
         // then on subsequent loads, a error message is not shown (when the plugin tries to load next time since
         // all service objects in the plugin PVE list will be invalid, there will be nothing to copy and hence
         // will not proceed)
         info.ErrorString = string.Empty;
         // scriptplugins expect all "available" services to be loaded
         // while the extensions will drive the load for server extensions driven
         // plugins (do not have to be in allservices list for availability e.g EAM plugins)
         // other plugins - enable over all available allservices
         if (info is ScriptPluginInformation) {
            EnableClientScriptPlugin(info as ScriptPluginInformation);
         } else if (info is ScriptServerPluginInformation) {
            EnableServerScriptPlugin(info as ScriptServerPluginInformation);
         } else if (info is AssemblyPluginInformation) {
            EnableClientAssemblyPlugin(info as AssemblyPluginInformation);
         } else if (info is AssemblyServerPluginInformation) {
            EnableServerAssemblyPlugin(info as AssemblyServerPluginInformation);
         }
      } // EnablePlugin

      private void EnableClientAssemblyPlugin(AssemblyPluginInformation info) {
         List<VmomiSupport.Service> servList = new List<VmomiSupport.Service>();
         string uuid = info.Location;
         foreach (VmomiSupport.VcService service in VmomiSupport.VimServiceManager.AllServices) {
            if (!info.Services.Contains(service)) {
               servList.Add(service);
            }
         }
         EnableAssemblyPlugin(info, uuid, servList);
      } // EnableClientAssemblyPlugin

      private void EnableServerAssemblyPlugin(AssemblyServerPluginInformation info) {
         List<VmomiSupport.Service> servList = new List<VmomiSupport.Service>();
         string uuid = info.Location;
         foreach (Vmomi.Extension s in info.ServerExtensions) {
            servList.Add(SELookup.ServiceofExtension(s));
         }
         EnableAssemblyPlugin(info, uuid, servList);
      }
      private void EnableAssemblyPlugin(AssemblyPlugin aInfo, string pluginId, List<VmomiSupport.Service> services) {
         PVE pve = null;
         PluginInformation info = aInfo as PluginInformation;
         if (info.MultiVCSupported) {
            if (info.PVEs.Count < 1 && info != null) {
               Plugin plugin = CreatePluginObject(aInfo);
               if (plugin != null) {
                  pve = new PVE();
                  pve.PluginObject = plugin;
                  info.PVEs.Add(pve);
               }
            }
            AssemblyPluginInformation clientOnlyPlugin = info as AssemblyPluginInformation;
            if (clientOnlyPlugin != null) {
               clientOnlyPlugin.Services.AddRange(services);
            }
         } else {
            if (info.PVEs.Count == 0) {
               // this is the case of server plugins which are yet to be enabled
               for (int i = 0; i < services.Count; i++) {
                  Plugin plugin = CreatePluginObject(aInfo);
                  if (plugin != null) {
                     pve = new PVE();
                     pve.PluginObject = plugin;
                     info.PVEs.Add(pve);
                     if (info is AssemblyPluginInformation) {
                        (info as AssemblyPluginInformation).Services.Add(services[i]);
                     }
                  }
               }
            }
         }
         LoadPlugin(info, pluginId, services);
      }

      // iterate over all of the PluginInformation's PVEs and load each PVE
      // services and PVE's are copied over and hence has to be processed separately
      private void LoadPlugin(PluginInformation info, string pluginId, List<VmomiSupport.Service> services) {
         bool success = false;
         List<VmomiSupport.Service> pluginServices = null;
         VpxDebug.Assert(info.PVEs.Count<=services.Count, "More plugin objects than services. Some plugins instances will fail to load.");
         int pluginInstCount = info.PVEs.Count - 1, serviceCount = services.Count - 1;
         while (pluginInstCount >= 0) {
            PVE pve = info.PVEs[pluginInstCount];
            if (info.MultiVCSupported) {
               pluginServices = services;
            } else {
               pluginServices = new List<VmomiSupport.Service>(1);
               if (serviceCount >= 0 && services.Count > serviceCount) {
                  pluginServices.Add(services[serviceCount]);
               }
            }
            try {
               // if any of the pve loaded successfully
               success = LoadPlugin(info.PVEs[pluginInstCount], info, pluginServices) || success;
            } catch (Exception ex) {
               QuabeVia.Utils.Log.Trace(ex);
            }
            pluginInstCount--;
            serviceCount--;
         }
         if (success) {
            info.Status = PLUGIN_ENABLED;
            VpxClientCommon.Util.RegKey.SaveUIProp(pluginId, PLUGIN_ENABLED);
         } else {
            info.Status = PLUGIN_DISABLED;
         }
      } // LoadPlugin

      // Loads a single PVE with respective service objects and returns the status of plugin
      //  load operation
      private bool LoadPlugin(PVE pve, PluginInformation info, List<VmomiSupport.Service> pluginServices) {
         bool pluginLoaded = false;
         if (pve != null && pve.PluginObject != null && info != null && pluginServices != null && pluginServices.Count > 0) {
            Plugin plugin = pve.PluginObject;
            string assemblyPath = Directory.GetCurrentDirectory();
            try {
               List<VmomiSupport.Service> servCopy = new List<VmomiSupport.Service>(pluginServices);
               ExtensionManager emgr = new ExtensionManager(servCopy, info);
               pve.ExtensionManager = emgr;
               VIAppImpl vApp = new VIAppImpl(servCopy, emgr);
               pve.VIAppImpl = vApp;
               SetCurrentDirectoryToPluginPath(info);
               LogPluginPreLoad(info);
               plugin.Load(vApp);
               pluginLoaded = true;
               vApp.UnloadEvent += UnloadEventHandler;
               LogPluginLoad(info);
            } catch (Exception ex) {
               QuabeVia.Utils.Log.Trace(ex);
               RollBackPluginLoad(pve, info, pluginServices, ex.Message);
            }finally {
               UnSetCurrentDirectoryFromPluginPath(assemblyPath);
            }

         }
         return pluginLoaded;
      } // LoadPlugin

      private void SetCurrentDirectoryToPluginPath(PluginInformation info) {
         AssemblyPlugin aInfo = info as AssemblyPlugin;
         if (aInfo != null) {
            string assemblyDir = Path.GetDirectoryName(aInfo.PluginAssembly.Location);
            Directory.SetCurrentDirectory(assemblyDir);
            EvteTo.CustomControls.Win32.WinUserCall.SetDllDirectory(assemblyDir);
         }
      } // SetCurrentDirectoryToPluginPath

      private void UnSetCurrentDirectoryFromPluginPath(string currentDir) {
         if (Directory.GetCurrentDirectory() != currentDir) {
            EvteTo.CustomControls.Win32.WinUserCall.SetDllDirectory("");
            Directory.SetCurrentDirectory(currentDir);
         }
      } // UnSetCurrentDirectoryFromPluginPath

      private void LogPluginPreLoad(PluginInformation info) {
         StringBuilder msg = new StringBuilder("Trying to load plugin from : ");
         msg.Append(info.Location);
         ServerPluginInformation sInfo = info as ServerPluginInformation;
         if (sInfo != null) {
            msg.Append(" Extension.Key - ");
            msg.Append(sInfo.Key);
         }
         QuabeVia.Utils.Log.Trace(msg.ToString(), QuabeVia.Utils.Log.TraceType.Plugin);
      } // LogPluginPreLoad

      private void LogPluginLoad(PluginInformation info) {
         StringBuilder msg = new StringBuilder("Loaded plugin from : ");
         msg.Append(info.Location);
         ServerPluginInformation sInfo = info as ServerPluginInformation;
         if (sInfo != null) {
            msg.Append(" Extension.Key - ");
            msg.Append(sInfo.Key);
         }
         QuabeVia.Utils.Log.Trace(msg.ToString(), QuabeVia.Utils.Log.TraceType.Plugin);
      } // LogPluginLoad

      private void RollBackPluginLoad(PVE pve, PluginInformation info, List<VmomiSupport.Service> pluginServices, string errorMessage) {
         if (pve == null || pve.PluginObject == null || info == null) {
            return;
         }
         int index = info.PVEs.IndexOf(pve);
         if (index != -1) {
            try {
               pve.PluginObject.Unload();
            } catch { // squelch; the plugin has already faulted
            }
            try {
               if (pve.ExtensionManager != null) {
                  pve.ExtensionManager.RemoveExtensions();
               }
               pve.ExtensionManager = null;
               pve.VIAppImpl = null;
               info.PVEs.RemoveAt(index);
               // ideally this should not happen. During the operation if we iterate over
               // a service manager and the arrary is empty, we will get a null list
               if (pluginServices == null || pluginServices.Count == 0) {
                  return;
               }
               ClientOnlyPlugin cInfo = info as ClientOnlyPlugin;
               StringBuilder sb = new StringBuilder();
               for (int j = 0; j < pluginServices.Count; j++) {
                  VmomiSupport.Service s = pluginServices[j];
                  if (cInfo != null) {
                     cInfo.Services.Remove(s);
                  }
                  sb.Append(s.ConnectionInfo.Url.Host);
                  if (j < pluginServices.Count - 1) {
                     sb.Append(", ");
                  }
               }
               info.ErrorString += string.Format(VpxClient.Common.Localization.Resource.GetString("Plugin.LoadError.VC"),
                         sb.ToString(), errorMessage);
            } catch (Exception ex) {
               QuabeVia.Utils.Log.Trace(ex);
            }
         }
      } // RollBackPluginLoad

      private EvteTo.Vim.Ui.Framework.VimComponentManager GetComponentManager(VmomiSupport.Service service) {
         if (service == null) {
            return null;
         }
         return VpxClient.Common.Globals.ComponentLoaderManager.GetComponentManager(service);
      } // GetComponentManager

      /* Note : This method is possibly called from a different thread than the
       * UI thread -  also from within a dispose */
      internal void DisablePlugin(PluginInformation info, bool updateRegistry) {
         string uuid = info.Location;
         ScriptServerPluginInformation sPlugin = info as ScriptServerPluginInformation;
         // in the special case of ServerScript Plugins sPlugin.Location can be stale. update the loaction with current uuid
         if (sPlugin != null && sPlugin.ServerExtensions != null && sPlugin.ServerExtensions.Count > 0) {
            uuid = SELookup.FetchExtensionUuid(sPlugin.ServerExtensions[0]);
         }
         UnloadPlugin(info, false);
         if (updateRegistry) {
            VpxClientCommon.Util.RegKey.SaveUIProp(uuid, PLUGIN_DISABLED);
         }
         info.Status = PLUGIN_DISABLED;
      } // DisablePlugin

      // create a plugin object for plugins with assemblies (AssemblyPlugins)
      private Plugin CreatePluginObject(AssemblyPlugin pluginInfo) {
         if (pluginInfo == null || pluginInfo.PluginAssembly == null || pluginInfo.PluginType == null) {
            return null;
         }
         Plugin pluginObject = null;
         string assemblyPath = Directory.GetCurrentDirectory();
         try {
            SetCurrentDirectoryToPluginPath(pluginInfo as PluginInformation);
            // the plugin assemblies will be loaded in reflectiononly namespace only in the discovery phase
            if (pluginInfo.PluginAssembly.ReflectionOnly) {
               string processedAssDir = Path.GetDirectoryName(pluginInfo.PluginAssembly.Location);
               QuabeVia.Utils.AssemblyResolver.AddPath(processedAssDir);
               pluginInfo.PluginAssembly = System.Reflection.Assembly.LoadFrom(pluginInfo.PluginAssembly.Location);
            }
            //If the pluginType implements ClientAPI v-1.0 we wrap it with the ProxyPlugin type
            if (CheckIfTypeImplementsGivenInterface(pluginInfo.PluginType,
               "EvteTo.VIClient.Plugins.Plugin")) {
               // plugin is for client <= 1.0 API
               pluginObject = new ProxyPlugin(false);
               (pluginObject as ProxyPlugin).PluginInfo = pluginInfo;
            } else {
               pluginObject = pluginInfo.PluginAssembly.CreateInstance(pluginInfo.PluginType.FullName) as Plugin;
            }
         } catch (Exception ex) {
            QuabeVia.Utils.Log.Trace(ex);
         } finally {
            UnSetCurrentDirectoryFromPluginPath(assemblyPath);
         }
         return pluginObject;
      } // CreatePluginObject

      private PluginInformation CreateAssemblyPluginInformation(Assembly asm,
         Type pluginType) {
         if (asm == null || pluginType == null) {
            return null;
         }
         if (AssemblyWasProcessed(asm)) {
            return null;
         }
         bool vcOnly = false;
         bool multiVCSupported = false;
         string key = string.Empty;
         List<string> supportedApis = null;
         string apiVersion = string.Empty;
         string clientVersion = string.Empty;

         // extract all the custom attributes in the assembly under consideration
         IList<CustomAttributeData> asmAttributes = CustomAttributeData.GetCustomAttributes(asm);

         foreach (CustomAttributeData attribute in asmAttributes) {
            if (attribute.Constructor.DeclaringType.FullName == "EvteTo.VIClient.Plugins2.VCOnlyPluginAttribute") {
               vcOnly = true;
            } else if (attribute.Constructor.DeclaringType.FullName == "EvteTo.VIClient.Plugins2.MultiVCSupported") {
               multiVCSupported = true;
            } else if (attribute.Constructor.DeclaringType.FullName == "EvteTo.VIClient.Plugins2.ExtensionKeyAttribute") {
               key = (string)attribute.ConstructorArguments[0].Value;
            } else if (attribute.Constructor.DeclaringType.FullName == "EvteTo.VIClient.Plugins2.SupportedServerApiVersionAttribute") {
               supportedApis = new List<string>();
               string[] versions = ((string)attribute.ConstructorArguments[0].Value).Split(',');
               foreach (string v in versions) {
                  if (string.IsNullOrEmpty(v)) {
                     continue;
                  }
                  string vt = v.Trim();
                  if (string.IsNullOrEmpty(vt)) {
                     continue;
                  }
                  supportedApis.Add(vt);
               }
            }
            // TO BE CONTROLLED BY Plugins.dll PluginAPI
            else if (attribute.Constructor.DeclaringType.FullName == "EvteTo.VIClient.Plugins.VCOnlyPluginAttribute") {
               vcOnly = true;
            }
            // TO BE CONTROLLED BY Plugins.dll PluginAPI
            else if (attribute.Constructor.DeclaringType.FullName == "EvteTo.VIClient.Plugins.ExtensionKeyAttribute") {
               key = (string)attribute.ConstructorArguments[0].Value;
            }
            // TO BE CONTROLLED BY Plugins.dll PluginAPI
            else if (attribute.Constructor.DeclaringType.Name == "SupportedServerInterfacesAttribute") {
               supportedApis = new List<string>();
               string[] ifaces = ((string)attribute.ConstructorArguments[0].Value).Split(',');
               foreach (string i in ifaces) {
                  if (string.IsNullOrEmpty(i)) {
                     continue;
                  }
                  string it = i.Trim();
                  if (string.IsNullOrEmpty(it)) {
                     continue;
                  }
                  supportedApis.Add(it);
               }
            }
            // TO BE CONTROLLED BY Plugins.dll PluginAPI
            else if (attribute.Constructor.DeclaringType.Name == "ClientVersionAttribute") {
               clientVersion = (string)attribute.ConstructorArguments[0].Value;
            }
            // with the new plugin api && version 
            else if (attribute.Constructor.DeclaringType.FullName == "EvteTo.VIClient.Plugins2.CompatiblePluginApiVersionAttribute") {
               apiVersion = (string)attribute.ConstructorArguments[0].Value;
            }
            else if (attribute.Constructor.DeclaringType.FullName == "System.Reflection.AssemblyFileVersionAttribute") {
               clientVersion = (string)attribute.ConstructorArguments[0].Value;
            }
         }
         bool isPluginApiSupported = String.IsNullOrEmpty(apiVersion) ||
                                 PluginAPISupported(apiVersion);
         string apiError = string.Empty;
         if (!isPluginApiSupported) {
            apiError = string.Format(
               VpxClient.Common.Localization.Resource.GetString("Plugin.Load.PluginAPInotSupported"),
               CSVAPIVersion, apiVersion);
         }
         // If the config files does not have a key (extension id),
         // there is nothing more to demand from this plugin
         // as it is a client only plugin.
         // client only plugins are treated as "available" and "enabled"
         // for vc versions >= 4.0 regardless of what version they are written
         // is as of the discussion between the VI-Client VS-UI Platform teams 
         if (!string.IsNullOrEmpty(key)) {
            // CREATE A SERVERPLUGIN
            AssemblyServerPluginInformation pInfo = new AssemblyServerPluginInformation();
            pInfo.PluginAssembly = asm;
            pInfo.PluginType = pluginType;
            pInfo.VCOnly = vcOnly;
            pInfo.MultiVCSupported = multiVCSupported;
            pInfo.SupportedServerAPIs = supportedApis;
            pInfo.ClientVersion = clientVersion;
            pInfo.Location = asm.Location;
            pInfo.Key = key; // this is the root of the extension id support
            // extract the Extension List and RegisterExtension to respective vm against each of the
            // group id
            // We need to wait for all the entire discovery process to finish before we can get the
            // UI mapping data. Hence the process of picking the extension list matching the key is
            // dealt in the caller
            List<Vmomi.Extension> extensionList = GetServerExtensions(key);
            if (IsScriptExtension(extensionList)) {
               // is/was a script plugin, return null and let the script extensions be handled
               // when received in extension manager
               return null;
            }
            if (extensionList.Count > 0) {
               // remove unsupported versions
               if (supportedApis != null) {
                  foreach (Vmomi.Extension ext in extensionList) {
                     if (supportedApis.Contains(ext.Version)) {
                        pInfo.ServerExtensions.Add(ext);
                     }
                  }
               } else {   // because .Version is not mandatory
                  pInfo.ServerExtensions = extensionList;
               }
               Vmomi.Extension e = (pInfo.ServerExtensions.Count > 0) ?
                     pInfo.ServerExtensions[0] : extensionList[0];
               // use this one to set the properties like plugin description
               // vendor, etc.
               ProcessExtensionDataAndUpdatePluginInformation(pInfo, e);
            } else {
               // else add this plugin to _unknownAssemblyServerPlugins
               // and try to get the uuid when a new uuid is received from OPK
               // possible fixes - client package server extensions may not be
               // available or available but with different info
            }
            // returning plugin for both known ones, forseen known extensions
            // and unknown ones, I doubt of what is in the middle :)
            if (!isPluginApiSupported) {
               pInfo.ErrorString = apiError;
               pInfo.Status = PLUGIN_NOT_SUPPORTED;
            }
            return pInfo;
         } else {
            // CLIENT ONLY PLUGIN
            AssemblyPluginInformation aPluginInfo = new AssemblyPluginInformation();
            #region Extract Public properties from Assembly.
            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(asm.Location);
            if (ver != null) {
               aPluginInfo.Name = ver.ProductName;
               aPluginInfo.Vendor = ver.CompanyName;
               aPluginInfo.Version = ver.ProductVersion;
               aPluginInfo.Description = ver.Comments;
            }
            aPluginInfo.PluginAssembly = asm;
            aPluginInfo.PluginType = pluginType;
            aPluginInfo.VCOnly = vcOnly;
            aPluginInfo.MultiVCSupported = multiVCSupported;
            aPluginInfo.SupportedServerAPIs = supportedApis;
            aPluginInfo.ClientVersion = clientVersion;
            aPluginInfo.Location = asm.Location;
            if (!isPluginApiSupported) {
               aPluginInfo.ErrorString = apiError;
               aPluginInfo.Status = PLUGIN_NOT_SUPPORTED;
            }
            #endregion
            return aPluginInfo;
         }
      } // CreateAssemblyPluginInformation

      /*
       * Default all plugin info object member data from the given extension
       * Extension overrides
       */
      internal void ProcessExtensionDataAndUpdatePluginInformation(
         AssemblyServerPluginInformation aPlugin, Vmomi.Extension extension) {
         if (aPlugin == null || extension == null) {
            return;
         }
         if (extension.Description != null) {
            aPlugin.Name = extension.Description.Label;
            aPlugin.Description = extension.Description.Summary;
         }
         aPlugin.Vendor = extension.Company;
         aPlugin.Version = extension.Version;
         if (string.IsNullOrEmpty(aPlugin.Name)) {
            aPlugin.Name = extension.Key;
         }
         if (extension.Client != null && extension.Client.Count > 0 &&
            extension.Client[0] != null) {
            if (string.IsNullOrEmpty(aPlugin.Vendor)) {
               aPlugin.Vendor = extension.Client[0].Company;
            }
            if (string.IsNullOrEmpty(aPlugin.Description) && extension.Client[0].Description != null) {
               aPlugin.Description = extension.Client[0].Description.Summary;
            }
         }
      } // ProcessExtensionDataAndUpdatePluginInformation

      // this method prevents processing of plugins with multiple versions/keys in the directory
      private bool AssemblyWasProcessed(Assembly asm) {
         if (asm == null) {
            return false;
         }
         foreach (PluginInformation info in _plugins) {
            AssemblyPlugin aPlugin = info as AssemblyPlugin;
            if (aPlugin != null && aPlugin.PluginAssembly.Location == asm.Location) {
               return true;
            }
         }
         return false;
      } // AssemblyWasProcessed

      private bool IsPluginEnabled(string registryEntry, PluginInformation info) {
         if (info != null && info.Status != null) {
            if (string.Compare(info.Status, PLUGIN_ENABLED, true) == 0) {
               return true;
            }
            return false;
         }
         string status = null;
         VpxClientCommon.Util.RegKey.GetUIProp(registryEntry, ref status);
         if (string.IsNullOrEmpty(status)) {
            status = PLUGIN_ENABLED;
         }
         if (info != null) {
            info.Status = status;
         }
         if (string.Compare(status, PLUGIN_ENABLED, true) == 0) {
            return true;
         }
         return false;
      } // IsPluginEnabled
      #endregion

      #region I N T E R N A L    S E R V I C E S
      /*
       * this function is called in a non blocking manner to process
       * all server script extensions on the start up
       */
      private void ProcessServerScriptPlugins() {
         try {
            List<string> extensionKeys = SELookup.ExtensionKeys;
            foreach (string key in extensionKeys) {
               Dictionary<string, List<Vmomi.Extension>> uuidBasedMap = SELookup.UuidBasedExtensionsMapForGivenKey(key);
               foreach (string uuid in uuidBasedMap.Keys) {
                  ProcessIfScriptExtension(uuidBasedMap[uuid]);
               }
            }
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      } // ProcessServerScriptPlugins

      /* 
       *  tries to load a sprint extension with sequential fall back on the given vim services 
       *  On a failed attempt to download a given extension is queued for load as plugins 
       *  seen in subsequent discoveries
       */
      private void ProcessIfScriptExtension(List<Vmomi.Extension> extensions) {
         //Ignore if not a script extension (this also ignors group and version constaints as for now
         // UI may decide to using it in the future relase
         if (!IsScriptExtension(extensions)) {
            return;
         }
         ThreadPool.QueueUserWorkItem(delegate(object obj) {
            List<ScriptPlugin> plugins = new List<ScriptPlugin>();
            StringBuilder sb = new StringBuilder();
            // process extensions in the list sequentially fall back on sibling extensions
            // to serve the plugin. This will be more robust in a case where the first extension
            // had some issues and yet the plugin is sibling extensions
            for (int k = 0; k < extensions.Count; k++) {
               Vmomi.Extension extension = extensions[k];
               try {
                  String config = DownloadScriptPlugin(extension, ref sb);
                  ScriptPlugin sPlugin = CreateScriptPlugin(config, string.Empty, extension, ref sb);
                  // if the plugin is not null
                  if (sPlugin != null) {
                     QuabeVia.Utils.Log.Trace("Plugins2: Script plugin object created for " + extension.Key,
                                                           QuabeVia.Utils.Log.TraceType.Plugin);
                     plugins.Add(sPlugin);
                     // for multivc supported plugins stop processing the plugins serially as we obtained the plugin config already
                     if (sPlugin.MultiVCSupported) {
                        break;
                     }
                  }
               } catch (Exception ex) {
                  QuabeVia.Utils.Log.Trace(ex);
               }
            }
            if (_syncContext == null) {
               return;
            }
            // The single call to script term - posted to main thread
            _syncContext.Post(delegate(object loadObj) {
               if (plugins.Count == 0) {
                  CreateScriptPluginInformation(extensions, sb.ToString());
                  return;
               }
               LoadScriptPlugin(plugins, extensions, string.Empty, sb.ToString());
            }, null);
         });
      } // ProcessIfScriptExtension

      private bool IsScriptExtension(List<Vmomi.Extension> serverExtensions) {
         if (serverExtensions == null) {
            return false;
         }
         foreach (Vmomi.Extension extension in serverExtensions) {
            if (IsScriptExtension(extension)) {
               return true;
            }
         }
         return false;
      } // IsScriptExtension

      public bool IsScriptExtension(Vmomi.Extension extension) {
         if (extension == null || extension.Server == null) {
            return false;
         }
         foreach (Vmomi.Extension.ServerInfo sInfo in extension.Server) {
            if (sInfo != null && sInfo.Type == SCRIPT_PLUGIN_TYPE) {
               return true;
            }
         }
         return false;
      } // IsScriptExtension

      private string DownloadScriptPlugin(Vmomi.Extension extension, ref StringBuilder sb) {
         string scriptConfiguration = string.Empty;
         if (extension == null || extension.Server == null) {
            return scriptConfiguration;
         }
         QuabeVia.Utils.Log.Trace("Plugins2: Processing script extension " + extension.Key,
                              QuabeVia.Utils.Log.TraceType.Plugin);
         for (int j = 0; j < extension.Server.Count; j++) {
            Vmomi.Extension.ServerInfo s = extension.Server[j];
            if (s != null && s.Type == SCRIPT_PLUGIN_TYPE) {
               string plugInUrl = VpxClient.Common.Util.VCSpecificUrlTranslator.Translate(s.Url,
                                          ServerExtensionLookup.Instance.ServiceofExtension(extension));
               QuabeVia.Utils.Log.Trace("Plugins2: Downloading script xml configuration from : " + plugInUrl,
                                        QuabeVia.Utils.Log.TraceType.Plugin);
               try {
                  scriptConfiguration = QuabeVia.Utils.WebQuery.Request(plugInUrl, DOWNLOAD_TIMEOUT_SEC);
                  if (!string.IsNullOrEmpty(scriptConfiguration)) {
                     return scriptConfiguration;
                  }
               } catch (Exception ex) {
                  sb.Append(string.Format(VpxClient.Common.Localization.Resource.GetString("ScriptPlugin.DownloadError"),
                     plugInUrl, ex.Message));
                  QuabeVia.Utils.Log.Trace("Plugins2: Exception while downloading from : " + plugInUrl, ex);
               }
            }
         }  // for each URL
         return scriptConfiguration;
      } // DownloadScriptPlugin

      private ScriptPlugin CreateScriptPlugin(string config, string filename, Vmomi.Extension parentExtension, ref StringBuilder sb) {
         try {
            if (!string.IsNullOrEmpty(config)) {
               return ScriptPlugin.Create(config, parentExtension, filename);
            } else {
               QuabeVia.Utils.Log.Trace("Plugins2:Error occured while loading configuration file: "
                                                       + filename, QuabeVia.Utils.Log.TraceType.Error);
            }
         } catch (Exception ex) {
            sb.Append(ex.Message);
            QuabeVia.Utils.Log.Trace(ex);
         }
         return null;
      } // CreateScriptPlugin

      // script plugin doesn't make this plugin appear in add plugin list as yet as it is
      // running as a seperate thread and do not know whether user interaction is expected further
      // Hence called from UI thread only
      private void LoadScriptPlugin(List<ScriptPlugin> plugins, List<Vmomi.Extension> serverExtensions,
         string path, string error) {
         if (plugins == null || plugins.Count == 0) {
            return;
         }
         // assum file plugin to have extension Location even though it may not
         string registryKey = serverExtensions != null && serverExtensions.Count > 0 ? SELookup.FetchExtensionUuid(serverExtensions[0]) : path;
         PluginInformation info = GetServerPluginWithMatchingUuid(registryKey);
         // Load the plugin- severextensions will only be present if its a server side plugin
         foreach (ScriptPlugin plugin in plugins) {
            if (info == null) {
               info = CreateScriptPluginInformation(plugin, path);
               if (info == null) {
                  return;
               }
               _plugins.Add(info);
               QuabeVia.Utils.Log.Trace("Plugins2:Added script plugin " + registryKey + " to _plugins datastructure",
                  QuabeVia.Utils.Log.TraceType.Plugin);
            } else {
               PVE pve = new PVE();
               pve.PluginObject = plugin;
               info.PVEs.Add(pve);
            }
         }
         ServerPluginInformation sInfo = info as ServerPluginInformation;
         // add the server exetension
         if (sInfo != null && serverExtensions != null) {
            foreach (Vmomi.Extension schildExtension in serverExtensions) {
               if (schildExtension != null && !sInfo.ServerExtensions.Contains(schildExtension)) {
                  sInfo.ServerExtensions.Add(schildExtension);
               }
            }
         }
         info.ErrorString = error;
         // User should have the ability to choose the option between installed script plugin
         // or the one seen now
         // download & Load only when the plugin status is "enabled"
         if (IsPluginEnabled(registryKey, info)) {
            EnablePlugin(info);
         }
      } // LoadScriptPlugin

      private bool ProcessXml(FileInfo fi) {
         bool pluginFound = false;
         try {
            QuabeVia.Utils.Log.Trace("Started processing xml configuration file: " + fi.FullName,
                                  QuabeVia.Utils.Log.TraceType.Plugin);
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(fi.FullName);
            List<ScriptPlugin> plugins = new List<ScriptPlugin>();
            bool mustBeLoaded = IsPluginEnabled(fi.FullName, null);
            StringBuilder sb = new StringBuilder();
            foreach (VmomiSupport.VcService service in VmomiSupport.VimServiceManager.AllServices) {
               ScriptPlugin sPlugin = CreateScriptPlugin(doc.OuterXml, fi.FullName, null, ref sb);
               if (sPlugin != null) {
                  plugins.Add(sPlugin);
                  pluginFound = true;
               }
               if (!mustBeLoaded) {
                  break;
               }
            }
            LoadScriptPlugin(plugins, null, fi.FullName, sb.ToString());
         } catch (Exception ex) {
            QuabeVia.Utils.Log.Trace(ex);
         }
         return pluginFound;
      } // ProcessXml

      private PluginInformation CreateScriptPluginInformation(ScriptPlugin plugin, string path) {
         if (plugin == null) {
            return null;
         }
         PluginInformation info = null;
         if (plugin.Extension != null) {   // is a server script plugin
            ScriptServerPluginInformation sInfo = new ScriptServerPluginInformation();
            info = sInfo;
            sInfo.ServerExtensions.Add(plugin.Extension);
            sInfo.Key = plugin.Extension.Key;
            info.VCOnly = true;
         } else {
            info = new ScriptPluginInformation();
            info.VCOnly = false;
            (info as ScriptPluginInformation).SupportedServerAPIs = null;
         }
         if (plugin != null) {
            PVE pve = new PVE();
            pve.PluginObject = plugin;
            info.PVEs.Add(pve);
         }
         info.Description = plugin.Description;
         info.Name = plugin.Name;
         info.Vendor = plugin.Vendor;
         info.Version = plugin.Version;
         // safe to set this after config files have loaded
         // we only expect script plugins to deal with this
         info.Location = path;
         info.MultiVCSupported = plugin.MultiVCSupported;
         return info;
      } // CreateScriptPluginInformation

      // the only purpose of this method is to append additional extension info to 
      // script server plugins. The plugin exists before during initial discovery.
      private void CreateScriptPluginInformation(List<Vmomi.Extension> serverExtensions, string error) {
         if (serverExtensions == null || serverExtensions.Count == 0) {
            return;
         }
         Vmomi.Extension e = serverExtensions[0];
         string uuid = SELookup.FetchExtensionUuid(e);
         ServerPluginInformation info = GetServerPluginWithMatchingUuid(uuid);
         // if null, point was not reached as of now in the code; creating a position for future builds
         if (info == null) {
            info = new ScriptServerPluginInformation();
            info.ServerExtensions = serverExtensions;
            info.Key = e.Key;
            info.Description = e.Description.Summary;
            info.Name = e.Description.Label;
            info.Vendor = e.Company;
            info.Version = e.Version;
            // we only expect this to be a server plugin
            info.VCOnly = true;
            info.ErrorString = error;
            _plugins.Add(info);
            info.Status = PLUGIN_DISABLED;
         } else {
            foreach (Vmomi.Extension childExtension in serverExtensions) {
               if (childExtension != null && !info.ServerExtensions.Contains(childExtension)) {
                  info.ServerExtensions.Add(childExtension);
               }
            }
         }
      } // CreateScriptPluginInformation

      private void EnableClientScriptPlugin(ScriptPluginInformation info) {
         if (info.PVEs.Count < 1) {
            VpxDebug.Assert(false, "No script plugin available to copy");
            return;
         }
         List<VmomiSupport.Service> serviceList = new List<VmomiSupport.Service>();
         ScriptPlugin sPlugin = info.PVEs[0].PluginObject as ScriptPlugin;
         StringBuilder sb = new StringBuilder();
         PVE pve = null;
         foreach (VmomiSupport.Service service in VmomiSupport.VimServiceManager.AllServices) {
            if (!info.Services.Contains(service)) {
               info.Services.Add(service);
               serviceList.Add(service);
               if (!info.MultiVCSupported) {
                  // list count vs plugins count is what is of interest hence pick the
                  // number of services which serviceList, we will always have at least "1"
                  // service
                  if (serviceList.Count > info.PVEs.Count) {
                     Plugin p = CreateScriptPlugin(sPlugin.Config, info.Location, null, ref sb);
                     if (p != null) {
                        pve = new PVE();
                        pve.PluginObject = p;
                        info.PVEs.Add(pve);
                     }
                  }
               }
            }
         }
         info.ErrorString = sb.ToString();
         LoadPlugin(info, info.Location, serviceList);
      } // EnableClientScriptPlugin

      private void EnableServerScriptPlugin(ScriptServerPluginInformation info) {
         List<VmomiSupport.Service> serviceList = new List<VmomiSupport.Service>();
         string uuid = info.ServerExtensions.Count > 0 ? SELookup.FetchExtensionUuid(info.ServerExtensions[0]) : info.Location;
         StringBuilder sb = new StringBuilder();
         foreach (Vmomi.Extension childExtension in info.ServerExtensions) {
            VmomiSupport.Service service = SELookup.ServiceofExtension(childExtension);
            if (info.MultiVCSupported && info.PVEs.Count > 0) {
               serviceList.Add(service);
            } else if (!_allPluginsDiscovered) {
               serviceList.Add(service);
            } else {
               // find the extension in any of the PVEs plugin
               // this check does not hurt for the plugins for which plugin instance of
               // service is yet to be created
               bool pveFound = false;
               ScriptPlugin sPlugin = null;
               foreach (PVE pve in info.PVEs) {
                  sPlugin = pve.PluginObject as ScriptPlugin;
                  if (sPlugin != null && sPlugin.Extension == childExtension) {
                     pveFound = true;
                     serviceList.Add(service);   // add this service to the list of services available for this plugin
                     break;
                  }
               }
               // download the script for this extension and create a new plugin object
               if (!pveFound) {
                  String config = DownloadScriptPlugin(childExtension, ref sb);
                  Plugin p = CreateScriptPlugin(config, string.Empty, childExtension, ref sb);
                  if (p != null) {
                     PVE newPve = new PVE();
                     newPve.PluginObject = p;
                     info.PVEs.Add(newPve);
                     serviceList.Add(service);
                  }
               }
            }
         }
         if (_allPluginsDiscovered) {
            info.ErrorString = sb.ToString();
         }
         LoadPlugin(info, uuid, serviceList);
      } // EnableServerScriptPlugin
      #endregion

      #region E V E N T    H A N D L E R S
      private void UnloadEventHandler(ExtensionManager mgr, List<ServerInfo> serverList) {
         if (mgr == null) {
            return;
         }
         for (int i = _plugins.Count - 1; i >= 0; i--) {
            PluginInformation info = _plugins[i];
            for (int j = info.PVEs.Count - 1; j >= 0; j--) {
               if (info.PVEs[j].ExtensionManager == mgr) {
                  if (serverList == null) {
                     // if the serverlist is null, the plugin was disabled at the UI thread
                     // hence UI menu can be stale
                     // bug - 606675 happens in this scenario where unload event is trigerred from
                     // cancel dialog we call below to fix this
                     SetUnavailableErrorMessage(info, serverList);
                     DisablePlugin(info, false);
                     return;
                     // if the plugin has only one PVE, no need to unload the plugin
                     // because the VpxdExtensionIsRegistered(pluginObject->id)
                     // check will not exit in the plugins code and the tab will be
                     // visible
                  }
                  int ret = mgr.RemoveExtensions(serverList);
                  if (ret == (int)ExtensionManager.wasDisabled.yes
                        && info.PVEs.Count == 1) {
                     SetUnavailableErrorMessage(info, serverList);
                     DisablePlugin(info, false);
                     return;
                  }
                  if (ret == (int)ExtensionManager.wasDisabled.alreadyDone) {
                     return;
                  }
                  // refresh
                  SetUnavailableErrorMessage(info, serverList);

                  // dispose the plugin pve
                  PVE pve;
                  try {
                     if (!info.MultiVCSupported && info.PVEs.Count > j) {
                        pve = info.PVEs[j];
                        pve.PluginObject.Unload();
                        pve.VIAppImpl.Cleanup();
                        pve.PluginObject = null;
                        pve.ExtensionManager = null;
                        pve.VIAppImpl = null;
                        info.PVEs.Remove(pve);
                     }
                  } catch (Exception ex) {
                     QuabeVia.Utils.Log.Trace(ex);
                  }
                  // remove the services from client only plugin list
                  if (info is ClientOnlyPlugin) {
                     ClientOnlyPlugin cOnlyInfo = info as ClientOnlyPlugin;
                     foreach (ServerInfo s in serverList) {
                        cOnlyInfo.Services.Remove(ServerInfoImpl.GetService(s));
                     }
                  }
                  return;
               }
            }
         }
      } // UnloadEventHandler

      private void SetUnavailableErrorMessage(PluginInformation info, List<ServerInfo> serverList) {
         string msg = VpxClient.Common.Localization.Resource.GetString("Plugin.UnavailbleonServer");
         StringBuilder sb = new StringBuilder(msg);
         ServerInfoImpl servInfo;
         if (serverList != null && serverList.Count > 0) {
            foreach (ServerInfo s in serverList) {
               servInfo = s as ServerInfoImpl;
               if (servInfo != null) {
                  sb.AppendLine();
                  sb.Append("- ");
                  sb.Append(servInfo.ServerName);
               }
            }
         } else if (serverList == null) {
            // if the argument is null, the plugin was disabled from the UI thread -
            // fetch server IPs from the plugins available services
            foreach (PVE pve in info.PVEs) {
               if (pve.VIAppImpl != null) {
                  foreach (ServerInfo s in pve.VIAppImpl.ServerList) {
                     servInfo = s as ServerInfoImpl;
                     if (servInfo != null) {
                        sb.AppendLine();
                        sb.Append("- ");
                        sb.Append(servInfo.ServerName);
                     }
                  }
               }
            }
         }
         string errorString = sb.ToString();
         if (errorString != msg) {  // the sb has appended something
            info.ErrorString = errorString;
         }
      } // SetUnavailableErrorMessage
      #endregion
   } // class PluginManager
} // namespace VpxClient.Plugins
