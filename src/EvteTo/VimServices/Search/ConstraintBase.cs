/*
 * Holds the state shared by the constraint kinds: the owning search instance and service, the
 * parent link, the descriptor, the parameter values and an explicit search target. By default a
 * constraint is a leaf, reporting no children, while AddChild and RemoveChild throw
 * NotSupportedException unless a subclass overrides them. Assigning SearchInstance, or a Spec
 * whose owner is set, also overwrites SearchService, so whichever of these setters runs last
 * decides the service. Subclasses supply Accept to call the matching visitor method.
 */
using System;
using System.Collections.Generic;

using Debug = QuabeVia.Utils.Diagnostics;
using OptionalAttribute = QuabeVia.OptionalAttribute;

using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;

namespace EvteTo.VimServices.Search
{
    internal abstract class ConstraintBase : ConstraintInternal
    {
        private SearchInstanceInternal _searchInstance;
        private SearchServiceInternal _searchService;

        private ConstraintInternal _parentConstraint;
        private ConstraintDescriptorInternal _spec;
        private IDictionary<ConstraintTokenDescriptor, object> _paramValues;
        private System.Type _searchTarget;

        #region === Constraint ===

        public abstract void Accept(Visitor visitor);

        /// <summary>
        /// Routes through the virtual Spec, so callers using the Constraint interface see subclass
        /// overrides, such as the composite's freshly built descriptor.
        /// </summary>
        ConstraintDescriptor Constraint.Spec
        {
            get
            {
                return Spec;
            }
        }

        IDictionary<ConstraintTokenDescriptor, object> Constraint.ParamValues
        {
            get
            {
                return ParamValues;
            }
        }
        #endregion

        #region === ParentConstraint ===

        public virtual Constraint[] Children
        {
            get
            {
                return new Constraint[] { };
            }
        }

        public virtual void AddChild(Constraint child)
        {
            throw new NotSupportedException("Method is not supprted for this constraint.");
        }

        public virtual void RemoveChild(Constraint child)
        {
            throw new NotSupportedException("Method is not supprted for this constraint.");
        }
        #endregion

        public virtual System.Type SearchTarget
        {
            get
            {
                ConstraintDescriptorInternal spec = Spec;
                // Picks the explicitly set target first, then the descriptor's target, then
                // Object, so the result is never null. Reading Spec here may rebuild the
                // descriptor in subclasses that compute it.
                return _searchTarget ?? (spec != null ? spec.SearchTarget : null) ?? typeof(Object);
            }
            set
            {
                _searchTarget = value;
            }
        }

        public SearchInstanceInternal SearchInstance
        {
            get
            {
                return _searchInstance;
            }
            set
            {
                _searchInstance = value;
                // Assigning null clears the instance but keeps the previously derived
                // SearchService.
                if (_searchInstance != null)
                {
                    _searchService = _searchInstance.Source;
                }
            }
        }

        public SearchServiceInternal SearchService
        {
            get
            {
                return _searchService;
            }
            set
            {
                _searchService = value;
            }
        }

        [Optional]
        public ConstraintInternal ParentConstraint
        {
            get
            {
                return _parentConstraint;
            }
            set
            {
                _parentConstraint = value;
            }
        }

        public virtual ConstraintDescriptorInternal Spec
        {
            get
            {
                return _spec;
            }
            set
            {
                _spec = value;
                // A descriptor with no owner leaves SearchService unchanged.
                if (_spec != null && _spec.Owner != null)
                {
                    _searchService = _spec.Owner;
                }
            }
        }

        public virtual IDictionary<ConstraintTokenDescriptor, object> ParamValues
        {
            get
            {
                // Created lazily and returned as the live dictionary, so entries a caller adds are
                // kept on this constraint.
                if (_paramValues == null)
                {
                    _paramValues = new Dictionary<ConstraintTokenDescriptor, object>();
                }
                return _paramValues;
            }
            set
            {
                // Stores the given reference as is, so the map can be shared with another object,
                // as the relational constraint does with its child's map.
                _paramValues = value;
            }
        }

        public override string ToString()
        {
            String desc;
            // Label order is help text, then the explicitly set target's name (not the
            // descriptor's target), then the default type name. Parameter values are appended only
            // when there are any.
            if (_spec != null && String.IsNullOrEmpty(_spec.HelpText) == false)
                desc = _spec.HelpText;
            else if (_searchTarget != null)
                desc = _searchTarget.Name;
            else
                desc = base.ToString();
            if (_paramValues != null && _paramValues.Count > 0)
                desc = String.Format("{0} -- {1}", desc, Impl.Utils.ToString(_paramValues));
            return desc;
        }

    }
}
