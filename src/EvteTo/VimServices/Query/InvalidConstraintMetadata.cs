/*
 * Serializable exception for constraint metadata errors, offering the usual message and
 * inner-exception constructors.
 */
using System;
using System.Runtime.Serialization;

namespace EvteTo.VimServices.Query {

[Serializable]
public class InvalidConstraintMetadata : Exception {
   public InvalidConstraintMetadata()
      : base() {
   }

   public InvalidConstraintMetadata(
                                    string message
                                    )
      : base(message) {
   }

   public InvalidConstraintMetadata(
                                    string message,
                                    Exception innerException
                                    )
      : base(message, innerException) {
   }
   /// <summary>
   /// Used by the runtime to rebuild the exception during deserialization, which the Serializable
   /// attribute allows.
   /// </summary>
   protected InvalidConstraintMetadata(
                                       SerializationInfo info,
                                       StreamingContext context
                                       )
       : base(info, context) {
   }
}
}
