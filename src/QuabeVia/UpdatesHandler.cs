namespace QuabeVia {
   /// <summary>
   /// Receives the updates of the filters it was registered with, one filter update per filter.
   /// </summary>
   public delegate void UpdatesHandler(Vmomi.Core.PropertyCollector.FilterUpdateArray updates);
}
