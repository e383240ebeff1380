/*
 * Coordinates a search form made of a simple search widget and an advanced panel of property
 * expressions, reaching their controllers through ControllerManager lookups keyed by the form's
 * child views. Events from either part end in SetSearchEnable, which enables searching when the
 * widget allows it or at least one advanced expression is complete. The search state is one of two
 * SearchState objects, and two dictionaries map modes to states and back so SearchMode can be read
 * and written. Changing the object type may ask for confirmation before advanced expressions are
 * discarded, and PopulateView rebuilds both parts from saved criteria.
 */
#region Using Directives

using System;
using System.Collections.Generic;

using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.States;
using EvteTo.SearchControls.Views;
using VpxClientCommon;

#endregion

namespace EvteTo.SearchControls.Controllers
{
    public class SearchFormController :
        Controller<ISearchFormView>
    {
        /// <summary>
        /// Two-way maps between modes and the two state objects built once in InitializeMap;
        /// SearchMode reads and writes go through them, so both maps must hold the same pair.
        /// </summary>
        private readonly Dictionary<SearchMode, SearchState> mStatesMap =
            new Dictionary<SearchMode, SearchState>();

        private readonly Dictionary<SearchState, SearchMode> mModeMap =
            new Dictionary<SearchState, SearchMode>();

        private readonly IMessageBoxCreator mMessageBoxCreator;

        private SearchState mSearchState;

        /// <summary>
        /// Number of completed advanced expressions at which switching object type asks before
        /// discarding them; with 2 completed the switch happens silently.
        /// </summary>
        private const int MIN_CRITERIA_FOR_CONFIRMATION = 3;

        /// <summary>
        /// Looked up on each access rather than cached, so it follows whichever controller
        /// ControllerManager associates with the current child view.
        /// </summary>
        private SearchWidgetController WidgetController
        {
            get
            {
                return ControllerManager.GetController<SearchWidgetController>(View.SearchWidgetView);
            }
        }

        private AdvancedController AdvancedController
        {
            get
            {
                return ControllerManager.GetController<AdvancedController>(View.AdvancedView);
            }
        }

        /// <summary>
        /// Built anew on every read by combining the widget's simple criteria with the advanced
        /// panel's criteria.
        /// </summary>
        public AdvancedSearchCriteria Criteria
        {
            get { return BuildSearchCriteria(); }
        }

        public PropertyCriteriaExpression Option
        {
            get { return AdvancedController.Option; }
            set { AdvancedController.Option = value; }
        }

        public SearchSpec SearchSpec
        {
            set { WidgetController.SearchSpec = value; }
            get { return WidgetController.SearchSpec; }
        }

        /// <summary>
        /// The maps must be filled before the initial state is taken from them; the form starts
        /// Stopped and in simple mode.
        /// </summary>
        public SearchFormController(
            ISearchFormView view,
            IMessageBoxCreator messageBoxCreator)
            : base(view)
        {
            mMessageBoxCreator = messageBoxCreator;
            InitializeMap();
            mSearchState = mStatesMap[SearchMode.Stopped];
            InitializeView();
        }

        /// <summary>
        /// Setting a mode swaps the state object, lets it update the view, and shows the status
        /// display only for Searching.
        /// </summary>
        public SearchMode SearchMode
        {
            get { return mModeMap[mSearchState]; }
            set
            {
                ChangeState(mStatesMap[value]);
                View.ShowSearchStatus = (value == SearchMode.Searching);
            }
        }

        private void InitializeMap()
        {
            SearchState start = StartedSearchState.CreateInstance(View);
            SearchState stop = StoppedSearchState.CreateInstance(View);
            mStatesMap.Add(SearchMode.Searching, start);
            mStatesMap.Add(SearchMode.Stopped, stop);
            mModeMap.Add(start, SearchMode.Searching);
            mModeMap.Add(stop, SearchMode.Stopped);
        }

        private AdvancedSearchCriteria BuildSearchCriteria()
        {
            AdvancedSearchCriteria advancedSearchCriteria = Result.Factory.NewAdvancedCriteria(
                WidgetController.SearchCriteria, AdvancedController.Criteria);
            return advancedSearchCriteria;
        }

        private void ChangeState(SearchState searchState)
        {
            mSearchState = searchState;
            mSearchState.UpdateView();
        }

        /// <summary>
        /// Example: blank widget text on a type that disallows empty search, with one completed
        /// advanced expression, still enables search.
        /// </summary>
        private void SetSearchEnable()
        {
            View.AllowSearch = View.SearchWidgetView.AllowSearch
                               ||
                               AdvancedController.ChangedExpressionCount > 0;
        }

        /// <summary>
        /// Shows or hides the advanced view and sets the toggle caption to the opposite action.
        /// </summary>
        private void ChangeMode(VisualMode visualMode)
        {
            bool advancedMode = (visualMode == VisualMode.Advanced);
            View.AdvancedView.Visible = advancedMode;
            View.AdvancedText = advancedMode
                                    ? InternalResource.HideCriteria
                                    : InternalResource.ShowCriteria;
        }

        private void InitializeView()
        {
            ChangeMode(VisualMode.Simple);
            View.StartWaitingAnimation();
        }

        private void RollbackSelectedObjectType(SearchObjectType previousObjectInfo)
        {
            WidgetController.TargetTypeChanged(previousObjectInfo);
            AdvancedController.ObjectTypeInfo = previousObjectInfo;
        }

        private void SelectNewObjectType(SearchObjectType objectType)
        {
            AdvancedController.ClearExpressions();
            AdvancedController.ObjectTypeInfo = objectType;
        }

        /// <summary>
        /// Types are compared by reference. On decline, the previous type is pushed back into both
        /// the widget and the advanced panel so they agree again. Search enablement is recomputed
        /// even when the type did not change.
        /// </summary>
        public void TryToSelectObjectType(SearchObjectType objectType)
        {
            SearchObjectType previousInfo = AdvancedController.ObjectTypeInfo;
            if (!ReferenceEquals(objectType, previousInfo))
            {
                if (AdvancedController.ChangedExpressionCount >= MIN_CRITERIA_FOR_CONFIRMATION)
                {
                    string confirm = InternalResource.LoseCriteraConfirmation;
                    string title = InternalResource.Confirmation;
                    bool yes = mMessageBoxCreator.AskYesNoQuestion(title, confirm);
                    if (yes) SelectNewObjectType(objectType);
                    else RollbackSelectedObjectType(previousInfo);
                }
                else SelectNewObjectType(objectType);
            }

            SetSearchEnable();
        }

        public void ChangeSearchText(bool isCustomText)
        {
            AdvancedController.HasEnteredCustomText = isCustomText;
            SetSearchEnable();
        }

        /// <summary>
        /// The passed criteria are not used here; the current state performs the search, and only
        /// when the view currently allows searching.
        /// </summary>
        public void StartSearch(AdvancedSearchCriteria advancedSearchCriteria)
        {
            if (View.AllowSearch) mSearchState.Search();
        }

        public void ChangeProperty(SearchPropertyInfo searchPropertyInfo)
        {
            SetSearchEnable();
        }

        /// <summary>
        /// Advanced expressions are cleared before the widget is filled, and advanced mode is shown
        /// only when there is at least one property criterion.
        /// </summary>
        public void PopulateView(AdvancedSearchCriteria searchCriteria)
        {
            AdvancedController.ClearExpressions();
            WidgetController.SearchCriteria = searchCriteria;

            VisualMode visualMode = VisualMode.Simple;
            if ((searchCriteria.AdvancedSearch != null) &&
                (searchCriteria.AdvancedSearch.PropertyCriteria.Count > 0))
            {
                visualMode = VisualMode.Advanced;
                if (searchCriteria.AdvancedSearch != null)
                    foreach (PropertyCriterion criterion in searchCriteria.AdvancedSearch.PropertyCriteria)
                    {
                        // Each criterion goes into the last expression, then a new empty one is
                        // added while fewer expressions than criteria exist. If clearing left one
                        // expression and there are two criteria: the first fills expression 0 and
                        // a second is added; the second fills expression 1 and nothing more is
                        // added.
                        if (AdvancedController.Expressions.Count > 0)
                            AdvancedController.Expressions[AdvancedController.Expressions.Count - 1].Criterion =
                                criterion;
                        if (AdvancedController.Expressions.Count < searchCriteria.AdvancedSearch.PropertyCriteria.Count)
                            AdvancedController.AddExpression();
                    }
            }
            ChangeMode(visualMode);
        }

        public void ChangeTokenValue()
        {
            SetSearchEnable();
        }

        public void AddCriterion()
        {
            SetSearchEnable();
        }

        /// <summary>
        /// When the last expression was removed in advanced mode, an empty one is added back and
        /// the form falls back to simple mode, so the panel is not left empty on screen.
        /// </summary>
        public void RemoveCriterion()
        {
            if ((AdvancedController.Expressions.Count <= 0) &&
                (View.VisualMode == VisualMode.Advanced))
            {
                AdvancedController.AddExpression();
                ChangeMode(VisualMode.Simple);
            }
            SetSearchEnable();
        }

        public void ClearCriteria()
        {
            SetSearchEnable();
        }

        /// <summary>
        /// Flips between advanced and simple view.
        /// </summary>
        public void ToggleMode()
        {
            var visualMode =
                (VisualMode) ((View.VisualMode == VisualMode.Advanced)
                                  ? VisualMode.Simple
                                  : VisualMode.Advanced);
            ChangeMode(visualMode);
        }

        /// <summary>
        /// Resets both the widget text and the advanced expressions, then recomputes whether search
        /// is allowed.
        /// </summary>
        public void Clear()
        {
            WidgetController.Clear();
            AdvancedController.ClearExpressions();
            SetSearchEnable();
        }
    }
}
