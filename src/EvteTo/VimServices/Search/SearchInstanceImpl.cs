using System;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{

   /// <summary>
   /// Implementation of SearchInstance, SearchInstance2 and SearchInstanceInternal interfaces.
   /// </summary>
   /// <remarks>
   /// An instance of this type is a query object with associated search evaluation mechanism
   /// and search results. Each search instance is associated with specific search query and 
   /// search service, that carries out query execution. Each search instance may have one and
   /// only one valid query, that is specified through <code>QuerySpec</code> property. The same
   /// is true for <code>Source</code> property. Once search is launched against the query, 
   /// the both the source and query must be non null and remain immutable. If a change in search 
   /// parameters is desireable, the instance has to be re-initialized. Re-initializing the 
   /// instance again means - to clean up its all members (<code>QuerySpec</code>,
   /// <code>Source</code>, <code>Results</code>) and assign them accordingly.
   /// </remarks>
   internal class SearchInstanceImpl
      : SearchInstanceInternal
   {
      /// <summary>
      /// Source and QuerySpec must stay unchanged while a search runs; change them only after
      /// re-initializing the instance.
      /// </summary>
      private SearchServiceInternal       _source;
      private QuerySpecInternal           _querySpec;
      private ResponseSpec                _resultsSpec;
      private ResultsInternal             _results;
      private string                      _title;
      private Set<PropertyDescriptor>     _resultPropertyDescriptors;
      /// <summary>
      /// Guid.Empty means no query is executing; Cancel relies on this value.
      /// </summary>
      private Guid                        _executingQueryTicket = Guid.Empty;
      /// <summary>
      /// Guards only the query ticket, which may be set from a different thread than the one
      /// reading it.
      /// </summary>
      private readonly RWLock             _lock = new RWLock();

      #region SearchInstance interface

      /// <summary>
      /// A reference to Search Service object, that is used to perform this search.
      /// </summary>
      SearchService SearchInstance.Source
      {
         get { return Source; }
      }

      /// <summary>
      /// A specification of the query to perform as search object.  
      /// </summary>
      QuerySpec SearchInstance.QuerySpec
      {
         get { return this.QuerySpec; }
      }


      /// <summary>
      /// Specifies the expected properties to return in the results.
      /// </summary>
      ResponseSpec SearchInstance.ResultsSpec
      {
         get { return ResultsSpec; }
      }

      /// <summary>
      /// Results associated with the latest query excution in the context of this search object.  
      /// </summary>
      public Results Results
      {
         get
         {
            // Created lazily and linked back to this search on first access, so this getter never
            // returns null.
            if(_results == null)
            {
               _results = new ResultsImpl();
               _results.Search = this;
            }

            return _results;
         }
      }


      /// <summary>
      /// A textual presentation of this search instance, provided by end-user.  
      /// </summary>
      public string Title
      {
         get { return _title; }
         set { _title = value; }
      }


      /// <summary>
      /// Save this search instance with a title.
      /// </summary>
      SavedSearchReference SearchInstance.SaveAs(string title)
      {
         throw new Exception("The method or operation is not implemented.");
      }

      #endregion


      #region SearchInstance2 interface

      /// <summary>
      /// Cancels any query that is currently executing as part of the 
      /// search operation.
      /// </summary>
      public void Cancel()
      {
         // Reads the field directly, bypassing the reader lock. It also needs Source and its
         // QueryService to be set whenever a ticket is present.
         if(_executingQueryTicket != Guid.Empty)
            _source.QueryService.Cancel(_executingQueryTicket);
      }

      #endregion


      #region SearchInstanceInternal interface

      /// <summary>
      /// A reference to Search Service object, that is used to perform this search.
      /// </summary>
      public SearchServiceInternal Source
      {
         get { return (_source); }
         set { _source = value; }
      }


      /// <summary>
      /// A specification of the query to perform as search object.  
      /// </summary>
      public QuerySpecInternal QuerySpec
      {
         get { return (_querySpec); }
         set { _querySpec = value; }
      }


      /// <summary>
      /// Specifies the expected properties to return in the results
      /// </summary>
      public ResponseSpec ResultsSpec
      {
         get { return _resultsSpec; }
         set { _resultsSpec = value; }
      }


      /// <summary>
      /// List of properties, that must be returned with the query results
      /// </summary>
      public Set<PropertyDescriptor> ResultPropertyDescriptors
      {
         get { return _resultPropertyDescriptors; }
         set { _resultPropertyDescriptors = value; }
      }


      /// <summary>
      /// Ticket associated with the query that is currently executing (or null if no
      /// query is currently executing).
      /// </summary>
      public Guid QueryTicket
      {
         // Reader lock for reads and writer lock for writes keep the Guid from being seen
         // half-written across threads.
         get
         {
            using(this._lock.ReaderLock)
            {
               return _executingQueryTicket;
            }
         }

         set
         {
            using(this._lock.WriterLock)
            {
               _executingQueryTicket = value;
            }
         }
      }

      #endregion
   }
}
