using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using EvteTo.VIClient.Plugins2;
using ManagedObjectReference = EvteTo.VIClient.Plugins2.ManagedObjectReference;
using VpxClientCommon.Util;
namespace VpxClient.Plugins
{
    /// <summary>
    /// Utility class for conversion between IP-managed objects and M2 managed objects
    /// </summary>
    class Utils
    {
        /// <summary>
        /// Converts from an IP ManagedObject to a M2 ManagedObjectReference instance.
        /// </summary>
        /// <param name="mo"></param>
        /// <returns></returns>
        public static ManagedObjectReference ToManagedObjectReference(QuabeVia.ManagedObject mo)
        {
            // Each call makes a new wrapper, so two results for the same object are not
            // reference-equal.
            return new ManagedObjectReferenceImpl(mo);
        }

        /// <summary>
        /// Converts from an M2 ManagedObjectReference to a ManagedObject instance.
        /// </summary>
        /// <param name="mor">the M2 ManagedObjectReference</param>
        /// <returns>the ManagedObject instance</returns>
        public static ManagedObject ToManagedObject(ManagedObjectReference mor)
        {
            // A null reference, an unknown server UUID or an object not cached by that service all
            // give null rather than throwing.
            if (mor == null)
                return null;
            Service service = GetService(mor.ServerUuid);
            if (service != null)
            {
                // The lookup key is rebuilt from type name and id, so the object is found only if
                // the service already holds it.
                string guid = ManagedObject.ToGuid(null, mor.WsdlTypeName, mor.Id);
                return service.ManagedObjects[guid];
            }
            else
                return null;
        }

        /// <summary>
        /// Converts a <see cref="VirtualInfrastructure.Utils.ReadOnlySet&lt;MethodName&gt;"/>
        /// to a <see cref="List&lt;MethodInfo&gt;"/> instance.
        /// </summary>
        /// <param name="disabledMethods">the set with the method names</param>
        /// <returns>the list with MethodInfos</returns>
        public static List<System.Reflection.MethodInfo>
            ToMethodInfoList(QuabeVia.Utils.ReadOnlySet<MethodName> disabledMethods)
        {
            // The list is sized to the set's count, so adding every entry never forces a resize.
            List<System.Reflection.MethodInfo> list = new List<System.Reflection.MethodInfo>(disabledMethods.Count);

            foreach (MethodName methodName in disabledMethods)
            {
                list.Add(methodName.MethodInfo);
            }
            return list;
        }

        /// <summary>
        /// Returns service with corresponding serverUUID
        /// </summary>
        /// <param name="serverUUID"></param>
        /// <returns></returns>
        public static Service GetService(string serverUUID)
        {
            // Every service is taken to be a VcService; a different service type in AllServices
            // would make the cast in the loop throw.
            foreach (VcService service in VimServiceManager.AllServices)
            {
                // The UUID comparison is ordinal and case-sensitive, and the first match wins if
                // two services report the same UUID.
                if (service.ServiceInstanceContent.About.InstanceUuid == serverUUID)
                {
                    return service;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns a URI based on the file name and server make
        /// </summary>
        /// <param name="baseUrl"></param>
        /// <param name="service"></param>
        /// <returns></returns>
        public static Uri GetTranslatedUrl(string baseUrl, Service service)
        {
            string translatedPath = VpxClient.Common.Util.VCSpecificUrlTranslator.Translate(baseUrl, service);
            Uri final;
            // A relative path is accepted as well, so the result may not be absolute; text that is
            // not a valid URI gives null.
            if (Uri.TryCreate(translatedPath, UriKind.RelativeOrAbsolute, out final))
            {
                return final;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Gets the Web Service session ID for use with AuthorizationManager services.
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public static string GetWebServicesSessionId(Service service)
        {
            // Only a MultiServiceGroup2 can supply the search service, so any other group type
            // gives null with a warning.
            MultiServiceGroup2 multiServiceGroup = service.MultiServiceGroup as MultiServiceGroup2;
            if (multiServiceGroup == null)
            {
                Log.Trace("MultiServiceGroup was null for service " + service.ConnectionInfo.Url + Log.TraceType.Warning);
                return null;
            }

            EvteTo.VimServices.SearchService searchService = multiServiceGroup.SearchServiceFor(service);

            if(searchService == null)
            {
                Log.Trace("searchService was null for service " + service.ConnectionInfo.Url + Log.TraceType.Warning);
                return null;
            }

            // A missing session cookie throws here; it is logged and turned into null, so callers
            // see the same result as for the other failures.
            try
            {
                return searchService.ServerSessionCookie.Value;
            }
            catch(Exception e)
            {
                Log.Trace(e);
                return null;
            }
        }
        /// <summary>
        /// Determines if an extension point represents a home view
        /// </summary>
        /// <param name="extensionPoint"></param>
        /// <returns></returns>
        public static bool IsHomeViewExtension(String extensionPoint)
        {
            // The four home tabs are the only extension points treated as home views; a new home
            // tab must be added here too.
            return extensionPoint == EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Home.Inventory ||
                   extensionPoint == EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Home.Applications ||
                   extensionPoint == EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Home.Administration ||
                   extensionPoint == EvteTo.VIClient.Plugins2.ExtensionPoints.Views.Home.Management;

        }
    }
}
