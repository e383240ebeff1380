/*
 * Defines a serializable login fault deriving from EamRuntimeFault; it adds no fields, so each
 * constructor only forwards its arguments to the base.
 */
namespace Eam.Fault {
   using System;
   using Vmomi;

   using System.Runtime.Serialization;
         [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   [SerializableAttribute()]
   public class InvalidLogin : EamRuntimeFault {
      protected internal InvalidLogin() {
      }
      public InvalidLogin(string message) : base(message){
      }
      protected InvalidLogin(string message, Exception inner)
         : base(message, inner) {
      }
      /// <summary>
      /// The runtime uses this constructor to deserialize this Serializable type.
      /// </summary>
      protected InvalidLogin(SerializationInfo info, StreamingContext context) : base(info, context){
      }
   }
}
