using System.Collections.Generic;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Maps a searchable type onto its alias, title and query expressions.
    /// </summary>
    public interface TypeMapping {
        string Type { get; }
        string Alias { get; }
        string Title { get; }
        KeyValuePair<LanguageId, string>[] QueryExpressions { get; }
    }
}
