using Vsm;
using System;

namespace VpxClient.Ovf.OvfConsumer.vService
{
   /// <summary>
   /// A class to help construct the VSM (vService Manager Api)
   /// </summary>
   public class VsmService
   {
      private const string VSERVICE_MANAGER_EXTENSION_KEY = "com.evteto.vim.vsm";
      private const string VSERVICE_MANAGER_MANAGEMENT_SERVER = "management";

      /// <summary>
      /// Creates VSM instance using the Vmomi package.
      /// </summary>
      /// <returns>VServiceManager interface</returns>
      public static VServiceManager CreateVServiceManagerInstance( VmomiSupport.Service vCenterServiceInstance )
      {
         // Opens a separate connection to the extension, authenticated with the vCenter session
         // cookie rather than with credentials of its own.
         QuabeVia.ClientSpec cs = CreateClientSpec( "vService Manager" );
         VmomiSupport.Service serviceInstance = VmomiSupport.ServiceManager.NewExtensionService( cs );

         // The timeout of the vCenter service is used for the vService Manager connection as well.
         serviceInstance.DefaultTimeoutSecs = vCenterServiceInstance.DefaultTimeoutSecs;

         QuabeVia.ConnectionSpec cSpec = VmomiSupport.ServiceManager.NewConnectionSpec();
         cSpec.Cookie = vCenterServiceInstance.SessionCookie;

         string serverUrl = VpxClient.Common.Util.ExtensionServerUrlLoader.GetServerUrl( vCenterServiceInstance, VSERVICE_MANAGER_EXTENSION_KEY, VSERVICE_MANAGER_MANAGEMENT_SERVER );
         // Returns null when no management URL is registered for the extension, so callers must
         // handle a missing manager.
         if ( serverUrl == null )
         {
            VpxDebug.Log.Trace( "Unable to find the vService Manager's management URL" );
            return null;
         }

         Uri url = TranslatedUrl( serverUrl, vCenterServiceInstance );

         cSpec.Url = url;
         serviceInstance.EstablishConnection( cSpec );
         // Also returns null, with only a trace entry, when the connection exposes no object under
         // this key.
         VServiceManager vsm = serviceInstance.ManagedObjects["VServiceManager:vsmMgmtApi"] as VServiceManager;
         if ( vsm == null )
         {
            VpxDebug.Log.Trace( "Unable to find the vService Manager instance" );
         }

         return vsm;
      }

      /// <summary>
      /// Translate a server url
      /// </summary>
      /// <param name="baseUrl">Url to translate</param>
      /// <param name="service">Service to determine locale</param>
      /// <returns>Translated url</returns>
      public static Uri TranslatedUrl( string baseUrl, VmomiSupport.Service service )
      {
         // Relative strings are accepted as well. Text that cannot be parsed as a URI gives null.
         string urlString = VpxClient.Common.Util.VCSpecificUrlTranslator.Translate( baseUrl, service );
         Uri urlObject;
         if ( Uri.TryCreate( urlString, UriKind.RelativeOrAbsolute, out urlObject ) )
         {
            return urlObject;
         }
         return null;
      }

      private static QuabeVia.ClientSpec CreateClientSpec( string logger )
      {
         QuabeVia.ClientSpec cs = VmomiSupport.ServiceManager.NewClientSpec();
         cs.Log = new QuabeVia.Utils.Logger( logger );
         cs.SoapServiceInfo = new QuabeVia.Soap.SoapServiceInfo( typeof( VServiceManager ).Assembly );
         // This id and version select the vsm API for requests on this connection.
         cs.SoapServiceInfo.SoapServiceId = "vsm";
         cs.SoapServiceInfo.SoapVersionId = "1.0";
         return cs;
      }
   }
}
