namespace EvteTo.SearchControls.Helpers {
   /// <summary>
   /// Represents a generic command delegate
   /// </summary>
   public delegate void Command();
}
