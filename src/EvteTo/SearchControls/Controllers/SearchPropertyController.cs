/*
 * Drives one search expression: a property selector plus token input controls created for the
 * chosen property. Selecting a property rebuilds the token controls from its token descriptions,
 * and the criterion is assembled on each read from the selector's object type and property and
 * each token's value. Setting a criterion selects its property and copies values into token
 * controls that match by token type and tag.
 */
#region Using Directives

using System.Collections.Generic;

using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Factories;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;

#endregion

namespace EvteTo.SearchControls.Controllers
{
    public class SearchPropertyController : Controller<ISearchPropertyView>
    {
        /// <summary>
        /// Kept in the same order as the view's children; ClearTokens and AddToken change both
        /// together.
        /// </summary>
        private readonly IList<IPropertyTokenControl> mTokens =
            new List<IPropertyTokenControl>();

        private SelectPropertyController SelectPropertyController
        {
            get
            {
                return ControllerManager.GetController<SelectPropertyController>(View.SelectPropertyView);
            }
        }

        public PropertyCriterion Criterion
        {
            get { return BuildCriterion(); }
            set { SetCriterion(value); }
        }

        /// <summary>
        /// True only when there is at least one token and every token has a value; the loop stops
        /// at the first empty token. With no tokens it is false.
        /// </summary>
        public bool AllowSearch
        {
            get
            {
                var allow = (mTokens.Count > 0);
                foreach (IPropertyTokenControl control in mTokens)
                {
                    allow = control.HasValue;
                    if (!allow) break;
                }
                return allow;
            }
        }

        public SearchObjectType ObjectTypeInfo
        {
            get { return SelectPropertyController.ObjectTypeInfo; }
            set { SelectPropertyController.ObjectTypeInfo = value; }
        }

        public SearchPropertyController(ISearchPropertyView view)
            : base(view)
        {
        }

        private PropertyCriterion BuildCriterion()
        {
            IList<TokenCriterion> tokenCriteria = GetTokenCriteria();
            PropertyCriterion propertyCriterion = Result.Factory.NewPropertyCriterion(
                SelectPropertyController.ObjectTypeInfo,
                SelectPropertyController.CurrentPropertyInfo,
                tokenCriteria);
            return propertyCriterion;
        }

        private IList<TokenCriterion> GetTokenCriteria()
        {
            var tokens = new List<TokenCriterion>();
            TokenCriterion tokenCriterion;
            foreach (IPropertyTokenControl control in mTokens)
            {
                tokenCriterion = Result.Factory.NewTokenCriterion(control.TokenInfo, control.TokenValue);
                tokens.Add(tokenCriterion);
            }
            return tokens;
        }

        /// <summary>
        /// Token types are compared by reference and tags by equality; returns null when no control
        /// matches.
        /// </summary>
        private IPropertyTokenControl FindControl(SearchPropertyTokenInfo tokenInfo)
        {
            foreach (IPropertyTokenControl control in mTokens)
            {
                if (ReferenceEquals(control.TokenInfo.Type, tokenInfo.Type) &&
                    (control.TokenInfo.Tag == tokenInfo.Tag))
                    return control;
            }
            return null;
        }

        /// <summary>
        /// The property is selected first; token values whose token has no matching control are
        /// skipped.
        /// </summary>
        private void SetCriterion(PropertyCriterion criterion)
        {
            SelectPropertyController.CurrentPropertyInfo = criterion.Property;
            foreach (TokenCriterion tokenCriterion in criterion.TokenCriteria)
            {
                IPropertyTokenControl control = FindControl(tokenCriterion.Token);
                if (control != null) control.TokenValue = tokenCriterion.Value;
            }
        }

        private void SetTokens(ICollection<SearchPropertyTokenInfo> tokens)
        {
            ClearTokens();

            // Three or more tokens switch the view to multi-row layout; with none, input is
            // disabled, which also keeps the expression out of the container's criteria.
            View.MultiRowMode = tokens.Count >= 3;
            View.InputEnabled = tokens.Count > 0;


            foreach (SearchPropertyTokenInfo tokenInfo in tokens)
            {
                AddToken(tokenInfo);
            }
            View.ArrangeLayout();
        }

        /// <summary>
        /// A null from the factory means the token gets no control, so it is neither tracked nor
        /// shown.
        /// </summary>
        private void AddToken(SearchPropertyTokenInfo tokenInfo)
        {
            IPropertyTokenControl propertyTokenControl = ControlFactory.CreateTokenControl(tokenInfo, View.Flat);
            if (propertyTokenControl != null)
            {
                mTokens.Add(propertyTokenControl);
                View.AddChild(propertyTokenControl);
            }
        }

        private void ClearTokens()
        {
            mTokens.Clear();
            View.ClearChildren();
        }

        /// <summary>
        /// A null property leaves the current tokens in place.
        /// </summary>
        public void SelectProperty(SearchPropertyInfo searchPropertyInfo)
        {
            if (searchPropertyInfo != null)
                SetTokens(searchPropertyInfo.Tokens);
        }
    }
}
