/*
 * Creates searches, query and response specs, and constraints for a search service. Every search
 * and constraint it makes records the service from Owner, so Owner must be set before any New
 * method is called, or these objects get null. NewSearch and NewConstraint(descriptor) cast their
 * arguments to the internal types, so they accept only objects made by this package. Explicit
 * Factory members pass calls to public methods that return the internal types, so internal callers
 * get the richer type without a cast.
 */
using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Implementation of Factory, Factory2, Factory3 and FactoryInternal interfaces. Every
   /// constraint and search it creates belongs to its owner, the search service.
   /// </summary>
   internal class FactoryImpl
      : FactoryInternal
   {
      /// <summary>
      /// Null until Owner is set. Each object created stores the reference held here at the moment
      /// it is created.
      /// </summary>
      private SearchServiceInternal _owner;

      public SearchServiceInternal Owner
      {
         get { return _owner; }
         set { _owner = value; }
      }

      /// <summary>
      /// The query spec must come from NewQuerySpec and hold a constraint of this factory.
      /// </summary>
      public SearchInstance NewSearch(QuerySpec querySpec, ResponseSpec responseSpec)
      {
         SearchInstanceInternal search = new SearchInstanceImpl();
         search.Source = _owner;
         // The cast throws InvalidCastException if the query spec is not a QuerySpecInternal.
         search.QuerySpec = (QuerySpecInternal)querySpec;
         search.ResultsSpec = responseSpec;
         // This runs last, after the source and both specs are set on the search it is given.
         search.ResultPropertyDescriptors = Impl.Utils.ResultPropertyDescriptorsFor(search);
         return search;
      }

      public QuerySpec NewQuerySpec()
      {
         return new QuerySpecImpl();
      }

      public ResponseSpec NewResponseSpec()
      {
         return new ResponseSpecImpl();
      }

      public Constraint NewConstraint(ConstraintDescriptor descriptor)
      {
         ConstraintInternal constraint = new ConstraintImpl();
         constraint.SearchService = _owner;
         // The descriptor must be a ConstraintDescriptorInternal, or the cast throws.
         constraint.Spec = (ConstraintDescriptorInternal)descriptor;
         return constraint;
      }

      /// <summary>
      /// The keywords are compared, as one full-text value, with every text-searchable property
      /// of the target type, and those properties are returned with the results.
      /// </summary>
      public Constraint NewConstraint(Type searchTarget, string searchText)
      {
         SimplePropertyConstraintInternal constraint = new SimplePropertyConstraintImpl();
         constraint.SearchService = _owner;
         // The keyword descriptor is resolved for the target type through the owning service.
         constraint.Spec = Impl.Utils.KeywordSearchConstraintDescriptorFor(searchTarget, _owner);
         constraint.SearchTarget = searchTarget;
         constraint.ComparisonOperator = ComparisonOperator.fullText;
         // The whole text goes in as a single value. For example, "web server" is one full-text
         // value and is not split into two words.
         constraint.ComparativeValues = new object[] { searchText };
         return constraint;
      }

      /// <summary>
      /// Factory callers get the public CompositeConstraint, while the public overload below
      /// returns the internal type.
      /// </summary>
      CompositeConstraint Factory.NewCompositeConstraint()
      {
         return NewCompositeConstraint();
      }

      public CompositeConstraintInternal NewCompositeConstraint()
      {
         CompositeConstraintInternal constraint = new CompositeConstraintImpl();
         constraint.SearchService = _owner;
         return constraint;
      }

      public SimplePropertyConstraint NewSimplePropertyConstraint()
      {
         SimplePropertyConstraintInternal constraint = new SimplePropertyConstraintImpl();
         constraint.SearchService = _owner;
         return constraint;
      }

      public ObjectIdentityConstraint NewObjectIdentityConstraint()
      {
         ObjectIdentityConstraintInternal constraint = new ObjectIdentityConstraintImpl();
         constraint.SearchService = _owner;
         return constraint;
      }

      /// <summary>
      /// The same forwarding as for composite constraints, for the Factory interface.
      /// </summary>
      RelationalConstraint Factory.NewRelationalConstraint()
      {
         return NewRelationalConstraint();
      }

      public RelationalConstraintInternal NewRelationalConstraint()
      {
         RelationalConstraintInternal constraint = new RelationalConstraintImpl();
         constraint.SearchService = _owner;
         return constraint;
      }

      /// <summary>
      /// Like the other constraint methods, this sets only the owning service, and the caller fills
      /// in the rest.
      /// </summary>
      public CustomPropertyConstraint NewCustomPropertyConstraint()
      {
         CustomPropertyConstraintInternal constraint = new CustomPropertyConstraintImpl();
         constraint.SearchService = _owner;
         return constraint;
      }
   }
}
