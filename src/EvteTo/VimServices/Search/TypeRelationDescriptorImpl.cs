/*
 * Describes a navigable relation from one type to another through a property descriptor. Title,
 * source type and cardinality are read from that property on every access. The target type is
 * computed once, when the property is assigned through the internal interface, and ArrayObject
 * types are replaced by their element type. The inverse relation is looked up by id in the
 * constraint space on first access and then cached, so ConstraintSpace and InverseRelationshipId
 * need to be set before it is read.
 */
using QuabeVia;

using EvteTo.VimServices.Search;

using PropertyPath = QuabeVia.PropertyPath;

namespace EvteTo.VimServices.Search
{
    internal class TypeRelationDescriptorImpl
        : TypeRelationDescriptorInternal
    {
        private ConstraintSpaceInternal _constraintSpace;
        private string _id;
        private PropertyDescriptorInternal _relationship;
        private System.Type _relationshipTarget;
        string _inverseRelationshipId;
        TypeRelationDescriptorInternal _inverseRelationship;

        /// <summary>
        /// Read-only public view. Assignment happens through the explicit
        /// TypeRelationDescriptorInternal.Relationship, which also computes the target type.
        /// </summary>
        public PropertyDescriptor Relationship
        {
            get { return _relationship; }
        }

        public ConstraintSpaceInternal ConstraintSpace
        {
            get
            {
                return _constraintSpace;
            }
            set
            {
                _constraintSpace = value;
            }
        }

        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public string Title
        {
            get
            {
                if (_relationship != null)
                    return _relationship.Title;
                return null;
            }
        }

        public System.Type RelationshipSource
        {
            get
            {
                // Null until a relationship property is assigned. The relational constraint uses
                // this value as its search target.
                if (_relationship != null)
                    return _relationship.ProviderType;
                return null;
            }
        }

        public System.Type RelationshipTarget
        {
            get
            {
                return _relationshipTarget;
            }
        }

        PropertyDescriptorInternal TypeRelationDescriptorInternal.Relationship
        {
            get
            {
                return _relationship;
            }
            set
            {
                // Assigning the same descriptor again skips recomputing the target. Assigning null
                // keeps the previously computed target.
                if (_relationship == value)
                    return;
                _relationship = value;
                if (_relationship != null)
                {
                    _relationshipTarget = _relationship.ValueType;
                    // For ArrayObject-based value types, the target becomes what
                    // ArrayObject.GetElementType returns for that type.
                    if (typeof(ArrayObject).IsAssignableFrom(_relationshipTarget))
                    {
                        _relationshipTarget = ArrayObject.GetElementType(_relationshipTarget);
                    }
                }
            }
        }

        public System.Boolean IsCardinalityMultiple
        {
            get
            {
                return _relationship != null && _relationship.IsCardinalityMultiple;
            }
        }

        public System.String InverseRelationshipId
        {
            get
            {
                return _inverseRelationshipId;
            }
            set
            {
                _inverseRelationshipId = value;
            }
        }

        public TypeRelationDescriptorInternal InverseRelationship
        {
            get
            {
                // Only a non-null result is cached, so a failed lookup is retried on each read.
                // Once a result is cached, later changes to InverseRelationshipId have no effect.
                if (_inverseRelationship == null)
                {
                    _inverseRelationship = _constraintSpace.RelationshipDescriptorById(_inverseRelationshipId);
                }
                return _inverseRelationship;
            }
        }

        public override string ToString()
        {
            // Uses the id as the label, and the default type name when the id is null or empty.
            if (string.IsNullOrEmpty(_id) == false)
                return _id;
            return base.ToString();
        }
    }
}
