namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Kind of a search constraint.
   /// </summary>
   internal enum ConstraintKind
   {
      /// <summary>
      /// The constraint kind is not known.
      /// </summary>
      Unclassified,


      /// <summary>
      /// Constraint that may be specified textually by user.
      /// </summary>
      Textual
   }
}
