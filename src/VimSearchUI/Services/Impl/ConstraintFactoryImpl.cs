/*
 * Turns search criteria into constraints built by the search service's factory. Simple searches
 * become one text constraint on the hosted type's target. Advanced searches add one constraint per
 * property criterion, wrapping those whose property belongs to a type relation in a relational
 * constraint. Two or more are joined under the chosen conjoiner. Criteria that yield nothing are
 * dropped rather than passed on as nulls.
 */
using System;
using System.Collections.Generic;

namespace VimSearchUI.Services.Impl
{
   using EvteTo.SearchControls.Configuration;
   using EvteTo.SearchControls.Results;
   using EvteTo.VimServices;
   using EvteTo.VimServices.Search;

   using VimSearchUI.HostedTypes;

   internal class ConstraintFactoryImpl : IConstraintFactory
   {
      readonly SearchService _searchService;

      public ConstraintFactoryImpl(SearchService searchService)
      {
         _searchService = searchService;
      }

      /// <summary>
      /// Any expression other than Or, including unlisted values, gives And.
      /// </summary>
      private static ConstraintConjoiner CreateConjoiner(PropertyCriteriaExpression expression)
      {
         ConstraintConjoiner conjoiner = ConstraintConjoiner.And;
         switch (expression)
         {
            case PropertyCriteriaExpression.AndExpression:
               conjoiner = ConstraintConjoiner.And;
               break;
            case PropertyCriteriaExpression.OrExpression:
               conjoiner = ConstraintConjoiner.Or;
               break;
            default:
               break;
         }

         return conjoiner;
      }

      /// <summary>
      /// The list is copied to an array, so later changes to the list do not reach the composite.
      /// </summary>
      private CompositeConstraint CreateCompositeConstraint(ConstraintConjoiner conjoiner, List<Constraint> constraints)
      {
         CompositeConstraint compositeConstraint = _searchService.Factory.NewCompositeConstraint();
         compositeConstraint.Conjoiner = conjoiner;
         compositeConstraint.NestedConstraints = constraints.ToArray();
         return compositeConstraint;
      }


      private Constraint CreateSingleConstraint(PropertyCriterion propCriterion)
      {
         // A criterion without a property yields null, which the advanced path skips.
         if (null == propCriterion.Property)
         {
            return null;
         }

         SearchPropertyInfo property = propCriterion.Property;
         // The property's Tag and each token's Tag must hold the matching descriptor; a non-null
         // tag of another type makes the cast throw InvalidCastException.
         ConstraintDescriptor constraintDesc = (ConstraintDescriptor)property.Tag;
         Constraint constraint = _searchService.Factory.NewConstraint(constraintDesc);

         IHostedType hostedType = HostedTypeManager.GetHostedType(propCriterion.ObjectType);

         foreach (TokenCriterion tokenCriterion in propCriterion.TokenCriteria)
         {
            ConstraintTokenDescriptor tokenDesc = (ConstraintTokenDescriptor) tokenCriterion.Token.Tag;
            constraint.ParamValues[tokenDesc] = tokenCriterion.Value;
         }

         // The property constraint becomes the nested part of a relational constraint carrying the
         // owner's relation, and the wrapper replaces it as the result.
         if (null != property.Owner && (property.Owner.Tag is TypeRelationDescriptor))
         {
            /*
              ESX <- children : VM -- relational constraint --
             */
            TypeRelationDescriptor typeRelation = (TypeRelationDescriptor) property.Owner.Tag;
            RelationalConstraint relationalConstraint = _searchService.Factory.NewRelationalConstraint();
            relationalConstraint.NestedConstraint = constraint;
            relationalConstraint.TypeRelationSpec.Add(typeRelation);
            constraint = relationalConstraint;
         }

         // The search target is set on whichever constraint is returned, which is the wrapper when
         // one was made. The target comes from the criterion's own object type, not the search's.
         constraint.SearchTarget = hostedType.TargetType;
         return constraint;
      }

      public Constraint CreateSimpleConstraint(SimpleSearchCriteria criteria)
      {
         // A missing service or empty search text gives null, so an advanced search can still
         // proceed on property criteria alone.
         if (null == _searchService || string.IsNullOrEmpty(criteria.SearchText))
         {
            return null;
         }
         IHostedType hostedType = HostedTypeManager.GetHostedType(criteria.ObjectType);
         Constraint constraint = _searchService.Factory.NewConstraint(hostedType.TargetType, criteria.SearchText);
         return constraint;
      }

      public Constraint CreateAdvancedConstraint(AdvancedSearchCriteria criteria)
      {
         List<Constraint> constraints = new List<Constraint>();
         
         Constraint simpleConstraint = CreateSimpleConstraint(criteria);
         if (null != simpleConstraint)
         {
            constraints.Add(simpleConstraint);
         }

         foreach (PropertyCriterion propCriterion in criteria.AdvancedSearch.PropertyCriteria)
         {
            Constraint constraint = CreateSingleConstraint(propCriterion);
            if (null != constraint)
            {
               constraints.Add(constraint);
            }
         }

         // Zero constraints give null and a single one is returned unwrapped, so the conjoiner
         // matters only from two on. For example, search text plus two Or-joined criteria gives a
         // three-member Or composite.
         if (constraints.Count <= 0)
         {
            return null;
         }

         if (constraints.Count == 1)
         {
            return constraints[0];
         }
         
         // create compositeConstraint
         ConstraintConjoiner conjoiner = CreateConjoiner(criteria.AdvancedSearch.Expression);
         return CreateCompositeConstraint(conjoiner, constraints);
      }
   }
}
