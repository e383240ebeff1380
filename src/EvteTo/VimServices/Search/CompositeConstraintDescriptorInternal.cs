using System.Collections.Generic;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by constraint descriptor of a virtual constraint
   /// that is capable of managing multiple nested constraints.
   /// </summary>
   internal interface CompositeConstraintDescriptorInternal
      : CompositeConstraintDescriptor,
        ConstraintDescriptorInternal
   {
      /// <summary>
      /// List of descriptors for each of the constraints that may be
      /// nested into this virtual constraint.
      /// </summary>
      IList<ConstraintDescriptor> NestedDescriptors { get; set; }


      /// <summary>
      /// Which join expression is utilized by this virtual constraints to join
      /// nested constraints
      /// </summary>
      ConstraintConjoiner Conjoiner { get; set; }
   }
}
