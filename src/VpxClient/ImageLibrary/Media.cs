using System;
using System.Collections.Generic;
using VmomiSupport;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// An item of a media library: its name, description, type (the type's urn: iso, flp, vmdk,
   /// ovf, cstpf, other), version, labels and guest OS as the user gives them, what the library
   /// records (its URL, owner, last change), where its files can be fetched from (Hrefs, the
   /// package's descriptor among them for a template), and the custom attributes an item
   /// published from a datastore carries (ds_id, ds_path, vc_id, vc_name: the datastore's URL,
   /// the folder on it, the instance UUID and host name of the server that owns it).
   /// </summary>
   public class Media
   {
      private string[] mHrefs;
      private string mName;
      private string mDescription;
      private string mType;
      private string mVersion;
      private string[] mLabels;
      private string mGuestOS;
      private string mUrl;
      private string mOwner;
      private DateTime mLastModified;
      private Dictionary<string, string> mCustom = new Dictionary<string, string>();

      public string[] Hrefs
      {
         get { return mHrefs; }
         set { mHrefs = value; }
      }

      public string Name
      {
         get { return mName; }
         set { mName = value; }
      }

      public string Description
      {
         get { return mDescription; }
         set { mDescription = value; }
      }

      public string Type
      {
         get { return mType; }
         set { mType = value; }
      }

      public string Version
      {
         get { return mVersion; }
         set { mVersion = value; }
      }

      public string[] Labels
      {
         get { return mLabels; }
         set { mLabels = value; }
      }

      public string GuestOS
      {
         get { return mGuestOS; }
         set { mGuestOS = value; }
      }

      /// <summary>
      /// The item's address in its library, by which the library reads it back.
      /// </summary>
      public string URL
      {
         get { return mUrl; }
         set { mUrl = value; }
      }

      public string Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public DateTime LastModified
      {
         get { return mLastModified; }
         set { mLastModified = value; }
      }

      /// <summary>
      /// The custom attributes of the item by name.
      /// </summary>
      public Dictionary<string, string> Custom
      {
         get { return mCustom; }
      }

      /// <summary>
      /// The instance UUID of the server whose datastore the item was published from; empty for
      /// an item held in the library itself.
      /// </summary>
      public string VCId
      {
         get { return GetCustom("vc_id"); }
      }

      /// <summary>
      /// The URL of the datastore a published item lives on.
      /// </summary>
      public string DatastoreId
      {
         get { return GetCustom("ds_id"); }
      }

      /// <summary>
      /// The folder on that datastore, ending with '/'.
      /// </summary>
      public string DatastorePath
      {
         get { return GetCustom("ds_path"); }
      }

      /// <summary>
      /// The name of the server a published item comes from: the host name of the service among
      /// those linked with the given one whose instance UUID is the item's, else the name stored
      /// when it was published; null for an item held in the library itself.
      /// </summary>
      public string GetVCName(VcService service)
      {
         string vcId = VCId;
         if (string.IsNullOrEmpty(vcId))
         {
            return null;
         }
         if (service != null)
         {
            foreach (Service sv in ServiceManager.MultiServiceGroupFor(service).ParticipatingServices)
            {
               if (string.Compare(vcId, sv.ServiceInstanceContent.About.InstanceUuid, true) == 0)
               {
                  return sv.ConnectionInfo.Url.Host;
               }
            }
         }
         return GetCustom("vc_name");
      }

      /// <summary>
      /// The item as the server's image library manager takes it when it copies a file into a
      /// library: its name, type, description, version, labels, guest OS and custom attributes.
      /// </summary>
      public Vmomi.ImageLibraryManager.MediaInfo GetMediaInfo()
      {
         Vmomi.ImageLibraryManager.MediaInfo info = new Vmomi.ImageLibraryManager.MediaInfo();
         info.Name = mName;
         info.Description = mDescription;
         info.Type = mType;
         info.Version = mVersion;
         if (mLabels != null)
         {
            info.Label = mLabels;
         }
         info.GuestOS = mGuestOS;
         Vmomi.KeyValueArray custom = new Vmomi.KeyValueArray();
         foreach (KeyValuePair<string, string> pair in mCustom)
         {
            Vmomi.KeyValue kv = new Vmomi.KeyValue();
            kv.Key = pair.Key;
            kv.Value = pair.Value;
            custom.Append(kv);
         }
         info.Custom = custom;
         return info;
      }

      /// <summary>
      /// Raised when the item takes over the values the library now holds, so the views that
      /// show it redraw.
      /// </summary>
      public event EventHandler Updated;

      /// <summary>
      /// Takes over the values of the item as the library now holds it, and tells the views that
      /// show it.
      /// </summary>
      public void NotifyUpdateObservers(Media updated)
      {
         if (updated == null || updated == this)
         {
            return;
         }
         CopyFrom(updated);
         if (Updated != null)
         {
            Updated(this, EventArgs.Empty);
         }
      }

      private void CopyFrom(Media other)
      {
         mHrefs = other.mHrefs;
         mName = other.mName;
         mDescription = other.mDescription;
         mType = other.mType;
         mVersion = other.mVersion;
         mLabels = other.mLabels;
         mGuestOS = other.mGuestOS;
         mUrl = other.mUrl;
         mOwner = other.mOwner;
         mLastModified = other.mLastModified;
         mCustom = new Dictionary<string, string>(other.mCustom);
      }

      private string GetCustom(string name)
      {
         string value;
         return mCustom.TryGetValue(name, out value) ? value : null;
      }
   }
}
