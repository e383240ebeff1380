using System;
using System.Runtime.Serialization;
using VmomiVersionAttribute = QuabeVia.VmodlVersionAttribute;

namespace Vsm.Fault
{
   /// <summary>              
   /// <para>Throw this fault while binding a dependency if another dependency of
   /// the same type has already been bound to the provider.</para>        
   /// </summary>              
   [SerializableAttribute()]
   [VmomiVersionAttribute("vsm.version.version1")]
   public class DependencyAlreadyBoundToProvider : VServiceManagerFault
   {
      /// <summary>
      /// Callable only within this assembly or from derived types.
      /// </summary>
      protected internal DependencyAlreadyBoundToProvider() {}
      public DependencyAlreadyBoundToProvider(String message) : base(message) {}
      /// <summary>
      /// The second constructor here lets the runtime rebuild this exception during
      /// deserialization. Without it, deserializing a serialized instance fails.
      /// </summary>
      protected DependencyAlreadyBoundToProvider(String message, Exception inner) : base(message, inner) {}      protected DependencyAlreadyBoundToProvider(SerializationInfo info, StreamingContext context) : base(info, context) {}
   } // End public class DependencyAlreadyBoundToProvider
}
