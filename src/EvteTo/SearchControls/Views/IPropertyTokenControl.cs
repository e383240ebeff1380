/*
 * A view that edits one search token, holding the token's configuration, its current value, and
 * whether a value is set.
 */
using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Views {
    public interface IPropertyTokenControl : IControlView, IFlatView {
        SearchPropertyTokenInfo TokenInfo {
            get;
            set;
        }

        object TokenValue {
            get;
            set;
        }

        bool HasValue {
            get;
        }
    }
}
