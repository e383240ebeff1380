/*
 * Manages a list of property expression views shown in a container view, capped at 12, starting
 * with one empty expression. The object type is read from the expressions themselves, falling back
 * to a stored field when the list is empty, and setting it pushes it to every expression. Criteria
 * and the completed count are computed on each read from the expressions that allow search.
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
    public class SearchPropertyContainerController : Controller<ISearchPropertyContainerView>
    {
        private const int MAX_ALLOW_CRITERIA = 12;

        /// <summary>
        /// Kept in the same order as the view's children; AddExpression, RemoveExpression and
        /// ClearExpressions update both together.
        /// </summary>
        private readonly List<ISearchPropertyView> mExpressionControls = new List<ISearchPropertyView>();
        
        public SearchPropertyContainerController(ISearchPropertyContainerView view)
            : base(view)
        {
            AddExpression();
        }

        private SearchObjectType mCurrentSearchObjectType;
        public SearchObjectType ObjectTypeInfo
        {
            get { return GetObjectType(); }
            set { SetObjectType(value); }
        }

        public int ChangedExpressionCount
        {
            get { return GetChagedCriterionCount(); }
        }

        public IList<PropertyCriterion> Criteria
        {
            get { return BuildCriteria(); }
        }

        public IList<ISearchPropertyView> Expressions
        {
            get { return mExpressionControls; }
        }

        public bool AllowAddCriterion
        {
            get { return mExpressionControls.Count < MAX_ALLOW_CRITERIA; }
        }

        /// <summary>
        /// Reads the first expression's type so it reflects what the expressions currently show;
        /// the field is used only when the list is empty.
        /// </summary>
        private SearchObjectType GetObjectType()
        {
            if (mExpressionControls.Count > 0)
                return mExpressionControls[0].ObjectTypeInfo;
            return mCurrentSearchObjectType;
        }

        private void SetObjectType(SearchObjectType objectType)
        {
            foreach (ISearchPropertyView expressionControl in mExpressionControls)
                expressionControl.ObjectTypeInfo = objectType;
            mCurrentSearchObjectType = objectType;
        }

        private int GetChagedCriterionCount()
        {
            int changedCriteriaCount = 0;
            foreach (ISearchPropertyView expressionControl in mExpressionControls)
                if (expressionControl.AllowSearch) changedCriteriaCount++;
            return changedCriteriaCount;
        }

        /// <summary>
        /// Skips incomplete expressions and those whose input is disabled, such as a property with
        /// no tokens.
        /// </summary>
        private IList<PropertyCriterion> BuildCriteria()
        {
            var criteria = new List<PropertyCriterion>(mExpressionControls.Count);
           foreach (ISearchPropertyView view in mExpressionControls)
            {
                if (view.AllowSearch && view.InputEnabled) criteria.Add(view.Criterion);
            }
            return criteria;
        }

        /// <summary>
        /// The criterion has been removed.
        /// </summary>
        /// <param name="sender">The removed criterion view.</param>
        /// <param name="e">The event data.</param>
        private void ExpressionControl_Removed(object sender, System.EventArgs e)
        {
            var view = sender as ISearchPropertyView;
            if (view != null) RemoveExpression(view);
        }

        /// <summary>
        /// Does nothing once 12 expressions exist. The new expression receives the current object
        /// type before being added, and its removal event is wired to ExpressionControl_Removed.
        /// </summary>
        public void AddExpression()
        {
            if (AllowAddCriterion)
            {
                ISearchPropertyView expressionControl =
                    ControlFactory.CreatePropertyControl(View.Flat, ExpressionControl_Removed);
                expressionControl.ObjectTypeInfo = ObjectTypeInfo;
                mExpressionControls.Add(expressionControl);
                View.AddChild(expressionControl);
            }
        }

        public void RemoveExpression(ISearchPropertyView expression)
        {
            mExpressionControls.Remove(expression);
            View.RemoveChild(expression);
        }

        /// <summary>
        /// The type is read before clearing because afterwards the getter would fall back to the
        /// stored field; assigning it back sets it on the fresh expression and the field, leaving
        /// exactly one empty expression.
        /// </summary>
        public void ClearExpressions()
        {
            SearchObjectType objectType = ObjectTypeInfo;
            mExpressionControls.Clear();
            View.ClearChildren();
            AddExpression();
            ObjectTypeInfo = objectType;
        }
    }
}
