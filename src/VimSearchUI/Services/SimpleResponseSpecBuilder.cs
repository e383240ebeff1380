using System.Collections.Generic;
using EvteTo.VimServices;
using EvteTo.VimServices.Search;
using QuabeVia;
using VimSearchUI.HostedTypes;

namespace VimSearchUI.Services
{
   /// <summary>
   /// The response spec of a simple search: at most maxResults results, with the properties of
   /// the hosted type's columns and those it reads without showing; no order of its own.
   /// </summary>
   internal class SimpleResponseSpecBuilder : IResponseSpecBuilder
   {
      private readonly SearchService mSearchService;
      private readonly int mMaxResults;
      private readonly IHostedType mHostedType;
      private ResponseSpec mResponseSpec;

      public SimpleResponseSpecBuilder(SearchService searchService, int maxResults, IHostedType hostedType)
      {
         mSearchService = searchService;
         mMaxResults = maxResults;
         mHostedType = hostedType;
      }

      public ResponseSpec ResponseSpec
      {
         get { return mResponseSpec; }
      }

      public void BuildResponseSpec()
      {
         mResponseSpec = mSearchService.Factory.NewResponseSpec();
         mResponseSpec.MaxResultsCount = mMaxResults;
      }

      public virtual void BuildSorting()
      {
      }

      public void BuildPropertiesToRetrieve()
      {
         List<PropertyPath> properties = new List<PropertyPath>(mHostedType.PredefinedProperties);
         foreach (PropertyPath path in mHostedType.NonVisualProperties)
         {
            if (!properties.Contains(path))
            {
               properties.Add(path);
            }
         }
         mResponseSpec.PropertiesToRetrieve = properties;
      }
   }
}
