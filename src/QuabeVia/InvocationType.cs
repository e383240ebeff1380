namespace QuabeVia {
   /// <summary>
   /// How a call is made: waiting for its result, or started with a return handler.
   /// </summary>
   public enum InvocationType {
      Blocking,
      NonBlocking,
   }
}
