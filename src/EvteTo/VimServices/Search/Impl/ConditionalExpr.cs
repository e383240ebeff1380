using System;
using System.Collections.Generic;
using EvteTo.VimServices.Query;
using QuabeVia;

namespace EvteTo.VimServices.Search.Impl {
   /// <summary>
   /// This class supports a conditional predicate of a filtering expression.
   /// The destinction between final predicate and conditional expression is that the final predicate a value
   /// evaluating to true|false, while the conditional is any expression eventually evaluating to a node-set.
   /// </summary>
   /// <example>For example, for a ManagedObject type named, say, X, and a property/relationship named,
   /// say, r, the final predicate clause would look like this:</example>
   /// <code>[r = X:someX]</code>
   /// <example>while the conditional (which is a subset of this.Conditional) would be
   ///    <code>r</code>
   /// Ultimately we need to construct expression for finding matching documents, that is, to access the
   /// entire ManagedEntity xml.  The following is still to valid combine this element with previous two.</example>
   /// <code>//vim25:*//vim25:ManagedEntity[vim25:name = X:someX]/..[self::vim25:*[x:compatibleWith(., 'vim25:ManagedObject' )]]</code>
   internal class ConditionalExpr: QueryElement {
      private QueryElement _parent;
      private Type _entityType;
      private EntitySetBasedQueryForm _owner;

      public ConstraintConjoiner? Conjoiner;
      public bool ExprDefinesDocSet;

      /// <summary>
      /// Callback in the pattern of a composite pattern, that calls its children conditional expressions, that
      /// is, this.SubExprs_r[] items.
      /// </summary>
      /// <param name="setExpr">The expression providing a set of documents for search.</param>
      /// <returns>Composite expression which, when applied to the set of all contained Mo xml metadata documnets,
      /// will return a sequence of nodes each of whic is a root of the containing matching metadata documents.
      /// </returns>
      public virtual string Evaluate(string setExpr) {
         if(string.IsNullOrEmpty(setExpr)) {
            // A null or empty set falls back to all root vim25 elements.
            setExpr = "/vim25:*";
         }
         string result;

         if(!string.IsNullOrEmpty(_expr)) {
            // This expression already yields the documents, so the set is not applied.
            if(this.ExprDefinesDocSet) {
               return _expr;
            }
            result = setExpr;
            // Documents are narrowed to this type first only when it differs from the parent's
            // type; a parent is required here.
            if(_entityType != null && this._parent.EntityType != _entityType) {
               QueryExpressionDictionary queryExpressionDictionary = this.Owner.SearchService.QueryExpressionDictionary;
               result = CommonXQueryUtils.PredicatedDocsExpr(_entityType, setExpr, queryExpressionDictionary);
            }
            return CommonXQueryUtils.PredicateCompositeExpression(result, _expr);
         }

         // A conditional with neither Expr nor children yields "", not null.
         if(_subExprs == null || _subExprs.Count == 0)
         {
            return string.Empty;
         }
         if(_subExprs.Count == 1) {
            // A single child is evaluated directly, with no wrapping.
            return SubExprs[0].Evaluate(setExpr);
         }

         // Set / conditional encapsulator
         ConstraintConjoiner conjoiner;
         List<ConditionalExpr> sunsumableSubExprs;
         string[] subConditions;
         {
            // A missing conjoiner means And.
            conjoiner = Conjoiner.HasValue ? Conjoiner.GetValueOrDefault() : ConstraintConjoiner.And;
            sunsumableSubExprs = SubsumeSpecialReducibleConditionals(_subExprs, conjoiner);
            subConditions = new string[sunsumableSubExprs.Count];
            int i = 0;
            foreach(ConditionalExpr subExpr in sunsumableSubExprs) {
               subConditions[i++] = subExpr.Evaluate(setExpr);
            }
            // Subsumption may collapse several children into one, so the count is checked again.
            if(subConditions.Length == 1) {
               return subConditions[0];
            }
         }

         string pattern;
         string separator;
         switch(conjoiner) {
            case ConstraintConjoiner.Or:
               separator = ", ";
               // Or example: A and B give "distinct-nodes( (A, B) )".
               pattern = "distinct-nodes( ({0}) )";
               break;
            case ConstraintConjoiner.And:
            default:
               // And example: A and B give "(A) intersect (B)".
               separator = ") intersect (";
               pattern = "({0})";
               break;
         }
         
         string result2 = string.Join(separator, subConditions);
         return string.Format(pattern, result2);
      }

      /// <summary>
      /// Retrieve attached query form, indirectly, throught this parent of this conditional expression.
      /// </summary>
      public EntitySetBasedQueryForm Owner {
         get {
            // Owner is cached from the parent on first read, and later reparenting does not
            // refresh it.
            if(_owner == null && _parent != null)
            {
               _owner = _parent.Owner;
            }
            return _owner;
         }
      }
      public QueryElement Parent {
         get { return _parent; }
         set {
            _parent = value;
            // The parent's entity type is inherited only if none is set yet.
            if(_parent != null && _entityType == null)
            {
               _entityType = _parent.EntityType;
            }
         }
      }

