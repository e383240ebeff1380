using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Vmomi;
using VpxClientCommon.DatastoreBrowserClient;

namespace VpxClientCommon.UiCommands
{
   /// <summary>
   /// Moves files between this computer and a datastore, over HTTP to the server's
   /// /folder/&lt;path&gt;?dcPath=&lt;datacenter&gt;&amp;dsName=&lt;datastore&gt; with the session's cookie.
   /// </summary>
   public static class ImageLibrary
   {
      private static readonly Regex sExtentLine = new Regex("^\\s*(RW|RDONLY|NOACCESS)\\s+\\d+\\s+\\S+\\s+\"([^\"]+)\"");

      /// <summary>
      /// Downloads the datastore file into the local folder under its own name; a disk
      /// (isVMDK) with the extent files its descriptor names beside it.
      /// </summary>
      public static void DownloadDatastoreFile(Datastore datastore, string datastorePath, string localFolder, bool isVMDK,
                                               DatastoreBrowserClipboard clipboard)
      {
         string name;
         string folder = DatastorePath.Split(datastorePath, out name);
         byte[] content = Transfer(datastore, datastorePath, "GET", null);
         File.WriteAllBytes(Path.Combine(localFolder, name), content);
         if (!isVMDK)
         {
            return;
         }
         foreach (string line in Encoding.UTF8.GetString(content).Split('\n'))
         {
            Match m = sExtentLine.Match(line);
            string extent = m.Success ? m.Groups[2].Value : null;
            if (extent != null && extent != name)
            {
               File.WriteAllBytes(Path.Combine(localFolder, extent),
                                  Transfer(datastore, DatastorePath.Combine(folder, extent), "GET", null));
            }
         }
      }

      /// <summary>
      /// Uploads the local file to the datastore path (replacing a file there); the folder
      /// is told to the clipboard's browsers as changed.
      /// </summary>
      public static void UploadDatastoreFile(Datastore datastore, string localFile, string datastorePath,
                                             DatastoreBrowserClipboard clipboard)
      {
         Transfer(datastore, datastorePath, "PUT", File.ReadAllBytes(localFile));
         if (clipboard != null)
         {
            string name;
            clipboard.NotifyFolderChanged(DatastorePath.Split(datastorePath, out name));
         }
      }

      /// <summary>
      /// The file's URL on the server that the datastore's service is connected to.
      /// </summary>
      public static Uri FileUrl(Datastore datastore, string datastorePath)
      {
         VmomiSupport.Service service = datastore.Service;
         string dsName, rel;
         DatastorePath.Parse(datastorePath, out dsName, out rel);
         List<string> segments = new List<string>();
         foreach (string s in rel.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
         {
            segments.Add(Uri.EscapeDataString(s));
         }
         UriBuilder b = new UriBuilder(service.ConnectionInfo.Url);
         b.Path = "/folder/" + string.Join("/", segments.ToArray());
         string query = "dsName=" + Uri.EscapeDataString(dsName);
         Datacenter dc = service.Inventory.DatacenterFor[datastore];
         if (dc != null)
         {
            query = "dcPath=" + Uri.EscapeDataString(service.Inventory.GetName(dc)) + "&" + query;
         }
         b.Query = query;
         return b.Uri;
      }

      private static byte[] Transfer(Datastore datastore, string datastorePath, string method, byte[] upload)
      {
         Uri url = FileUrl(datastore, datastorePath);
         HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
         request.Method = method;
         request.CookieContainer = new CookieContainer();
         Cookie session = datastore.Service.SessionCookie;
         if (session != null)
         {
            request.CookieContainer.Add(url, new Cookie(session.Name, session.Value));
         }
         if (upload != null)
         {
            request.ContentType = "application/octet-stream";
            request.ContentLength = upload.Length;
            using (Stream s = request.GetRequestStream())
            {
               s.Write(upload, 0, upload.Length);
            }
         }
         using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
         using (Stream s = response.GetResponseStream())
         using (MemoryStream ms = new MemoryStream())
         {
            s.CopyTo(ms);
            return ms.ToArray();
         }
      }
   }
}
