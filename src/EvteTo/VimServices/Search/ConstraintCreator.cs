namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Interface to define contract for creating constraints.
   /// </summary>
   public interface ConstraintCreator
   {
      /// <summary>
      /// Creates a new constraint.
      /// </summary>
      Constraint CreateConstraint();
   }
}
