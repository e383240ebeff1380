namespace Eam.Fault {
   using System;
   using Vmomi;

   using System.Runtime.Serialization;
/// <remarks> An object managed by EAM cannot perform some of its job because it cannot connect to VC. </remarks>
         [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   [SerializableAttribute()]
   public class NoConnectionToVCenter : EamRuntimeFault {
      protected internal NoConnectionToVCenter() {
      }
      public NoConnectionToVCenter(string message) : base(message){
      }
      protected NoConnectionToVCenter(string message, Exception inner)
         : base(message, inner) {
      }
      /// <summary>
      /// Needed so this serializable fault can be rebuilt on deserialization; all of its state
      /// comes from the base.
      /// </summary>
      protected NoConnectionToVCenter(SerializationInfo info, StreamingContext context) : base(info, context){
      }
   }
}
