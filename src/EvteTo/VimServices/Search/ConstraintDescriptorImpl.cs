/*
 * Holds the descriptive data for one search constraint: its owning search service, target type,
 * name, title, help text, token format, default return properties, query joins and equivalent
 * constraints. The public properties are plain settable storage, and the explicit
 * ConstraintDescriptor members expose read-only views of them. DefaultReturnProperties and
 * QueryJoins are virtual, and CompositeConstraintDescriptorImpl overrides both to compute them
 * from its nested descriptors.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Search {
   internal class ConstraintDescriptorImpl : ConstraintDescriptorInternal {
      /// <summary>
      /// Shared zero-length array returned whenever there are no equivalent constraints, so callers
      /// get an empty array rather than null.
      /// </summary>
      static private ConstraintDescriptor[] EmptyReadonlyConstraintDescriptorList =
         new ConstraintDescriptor[0];

      private SearchServiceInternal _owner;
      private Type _searchTarget;
      /// <summary>
      /// Backs the Name property.
      /// </summary>
      private string _propertyName;
      private string _propertyTitle;
      private string _helpText;
      private ReadOnlyList<ConstraintTokenDescriptor> _specificationFormat;
      private ReadOnlyList<ReturnPropertySpecInternal> _defaultReturnProperties;
      private ReadOnlyList<QueryJoin> _queryJoins;
      private List<ConstraintDescriptorInternal> _equivalentConstraints;

      Type ConstraintDescriptor.SearchTarget => SearchTarget;
      string ConstraintDescriptor.Name => Name;
      string ConstraintDescriptor.PropertyTitle => PropertyTitle;
      string ConstraintDescriptor.HelpText => HelpText;
      ReadOnlyList<ConstraintTokenDescriptor> ConstraintDescriptor.SpecificationFormat => SpecificationFormat;

      /// <summary>
      /// Returns a new array copy on each read, so callers cannot change the stored list through
      /// it. An empty list is dropped back to null here, which makes the public
      /// EquivalentConstraints getter allocate a new list on its next read.
      /// </summary>
      [Optional]
      ConstraintDescriptor[] ConstraintDescriptor.EquivalentConstraints {
         get {
            if (_equivalentConstraints == null || _equivalentConstraints.Count == 0) {
               _equivalentConstraints = null;
               return EmptyReadonlyConstraintDescriptorList;
            }
            return _equivalentConstraints.ToArray();
         }
      }

      public SearchServiceInternal Owner {
         get { return _owner; }
         set { _owner = value; }
      }

      public Type SearchTarget {
         get { return _searchTarget; }
         set { _searchTarget = value; }
      }

      public string Name {
         get { return _propertyName; }
         set { _propertyName = value; }
      }

      public string PropertyTitle {
         get { return _propertyTitle; }
         set { _propertyTitle = value; }
      }

      public string HelpText {
         get { return _helpText; }
         set { _helpText = value; }
      }

      public ReadOnlyList<ConstraintTokenDescriptor> SpecificationFormat {
         get { return _specificationFormat; }
         set { _specificationFormat = value; }
      }

      /// <summary>
      /// Never returns null: an empty immutable list is created and stored on first read when none
      /// was set.
      /// </summary>
      public virtual ReadOnlyList<ReturnPropertySpecInternal> DefaultReturnProperties {
         get {
            if (_defaultReturnProperties == null) {
               _defaultReturnProperties =
                     new ImmutableList<ReturnPropertySpecInternal>(new List<ReturnPropertySpecInternal>());
            }
            return _defaultReturnProperties;
         }
         set { _defaultReturnProperties = value; }
      }

      /// <summary>
      /// Unlike DefaultReturnProperties, this returns null when nothing was set.
      /// </summary>
      public virtual ReadOnlyList<QueryJoin> QueryJoins {
         get { return _queryJoins; }
         set { _queryJoins = value; }
      }

      /// <summary>
      /// Created lazily with capacity one and returned as the live list, so equivalent constraints
      /// are added by mutating the result.
      /// </summary>
      public List<ConstraintDescriptorInternal> EquivalentConstraints {
         get {
            if (_equivalentConstraints == null) {
               _equivalentConstraints = new List<ConstraintDescriptorInternal>(1);
            }
            return _equivalentConstraints;
         }
      }

      /// <summary>
      /// Uses the help text as display text when it is non-empty, otherwise falls back to the
      /// default type name.
      /// </summary>
      override public string ToString() {
         if (!String.IsNullOrEmpty(_helpText)) {
            return _helpText;
         }
         return base.ToString();
      }
   }
}
