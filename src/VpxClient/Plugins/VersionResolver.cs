#region Using Directives

using System.Collections.Generic;

#endregion

namespace VpxClient.Plugins
{
   #region VersionResolver

   /// <summary>
   /// Versions of Infrastructure assemblies that this version will run against. 
   /// </summary>
   internal interface VersionResolver
   {
      /// <summary>
      /// Server API versions this client accepts.
      /// </summary>
      List<string> SupportedServerAPIs { get; }
      string ClientVersion { get; }
   }

   #endregion
}
