namespace EvteTo.VimServices.Search
{
   /// <summary>
   /// A property to return with the results, and the id of the entity that provides it.
   /// </summary>
   internal class ReturnPropertySpecImpl
      : ReturnPropertySpecInternal
   {
      private string _providerId;
      private PropertyDescriptorInternal _propertyDescriptor;

      public string ProviderId
      {
         get { return _providerId; }
         set { _providerId = value; }
      }

      public PropertyDescriptorInternal PropertyDescriptor
      {
         get { return _propertyDescriptor; }
         set { _propertyDescriptor = value; }
      }
   }
}
