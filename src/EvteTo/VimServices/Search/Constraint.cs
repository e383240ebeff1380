using System;
using System.Collections.Generic;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A search criterion: what it searches for, the descriptor it was made from and the values of
   /// its parameters.
   /// </summary>
   public interface Constraint
   {
      /// <summary>
      /// Type of the objects the constraint matches.
      /// </summary>
      Type SearchTarget { get; set; }

      /// <summary>
      /// Descriptor of the constraint.
      /// </summary>
      ConstraintDescriptor Spec { get; }

      /// <summary>
      /// Values of the constraint's parameters, by the token that stands for each.
      /// </summary>
      IDictionary<ConstraintTokenDescriptor, object> ParamValues { get; }
   }
}
