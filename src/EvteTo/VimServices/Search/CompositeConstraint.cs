namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Constraint made of nested constraints, joined by AND or OR.
   /// </summary>
   public interface CompositeConstraint : Constraint
   {
      Constraint[] NestedConstraints { get; set; }
      ConstraintConjoiner Conjoiner { get; set; }

      /// <summary>
      /// Descriptor computed from the nested constraints.
      /// </summary>
      new CompositeConstraintDescriptor Spec { get; }

      void Add(Constraint constraint);
   }
}
