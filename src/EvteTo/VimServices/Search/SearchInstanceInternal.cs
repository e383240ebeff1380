using System;
using EvteTo.VimServices.Query;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by the query object with the associated results
   /// of search performed with the query.
   /// </summary>
   internal interface SearchInstanceInternal
      : SearchInstance2,
        SearchInstance
   {
      /// <summary>
      /// Search service, that this search instance was created with in the first place.
      /// </summary>
      SearchServiceInternal Source { get; set; }

      /// <summary>
      /// Query specification of the search instance.
      /// </summary>
      QuerySpecInternal     QuerySpec { get; set; }

      /// <summary>
      /// Results particulars for instance; specifies details of a requested results and how much data to return.
      /// </summary>
      ResponseSpec          ResultsSpec { get; set; }

      /// <summary>
      /// Unique, set of properties of result objects, that must be preloaded besides properties, that
      /// are expected and specified as part of the query.
      /// </summary>
      Set<PropertyDescriptor> ResultPropertyDescriptors { get; set; }

      /// <summary>
      /// Unique ticket for the query started by this search, that is currently executing.
      /// </summary>
      Guid                  QueryTicket { get; set; }
   }
}
