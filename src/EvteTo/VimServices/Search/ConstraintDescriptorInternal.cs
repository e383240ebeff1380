using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by constraint descriptors.
   /// </summary>
   internal interface ConstraintDescriptorInternal 
      : ConstraintDescriptor
   {
      /// <summary>
      /// SearchServiceImpl instance that this object is associated with
      /// </summary>
      SearchServiceInternal Owner { get; set; }

      /// <summary>
      /// The datatype this constraint describes search over.
      /// </summary>
      Type SearchTarget { get; set; }


      /// <summary>
      /// Text representation of this constraint. The text is global to the 
      /// system and is not localized.
      /// </summary>
      String Name { get; set; }


      /// <summary>
      /// Searchable virtual property name provided with the constraint
      /// </summary>
      String PropertyTitle { get; set; }


      /// <summary>
      /// Additional help about this constraint available to user
      /// </summary>
      [Optional]
      string HelpText { get; set; }


      /// <summary>
      /// The structure of the text this constraint uses to represent as text for end-users.
      /// </summary>
      ReadOnlyList<ConstraintTokenDescriptor> SpecificationFormat { get; set; }


      /// <summary>
      /// The list of properties this constraint will return (by defult) with any
      /// results this constraint returns.
      /// </summary>
      ReadOnlyList<ReturnPropertySpecInternal> DefaultReturnProperties { get; set; }


      /// <summary>
      /// The highly-optimized view of this constraint expressed
      /// as a join.
      /// </summary>
      ReadOnlyList<QueryJoin> QueryJoins { get; set; }


      /// <summary>
      /// Descriptors of equivalent constraints. Results of a search with a constraint
      /// are also equally valid in the non-culled search with any of the equivalent
      /// constraints. Results of the latter in their turn are also equal to those that would
      /// had been produced as of the former. I.e. transitive equality holds. Thus, having
      /// pool.memoryAllocationInMB = 20 and pool.reservationMB = 20 constrints in query, it
      /// is safe to cull the later, if you are using not the query, but joins, that are
      /// generated.
      /// </summary>
      List<ConstraintDescriptorInternal> EquivalentConstraints { get; }
   }
}
