/*
 * Builds a solution URL by translating a base URL for a service and appending query parameters
 * that carry the server guid, locale, service URL and session keys.
 */
#region Using Statements

using System;
using System.Text;

using QuabeVia;

using VmomiSupport;

using VpxClient.Common;
using VpxClient.Plugins;


#endregion


namespace VpxClient.SolutionManager {
   public static class SolutionUtil {

      /// <summary>
      /// Build the URL.
      /// </summary>
      /// <returns>A <see cref="System.Uri"/>.</returns>
      public static Uri BuildUrl( string baseUrl, VmomiSupport.Service service ) {

         Uri resultUri = Utils.GetTranslatedUrl( baseUrl, service );
         if ( resultUri == null ) {
            return null;
         }

         StringBuilder queryBuilder;
         // Keeps an existing query minus its leading '?', so ?a=1 becomes a=1&. A lone '?' counts
         // as an empty query.
         if ( resultUri.Query != null && resultUri.Query.Length > 1 ) {
            queryBuilder = new StringBuilder( resultUri.Query.Substring( 1 ) );
            queryBuilder.Append( "&" );
         }
         else {
            queryBuilder = new StringBuilder();
         }

         string guid = ( (ManagedObject)Globals.Vmomi.ServiceInstance ).Guid;
         queryBuilder.Append( "serverGuid=" ).Append( guid );

         string locale = Globals.Vmomi.CurrentSession.Locale;
         queryBuilder.Append( "&locale=" ).Append( locale );

         string serviceUrl = service.ConnectionInfo.Url.ToString();
         queryBuilder.Append( "&serviceUrl=" ).Append( serviceUrl );

         // If we're https, get this.
         bool isSecure = ( resultUri.Scheme == "https" );
         string sessionId = string.Empty;
         // The session id is added only for https URLs.
         if ( isSecure ) {
            // Get rid of the double-quotes.
            sessionId = service.SessionCookie.Value.Replace( "\"", "" );
            queryBuilder.Append( "&sessionId=" ).Append( sessionId );
         }

         string vimSessionKey = Globals.Vmomi.CurrentSession.Key;
         queryBuilder.Append( "&vimSessionKey=" ).Append( vimSessionKey );

         // Rebuilds the URI from scheme, host, port and path, so any fragment of the translated
         // URL is dropped and the new query replaces the old one.
         UriBuilder ub = new UriBuilder( resultUri.Scheme, resultUri.Host,
            resultUri.Port, resultUri.AbsolutePath );
         ub.Query = queryBuilder.ToString();
         return ub.Uri;
      }
   }

}
