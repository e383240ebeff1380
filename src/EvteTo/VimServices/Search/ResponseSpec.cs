using System.Collections.Generic;
using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// What a search returns: how many results, in pages of what size, which properties of them
   /// and in what order.
   /// </summary>
   public interface ResponseSpec
   {
      int MaxResultsCount { get; set; }

      /// <summary>
      /// Results per page; without it one page holds them all.
      /// </summary>
      int? PageSize { get; set; }

      IList<PropertyPath> PropertiesToRetrieve { get; set; }
      OrderingCriteria OrderingCriteria { get; }
   }
}
