using System;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Describes a kind of constraint: what it searches, how it is titled and the tokens of its
   /// textual form.
   /// </summary>
   public interface ConstraintDescriptor
   {
      Type SearchTarget { get; }
      string Name { get; }
      string PropertyTitle { get; }
      string HelpText { get; }
      ReadOnlyList<ConstraintTokenDescriptor> SpecificationFormat { get; }

      /// <summary>
      /// Descriptors of the constraints whose results equal this one's.
      /// </summary>
      ConstraintDescriptor[] EquivalentConstraints { get; }
   }
}
