/*
 * Holds application-wide static state: the main form, translator, navigation view and SSL
 * validator slots, a lazily created ComponentLoaderManager, and a single help service slot. The
 * nested Vmomi class holds the current service connection and a performance counter lookup.
 * Vmomi.Initialize must run before ServiceContent, ServiceInstance or Service return anything, and
 * CreateAlarmCounterIDs must run after it and before any GetAlarmCounterId call, which otherwise
 * indexes a null dictionary. Reset clears the Vmomi state and IsHostShuttingDown so the next
 * Initialize starts over.
 */
namespace VpxClient.Common
{
    using System;
    using QuabeVia;
    using QuabeVia.Utils;
    using QuabeVia.Utils.Net;
    using EvteTo.CustomControls;
    using EvteTo.Vim.Ui.Framework;
    using VmomiSupport;
    using VpxClientCommon.Util;

    public class Globals
    {
        public static VpxClientCommon.EnumTranslator TheEnumTranslator = null;
        /// <summary>
        /// ComponentLoaderManager.GetComponentLoader reads this to find a service's startup
        /// assembly; while it is null, no loader can be found.
        /// </summary>
        public static VimForm TheApp = null;
        public static VpxClientCommon.VimNavView TheNavView = null;
        public static ISSLValidator TheSSLValidator = null;
        public static string DllPath = "";
        private static ComponentLoaderManager _componentLoaderManager;
        public static bool IsHostShuttingDown = false;

        /// <summary>    
        /// Gets the Loader Manager.
        /// </summary>
        public static ComponentLoaderManager ComponentLoaderManager
        {
            get
            {
                // Created on first access and reused for the rest of the process.
                if (_componentLoaderManager == null)
                {
                    _componentLoaderManager = new ComponentLoaderManager();
                }
                return _componentLoaderManager;
            }
        }

        public class HelpServiceManager
        {
            private static HelpService _helpService;

            /// <summary>
            /// Only one service is kept: Get returns whatever the last Add stored, whichever
            /// clientVersion is passed, or null before any Add.
            /// </summary>
            public static HelpService Get(string clientVersion)
            {
                return _helpService;
            }

            public static void Add(string clientVersion, HelpService helpService)
            {
                _helpService = helpService;
            }
        }

        public class Vmomi
        {
            private static global::Vmomi.ServiceInstance mServiceInstance;
            private static global::Vmomi.ServiceInstanceContent mServiceContent;
            private static global::Vmomi.UserSession sCurrentSession;
            private static System.Collections.Specialized.HybridDictionary mAlarmCounterInfoDictionary;
            private static VmomiSupport.VcService mService;

            /// <summary>
            /// Initialize the value of the member variable.
            /// if you doesn't set a current session as last step of Login process, 
            /// or whatever place below that refresh current session.
            /// Like Global.CurrentSession = null.
            /// Make sure the value of sCurrentSession is valid.
            /// </summary>
            /// <param name="service"></param>
            public static void Initialize(VmomiSupport.VcService service)
            {
                mService = service;
                mServiceInstance = service.ServiceInstance;
                mServiceContent = ((VmomiSupport.Service)service).ServiceInstanceContent;

                // An existing session is kept across Initialize calls; only Reset clears it, so
                // that a new service's session is picked up.
                if (sCurrentSession == null)
                    sCurrentSession = service.CurrentSession;
            }

            /// <summary>
            /// Reset the member variable to default.
            /// </summary>
            public static void Reset()
            {
                mServiceInstance = null;
                mServiceContent = null;
                sCurrentSession = null;
                mAlarmCounterInfoDictionary = null;
                mService = null;
                IsHostShuttingDown = false;
            }

            public static VmomiSupport.VcService Service
            {
                get
                {
                    return mService;
                }
            }
            public static global::Vmomi.ServiceInstance ServiceInstance
            {
                get
                {
                    return mServiceInstance;
                }
            }
            public static global::Vmomi.ServiceInstanceContent ServiceContent
            {
                get
                {
                    return mServiceContent;
                }
            }
            public static global::Vmomi.UserSession CurrentSession
            {
                get
                {
                    // When no session is cached, it is fetched from the session manager. A
                    // failure, including a call before Initialize, is logged and null is returned,
                    // and the fetch is retried on the next read.
                    if (sCurrentSession == null)
                    {
                        try 
                        {
                            sCurrentSession = mServiceContent.SessionManager.GetCurrentSession();
                        }
                        catch (Exception e)
                        {
                            Log.Trace(e);
                        }
                    }
 
                    return sCurrentSession;
                }
            }
            public static System.Collections.Specialized.HybridDictionary AlarmCounterInfoDictionary
            {
                get
                {
                    return mAlarmCounterInfoDictionary;
                }
            }
            public static void CreateAlarmCounterIDs()
            {
                if (mAlarmCounterInfoDictionary == null)
                {
                    // Built once, with a capacity hint of 100 and case-sensitive keys, so lookups
                    // must match case exactly.
                    mAlarmCounterInfoDictionary = new System.Collections.Specialized.HybridDictionary(100, false);
                    global::Vmomi.PerformanceManager.CounterInfoArray list = Globals.Vmomi.ServiceContent.PerfManager.GetPerfCounter();
                    foreach (global::Vmomi.PerformanceManager.CounterInfo item in list)
                    {
                        // A counter with group key G, name key N and rollup R is stored as
                        // "G.N.R"; a later counter with the same key replaces the earlier one.
                        string name = item.GroupInfo.Key + "." + item.NameInfo.Key + "." + item.RollupType_;
                        mAlarmCounterInfoDictionary[name] = item;
                    }
                }

            }


            public static int GetAlarmCounterId(string groupName, string counterName)
            {
                // default() is the rollup enum's zero value, so this overload finds only counters
                // stored with that rollup.
                return GetAlarmCounterId(groupName, counterName, default(global::Vmomi.PerformanceManager.CounterInfo.RollupType));
            }

            public static int GetAlarmCounterId(string groupName, string counterName, global::Vmomi.PerformanceManager.CounterInfo.RollupType rollupType)
            {
                // Rebuilds the "group.counter.rollup" key in the same format as
                // CreateAlarmCounterIDs, so the parts must be the same keys used there.
                System.Text.StringBuilder key = new System.Text.StringBuilder();
                key.Append(groupName);
                key.Append(".");
                key.Append(counterName);
                key.Append(".");
                key.Append(rollupType.ToString());
                return GetAlarmCounterId(key.ToString());
            }

            public static int GetAlarmCounterId(string counterKey)
            {
                global::Vmomi.PerformanceManager.CounterInfo item = mAlarmCounterInfoDictionary[counterKey] as global::Vmomi.PerformanceManager.CounterInfo;
                // Returns 0 when no counter is stored under the key.
                if (item != null)
                    return item.Key;
                return 0;
            }

            public delegate void InitializeCompletedHandler(System.Exception ex);
        }
    }
}
