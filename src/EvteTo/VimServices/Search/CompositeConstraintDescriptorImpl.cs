/*
 * Combines several nested constraint descriptors under one conjoiner and presents their merged
 * default return properties and query joins. Both merged properties are rebuilt on each read from
 * NestedDescriptors, so changes to the nested list show up on the next read. Nested entries that
 * do not implement ConstraintDescriptorInternal are skipped. The explicit
 * CompositeConstraintDescriptor members forward to the base class's title and help text and to the
 * local nested list and conjoiner.
 */
using System;
using System.Collections.Generic;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search {
   internal class CompositeConstraintDescriptorImpl :
      ConstraintDescriptorImpl,
      CompositeConstraintDescriptorInternal {
      private IList<ConstraintDescriptor> _nestedDescriptors;
      private ConstraintConjoiner _conjoiner;

      /// <summary>
      /// Concatenates each nested descriptor's default return properties in nested order, keeping
      /// duplicates, and wraps the result in a new immutable list on every read; the value stored
      /// by the base class is not consulted.
      /// </summary>
      public override ReadOnlyList<ReturnPropertySpecInternal> DefaultReturnProperties {
         get {
            var defaultProperies = new List<ReturnPropertySpecInternal>();
            // Reads NestedDescriptors, which creates an empty list when none has been set.
            foreach (ConstraintDescriptor nested in NestedDescriptors) {
               var nestedDescriptor = nested as ConstraintDescriptorInternal;
               if (nestedDescriptor != null) {
                  defaultProperies.AddRange(nestedDescriptor.DefaultReturnProperties);
               }
            }
            return new ImmutableList<ReturnPropertySpecInternal>(defaultProperies);
         }
      }

      /// <summary>
      /// Merges nested query joins, keeping only the first join seen for each EntityType in nested
      /// order; e.g. nested A with joins for types X and Y and nested B with joins for Y and Z
      /// yield X and Y from A, then Z from B.
      /// </summary>
      public override ReadOnlyList<QueryJoin> QueryJoins {
         get {
            List<QueryJoin> queryJoins = new List<QueryJoin>();
            Set<Type> entityTypes = new Set<Type>();
            foreach (ConstraintDescriptor nested in NestedDescriptors) {
               var nestedDescriptor = nested as ConstraintDescriptorInternal;
               if (nestedDescriptor == null) {
                  continue;
               }
               ReadOnlyList<QueryJoin> queryJoins2 = nestedDescriptor.QueryJoins;
               // The base QueryJoins returns null when nothing was set, so null is skipped rather
               // than iterated.
               if (queryJoins2 != null) {
                  foreach (QueryJoin queryJoin2 in queryJoins2) {
                     if (!entityTypes.Contains(queryJoin2.EntityType)) {
                        queryJoins.Add(queryJoin2);
                        entityTypes.Add(queryJoin2.EntityType);
                     }
                  }
               }
            }
            return new ImmutableList<QueryJoin>(queryJoins);
         }
      }

      #region CompositeConstraintDescriptor Members

      string CompositeConstraintDescriptor.PropertyTitle {
         get { return PropertyTitle; }
         set { PropertyTitle = value; }
      }

      string CompositeConstraintDescriptor.HelpText {
         get { return HelpText; }
         set { HelpText = value; }
      }

      /// <summary>
      /// Exposes the live list, so callers add nested descriptors by mutating what this returns.
      /// </summary>
      IList<ConstraintDescriptor> CompositeConstraintDescriptor.NestedDescriptors {
         get { return NestedDescriptors; }
      }

      /// <summary>
      /// Read-only through the interface; the conjoiner can only be set through the public
      /// property.
      /// </summary>
      ConstraintConjoiner CompositeConstraintDescriptor.Conjoiner { get { return Conjoiner; } }

      /// <summary>
      /// Created lazily so callers can add to it without setting it first; assigning null makes the
      /// next read create a fresh empty list.
      /// </summary>
      public IList<ConstraintDescriptor> NestedDescriptors {
         get {
            if (_nestedDescriptors == null) {
               _nestedDescriptors = new List<ConstraintDescriptor>();
            }
            return _nestedDescriptors;
         }
         set { _nestedDescriptors = value; }
      }

      public ConstraintConjoiner Conjoiner {
         get { return _conjoiner; }
         set { _conjoiner = value; }
      }

      #endregion
   }
}
