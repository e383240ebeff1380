using System;
using QuabeVia;
using DSB = Vmomi.Host.DatastoreBrowser;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// The searches the browser makes of a datastore's folder through a datastore browser on the
   /// server: the entries of one folder, with their size, time and type, folders first.
   /// </summary>
   internal static class DatastoreSearch
   {
      /// <summary>
      /// The entries of the folder that the queries take (all with none; its folders too with
      /// folders) and whose name matches the pattern (all with none); with owner, each file's
      /// owner too.
      /// </summary>
      public static DSB.SearchResults List(DSB browser, string folderPath, DSB.QueryArray queries, string pattern,
                                           bool owner, bool folders)
      {
         DSB.SearchSpec spec = DSB.SearchSpec.NewInstance();
         spec.Details = DSB.FileInfo.Details.NewInstance();
         spec.Details.FileType = true;
         spec.Details.FileSize = true;
         spec.Details.Modification = true;
         spec.Details.FileOwner = owner;
         spec.SortFoldersFirst = true;
         if (queries != null && queries.Count > 0)
         {
            spec.Query = new DSB.QueryArray();
            foreach (DSB.Query q in queries)
            {
               spec.Query.Append(q);
            }
            if (folders)
            {
               spec.Query.Append(DSB.FolderFileQuery.NewInstance());
            }
         }
         if (!string.IsNullOrEmpty(pattern))
         {
            spec.MatchPattern = new StringArray();
            spec.MatchPattern.Append(pattern);
         }
         return (DSB.SearchResults)DatastorePath.WaitForResult(browser.SearchDatastore(folderPath, spec));
      }

      /// <summary>
      /// The queries for files of the given kinds.
      /// </summary>
      public static DSB.QueryArray Queries(params DSB.Query[] queries)
      {
         DSB.QueryArray array = new DSB.QueryArray();
         foreach (DSB.Query q in queries)
         {
            array.Append(q);
         }
         return array;
      }
   }
}
