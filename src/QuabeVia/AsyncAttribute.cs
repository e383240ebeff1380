using System;

namespace QuabeVia {
   /// <summary>
   /// Marks the form of an operation that takes a return handler and returns the pending
   /// invocation. The blocking form, without this mark, is the one whose parameters and result
   /// describe the call on the wire.
   /// </summary>
   [AttributeUsage(AttributeTargets.Method)]
   public class AsyncAttribute : Attribute {
   }
}
