/*
 * Matches one specific object. Setting Target replaces Spec with a new descriptor that has the
 * current SearchService as owner and the object's runtime type as search target.
 */
using System;

using Debug = QuabeVia.Utils.Diagnostics;
using OptionalAttribute = QuabeVia.OptionalAttribute;

using EvteTo.VimServices.Search;
using EvteTo.VimServices.Search.Impl;

namespace EvteTo.VimServices.Search
{
    internal class ObjectIdentityConstraintImpl
        : ConstraintBase, ObjectIdentityConstraintInternal
    {
        #region === ObjectIdentityConstraint ===

        private Object _target;
        public Object Target
        {
            get
            {
                return _target;
            }
            set
            {
                // For Object operands this is reference equality, so assigning the same object
                // again keeps the existing Spec.
                if (_target == value)
                    return;
                _target = value;
                ConstraintDescriptorInternal specCopy = new ConstraintDescriptorImpl();
                specCopy.Owner = SearchService;
                // A null target leaves the new descriptor's search target unset.
                if (_target != null)
                {
                    specCopy.SearchTarget = _target.GetType();
                }
                Spec = specCopy;
            }
        }
        #endregion

        public override void Accept(Visitor visitor)
        {
            visitor.VisitObjectIdentityConstraint(this);
        }
    }
}
