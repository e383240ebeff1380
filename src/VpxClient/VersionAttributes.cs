/*
 * Declares two assembly-level attributes. Each holds one version string, for the client version or
 * the patch version, which the constructor sets and a read/write property exposes. The string is
 * stored as given, without validation.
 */
using System;

namespace VpxClient
{
   /// <summary>
   /// With the default AllowMultiple of false, each attribute can be applied at most once per
   /// assembly.
   /// </summary>
   [AttributeUsage(AttributeTargets.Assembly)]
   public class ServerSpecificClientVersion : System.Attribute
   {
      private string mClientVersion;

      public string ClientVersion
      {
         get
         {
            return mClientVersion;
         }

         set
         {
            mClientVersion = value;
         }
      }

      public ServerSpecificClientVersion(string clientVersion)
      {
         this.mClientVersion = clientVersion;
      }
   }

   [AttributeUsage(AttributeTargets.Assembly)]
   public class ServerSpecificPatchVersion : System.Attribute
   {
      private string mPatchVersion;

      public string PatchVersion
      {
         get
         {
            return mPatchVersion;
         }

         set
         {
            mPatchVersion = value;
         }
      }

      public ServerSpecificPatchVersion(string patchVersion)
      {
         this.mPatchVersion = patchVersion;
      }
   }
}
