using System.Collections.Generic;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Describes a constraint made of nested constraints.
   /// </summary>
   public interface CompositeConstraintDescriptor : ConstraintDescriptor
   {
      new string PropertyTitle { get; set; }
      new string HelpText { get; set; }
      IList<ConstraintDescriptor> NestedDescriptors { get; }
      ConstraintConjoiner Conjoiner { get; }
   }
}
