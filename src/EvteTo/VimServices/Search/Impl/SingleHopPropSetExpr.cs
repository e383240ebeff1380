using System;
using EvteTo.VimServices.Query;

using QuabeVia.Utils;

namespace EvteTo.VimServices.Search.Impl {
   /// <summary>
   /// Instaces of this ConditionalExpr represent single-hop property predicate expressions of the form [x = 'somex'].
   /// Here, as in any ConditionalExpr, this.Expr represents an "unprefixed" XPath expression
   /// that occurs after any placeholder for a prefixing expression (e.g., a containment hierarchy path).
   /// However, single-hop property expressions, unlike simple predicate and conditional exprs, are not
   /// subject to the ItemsOfDesiredType composition in ConditionalExprBase since the respective single-
   /// hop predicate container expressions themselves are no longer the SubExprs of this.
   /// </summary>
   /// <example>
   /// This is to say, a single-hop property expression would look something like this
   /// (which is different from what the EntitySetDescriptor would generate for that
   /// same expression through the itemsOfDesiredType composition).
   /// 
   ///    /vim25:*//vim25:ComputeResource[recentTask[complete = true]]/vim25:host[1]/@id
   /// 
   /// That itemsOfDesiredType composition would look something like this:
   /// 
   ///    for $lastTaskDoc in //vim25:*//vim25:ComputeResource[recentTask[complete = true]]/..[self::vim25:*[x:compatibleWith(., 'vim25:ManagedEntity' )]]
   ///    return $lastTaskDoc/..[self::vim25:*[x:compatibleWith(., 'vim25:HostSystem' )]]
   /// 
   /// </example>
   internal class SingleHopPropSetExpr : ConditionalExpr {
      public TypeRelationDescriptorInternal Relationship;

      public override string Evaluate(string setExpr) {
         if(this.SubExprs.Length != 1) {
            throw new NotSupportedException("Single-hop properties support only a single child conditional.");
         }
         if(Relationship == null) { 
            throw new NotSupportedException("Single-hop properties support only if there is defined relationship.");
         }
         // An empty set makes a base ConditionalExpr child fall back to "/vim25:*".
         string predicateExpr = SubExprs[0].Evaluate(string.Empty);

         SearchServiceInternal searchSvc = Relationship.ConstraintSpace.Owner;
         QueryExpressionDictionary queryExprDict = searchSvc.QueryExpressionDictionary;

         Type srcEntityType = Relationship != null ? Relationship.RelationshipSource : null;
         // These are the documents of the relationship's source type that match the child
         // predicate.
         string itemsOfDesiredType = CommonXQueryUtils.PredicatedDocsExpr(srcEntityType, predicateExpr, queryExprDict);
         string listItemExpr = queryExprDict[Relationship, LanguageId.OptimizedXQuery];
         // The result has the form "for $ID in DOCS return HOP", where ID is
         // Utils.DefaultTargetId. The hop expression from the dictionary must refer to that
         // variable.
         return string.Format("for ${0} in {1} return {2}", Utils.DefaultTargetId, itemsOfDesiredType, listItemExpr);
      }
   }
}
