using System;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Describes one token of a constraint's textual form: a parameter, with the labeled values it
   /// may take.
   /// </summary>
   public interface ConstraintTokenDescriptor
   {
      string Name { get; }
      Type Type { get; }
      int Position { get; }
      ReadOnlyList<TokenValueDescriptor> LabeledValues { get; }
   }
}
