namespace EvteTo.SearchControls.Common {
   /// <summary>
   /// Summary description for AsyncUICommandDelgate.
   /// </summary>
   public delegate void AsyncUICommandDelgate();
}
