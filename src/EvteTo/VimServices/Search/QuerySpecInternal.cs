using ManagedObjectReference = QuabeVia.ManagedObjectReference;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by query specification.
   /// </summary>
   internal interface QuerySpecInternal : QuerySpec
   {
      /// <summary>
      /// Target constraint of this query specification
      /// </summary>
      ConstraintInternal Constraint { get; set; }
   }
}
