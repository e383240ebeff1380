using System;
using System.Threading;
using Vmomi;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// Datastore paths as the server writes them, "[datastore] folder/file", and the wait for the
   /// file tasks the browser starts.
   /// </summary>
   internal static class DatastorePath
   {
      private const int POLL_INTERVAL = 200;

      /// <summary>
      /// Splits a datastore path into the datastore's name and the path below it (without
      /// leading or trailing separators). False when the text is no datastore path.
      /// </summary>
      public static bool Parse(string path, out string datastoreName, out string relativePath)
      {
         datastoreName = null;
         relativePath = null;
         if (path == null)
         {
            return false;
         }
         string text = path.Trim();
         int close = text.IndexOf(']');
         if (!text.StartsWith("[") || close < 0)
         {
            return false;
         }
         datastoreName = text.Substring(1, close - 1);
         relativePath = text.Substring(close + 1).Trim().Trim('/');
         return true;
      }

      /// <summary>
      /// "[datastore] relative", or "[datastore]" for the datastore's top folder.
      /// </summary>
      public static string Make(string datastoreName, string relativePath)
      {
         relativePath = (relativePath ?? string.Empty).Trim('/');
         return "[" + datastoreName + "]" + (relativePath.Length == 0 ? string.Empty : " " + relativePath);
      }

      /// <summary>
      /// The path of an entry of the folder.
      /// </summary>
      public static string Combine(string folderPath, string name)
      {
         string ds, rel;
         if (!Parse(folderPath, out ds, out rel))
         {
            return folderPath + name;
         }
         return Make(ds, rel.Length == 0 ? name : rel + "/" + name);
      }

      /// <summary>
      /// The folder holding the entry, and the entry's own name.
      /// </summary>
      public static string Split(string path, out string name)
      {
         string ds, rel;
         Parse(path, out ds, out rel);
         rel = rel ?? string.Empty;
         int slash = rel.LastIndexOf('/');
         name = slash < 0 ? rel : rel.Substring(slash + 1);
         return Make(ds, slash < 0 ? string.Empty : rel.Substring(0, slash));
      }

      /// <summary>
      /// Follows the task to its end and returns its result; a failed task's fault is thrown.
      /// </summary>
      public static object WaitForResult(Task task)
      {
         TaskInfo info = task.GetInfo();
         while (info.State_ == TaskInfo.State.queued || info.State_ == TaskInfo.State.running)
         {
            Thread.Sleep(POLL_INTERVAL);
            info = task.GetInfo();
         }
         if (info.State_ == TaskInfo.State.error)
         {
            if (info.Error != null)
            {
               throw info.Error;
            }
            throw new InvalidOperationException(info.DescriptionId);
         }
         return info.Result;
      }
   }
}
