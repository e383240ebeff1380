using System;
using Query   = EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Defines unified access to mappings of various search objects onto their textual
   /// representation in query expressions of a certain type
   /// </summary>
   internal interface QueryExpressionDictionary
   {
      /// <summary>
      /// A SearchSDK instance using this instance of QueryExpressionDictionary
      /// </summary>
      SearchServiceInternal SearchService { get; set; }

      /// <summary>
      /// Mappings of constraint on its query form.
      /// </summary>
      string this[ConstraintDescriptor      descriptor, Query.LanguageId ql] { get; set; }

      /// <summary>
      /// Mappings of constraint token on its query form.
      /// </summary>
      string this[TokenValueDescriptor   descriptor, Query.LanguageId ql] { get; set; }

      /// <summary>
      /// Mappings of property on its for in query.
      /// </summary>
      string this[PropertyDescriptor        prop, Query.LanguageId ql] { get; set; }


      /// <summary>
      /// Mappings of managed object type on its class name as it is in query
      /// </summary>
      string this[Type                       type, Query.LanguageId ql] { get; }


      /// <summary>
      /// Mapping of relation between type to its query for.
      /// </summary>
      string this[TypeRelationDescriptor  relation, Query.LanguageId ql] { get; }
   }
}
