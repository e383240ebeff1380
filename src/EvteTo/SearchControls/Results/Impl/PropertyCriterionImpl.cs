/*
 * Describes one condition on a single property of an object type: the object type, the property,
 * and the token values entered for it. The dotted path of the property is rebuilt from its chain
 * of owners.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using EvteTo.SearchControls.Configuration;

namespace EvteTo.SearchControls.Results.Impl
{
   internal class PropertyCriterionImpl : PropertyCriterion
   {
      #region PropertyCriterion Members

      private readonly SearchObjectType mObjectType;
      public SearchObjectType ObjectType
      {
         get
         {
            return mObjectType;
         }
      }

      private readonly SearchPropertyInfo mProperty;
      public SearchPropertyInfo Property
      {
         get
         {
            return mProperty;
         }
      }

      private readonly List<TokenCriterion> mTokenCriteria = new List<TokenCriterion>();
      public ReadOnlyCollection<TokenCriterion> TokenCriteria
      {
         get
         {
            // AsReadOnly wraps the list without copying it, and each call creates a new wrapper.
            return mTokenCriteria.AsReadOnly();
         }
      }

      public string PropertyPath
      {
         get
         {
            return ExtractPropertyPath(Property);
         }
      }
      #endregion

      public PropertyCriterionImpl(
         SearchObjectType objectType,
         SearchPropertyInfo property,
         IEnumerable<TokenCriterion> tokenCriteria)
      {
         mObjectType = objectType;
         mProperty = property;
         mTokenCriteria = new List<TokenCriterion>(tokenCriteria);
      }

      /// <summary>
      /// Recurses up to the top owner first, then appends each name on the way back, joined by
      /// dots. For example, City owned by Address, owned by Customer with no owner, gives
      /// "Customer.Address.City". The empty-result check keeps a dot from appearing before the
      /// first name.
      /// </summary>
      private static string ExtractPropertyPath(ChildEntity propertyOwner)
      {
         string result = string.Empty;
         if (propertyOwner.Owner != null)
            result = ExtractPropertyPath(propertyOwner.Owner);
         string formatter = string.IsNullOrEmpty(result) ? "{0}{1}" : "{0}.{1}";
         result = string.Format(formatter, result, propertyOwner.Name);
         return result;
      }
   }

}
