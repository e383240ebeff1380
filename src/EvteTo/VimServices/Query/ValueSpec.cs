using System.Collections.Generic;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A labeled value a parameter may take, with its literal in each query language.
    /// </summary>
    public interface ValueSpec {
        string Label { get; }
        KeyValuePair<LanguageId, string>[] Literals { get; }
    }
}
