namespace QuabeVia {
   /// <summary>
   /// Told whether the filter that UpdatesManager.CreateFilter asked for was made.
   /// </summary>
   public delegate void FilterCreationHandler(CreateFilterArgs args);
}
