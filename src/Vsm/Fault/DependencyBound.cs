/*
 * Declares a serializable fault type derived from VServiceManagerFault whose constructors all pass
 * their arguments straight to the base.
 */
using System;
using System.Runtime.Serialization;
using VmomiVersionAttribute = QuabeVia.VmodlVersionAttribute;

namespace Vsm.Fault
{
   /// <summary>              
   /// A dependency that is already bound
   /// </summary>              
   [SerializableAttribute()]
   [VmomiVersionAttribute("vsm.version.version1")]
   public class DependencyBound : VServiceManagerFault
   {
      protected internal DependencyBound() {}
      /// <summary>
      /// The only public constructor, so code outside the assembly must supply a message.
      /// </summary>
      public DependencyBound(String message) : base(message) {}
      /// <summary>
      /// Rebuilds the fault from SerializationInfo during deserialization.
      /// </summary>
      protected DependencyBound(String message, Exception inner) : base(message, inner) {}      protected DependencyBound(SerializationInfo info, StreamingContext context) : base(info, context) {}
   } // End public class DependencyBound
}
