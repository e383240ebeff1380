/*
 * Constrains objects by following type relations to a single nested constraint on the related
 * objects. The nested constraint is the only child. Setting it moves the parent link from the old
 * child to the new one and adopts the new child's parameter map. Spec keeps one descriptor,
 * created on first read, and refreshes it on every read from the nested constraint's descriptor
 * and from TypeRelationSpec. The first entry of TypeRelationSpec supplies the search target.
 */
using System;
using System.Collections.Generic;

using Debug = QuabeVia.Utils.Diagnostics;
using OptionalAttribute = QuabeVia.OptionalAttribute;

using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search
{
    internal class RelationalConstraintImpl
        : ConstraintBase, RelationalConstraintInternal
    {
        IList<TypeRelationDescriptor> _typeRelationSpec;

        private Constraint _nestedConstraint;

        #region === RelationalConstraint ===

        public IList<TypeRelationDescriptor> TypeRelationSpec
        {
            get
            {
                // Created on first read, so callers can add relations without assigning a list
                // first.
                if (_typeRelationSpec == null)
                    _typeRelationSpec = new List<TypeRelationDescriptor>(1);
                return _typeRelationSpec;
            }
            set
            {
                _typeRelationSpec = value;
            }
        }

        public Constraint NestedConstraint
        {
            get
            {
                return _nestedConstraint;
            }
            set
            {
                // The old child is detached before replacement, so it no longer points at this
                // constraint.
                if (_nestedConstraint is ConstraintInternal)
                    ((ConstraintInternal) _nestedConstraint).ParentConstraint = null;
                _nestedConstraint = value;
                // Stores whatever map the child returns. With a ConstraintBase child this is the
                // child's live dictionary. Setting the child to null keeps the previous map.
                if (_nestedConstraint != null)
                    ParamValues = _nestedConstraint.ParamValues;
                if (_nestedConstraint is ConstraintInternal)
                    ((ConstraintInternal) _nestedConstraint).ParentConstraint = this;
            }
        }

        public override ConstraintDescriptorInternal Spec
        {
            get
            {
                RelationalConstraintDescriptorInternal result;
                if (base.Spec == null)
                {
                    // Created once, owned by the current SearchService, then reused and updated on
                    // later reads.
                    result = new RelationalConstraintDescriptorImpl();
                    result.Owner = SearchService;
                    base.Spec = result;
                }
                else
                {
                    result = (RelationalConstraintDescriptorInternal) base.Spec;
                }
                // The target constraint is null when no nested constraint is set.
                ConstraintDescriptor ovedSpec = _nestedConstraint != null ? _nestedConstraint.Spec : null;
                result.ConstraintOnRelationshipTarget = ovedSpec;
                // Default return properties are copied only from an internal descriptor. Otherwise
                // the previous value stays.
                if (ovedSpec is ConstraintDescriptorInternal)
                {
                    result.DefaultReturnProperties = ((ConstraintDescriptorInternal) ovedSpec).DefaultReturnProperties;
                }
                if (ovedSpec != null)
                    result.SpecificationFormat = ovedSpec.SpecificationFormat;

                // The relationship is rebuilt from the list on every read. An empty list leaves
                // the search target as it was, and a null list leaves both untouched.
                if (_typeRelationSpec != null)
                {
                    result.Relationship = new ImmutableList<TypeRelationDescriptor>(_typeRelationSpec);
                    if (_typeRelationSpec.Count > 0)
                        result.SearchTarget = _typeRelationSpec[0].RelationshipSource;
                }
                return result;
            }
        }
        #endregion

        #region === ParentConstraint ===

        public override Constraint[] Children
        {
            get
            {
                // Always one element, which is null when no nested constraint is set.
                return new Constraint[] { this.NestedConstraint };
            }
        }

        public override void AddChild(Constraint child)
        {
            if (NestedConstraint != null)
            {
                throw new NotSupportedException("Only single child can be added to this relational constraint.");
            }
            // Goes through the NestedConstraint setter, so the parent link and parameter map are
            // taken over.
            this.NestedConstraint = child;
        }

        public override void RemoveChild(Constraint child)
        {
            // Ignores the argument and clears whatever child is present.
            NestedConstraint = null;
        }
        #endregion

        public override void Accept(Visitor visitor)
        {
            visitor.VisitRelationalConstraint(this);
        }
    }
}
