namespace QuabeVia {
   /// <summary>
   /// Receives a completed property read.
   /// </summary>
   public delegate void PropertyInvocationReturnHandler(PropertyInvocation pi);
}
