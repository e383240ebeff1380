/*
 * Describes a join from a constraint to a related entity type and fills missing values lazily.
 * Relationship is looked up by RelationshipId in the constraint descriptor's owner's constraint
 * space, EntityType defaults to that relationship's target, and Id defaults to EntityType's VMODL
 * type name via the converter. So reading Id with nothing set needs a ConstraintDescriptor with an
 * Owner and a known RelationshipId.
 */
using System;
using EvteTo.VimServices.Query;
using VmomiSupport;
using QuabeVia;

namespace EvteTo.VimServices.Search {
   internal class QueryJoinImpl : QueryJoin {
      private ConstraintDescriptorInternal _constraintDescriptor;
      private string _id;
      private string _relationshipId;
      private TypeRelationDescriptorInternal _relationship;
      private Type _entityType;
      private string _expression;
      private readonly TypeDomainConverter _converter;

      public QueryJoinImpl(TypeDomainConverter converter) {
         _converter = converter;
      }

      public ConstraintDescriptorInternal ConstraintDescriptor {
         get { return _constraintDescriptor; }
         set { _constraintDescriptor = value; }
      }

      public string Id {
         get {
            // A null or empty id is recomputed on each read until a non-empty name comes back.
            if (String.IsNullOrEmpty(_id)) {
               _id = _converter.ToVmodlTypeName(EntityType);
            }
            return _id;
         }
         set {
            _id = value;
         }
      }

      public string RelationshipId {
         get { return _relationshipId; }
         set { _relationshipId = value; }
      }

      /// <summary>
      /// Cached after the first lookup, so changing RelationshipId afterwards does not refresh it.
      /// </summary>
      public TypeRelationDescriptorInternal Relationship {
         get {
            if (_relationship == null) {
               var search = _constraintDescriptor.Owner;
               var constraintSpace = search.ConstraintSpace;
               _relationship = constraintSpace.RelationshipDescriptorById(_relationshipId);
            }
            return _relationship;
         }
      }

      [Optional]
      public string Expression {
         get { return _expression; }
         set { _expression = value; }
      }

      public Type EntityType {
         get {
            if (_entityType == null) {
               _entityType = Relationship.RelationshipTarget;
            }
            return _entityType;
         }
         set { _entityType = value; }
      }

      /// <summary>
      /// Formats the raw fields as "relationshipId : id", so a lazily derived Id appears only after
      /// it has been read.
      /// </summary>
      override public string ToString() {
         if ((_relationshipId == null) && (_id == null)) {
            return base.ToString();
         }
         return String.Format("{0} : {1}", _relationshipId, _id);
      }
   }
}
