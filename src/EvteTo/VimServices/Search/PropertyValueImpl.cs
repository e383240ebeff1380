/*
 * A plain holder for one property value of a search result, with the provider it came from and its
 * descriptor. Values can be set all at once through the constructor or one at a time through the
 * properties, with no checks.
 */
namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// The value of a result's property and the object it came from.
   /// </summary>
   internal class PropertyValueImpl
      : PropertyValueInternal
   {
      private object _provider;
      private PropertyDescriptor _descriptor;
      private object _value;

      /// <summary>
      /// Leaves the provider, the descriptor and the value null until they are set.
      /// </summary>
      public PropertyValueImpl()
      {
      }

      public PropertyValueImpl(object provider, PropertyDescriptor descriptor, object value)
      {
         _provider = provider;
         _descriptor = descriptor;
         _value = value;
      }

      public object Provider
      {
         get { return _provider; }
         set { _provider = value; }
      }

      public PropertyDescriptor Descriptor
      {
         get { return _descriptor; }
         set { _descriptor = value; }
      }

      public object Value
      {
         get { return _value; }
         set { _value = value; }
      }
   }
}
