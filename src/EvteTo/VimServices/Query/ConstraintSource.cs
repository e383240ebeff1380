using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// Where the search metadata comes from: constraints, property and type mappings, type
    /// relationships and helper functions.
    /// </summary>
    public interface ConstraintSource {
        /// <summary>
        /// A null target, or "Object", gives every constraint.
        /// </summary>
        ReadOnlyList<Constraint> ConstraintsFor(string target);
        ReadOnlyList<PropertyMapping> PropertyMappings { get; }
        ReadOnlyList<TypeMapping> TypeMappings { get; }
        ReadOnlyList<TypeRelationship> TypeRelationships { get; }
        ReadOnlyList<XQueryFunction> XQueryFunctions { get; }
    }
}
