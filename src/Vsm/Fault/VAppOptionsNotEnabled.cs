using System;
using System.Runtime.Serialization;
using VmomiVersionAttribute = QuabeVia.VmodlVersionAttribute;

namespace Vsm.Fault
{
   /// <summary>              
   /// <para>vApp properties are not enabled on a virtual machine.</para>        
   /// </summary>              
   [SerializableAttribute()]
   [VmomiVersionAttribute("vsm.version.version1")]
   public class VAppOptionsNotEnabled : VServiceManagerFault
   {
      protected internal VAppOptionsNotEnabled() {}
      public VAppOptionsNotEnabled(String message) : base(message) {}
      /// <summary>
      /// The inner-exception constructor is protected, so only subclasses can wrap a cause. The
      /// serialization constructor recreates instances when they are deserialized.
      /// </summary>
      protected VAppOptionsNotEnabled(String message, Exception inner) : base(message, inner) {}      protected VAppOptionsNotEnabled(SerializationInfo info, StreamingContext context) : base(info, context) {}
   } // End public class VAppOptionsNotEnabled
}
