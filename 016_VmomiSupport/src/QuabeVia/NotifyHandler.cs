namespace QuabeVia {
   /// <summary>
   /// Receives one notification with its arguments.
   /// </summary>
   public delegate void NotifyHandler<T>(T args);
}
