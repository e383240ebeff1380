namespace QuabeVia {
   /// <summary>
   /// Told that something of the sender changed.
   /// </summary>
   public delegate void NotifyChange(object sender);
}
