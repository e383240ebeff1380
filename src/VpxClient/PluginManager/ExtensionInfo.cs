/*
 * Holds the details of one extension as settable properties: the Vmomi.Extension object, its name,
 * vendor, version, description, status, assembly path, URL and item type. No property depends on
 * another. Name, Vendor, Version and Description read back as String.Empty when unset or set to
 * null, while the other properties return whatever was last assigned, null included.
 */
using System;

namespace VpxClient.PluginManager
{
   public class ExtensionInfo
   {
      Vmomi.Extension mExtension;
      string mName;
      string mVendor;
      string mVersion;
      string mDescription;
      string mStatus;
      string mAssemblyPath;
      ExtensionItemType mType;
      string mUrl;

      public Vmomi.Extension Extension
      {
         get { return mExtension; }
         set { mExtension = value; }
      }

      public string Url
      {
         get { return mUrl; }
         set { mUrl = value; }
      }

      public ExtensionItemType Type
      {
         get { return mType; }
         set { mType = value; }
      }

      public string Description
      {
         get 
         {
            // The null check is on read only, so the setter still stores null and the field itself
            // may stay null.
            if (mDescription == null)
            {
               return String.Empty;
            }
            else
            {
               return mDescription;
            }
         }
         set { mDescription = value; }
      }

      public string AssemblyPath
      {
         get { return mAssemblyPath; }
         set { mAssemblyPath = value; }
      }

      public string Name
      {
         get 
         {
            if (mName == null)
            {
               return String.Empty;
            }
            else
            {
               return mName;
            }
         }
         set { mName = value; }
      }
      public string Vendor
      {
         get 
         {
            if (mVendor == null)
            {
               return String.Empty;
            }
            else
            {
               return mVendor;
            }
         }
         set { mVendor = value; }
      }

      public string Version
      {
         get 
         {
            if (mVersion == null)
            {
               return String.Empty;
            }
            else
            {
               return mVersion;
            }
         }
         set { mVersion = value; }
      }

      public string Status
      {
         // Status, like AssemblyPath and Url, has no empty-string fallback, so callers must handle
         // null here.
         get { return mStatus; }
         set { mStatus = value; }
      }

   }
}
