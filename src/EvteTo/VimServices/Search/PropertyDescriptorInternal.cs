using QuabeVia;
using QuabeVia.Utils;
using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by property descriptors.
   /// </summary>
   /// <remarks>
   /// A property descriptor is a descriptor for a virtual datasource property.
   /// </remarks>
   internal interface PropertyDescriptorInternal
      : PropertyDescriptor
   {
      /// <summary>
      /// ProviderId of the property.
      /// </summary>
      String        Name  {get;set;}


      /// <summary>
      /// Type of the objects that provide the property.
      /// </summary>
      Type          ProviderType {get;set;}


      /// <summary>
      /// User presentable title of a property.
      /// </summary>
      string        Title {get;set;}


      /// <summary>
      /// User representable title of a property in a format to construct complex user visible string representations.
      /// </summary>
      string        FullTitle {get;set;}


      /// <summary>
      /// Data type of ProviderId of the property.
      /// </summary>
      Type          ValueType {get;set;}


      /// <summary>
      /// InvocationPath to access ProviderId of the property from parent instance.
      /// </summary>
      [Optional]
      PropertyPath  PathSpec      {get;set;}


      /// <summary>
      /// Whether the property has multiple cardinality or not.
      /// </summary>
      bool          IsCardinalityMultiple {get;}


      /// <summary>
      /// Miscellaneous text attributes associate with the property.
      /// </summary>
      ReadOnlyMap<string, string> MiscAttributes {get;set;}
   }
}
