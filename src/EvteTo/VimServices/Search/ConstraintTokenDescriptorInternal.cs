using System;
using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by constraint token descriptors.
   /// </summary>
   internal interface ConstraintTokenDescriptorInternal
      : ConstraintTokenDescriptor
   {
      /// <summary>
      /// Name of the token.
      /// </summary>
      string Name { get; set; }


      /// <summary>
      /// Data type of the token value.
      /// </summary>
      Type Type { get; set; }


      /// <summary>
      /// Position of the token in the constraint.
      /// </summary>
      int Position { get; set; }


      /// <summary>
      /// Role the token plays in the constraint.
      /// </summary>
      ConstraintTokenRole Role { get; set; }


      /// <summary>
      /// Property the token stands for.
      /// </summary>
      [Optional]
      PropertyDescriptorInternal Property { get; set; }


      /// <summary>
      /// Labeled values the token may take.
      /// </summary>
      [Optional]
      ReadOnlyList<TokenValueDescriptor> LabeledValues { get; set; }
   }


   /// <summary>
   /// A role a token plays in the constraint
   /// </summary>
   internal enum ConstraintTokenRole
   {
      /// <summary>
      /// Unknown comes first, so it is the default value of a role that has not been set.
      /// </summary>
      Unknown,
      /// <summary>
      /// Marks a token that stands for the constraint's operator rather than a value.
      /// </summary>
      Operator
   }
}
