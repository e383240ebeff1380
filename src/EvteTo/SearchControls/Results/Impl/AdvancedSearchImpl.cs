/*
 * Holds a combining expression together with its property criteria, both fixed when the object is
 * built.
 */
using System.Collections.Generic;

namespace EvteTo.SearchControls.Results.Impl
{

   internal class AdvancedSearchImpl : AdvancedSearch
   {
      #region AdvancedSearch Members

      private readonly PropertyCriteriaExpression mExpression;
      public PropertyCriteriaExpression Expression
      {
         get
         {
            return mExpression;
         }
      }

      private readonly IList<PropertyCriterion> mPropertyCriteria;
      public IList<PropertyCriterion> PropertyCriteria
      {
         get
         {
            return mPropertyCriteria;
         }
      }

      #endregion

      public AdvancedSearchImpl(PropertyCriteriaExpression expression, IEnumerable<PropertyCriterion> propertyCriteria)
      {
         mExpression = expression;
         // Copies the sequence into a new list, so later changes to the caller's collection are
         // not seen here. A null sequence throws ArgumentNullException. PropertyCriteria hands out
         // this internal list itself.
         mPropertyCriteria = new List<PropertyCriterion>(propertyCriteria);
      }
   }

}
