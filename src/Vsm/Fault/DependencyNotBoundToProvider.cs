using System;
using System.Runtime.Serialization;
using VmomiVersionAttribute = QuabeVia.VmodlVersionAttribute;

namespace Vsm.Fault
{
   /// <summary>              
   /// <para>Throw this fault while binding a dependency if the dependency was not
   /// bound to the provider.</para>        
   /// </summary>              
   [SerializableAttribute()]
   [VmomiVersionAttribute("vsm.version.version1")]
   public class DependencyNotBoundToProvider : VServiceManagerFault
   {
      protected internal DependencyNotBoundToProvider() {}
      /// <summary>
      /// Outside callers must supply a message.
      /// </summary>
      public DependencyNotBoundToProvider(String message) : base(message) {}
      /// <summary>
      /// Both constructors here are hidden from outside callers. The one taking SerializationInfo
      /// is what deserialization invokes to recreate the exception.
      /// </summary>
      protected DependencyNotBoundToProvider(String message, Exception inner) : base(message, inner) {}      protected DependencyNotBoundToProvider(SerializationInfo info, StreamingContext context) : base(info, context) {}
   } // End public class DependencyNotBoundToProvider
}
