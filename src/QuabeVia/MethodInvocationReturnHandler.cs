namespace QuabeVia {
   /// <summary>
   /// Receives a completed operation.
   /// </summary>
   public delegate void MethodInvocationReturnHandler(MethodInvocation mi);
}
