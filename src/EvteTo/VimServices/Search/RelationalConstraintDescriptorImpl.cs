/*
 * Constraint descriptor that applies another constraint to the target of a relationship, held as a
 * list of relationship descriptors; both values are plain settable storage.
 */
using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search {
   internal class RelationalConstraintDescriptorImpl :
      ConstraintDescriptorImpl,
      RelationalConstraintDescriptorInternal {
      private ReadOnlyList<TypeRelationDescriptor> _relationship;
      private ConstraintDescriptor _constraintOnRelationshipTarget;

      public ReadOnlyList<TypeRelationDescriptor> Relationship {
         get { return _relationship; }
         set { _relationship = value; }
      }

      public ConstraintDescriptor ConstraintOnRelationshipTarget {
         get { return _constraintOnRelationshipTarget; }
         set { _constraintOnRelationshipTarget = value; }
      }
   }
}
