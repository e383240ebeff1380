using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;

namespace EvteTo.SearchControls.Views {
    public interface ISearchFormView : IControlView, IEnableView,
        ISearchableView, IFlatView {
        /// <summary>
        /// Returns the associated view
        /// </summary>
        ISearchWidgetView SearchWidgetView {
            get;
        }

        /// <summary>
        /// Returns the associated view
        /// </summary>
        IAdvancedView AdvancedView {
            get;
        }

        void StartWaitingAnimation();

        /// <summary>
        /// Gets or Sets the advanced text
        /// </summary>
        string AdvancedText {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets a toggle to indicate if the search status is shown
        /// </summary>
        bool ShowSearchStatus {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets the search type spec
        /// </summary>
        SearchSpec SearchSpec {
            get;
            set;
        }

        /// <summary>
        /// This is get-only and returns the criteria built from the view.
        /// </summary>
        AdvancedSearchCriteria Criteria
        {
            get;
        }

        /// <summary>
        /// StoppedSearchState.Search calls this method.
        /// </summary>
        void StartSearch();

        /// <summary>
        /// StartedSearchState.Search calls this method.
        /// </summary>
        void CancelSearch();

        VisualMode VisualMode {
            get;
        }

        /// <summary>
        /// Searching goes with the cancel button and Stopped goes with the search button.
        /// </summary>
        SearchMode SearchMode {
            get;
            set;
        }

        /// <summary>
        /// This fills the view from existing criteria.
        /// </summary>
        void Populate(AdvancedSearchCriteria searchCriteria);

        /// <summary>
        /// The search states set this to the Search or Cancel resource text.
        /// </summary>
        string CommandText {
            get;
            set;
        }
    }
}
