using QuabeVia;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by all constraint implementations. Wrapper object
   /// for constraints, comprising constraint object attributes as well.
   /// </summary>
   internal interface ConstraintInternal
      : Constraint,
        ParentConstraint
   {
      /// <summary>
      /// <code>SearchInstanceInternal</code> instance, that the constraint belongs to.
      /// </summary>
      SearchInstanceInternal SearchInstance { get; set; }


      /// <summary>
      /// <code>SearchService</code> instance, that queries are evaluated with.
      /// </summary>
      SearchServiceInternal SearchService { get; set; }


      /// <summary>
      /// Constraint, that this constraint is nested into.
      /// </summary>
      [Optional]
      ConstraintInternal ParentConstraint { get; set; }


      /// <summary>
      /// The <code>ConstraintDescriptorInternal</code> instance, that describes
      /// this constraint. 
      /// </summary>
      ConstraintDescriptorInternal Spec { get; set; }


      /// <summary>
      /// Parameters this constraint instance is parameterized with.
      /// </summary>
      System.Collections.Generic.IDictionary<ConstraintTokenDescriptor, object> ParamValues { get; set;}

      /// <summary>
      /// Accepts visitor and delegates it towards child constraints. While visiting, this method
      /// brands on visitor a descriptor of this constraint.
      /// </summary>
      void Accept(Visitor visitor);
   }
}
