/*
 * Helpers for an image library that ask the connected server about customization specs and
 * datastores. One reads a spec file and has the server's customization spec manager parse it to
 * report the spec's OS type. The other walks the inventory with a property collector to find the
 * datastore whose URL matches the media's datastore id. It then builds a bracketed datastore path
 * to the media file from the first href's last segment.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Vim = Vmomi;

using VmomiSupport;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.ImageLibrary;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.ImageLibrary {
   internal class Util
   {
      public class VCPermission {
        public VCPermission() {}
      }

      /// <summary>
      /// The file is read outside the try, so I/O errors reach the caller; only parsing or lookup
      /// failures fall through to the empty-string result.
      /// </summary>
      public static string GetCustomizationSpecificationOS(VmomiSupport.Service service, string fileName)
      {
         string content = null;
         using (StreamReader reader = new StreamReader(fileName))
         {
            content = reader.ReadToEnd();
         }
         try
         {
            Vim.CustomizationSpecItem specItem = service.ServiceInstanceContent.CustomizationSpecManager.XmlToSpecItem(content);
            return specItem.Info.Type;
         }
         catch
         {
         }
         return string.Empty;
      }

      /// <summary>
      /// Returns the matching datastore and sets dsPath, or returns null with dsPath null when no
      /// datastore matches or the match is not accessible.
      /// </summary>
      public static Vim.Datastore GetDatastoreForPublishedMedia(Service service, Media media, out string dsPath)
      {
         string datastoreUrl = media.DatastoreId;
         string datastoreName = null;
         VpxDebug.Assert(!string.IsNullOrEmpty(datastoreUrl), "Missing attribute for published media.");

         Vim.Core.PropertyCollector collector = service.ServiceInstanceContent.PropertyCollector;

         Vim.Core.PropertyCollector.FilterSpec filterSpec = Vim.Core.PropertyCollector.FilterSpec.NewInstance();
         Vim.Core.PropertyCollector.ObjectSpec objectSpec = Vim.Core.PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = service.Inventory.Root.ManagedObject;
         // Skip leaves the root folder out of the results, so only objects reached by traversal
         // come back.
         objectSpec.Skip = true;
         Vim.Core.PropertyCollector.TraversalSpec ts1 = Vim.Core.PropertyCollector.TraversalSpec.NewInstance();
         Vim.Core.PropertyCollector.SelectionSpec ss1 = Vim.Core.PropertyCollector.SelectionSpec.NewInstance();
         Vim.Core.PropertyCollector.TraversalSpec ts2 = Vim.Core.PropertyCollector.TraversalSpec.NewInstance();
         ts1 = PropertyCollectorOps.ToTraversalSpec(MetaTypes.Vmomi.Folder.PropertyPath.ChildEntity);
         ts1.Name = "subfolders";
         ss1.Name = ts1.Name;
         // Pointing the selection back at "subfolders" makes the traversal recurse through nested
         // folders; ts2 then steps from datacenters to their datastores.
         ts1.SelectSet.Append(ss1);
         ts2 = PropertyCollectorOps.ToTraversalSpec(MetaTypes.Vmomi.Datacenter.PropertyPath.Datastore);
         ts1.SelectSet.Append(ts2);
         objectSpec.SelectSet.Append(ts1);

         PropertyPath urlPropertyPath = MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Url;
         PropertyPath namePropertyPath = MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Name;
         PropertyPath accessible = MetaTypes.Vmomi.Datastore.PropertyPath.Summary_.Accessible;
         filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(urlPropertyPath, namePropertyPath, accessible);
         filterSpec.ObjectSet.Append(objectSpec);

         Vim.Core.PropertyCollector.FilterSpecArray filterSpecArray = new Vim.Core.PropertyCollector.FilterSpecArray();
         filterSpecArray.Append(filterSpec);
         Vim.Core.PropertyCollector.ObjectContentArray objectContents = collector.RetrieveContents(filterSpecArray);

         bool foundDatastore = false;
         bool dsAccessible = false;
         ManagedObject mob = null;
         // The inner loop reads every property of an object before the break, so datastoreName,
         // dsAccessible and mob all describe the matched datastore.
         foreach (Vim.Core.PropertyCollector.ObjectContent objectContent in objectContents)
         {
            mob = objectContent.Obj;
            if (mob is Vim.Datastore)
            {
               foreach (Vim.DynamicProperty prop in objectContent.PropSet)
               {
                  // The URL comparison ignores case.
                  if (prop.Name.ToPathString() == urlPropertyPath.ToPathString())
                     if (String.Compare(prop.Val.ToString(), datastoreUrl, true) == 0)
                        foundDatastore = true;

                  if (prop.Name.ToPathString() == namePropertyPath.ToPathString())
                     datastoreName = prop.Val.ToString();

                  if (prop.Name.ToPathString() == accessible.ToPathString())
                     dsAccessible = (bool)prop.Val;
               }
            }
            if (foundDatastore)
               break;
         }

         if (!foundDatastore || !dsAccessible)
         {
            dsPath = null;
            return null;
         }

         // For an href path "/lib/item/disk.iso", LastIndexOf gives 9 and removing 10 characters
         // leaves "disk.iso".
         Uri uri = new Uri(media.Hrefs[0]);
         string name = uri.AbsolutePath.Remove(0, uri.AbsolutePath.LastIndexOf('/') + 1);

         // With name "ds1" and DatastorePath "folder/" this yields "[ds1] folder/disk.iso".
         dsPath = string.Format("[{0}] {1}{2}", datastoreName, media.DatastorePath, name);
         // Decoding turns escapes such as %20 in the href segment back into their characters.
         dsPath = System.Web.HttpUtility.UrlDecode(dsPath);
         return mob as Vim.Datastore;
      }
   }
}
