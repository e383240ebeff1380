/*
 * Compares one property of the searched objects with a set of values using a comparison operator.
 * Setting ObjectProperty fixes the search target to the property's provider type and replaces Spec
 * with a new descriptor for that type. After that, SearchTarget assignments are ignored. The
 * operator and the values are stored as given without checks.
 */
using System;

using Debug = QuabeVia.Utils.Diagnostics;
using OptionalAttribute = QuabeVia.OptionalAttribute;

using EvteTo.VimServices;
using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;
using QuabeVia.Utils;
using PropertyPath = QuabeVia.PropertyPath;

namespace EvteTo.VimServices.Search
{
    internal class SimplePropertyConstraintImpl
        : ConstraintBase, SimplePropertyConstraintInternal
    {
        private PropertyPath _objectProperty;
        private ComparisonOperator _comparisonOperator;
        private Object[] _comparativeValues;

        #region === Constraint ===

        public override Type SearchTarget
        {
            get
            {
                return base.SearchTarget;
            }
            set
            {
                // While a property path is set, its provider decides the target, and other
                // assignments are dropped silently.
                if (_objectProperty != null)
                    return;
                base.SearchTarget = value;
            }
        }
        #endregion

        #region === SimplePropertyConstraint ===

        public PropertyPath ObjectProperty
        {
            get
            {
                return _objectProperty;
            }
            set
            {
                // Clearing the path keeps the current target and Spec but allows SearchTarget
                // assignments again.
                if (value == null)
                {
                    _objectProperty = value;
                    return;
                }
                // Asserts only when a Spec already exists, using the service's debug helper. This
                // requires SearchService to be a SearchService2.
                if (base.Spec != null)
                {
                    ((SearchService2)SearchService).StartupService.VIDebug.Assert(base.Spec.SearchTarget == value.Provider,
                        "Property path doesn't match the spec's search target type");
                }
                _objectProperty = value;
                // Goes through base because the override above now ignores assignments, since
                // _objectProperty was set on the previous line.
                base.SearchTarget = _objectProperty.Provider;
                ConstraintDescriptorInternal specCopy = new ConstraintDescriptorImpl();
                specCopy.Owner = SearchService;
                // Reads back the provider type that was just set, because an explicit target takes
                // precedence in the base getter.
                specCopy.SearchTarget = SearchTarget;
                Spec = specCopy;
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

        public Object[] ComparativeValues
        {
            get
            {
                return _comparativeValues;
            }
            set
            {
                _comparativeValues = value;
            }
        }
        #endregion

        public override void Accept(Visitor visitor)
        {
            visitor.VisitSimplePropertyConstraint(this);
        }
    }
}
