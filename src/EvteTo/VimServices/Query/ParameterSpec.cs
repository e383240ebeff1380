using QuabeVia.Utils;

namespace EvteTo.VimServices.Query {
    /// <summary>
    /// One parameter of a constraint: its key, type, role and the labeled values it may take.
    /// </summary>
    public interface ParameterSpec {
        string Key { get; }
        string Type { get; }
        string Role { get; }
        ReadOnlyList<ValueSpec> Value { get; }
    }
}
