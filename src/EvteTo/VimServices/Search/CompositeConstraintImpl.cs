/*
 * Groups child constraints under one conjoiner and keeps each child's ParentConstraint pointing
 * back at this group while it is a member. Children enter through the NestedConstraints setter,
 * Add or AddChild, and leave through Remove, RemoveChild or by being replaced. Each read of Spec
 * builds a new descriptor from the current children and folds their search targets into one type
 * according to the conjoiner. That descriptor is then stored as this constraint's Spec.
 * ParamValues merges the children's parameter maps into a new dictionary on every read.
 */
using System;
using System.Collections.Generic;

using Debug = QuabeVia.Utils.Diagnostics;
using OptionalAttribute = QuabeVia.OptionalAttribute;

using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;
using QuabeVia;

namespace EvteTo.VimServices.Search
{
    internal class CompositeConstraintImpl
        : ConstraintBase, CompositeConstraintInternal
    {
        /// <summary>
        /// Stays null until the NestedConstraints getter or setter, or Add, creates it. Duplicates
        /// are kept, because Add appends without checking.
        /// </summary>
        private List<Constraint> _nestedConstraints;
        private ConstraintConjoiner _conjoiner;

        #region === CompositeConstraint ===
        public Constraint[] NestedConstraints
        {
            get
            {
                if (_nestedConstraints == null)
                {
                    _nestedConstraints = new List<Constraint>();
                }
                // Returns a copy, so editing the returned array does not change membership. Use
                // Add or Remove for that.
                return _nestedConstraints.ToArray();
            }
            set
            {
                // Detaches the current children first, so a replaced child no longer points at
                // this group. The foreach casts each member to ConstraintInternal.
                if (_nestedConstraints != null)
                {
                    foreach (ConstraintInternal constraint in _nestedConstraints)
                    {
                        constraint.ParentConstraint = null;
                    }
                }
                // The List constructor copies the items, so later changes to the caller's
                // collection do not affect the membership. A null value throws
                // ArgumentNullException here.
                _nestedConstraints = new List<Constraint>(value);
                foreach (ConstraintInternal constraint in _nestedConstraints)
                {
                    constraint.ParentConstraint = this;
                }
            }
        }

        public ConstraintConjoiner Conjoiner
        {
            get
            {
                return _conjoiner;
            }
            set
            {
                _conjoiner = value;
            }
        }

        public void Add(Constraint constraint)
        {
            // Only ConstraintInternal children get a parent link. Other Constraint kinds are
            // stored without one.
            if (constraint is ConstraintInternal)
                ((ConstraintInternal)constraint).ParentConstraint = this;
            if (_nestedConstraints == null)
            {
                _nestedConstraints = new List<Constraint>();
            }
            _nestedConstraints.Add(constraint);
        }

        public void Remove(Constraint constraint)
        {
            if (constraint is ConstraintInternal &&
                ((ConstraintInternal)constraint).ParentConstraint == this)    // the null check does not need to happen here since this line would not execute in that case
                    ((ConstraintInternal)constraint).ParentConstraint = null;
            // List.Remove drops only the first matching entry, so a constraint that was added
            // twice stays in the list once.
            _nestedConstraints.Remove(constraint);
        }

        /// <summary>
        /// The explicitly implemented interface Spec returns the same kind of freshly built
        /// descriptor, typed for callers of the composite interface.
        /// </summary>
        CompositeConstraintDescriptor CompositeConstraint.Spec { get { return FreshlyComputedSpec(); } }

        // NOTE: returning computed spec on each request to let client be able to modify contained constraints
        public override ConstraintDescriptorInternal Spec { get { return FreshlyComputedSpec(); } }
        #endregion

        #region === ParentConstraint ===

        public override Constraint[] Children
        {
            get
            {
                return this.NestedConstraints;
            }
        }

        public override void AddChild(Constraint child)
        {
            this.Add(child);
        }

        public override void RemoveChild(Constraint child)
        {
            this.Remove(child);
        }
        #endregion

        public override IDictionary<ConstraintTokenDescriptor, object> ParamValues
        {
            get
            {
                Dictionary<ConstraintTokenDescriptor, Object> result = new Dictionary<ConstraintTokenDescriptor,object>();
                // Returns an empty dictionary when there are no children. Callers can edit the
                // result without reaching any child's map.
                if (_nestedConstraints == null || _nestedConstraints.Count == 0)
                    return result;
                foreach (Constraint constraint in _nestedConstraints)
                {
                    // Keys that already exist are skipped, so on duplicate keys the earlier
                    // child's value wins.
                    AddRange(result, constraint.ParamValues);
                }
                return result;
            }
        }

        public override void Accept(Visitor visitor)
        {
            visitor.VisitCompositeConstraint(this);
        }

        #region === helpers ===

        /// <summary>
        /// Builds the composite descriptor with the owner taken from SearchService, the current
        /// conjoiner, one nested descriptor per child in list order, and a single search target
        /// derived from the children's targets.
        /// </summary>
        private CompositeConstraintDescriptorInternal FreshlyComputedSpec()
        {
            CompositeConstraintDescriptorInternal result = new CompositeConstraintDescriptorImpl();
            result.Owner = SearchService;
            result.Conjoiner = _conjoiner;

            // With no child ever added, the list is null and the spec has no nested descriptors.
            bool searchTargetFixed = false;
            foreach (Constraint constraint in _nestedConstraints ?? new List<Constraint>())
            {
                // Each child's Spec is read here and again below. For a composite child, each read
                // builds and stores another descriptor.
                result.NestedDescriptors.Add(constraint.Spec);
                // Once AND has fallen back to a common type, later children still add their
                // descriptors but no longer change the target.
                if (searchTargetFixed)
                {
                    continue;
                }
                var itemSearchTarget = constraint.Spec.SearchTarget;
                // A child whose target is null leaves the result unset, so the next child's target
                // is taken as the starting point.
                if (result.SearchTarget == null)
                {
                    result.SearchTarget = itemSearchTarget;
                    continue;
                }
                if (result.SearchTarget == itemSearchTarget)
                {
                    continue;
                }
                // AND keeps the most derived of two related types, for example ManagedObject
                // followed by one subclass gives that subclass. Unrelated types fall back to a
                // common type that later children no longer change.
                if (_conjoiner == ConstraintConjoiner.And)
                {   // Compute narrowest search target
                    if (result.SearchTarget.IsAssignableFrom(itemSearchTarget))
                    {
                        result.SearchTarget = itemSearchTarget;
                        continue;
                    }
                    if (itemSearchTarget.IsAssignableFrom(result.SearchTarget))
                    {
                        continue;
                    }
                    result.SearchTarget = ToSuitableCommonType(itemSearchTarget, result.SearchTarget);
                    searchTargetFixed = true;
                }
                else
                {   // Compute widest search target
                    // Any conjoiner other than And takes this branch. Example: Derived followed by
                    // its base Base widens to Base. IsSubclassOf is strict, but equal types were
                    // already handled above.
                    if (result.SearchTarget.IsSubclassOf(itemSearchTarget))
                    {
                        result.SearchTarget = itemSearchTarget;
                        continue;
                    }
                    if (itemSearchTarget.IsSubclassOf(result.SearchTarget))
                    {
                        continue;
                    }
                    // The target is not fixed here. If A and B both derive from ManagedObject,
                    // they widen to ManagedObject, and a later child outside ManagedObject widens
                    // the target again to Object.
                    result.SearchTarget = ToSuitableCommonType(itemSearchTarget, result.SearchTarget);
                }
            }
            // The base Spec setter stores the descriptor and copies its owner into SearchService
            // when that owner is set.
            this.Spec = result;

            return result;
        }

        /// <summary>
        /// Has only two outcomes. It returns ManagedObject when both types are ManagedObject or
        /// derive from it, and Object in every other case, without looking for a nearer shared
        /// base.
        /// </summary>
        private static System.Type ToSuitableCommonType(System.Type type1, System.Type type2)
        {
            Type moType = typeof(ManagedObject);
            if (moType.IsAssignableFrom(type1) && moType.IsAssignableFrom(type2))
            {
                return moType;
            }
            return typeof(Object);
        }

        private static void AddRange<T1, T2>(IDictionary<T1, T2> dest, IDictionary<T1, T2> src)
        {
            foreach (var entry in src)
            {
                if (dest.ContainsKey(entry.Key) == false)
                {
                    dest.Add(entry);
                }
            }
        }
        #endregion
    }
}
