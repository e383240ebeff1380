using System;
using QuabeVia;
using QuabeVia.Soap;

namespace VmomiSupport {
   /// <summary>
   /// Makes the specs and services the client connects with.
   /// </summary>
   public static class ServiceManager {
      /// <summary>
      /// The id and version of the server API that VcService speaks, as its SOAP namespace
      /// ("urn:vim25") and action name it.
      /// </summary>
      public const string VimServiceId = "vim25";
      public const string VimVersionId = "5.0";

      public static ClientSpec NewClientSpec() {
         return new ClientSpec();
      }

      public static ConnectionSpec NewConnectionSpec() {
         return new ConnectionSpec();
      }

      public static LoginSpec NewLoginSpec() {
         return new LoginSpec();
      }

      /// <summary>
      /// Names the service by the instance uuid of its server, for a service whose API does not
      /// say it (such as an extension server's), as ServerUuid then gives it.
      /// </summary>
      public static void SetServiceUUID(Service service, string uuid) {
         service.ServerUuid = uuid;
      }

      /// <summary>
      /// A service of another API, such as an extension server's, as the spec describes it.
      /// </summary>
      public static Service NewExtensionService(ClientSpec spec) {
         return new Service(spec);
      }

      /// <summary>
      /// A management server's service; a spec without a SOAP service gets the server API's.
      /// </summary>
      public static VcService NewVcService(ClientSpec spec) {
         if (spec.SoapServiceInfo == null || spec.SoapServiceInfo.SoapServiceId == null) {
            spec.SoapServiceInfo = new SoapServiceInfo(typeof(Vmomi.ServiceInstance).Assembly);
            spec.SoapServiceInfo.SoapServiceId = VimServiceId;
            spec.SoapServiceInfo.SoapVersionId = VimVersionId;
         }
         VcService service = new VcService(spec);
         VimServiceManager.Add(service);
         return service;
      }

      /// <summary>
      /// The group the service belongs to; null for a service that is in none, such as an
      /// extension service.
      /// </summary>
      public static MultiServiceGroup MultiServiceGroupFor(Service service) {
         return service == null ? null : service.MultiServiceGroup;
      }
   }
}
