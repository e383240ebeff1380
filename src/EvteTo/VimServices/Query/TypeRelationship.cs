using System.Collections.Generic;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// A relationship from a type, through one of its properties, to another type, with the id of
    /// its inverse.
    /// </summary>
    public interface TypeRelationship {
        string Id { get; }
        string Type { get; }
        string PropertyName { get; }
        string InverseRelationship { get; }
        KeyValuePair<LanguageId, string>[] QueryExpressions { get; }
    }
}
