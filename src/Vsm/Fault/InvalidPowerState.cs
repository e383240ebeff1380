using System;
using System.Runtime.Serialization;
using VmomiVersionAttribute = QuabeVia.VmodlVersionAttribute;

namespace Vsm.Fault
{
   /// <summary>              
   /// <para>Throw this Fault if a virtual service managed by VService Manager is
   /// in an invalid power state.</para>        
   /// </summary>              
   [SerializableAttribute()]
   [VmomiVersionAttribute("vsm.version.version1")]
   public class InvalidPowerState : VServiceManagerFault
   {
      /// <summary>
      /// Hidden outside the assembly and subclasses.
      /// </summary>
      protected internal InvalidPowerState() {}
      public InvalidPowerState(String message) : base(message) {}
      /// <summary>
      /// Deserializing a serialized InvalidPowerState goes through the constructor taking
      /// SerializationInfo and StreamingContext. Removing it breaks that round trip.
      /// </summary>
      protected InvalidPowerState(String message, Exception inner) : base(message, inner) {}      protected InvalidPowerState(SerializationInfo info, StreamingContext context) : base(info, context) {}
   } // End public class InvalidPowerState
}
