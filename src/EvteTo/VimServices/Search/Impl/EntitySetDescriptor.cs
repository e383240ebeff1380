/*
 * Describes one XQuery let clause that binds a variable to a sequence of managed entity nodes. The
 * defining expression is the literal Expr when the conditional is unset. Otherwise the conditional
 * tree is evaluated against either Expr or, when Expr is empty, a type-matching documents
 * expression. ToSetDefnClauses renders many descriptors at once and can drop any whose expression
 * text repeats an earlier one. When Expr is empty and the conditional is set, Owner must be set,
 * because the expression dictionary is reached through it.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimServices.Query;

using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search.Impl {
   /// <summary>
   /// Represents top-level composite XPath expressions that define set variables,
   /// typically of the form:
   /// let $set_id := for $doc in //vim25:*[@xsi:type="ManagedEntity"]
   ///                return $doc[(vim25:name = "some name")]
   /// The return of each of these expressions is a sequence of ManagedEntity nodes.
   /// </summary>
   internal class EntitySetDescriptor : QueryElement {
      private string _expr;
      /// <summary>
      /// Nullable backing fields let unset flags fall back to defaults: multiple cardinality
      /// defaults to true, singular writing to false.
      /// </summary>
      private bool? _isCardinalityMultiple;
      private bool? _writeExprAsSingular;
      private ConditionalExpr _conditional;
      private Type _entityType;
      private EntitySetBasedQueryForm _owner;
      public string Id;

      [Optional]
      public ConstraintInternal Constraint;

      public EntitySetBasedQueryForm Owner {
         get { return _owner; }
         set { _owner = value; }
      }

      public Type EntityType {
         get { return _entityType; }
         set { _entityType = value; }
      }

      public bool IsCardinalityMultiple {
         get {
            return _isCardinalityMultiple != null ? _isCardinalityMultiple.GetValueOrDefault() : true;
         }
         set { _isCardinalityMultiple = value; }
      }
      public bool WriteExprAsSingular {
         get {
            return _writeExprAsSingular != null ? _writeExprAsSingular.GetValueOrDefault() : false;
         }
         set { _writeExprAsSingular = value; }
      }

      public ConditionalExpr Conditional {
         get { return _conditional; }
         set {
            _conditional = value;
            // It's possible that the value will be null if this.Expr is set;
            // but that's fine.
            if(_conditional != null && _conditional.Parent == null) {
               // A conditional that already has a parent keeps it. A conditional shared through
               // the copy constructor therefore still points at the first descriptor.
               _conditional.Parent = this;
            }
         }
      }

      /// <summary>
      /// The expression to be assigned to the set variable that represents this entity set.
      /// </summary>
      [Optional]
      public string Expr {
         get { return _expr; }
         set { _expr = value; }
      }

      internal EntitySetDescriptor() {}
      /// <summary>
      /// The copy is shallow, so the Conditional and Constraint objects are shared with the
      /// original, and edits to them affect both.
      /// </summary>
      internal EntitySetDescriptor(EntitySetDescriptor orig) {
         this.Owner = orig.Owner;
         this.Id = orig.Id;
         this.EntityType = orig.EntityType;
         this.Conditional = orig.Conditional;
         this.Expr = orig.Expr;
         this.IsCardinalityMultiple = orig.IsCardinalityMultiple;
         this.WriteExprAsSingular = orig.WriteExprAsSingular;
         this.Constraint = orig.Constraint;
      }

      internal static EntitySetDescriptor NewInstance(EntitySetBasedQueryForm query,
                                                      string id,
                                                      Type targetType) {
         EntitySetDescriptor result = NewInstance(id, targetType);
         result.Owner = query;
         return result;
      }

      internal static EntitySetDescriptor NewInstance(string id,
                                                      Type targetType) {
         // A new instance gets an empty conditional, which counts as unset until it receives an
         // Expr or sub-expressions. Until then ToExprString returns Expr.
         return new EntitySetDescriptor {
            Id = id,
            EntityType = targetType,
            Conditional = new ConditionalExpr()
         };
      }

      public override string ToString() {
         return ToString("Set");
      }

      internal string ToString(string setIdSuffix) {
         string setDefExpr = ToExprString();
         string result = ToString(setIdSuffix, setDefExpr);
         return result;
      }

      private string ToString(string setIdSuffix, string setDefExpr) {
         string pattern = null;
         // The xquery navigation patterns are different for data returned from SPLIT vs. GENERIC
         // databases. The SPLIT results are still sequences; so we need to index the sequence to
         // obtain the single item of interest.
         if (IsCardinalityMultiple && WriteExprAsSingular) {
            // Wrapping in ( )[1] keeps only the first item. For example, Id "s1", suffix "Set" and
            // expression E give "let $s1Set := (E)[1]"; otherwise the result is "let $s1Set := E".
            pattern = "let ${0}{1} := ({2})[1]";
         }
         else {
            pattern = "let ${0}{1} := {2}";
         }

         string setExprDef = string.Format(pattern, Id, setIdSuffix, setDefExpr);
         return setExprDef;
      }

      internal string ToExprString() {
         ConditionalExpr conditional = this.Conditional;
         // With no conditional content the literal Expr is used, and it may be null.
         if(ConditionalExpr.IsUnset(conditional)) {
            return Expr;
         }

         string setDefExpr = conditional.Evaluate(TypeConstrainingSetDefnExpr);
         // Adjacent predicates are merged into one, so "a[x][y]" becomes "a[x and y]".
         setDefExpr = setDefExpr.Replace("][", " and ");
         
         return setDefExpr;
      }

      internal static string[] ToUniqueSetDefnClauses(EntitySetDescriptor[] entitySetDefns,
                                                      string setIdSuffix) {
         bool checkForExprUniqueness = true;
         return ToSetDefnClauses(entitySetDefns, setIdSuffix, checkForExprUniqueness);
      }

      internal static string[] ToSetDefnClauses(EntitySetDescriptor[] entitySetDefns,
                                                string setIdSuffix) {
         bool checkForExprUniqueness = false;
         return ToSetDefnClauses(entitySetDefns, setIdSuffix, checkForExprUniqueness);
      }

      private static string[] ToSetDefnClauses(EntitySetDescriptor[] entitySetDefns,
                                               string setIdSuffix,
                                               bool checkForExprUniqueness) {
         // Uniqueness is by exact expression text. The first occurrence is kept and the input
         // order is preserved.
         Set<string> expressions = null;
         if(checkForExprUniqueness) {
            expressions = new Set<string>(entitySetDefns.Length);
         }
         List<string> result = new List<string>(entitySetDefns.Length);
         foreach(EntitySetDescriptor setDefn in entitySetDefns) {
            // The expression is computed once and passed on, so the conditional is not evaluated a
            // second time for the clause.
            string setDefnExpr = setDefn.ToExprString();
            if(checkForExprUniqueness) {
               if(expressions.Contains(setDefnExpr)) {
                  continue;
               }
               expressions.Add(setDefnExpr);
            }
            string setDefnClause = setDefn.ToString(setIdSuffix, setDefnExpr);
            result.Add(setDefnClause);
         }
         return result.ToArray();
      }

      private string TypeConstrainingSetDefnExpr {
         get {
            // With no literal Expr, the base set is every document matching EntityType. Reaching
            // the dictionary requires Owner.
            if(string.IsNullOrEmpty(_expr)) {
               SearchServiceInternal searchSvc = Owner.SearchService;
               QueryExpressionDictionary queryExprDict = searchSvc.QueryExpressionDictionary;
               string typeMatchingDocsExpr = CommonXQueryUtils.TypeMatchingDocsExpr(EntityType, queryExprDict);
               return typeMatchingDocsExpr;
            }
            return _expr;
         }
      }
   }
}
