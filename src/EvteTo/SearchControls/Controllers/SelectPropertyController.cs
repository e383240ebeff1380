/*
 * Controls a property picker bound to a single object type. Setting a new type rebinds the
 * drop-down to a spec containing only that type, shows the grey prompt and clears the selected
 * property; choosing a property shows its name, formatted with its owner, in the normal colour.
 */
#region Using Directives

using System.Drawing;

using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Configuration.Impl;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Views;

#endregion

namespace EvteTo.SearchControls.Controllers
{
    public class SelectPropertyController : Controller<ISelectPropertyView>
    {
        private SearchObjectType mObjectType;

        /// <summary>
        /// Starts as a non-null empty property, so the first reset to null in Reconfigure counts as
        /// a change and reaches the view.
        /// </summary>
        private SearchPropertyInfo mCurrentProperty = new SearchPropertyInfoImpl();

        public SearchObjectType ObjectTypeInfo
        {
            get { return mObjectType; }
            set
            {
                // Null and the same instance are ignored, so reassigning the current type keeps
                // the selected property.
                if (value != null && !ReferenceEquals(value, mObjectType))
                {
                    mObjectType = value;
                    Reconfigure();
                }
            }
        }

        public SearchPropertyInfo CurrentPropertyInfo
        {
            get { return mCurrentProperty; }
            set
            {
                if (!ReferenceEquals(value, mCurrentProperty))
                {
                    mCurrentProperty = value;
                    View.SelectProperty(mCurrentProperty);
                    SetText();
                }
            }
        }

        public SelectPropertyController(ISelectPropertyView view)
            : base(view)
        {
            SearchSpec objectsList = SearchSpec.NewInstance();
            mObjectType = objectsList.Factory.NewSearchType();
        }

        private void Reconfigure()
        {
            SearchSpec objectsList = SearchSpec.NewInstance();
            objectsList.ObjectTypes.Add(mObjectType);
            View.BindDropDown(objectsList);
            SetDefaultText();
            CurrentPropertyInfo = null;
        }

        private void SetText()
        {
            // With no property, the prompt set by SetDefaultText stays.
            if (mCurrentProperty != null)
            {
                View.DisplayText = Common.Utils.FormatNestedProperty(
                    mCurrentProperty.Owner, mCurrentProperty);
                View.TextColor = SystemColors.ControlText;
                View.SelectText();
            }
        }

        private void SetDefaultText()
        {
            View.DisplayText = InternalResource.SelectPropertyDefaultText;
            View.TextColor = Color.Gray;
        }

        public void DropDown()
        {
            View.ShowDropDown();
        }

        public void ChangeProperty(SearchPropertyInfo property)
        {
            CurrentPropertyInfo = property;
            // Called again because the setter does nothing when the same property is chosen; this
            // still rewrites and reselects the text in that case.
            SetText();
        }
    }
}
