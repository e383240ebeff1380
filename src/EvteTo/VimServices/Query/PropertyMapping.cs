using System.Collections.Generic;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Maps a searchable property of a provider type onto its query expressions.
    /// </summary>
    public interface PropertyMapping {
        string ProviderType { get; }
        string Path { get; }
        string Name { get; }
        string Title { get; }
        ReadOnlyMap<string, string> MiscAttributes { get; }
        KeyValuePair<LanguageId, string>[] QueryExpressions { get; }
    }
}
