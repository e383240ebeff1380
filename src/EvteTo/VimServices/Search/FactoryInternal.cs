using Service = VmomiSupport.Service;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by factory.
   /// </summary>
   internal interface FactoryInternal
      : Factory3,
        Factory2,
        Factory
   {
      /// <summary>
      /// Instance of SearchSDK managing this factory.
      /// </summary>
      SearchServiceInternal Owner { get; set; }
      
      
      /// <summary>
      /// Creates instance of composite constraint.
      /// </summary>
      CompositeConstraintInternal NewCompositeConstraint();


      /// <summary>
      /// Create relational constraint
      /// </summary>
      RelationalConstraintInternal NewRelationalConstraint();
   }
}
