using System;
using EvteTo.VimServices.Query;
using QuabeVia;

namespace EvteTo.VimServices.Search.Impl 
{
   /// <summary>
   /// Defines contract for query constituent elements.
   /// </summary>
   internal interface QueryElement
   {
      /// <summary>
      /// Type of domain objects that this structure represent in query.
      /// </summary>
      Type EntityType { get; set; }


      /// <summary>
      /// Returns <code>EntitySetBasedQueryForm</code> instance, that this
      /// structure is associated Id.
      /// </summary>
      EntitySetBasedQueryForm Owner { get; }
   }
}
