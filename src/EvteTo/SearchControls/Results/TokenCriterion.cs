using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Results
{
    /// <summary>
    /// Describes an immutable object value for a certain token
    /// </summary>
    public interface TokenCriterion {
        /// <summary>
        /// This is the token described by this value.
        /// </summary>
        SearchPropertyTokenInfo Token {
            get;
        }

        object Value {
            get;
        }
    }
}
