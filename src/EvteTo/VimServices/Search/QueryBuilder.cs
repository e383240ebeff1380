using EvteTo.VimServices.Query;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Search.Impl;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// An interface to find collection of objects matching constraints in the constraint set.
   /// </summary>
   internal interface QueryBuilder
   {
      /// <summary>
      /// Returns a SQL query that finds all objects of type <code>TargetType</code> that match 
      /// the constraint set that was previously passed to this query finder instance.
      /// </summary>
      /// <remarks>
      /// Will retrieve any properties on the invocation of Constraint.GetProperty(); and 
      /// causes the generated SQL to be optimized accordingly.
      /// </remarks>
      EntitySetBasedQueryForm Query { get; }

      /// <summary>
      /// Builds query based on the constraint passed.
      /// </summary>
      /// <param name="constraint"> Constraint to build the query with.</param>
      void BuildQuery(ConstraintInternal constraint);


      /// <summary>
      /// Optimizes and prepares the query already built by this query builder.
      /// </summary>
      /// <param name="constraint">
      /// A Constraint that expresses the query criteria.  Loaded properties 
      /// accessed via Constraint.GetProperty() will be retrieved; and cause 
      /// the generated SQL to be optimized accordingly.
      /// </param>
      void OptimizeQuery(ConstraintInternal constraint);
   }
}
