namespace Eam.Fault {
   using System;
   using Vmomi;

   using System.Runtime.Serialization;
/// <remarks> The request is valid but the requesting user is not authorized to make that request. </remarks>
         [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   [SerializableAttribute()]
   public class NotAuthorized : EamRuntimeFault {
      /// <summary>
      /// Protected internal, so outside this assembly only subclasses can create the fault without
      /// a message.
      /// </summary>
      protected internal NotAuthorized() {
      }
      public NotAuthorized(string message) : base(message){
      }
      protected NotAuthorized(string message, Exception inner)
         : base(message, inner) {
      }
      protected NotAuthorized(SerializationInfo info, StreamingContext context) : base(info, context){
      }
   }
}
