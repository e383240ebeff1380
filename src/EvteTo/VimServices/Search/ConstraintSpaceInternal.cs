using Service = VmomiSupport.Service;
using ManagedObjectReference = QuabeVia.ManagedObjectReference;
using System;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by constraint space.
   /// </summary>
   internal interface ConstraintSpaceInternal : ConstraintSpace
   {
      /// <summary>
      /// SearchSDK instance that this constraint space instance belongs to.
      /// </summary>
      SearchServiceInternal Owner { get; set; }


      /// <summary>
      /// Constraint source, used to retrieve metadata for constraint space
      /// </summary>
      ConstraintSource Source { get; set; }


      /// <summary>
      /// Returns a collection of property descriptors for a certain pair of target and property types.
      /// </summary>
      ReadOnlyList<PropertyDescriptorInternal> PropertyDescriptors(
         Type searchTarget, 
         Type propertyType
         );


      /// <summary>
      /// Gets text-search properties for a specified target type.
      /// </summary>
      ReadOnlyList<PropertyDescriptorInternal> TextSearchProperties(Type searchTarget);


      /// <summary>
      /// Returns all property relationship descriptors.
      /// </summary>
      ReadOnlyList<TypeRelationDescriptor> RelationshipsFor(Type relationshipSource);

      /// <summary>
      /// Retrieves relationship descriptor for a specified property.
      /// </summary>
      TypeRelationDescriptorInternal RelationshipDescriptorFor(PropertyDescriptor prop);


      /// <summary>
      /// Looks up a relation descriptor by its unique Id, as used for relationship and inverse
      /// relationship ids.
      /// </summary>
      TypeRelationDescriptorInternal RelationshipDescriptorById(string id);


      /// <summary>
      /// Resolves a property descriptor from a property path.
      /// </summary>
      PropertyDescriptorInternal PropertyDescriptorFor(PropertyPath propPath);


      /// <summary>
      /// Resolves a property descriptor from its provider type and property name.
      /// </summary>
      PropertyDescriptorInternal PropertyDescriptorFor(Type providerType, string propName);


      /// <summary>
      /// Maps a type alias, as defined by TypeDescriptorInternal.Alias, back to its type.
      /// </summary>
      Type TypeByAlias(string alias);


      /// <summary>
      /// Returns the type descriptor for the given type.
      /// </summary>
      TypeDescriptorInternal DescriptorFor(Type type);


      /// <summary>
      /// Returns the relation descriptor linking a source type to a target type.
      /// </summary>
      TypeRelationDescriptorInternal RelationshipDescriptorFor(System.Type source, System.Type target);


      /// <summary>
      /// Looks up a query function by its name.
      /// </summary>
      XQueryFunction XQueryFunctionBy(string name);
   }
}
