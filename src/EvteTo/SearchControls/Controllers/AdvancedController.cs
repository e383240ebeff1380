/*
 * Controller for the advanced search view. Most of its members delegate to the controller of the
 * view's property container, which it finds in ControllerManager by that container view. Criteria
 * combines the fixed AND option with the container's criteria. On construction it sends the view
 * localized names for the expression options.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls.Controllers {
   public class AdvancedController : Controller<IAdvancedView> {
      SearchPropertyContainerController ContainerController {
         // Fetched from the registry on every access, so the container view must already have a
         // controller bound under it.
         get { return ControllerManager.GetController<SearchPropertyContainerController>(View.SearchPropertyContainerView); }
      }

      public int ChangedExpressionCount {
         get { return ContainerController.ChangedExpressionCount; }
      }

      public IList<ISearchPropertyView> Expressions {
         get { return ContainerController.Expressions; }
      }

      public AdvancedSearch Criteria {
         // A new AdvancedSearch is built on each read, joining the container's current criteria
         // with the AND option.
         get { return Result.Factory.NewAdvancedSearch(Option, ContainerController.Criteria); }
      }

      public SearchObjectType ObjectTypeInfo {
         get { return ContainerController.ObjectTypeInfo; }
         set { ContainerController.ObjectTypeInfo = value; }
      }

      bool mHasEnteredCustomText;
      public bool HasEnteredCustomText {
         get { return mHasEnteredCustomText; }   
         set { mHasEnteredCustomText = value; }
      }

      public PropertyCriteriaExpression Option {
         // Reads always give AndExpression, and setting throws NotSupportedException.
         get { return PropertyCriteriaExpression.AndExpression; }
         set { throw new NotSupportedException(); }
      }

      public AdvancedController(IAdvancedView view)
         : base(view) {
         // Runs inside the base constructor's setup, so View is already set but the view has not
         // yet bound this controller.
         InitializeView();
      }

      private void BindOptions() {
         // Each enum name is used as a resource key, and the localized strings keep the enum's
         // order, e.g. the first name's string goes to index 0.
         var values = Enum.GetNames(typeof(PropertyCriteriaExpression));
         var localeValues = new string[values.Length];

         for (int i = 0; i < values.Length; ++i ) {
            localeValues[i] = InternalResource.ResourceManager.GetString(values[i]);
         }
         View.SetOptions(localeValues);
      }

      private void InitializeView() {
         BindOptions();
      }

      ///<summary>
      ///Adds new expression.
      ///</summary>
      public void AddExpression() {
         ContainerController.AddExpression();
      }

      ///<summary>
      ///Removes all expression.
      ///</summary>
      public void ClearExpressions() {
         ContainerController.ClearExpressions();
      }

      public void UpdateView() {
         // Copies the container's AllowAddCriterion to the view, which enables or disables the add
         // link.
         View.AllowAddCriterion = ContainerController.AllowAddCriterion;
      }
   }
}
