using System;
using ManagedObjectReference = QuabeVia.ManagedObjectReference;
using VmomiSupport;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Specification of Search Service, used by SearchSDK to interact with it.
   /// </summary>
   internal interface SearchServiceInternal
      : SearchService3,
        IDisposable
   {
      /// <summary>
      /// Returns the service with this UUID, or any registered service when it is not found, or
      /// null when none are registered.
      /// </summary>
      Service LookUpService(String serviceUuid);

      /// <summary>
      /// Query Service with which searches are performed.
      /// </summary>
      StreamingQueryService QueryService { get; set; }
      FactoryInternal Factory { get; }
      ConstraintSpaceInternal ConstraintSpace { get; }
      QueryExpressionDictionary QueryExpressionDictionary { get; }
   }
}
