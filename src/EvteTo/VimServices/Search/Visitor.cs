namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// An interface defining callbacks of constraint structure visitors that need
   /// to access concrete constraint types. Similarly to SAX XML processing parsers
   /// use dedicated methods to access into the structured being visited, constraint
   /// visitors need to have a means to branch into the structure down to specific constraints.
   /// </summary>
   internal interface Visitor
   {
      /// <summary>
      /// Callback to be called when visiting simple property constraint.
      /// </summary>
      /// <param name="constraint">Constraint being visited.</param>
      void VisitSimplePropertyConstraint(SimplePropertyConstraintInternal constraint);


      /// <summary>
      /// Callback to be called when visiting custom property constraint.
      /// </summary>
      /// <param name="constraint">Constraint being visited.</param>
      void VisitCustomPropertyConstraint(CustomPropertyConstraintInternal constraint);


      /// <summary>
      /// Callback to be called when visiting object identity constraint.
      /// </summary>
      /// <param name="constraint">Constraint being visited.</param>
      void VisitObjectIdentityConstraint(ObjectIdentityConstraintInternal constraint);


      /// <summary>
      /// Callback to be called when visiting relational constraint.
      /// </summary>
      /// <param name="constraint">Constraint being visited.</param>
      void VisitRelationalConstraint(RelationalConstraintInternal constraint);


      /// <summary>
      /// Callback to be called when visiting composite constraint.
      /// </summary>
      /// <param name="constraint">Constraint being visited.</param>
      void VisitCompositeConstraint(CompositeConstraintInternal constraint);


      /// <summary>
      /// Callback to be called when visiting default constraint.
      /// </summary>
      /// <param name="constraint">Constraint being visited.</param>
      void VisitDefaultConstraint(ConstraintInternal constraint);
   }
}