      private static List<ConditionalExpr> SubsumeSpecialReducibleConditionals(List<ConditionalExpr> conditionals,
                                                                               ConstraintConjoiner conjoiner) {
         // Only And-ed lists are merged. Stubs are left out of every list.
         if(conditionals == null || conditionals.Count == 0) {
            return conditionals;
         }

         List<ConditionalExpr> sunsumableSubExprs = new List<ConditionalExpr>(conditionals.Count);
         List<string> combinableExprs = new List<string>(conditionals.Count);
         foreach(ConditionalExpr subExpr in conditionals) {
            if(conjoiner == ConstraintConjoiner.And && CanBeCombinedWithOtherAndedExprs(subExpr)) {
               combinableExprs.Add(subExpr.Expr);
            }
            else if (!IsUnset(subExpr)) {
               // Don't include "stubs".
               sunsumableSubExprs.Add(subExpr);
            }
         }
         if(combinableExprs.Count > 0) {
            ConditionalExpr combinedConditional = new ConditionalExpr();
            // Example: mergeable "a" and "b" become one parentless conditional with Expr "a and
            // b", added after the others.
            combinedConditional.Expr = string.Join(" and ", combinableExprs.ToArray());
            sunsumableSubExprs.Add(combinedConditional);
         }
         return sunsumableSubExprs;
      }

      private static bool CanBeCombinedWithOtherAndedExprs(ConditionalExpr conditional) {
         if(IsUnset(conditional)) {
            return false;
         }
         if(conditional.SubExprs.Length > 0) {
            return false;
         }
         if (conditional.ExprDefinesDocSet) {
            return false;
         }
         Type entityType = conditional.EntityType;
         // A conditional typed null or object is type-agnostic and can always be merged.
         if (entityType == null || entityType == typeof(object)) {
            return true;
         }
         Type parentEntityType = conditional.Parent.EntityType;
         if (parentEntityType == null) {
            return false;
         }
         // A conditional is mergeable only when the parent type is its type or derives from it, so
         // the shared set already satisfies the type.
         if(!entityType.IsAssignableFrom(parentEntityType)) {
            return false;
         }
         return true;
      }

      private bool HasDoubleNesting {
         get {
            if(this.SubExprs == null) {
               return false;
            }
            foreach(ConditionalExpr subExpr in this.SubExprs) {
               if(subExpr._subExprs != null && subExpr._subExprs.Count > 0) {
                  return true;
               }
            }
            return false;
         }
      }

      internal static bool IsUnset(ConditionalExpr conditional) {
         if(conditional == null) {
            return true;
         }
         // An empty-string Expr counts as set here, although Evaluate treats it like no Expr.
         return conditional.Expr == null && (conditional._subExprs == null || conditional._subExprs.Count == 0);
      }

      internal static ConditionalExpr Clone(ConditionalExpr orig) {
         // This is a shallow copy: the clone shares the child list, parent and owner with the
         // original.
         return (ConditionalExpr) orig.MemberwiseClone();
      }
      internal void Clear() {
         if(_subExprs != null) {
            _subExprs.Clear();
         }
         this.Expr = null;
         this.Conjoiner = null;
         this.ExprDefinesDocSet = false;
      }

      private static readonly ConditionalExpr[] sEmptyExprArray = new ConditionalExpr[0];

      private string _expr;
      private List<ConditionalExpr> _subExprs;

      /// <summary>
      /// The type of the managed objects within the set to which this expresssion applies.
      /// </summary>
      [Optional]
      public Type EntityType {
         get {
            if(_entityType == null && _parent != null) {
               _entityType = _parent.EntityType;
            }
            return this._entityType;
         }
         set {
            _entityType = value;
            // Setting null makes the conditional inherit the parent's type again.
            if(value == null && _parent != null) {
               _entityType = _parent.EntityType;
            }
         }
      }

      [Optional]
      public string Expr {
         get { return _expr; }
         set { _expr = value; }
      }

      [Optional]
      public ConditionalExpr[] SubExprs {
         get {
            if(_subExprs == null) {
               return sEmptyExprArray;
            }
            // This returns a copy. Editing the array does not change the children; use AddSubExpr.
            return _subExprs.ToArray();
         }
      }

      public void AddSubExpr(ConditionalExpr subExpr) {
         if(subExpr == null) {
            return;
         }
         if(_subExprs == null) {
            _subExprs = new List<ConditionalExpr>(2);
         }
         _subExprs.Add(subExpr);
         subExpr.Parent = this;
      }

      public void RemoveSubExpr(ConditionalExpr subExpr) {
         // Children owned by another parent are ignored.
         if(_subExprs == null || subExpr == null || subExpr.Parent != this) {
            return;
         }
         _subExprs.Remove(subExpr);
         subExpr.Parent = null;
      }

      public override string ToString() {
         return Evaluate(null);
      }
   }
}
