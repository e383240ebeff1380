/*
 * Loads component loaders from startup assemblies and caches one per assembly path.
 * GetComponentLoader resolves the path for a service through Globals.TheApp and returns the cached
 * loader or creates one. GetComponentManager builds on it to fetch the component manager from that
 * loader.
 */
namespace EvteTo.Vim.Ui.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using QuabeVia.Utils;
    using VmomiSupport;
    using VpxClient.Common;

    public class ComponentLoaderManager
    {
        private const string COMPONENTLOADER_TYPE = "VpxClient.Common.ComponentLoader";
        /// <summary>
        /// Keyed by assembly path; only successfully created loaders are stored, so a failed path
        /// is retried on each call.
        /// </summary>
        private Dictionary<string, VimComponentLoader> _componentLoaderMap = new Dictionary<string, VimComponentLoader>();

        public VimComponentLoader GetComponentLoader(VmomiSupport.Service service)
        {
            if (service == null)
            {
                return null;
            }
            string clientDllPath = string.Empty;
            // Without a running app form the path stays empty; an empty path is never cached and
            // makes CreateComponentLoader return null.
            if (Globals.TheApp != null)
            {
                clientDllPath = Globals.TheApp.FindStartUpDll(service);
            }
            if (this._componentLoaderMap.ContainsKey(clientDllPath))
            {
                return this._componentLoaderMap[clientDllPath];
            }
            return this.CreateComponentLoader(clientDllPath);
        }

        public VimComponentManager GetComponentManager(VmomiSupport.Service service)
        {
            VimComponentLoader componentLoader = this.GetComponentLoader(service);
            if (componentLoader == null)
            {
                return null;
            }
            return componentLoader.GetComponent<VimComponentManager>(ComponentId.ComponentManager, null);
        }

        private VimComponentLoader CreateComponentLoader(string clientDllPath)
        {
            VimComponentLoader component = null;
            try
            {
                if (!string.IsNullOrEmpty(clientDllPath))
                {
                    Assembly assembly = Assembly.LoadFrom(clientDllPath);
                    // CreateInstance ignores case in the type name (second argument true), and the
                    // as-cast yields null when the type is missing or is not a VimComponentLoader.
                    component = assembly.CreateInstance(COMPONENTLOADER_TYPE, true) as VimComponentLoader;
                    if (component != null)
                    {
                        this._componentLoaderMap[clientDllPath] = component;
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Trace(exception);
            }
            return component;
        }
    }
}
