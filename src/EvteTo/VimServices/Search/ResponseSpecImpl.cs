using System.Collections.Generic;
using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Plain holder of what a search returns. Until set, the result count is unlimited
   /// (int.MaxValue), no properties beyond the constraint's defaults are requested, and no page
   /// size means a single page.
   /// </summary>
   internal class ResponseSpecImpl
      : ResponseSpec
   {
      private int _maxResultsCount = int.MaxValue;
      private int? _pageSize;
      private IList<PropertyPath> _propertiesToRetrieve = new List<PropertyPath>(0);
      private readonly OrderingCriteria _orderingCriteria = new OrderingCriteria();

      public int MaxResultsCount
      {
         get { return _maxResultsCount; }
         set { _maxResultsCount = value; }
      }

      public int? PageSize
      {
         get { return _pageSize; }
         set { _pageSize = value; }
      }

      public IList<PropertyPath> PropertiesToRetrieve
      {
         get { return _propertiesToRetrieve; }
         set { _propertiesToRetrieve = value; }
      }

      public OrderingCriteria OrderingCriteria
      {
         get { return _orderingCriteria; }
      }
   }
}
