namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Interface defining specifics unique to parent constraint instances.
   /// </summary>
   /// <remarks>
   /// A parent constraint is constraint that constinas an Id to the children and to the parent(if specified).
   /// </remarks>
   internal interface ParentConstraint
   {
      /// <summary>
      /// Child instances of the parent constraint.
      /// </summary>
      Constraint[] Children { get; }


      /// <summary>
      /// Adds a child constraint to parent
      /// </summary>
      void AddChild(Constraint child);


      /// <summary>
      /// Removes a child from the parent.
      /// </summary>
      void RemoveChild(Constraint child);
   }
}
