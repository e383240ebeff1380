namespace EvteTo.VimServices.Query {
    /// <summary>
    /// The language a query, or a metadata expression, is written in. The "type" attribute of a
    /// metadata expression selects it: "xquery", "xq", "url", or none for Generic.
    /// </summary>
    public enum LanguageId {
        Generic,
        NaiveXQuery,
        OptimizedXQuery,
        Url
    }
}
