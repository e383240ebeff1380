/*
 * Holds the key, operator and string value of a custom field check, passes itself to the visitor's
 * custom-property method, and builds its descriptor on the first Spec read when none was assigned.
 */
using System;

using Debug = QuabeVia.Utils.Diagnostics;
using OptionalAttribute = QuabeVia.OptionalAttribute;

using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
    /// <summary>
    /// Checks a custom field, identified by key, against a string value.
    /// </summary>
    internal class CustomPropertyConstraintImpl
        : ConstraintBase, CustomPropertyConstraintInternal
    {
        private string _comparativeValue;
        /// <summary>
        /// Nullable, so a constraint with no key chosen reads as null instead of 0.
        /// </summary>
        private Nullable<int> _customPropertyKey;
        private ComparisonOperator _comparisonOperator;

        public override void Accept(Visitor visitor)
        {
            visitor.VisitCustomPropertyConstraint(this);
        }

        #region === CustomPropertyConstraint ===

        public string ComparativeValue
        {
            get
            {
                return _comparativeValue;
            }
            set
            {
                _comparativeValue = value;
            }
        }

        public ComparisonOperator ComparisonOperator
        {
            get
            {
                return _comparisonOperator;
            }
            set
            {
                _comparisonOperator = value;
            }
        }

        public Nullable<int> CustomPropertyKey
        {
            get
            {
                return _customPropertyKey;
            }
            set
            {
                _customPropertyKey = value;
            }
        }

        /// <summary>
        /// Only the getter is overridden, so assigning Spec still goes through ConstraintBase, and
        /// a spec assigned before the first read replaces the lazy one.
        /// </summary>
        public override ConstraintDescriptorInternal Spec
        {
            get
            {
                // Built lazily with ManagedEntity as the target, since custom fields are checked
                // on entities. A spec set explicitly is kept as it is.
                if (base.Spec == null)
                {
                    ConstraintDescriptorImpl spec = new ConstraintDescriptorImpl();
                    // The owner is copied from SearchService when the spec is built, so a service
                    // assigned later does not update this spec's Owner.
                    spec.Owner = SearchService;
                    spec.SearchTarget = typeof(Vmomi.ManagedEntity);
                    base.Spec = spec;
                }
                return base.Spec;
            }
        }

        #endregion
    }
}
