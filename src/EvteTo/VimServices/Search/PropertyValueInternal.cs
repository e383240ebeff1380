using System;

namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// Internal interface implemented by result object property.
   /// </summary>
   internal interface PropertyValueInternal
      : PropertyValue
   {
      /// <summary>
      /// Object that the associated virtual property value has been obtained from.
      /// </summary>
      object      Provider {get;set;}


      /// <summary>
      /// Descriptor of the property.
      /// </summary>
      PropertyDescriptor Descriptor {get;set;}


      /// <summary>
      /// Value of the property.
      /// </summary>
      object      Value {get;set;}
   }
}
