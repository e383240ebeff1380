using System.Collections.Generic;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A constraint the query service metadata defines: what it targets, how it reads in each
    /// query language, its parameters, the fields it returns and the joins it needs.
    /// </summary>
    public interface Constraint {
        string Id { get; }
        string Target { get; }
        string PropertyTitle { get; }
        string PropertyDescription { get; }
        ReadOnlyList<QueryJoin> QueryJoins { get; }
        KeyValuePair<LanguageId, string>[] QueryExpressions { get; }
        ReadOnlyList<ParameterSpec> ParameterSpec { get; }
        ReadOnlyList<ReturnSpec> ReturnFields { get; }
        string[] EquivalentConstraintIds { get; }
    }
}
