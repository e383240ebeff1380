/*
 * Creates an ESX Agent Manager SOAP client that shares an existing vCenter session, and turns
 * composite reference strings into virtual machine objects. CreateEsxAgentManagerInstance builds a
 * client spec, copies the vCenter timeout and session cookie, loads and translates the EAM server
 * URL, connects, then fetches the manager object. VmFromMoRef parses a reference and looks it up
 * in the given service's managed objects.
 */
using System;
using QuabeVia;
using QuabeVia.Soap;
using VmomiSupport;
using Eam;
using Vmomi;
using QuabeVia.Utils;
using VpxClient.Common.Util;

namespace VpxClient.Eam
{
   public class EamService
   {
      private static ClientSpec CreateClientSpec(string logger)
      {
         var clientspec = ServiceManager.NewClientSpec();
         clientspec.Log = new Logger(logger);
         clientspec.SoapServiceInfo = new SoapServiceInfo(typeof(EsxAgentManager).Assembly);
         // The SOAP service Id is hard-coded to "eam".

         clientspec.SoapServiceInfo.SoapServiceId = "eam";
         clientspec.SoapServiceInfo.SoapVersionId = "1.0";
         return clientspec;
      }

      private static System.Uri TranslatedUrl(
            string baseUrl,
            Service service)
      {
         string connUrl = VCSpecificUrlTranslator.Translate(baseUrl, service);
         Uri uri;
         // With RelativeOrAbsolute a relative string also parses, so null comes back only when the
         // translated text cannot be parsed at all.
         if (Uri.TryCreate(connUrl, UriKind.RelativeOrAbsolute, out uri))
         {
            return uri;
         }
         
         return null;
      }

      private const string EAM_EXTENSION_KEY = "com.evteto.vim.eam";
      private const string EAM_SERVER = "com.evteto.vim.eam";

      public static EsxAgentManager 
            CreateEsxAgentManagerInstance(Service vcService)
      {
         ClientSpec clientspec = CreateClientSpec("ESX Agent Manager");
         Service svc = ServiceManager.NewExtensionService(clientspec);
         // EAM calls use the same timeout as the vCenter service.
         svc.DefaultTimeoutSecs = vcService.DefaultTimeoutSecs;

         ConnectionSpec conn = ServiceManager.NewConnectionSpec();
         // The EAM connection is sent the vCenter session cookie.
         conn.Cookie = vcService.SessionCookie;
         String eamBaseUrl = ExtensionServerUrlLoader.GetServerUrl(
               vcService, EAM_EXTENSION_KEY, EAM_SERVER);
         if (eamBaseUrl == null)
         {
            // In this case the assert reports the problem and null is still returned, so callers
            // must handle null.
            VpxDebug.Assert(false, "Unable to find the EAM server URL");
            return null;
         }
         System.Uri connUrl = TranslatedUrl(eamBaseUrl, vcService);
         conn.Url = connUrl;
         svc.EstablishConnection(conn);
         QuabeVia.ManagedObject mo = 
               svc.ManagedObjects[
               "EsxAgentManager:EsxAgentManager"];
         // The as-cast gives null if the object is not an EsxAgentManager, and that null is
         // returned after the assert.
         EsxAgentManager eam = mo as EsxAgentManager;
         VpxDebug.Assert(eam != null, 
               "Unable to find the ESX Agent Manager instance");
         return eam;
      }

      public static VirtualMachine
            VmFromMoRef(string moRef, Service service)
      {
         if (String.IsNullOrEmpty(moRef))
         {
            return null;
         }

         // Split into <id-info> :: <Mo-info>;
         // the Mo-info part has the form VirtualMachine:<id>.
         string[] ids = moRef.Split(new string[]{"::"}, StringSplitOptions.None);
         if (ids.Length != 2)
         {
            return null;
         }
         // For example, "x::VirtualMachine:vm-42" splits into ["x", "VirtualMachine:vm-42"] and
         // then ["VirtualMachine", "vm-42"]; an extra colon fails the length check.
         string[] mors = ids[1].Split(":".ToCharArray());
         if (mors.Length != 2)
         {
            return null;
         }
         if (mors[0] != "VirtualMachine")
         {
            return null;
         }
         // The id part is looked up by type, and the as-cast yields null for any other type.
         QuabeVia.ManagedObject mo = service.ManagedObjects
               [typeof(VirtualMachine), mors[1]];
         return mo as VirtualMachine;
      }
   }
}
