/*
 * Runs the simple search box: a text field with a grey hint and an object type drop-down fed by a
 * SearchSpec. mHasUserEnteredText separates the user's text from the hint so the hint is never
 * searched for, and focus, key and mouse events switch the field between the two. The current type
 * decides the hint, the icon and whether an empty search is allowed, and searching builds simple
 * criteria from that type and the trimmed text.
 */
#region Using Directives

using System.Drawing;

using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Views;

#endregion

namespace EvteTo.SearchControls.Controllers
{
    public class SearchWidgetController :
        Controller<ISearchWidgetView>
    {
        /// <summary>
        /// Set on any key press and cleared when focus leaves a blank field or on Clear; while
        /// false, the displayed text is the hint.
        /// </summary>
        private bool mHasUserEnteredText;
        /// <summary>
        /// Makes only the first mouse-down after focus clear the hint or select the text; reset
        /// when focus leaves.
        /// </summary>
        private bool mJustGotFocus;

        private SearchSpec mSearchSpec;
        private SearchObjectType mCurrentType;

        public SearchSpec SearchSpec
        {
            get { return mSearchSpec; }
            set
            {
                // Null and the same instance are ignored; a new spec rebinds the drop-down and
                // selects its default type.
                if (value != null && !ReferenceEquals(value, mSearchSpec))
                {
                    mSearchSpec = value;
                    Reconfigure();
                }
            }
        }

        public SimpleSearchCriteria SearchCriteria
        {
            get { return BuildSearchCriteria(); }
            set
            {
                SetCurrentObjectType(value.ObjectType);
                // Non-empty text is shown as user text in the normal colour; empty text brings
                // back the hint.
                if (value.SearchText != string.Empty)
                {
                    mHasUserEnteredText = true;
                    View.DisplayText = value.SearchText;
                    View.TextColor = SystemColors.ControlText;
                }
                else
                {
                    mHasUserEnteredText = false;
                    SetDefaultText();
                }
            }
        }

        private string SearchText
        {
            // Empty while the hint shows, so hint text never reaches the criteria.
            get { return mHasUserEnteredText ? View.DisplayText.Trim() : string.Empty; }
        }

        public string HintText
        {
            get { return mCurrentType.DisplayName; }
            // Changes the display name on the current type object itself, and only when the view
            // does not support additional types, then redraws the hint.
            set
            {
                if (!View.SupportAdditionalTypes)
                {
                    mCurrentType.DisplayName = value;
                    SetDefaultText();
                }
            }
        }

        public bool AllowSearch
        {
            // Example: with only spaces typed, the trimmed text is empty, so search is allowed
            // only if the type permits empty searches.
            get { return mCurrentType.AllowEmptySearch || (mHasUserEnteredText && !IsSearchTextEmpty()); }
        }


        /// <summary>
        /// Starts with an empty spec and a fresh type so mCurrentType is not null before a spec is
        /// set.
        /// </summary>
        public SearchWidgetController(ISearchWidgetView searchWidgetView)
            : base(searchWidgetView)
        {
            mSearchSpec = SearchSpec.NewInstance();
            mCurrentType = mSearchSpec.Factory.NewSearchType();
        }

        private bool IsSearchTextEmpty()
        {
            return (View.DisplayText.Trim().Length <= 0);
        }

        /// <summary>
        /// Picks the first type unless one is marked Default; if several are, the last one wins.
        /// With types A, B (default), C (default) it selects C. An empty list leaves the current
        /// type unchanged.
        /// </summary>
        private void SelectDefaultObjectType()
        {
            if (mSearchSpec.ObjectTypes.Count > 0)
            {
                SearchObjectType searchObjectType = mSearchSpec.ObjectTypes[0];
                for (int i = 0; i < mSearchSpec.ObjectTypes.Count; i++)
                {
                    SearchObjectType objectType = mSearchSpec.ObjectTypes[i];
                    if (objectType.Default) searchObjectType = objectType;
                }
                SetCurrentObjectType(searchObjectType);
            }
        }

        private void SetCurrentObjectType(SearchObjectType objectType)
        {
            if ((objectType != null) && !ReferenceEquals(objectType, mCurrentType))
            {
                mCurrentType = objectType;
                SelectObjectType();
                View.ChangeObjectType(mCurrentType);
            }
        }

        private void SelectObjectType()
        {
            SetImage();
            // The hint is not drawn over user text or into a focused box.
            if (!mHasUserEnteredText && !View.HasFocus) SetDefaultText();
        }

        private void Reconfigure()
        {
            View.BindDropDown(mSearchSpec);
            SelectDefaultObjectType();
        }

        private void SetDefaultText()
        {
            View.DisplayText = mCurrentType.DefaultSearchText;
            View.TextColor = Color.Gray;
        }

        private void SetImage()
        {
            if (mSearchSpec.IconList != null)
                View.TypeImage = mSearchSpec.IconList[mCurrentType.IconIndex];
        }

        private SimpleSearchCriteria BuildSearchCriteria()
        {
            SimpleSearchCriteria criteria = Result.Factory.NewSimpleCriteria(mCurrentType, SearchText);
            return criteria;
        }

        /// <summary>
        /// Clears the hint so the user starts with an empty box, or selects existing text so typing
        /// replaces it.
        /// </summary>
        public void EnterFocus()
        {
            if (!mHasUserEnteredText)
                View.DisplayText = string.Empty;
            else View.SelectText();
            View.TextColor = SystemColors.ControlText;
        }

        public void LeaveFocus()
        {
            if (IsSearchTextEmpty())
            {
                mHasUserEnteredText = false;
                SetDefaultText();
            }
            mJustGotFocus = false;
        }

        public void MouseDown()
        {
            if (!mJustGotFocus)
            {
                mJustGotFocus = true;
                EnterFocus();
            }
        }

        public void PressKey()
        {
            mHasUserEnteredText = true;
        }

        public void ExecuteSearch()
        {
            // When search is not allowed, focus moves to the box instead.
            if (AllowSearch)
                View.StartSearch(SearchCriteria);
            else View.SetFocus();
        }

        public void Clear()
        {
            // If the box has focus from a click, it is left empty rather than filled with the
            // hint.
            if (mJustGotFocus) View.DisplayText = string.Empty;
            else SetDefaultText();
            mHasUserEnteredText = false;
        }

        public void TargetTypeChanged(SearchObjectType newObjectType)
        {
            SetCurrentObjectType(newObjectType);
        }

        public void DropDown()
        {
            View.ShowDropDown();
        }

        public void EnableStateChanged()
        {
            View.RefreshLayout();
        }
    }
}
