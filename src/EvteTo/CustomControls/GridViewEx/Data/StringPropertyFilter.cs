using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace EvteTo.CustomControls.GridViewEx.Data
{
   /// <summary>
   /// Lets through the objects one of whose named properties contains Text (ignoring case);
   /// with no text every object passes.
   /// </summary>
   public class StringPropertyFilter
   {
      private readonly List<string> mProperties = new List<string>();

      public StringPropertyFilter()
      {
         Text = string.Empty;
      }

      public string Text { get; set; }

      /// <summary>
      /// The properties looked in.
      /// </summary>
      public IList<string> Properties
      {
         get { return mProperties; }
      }

      public bool Matches(object item)
      {
         if (string.IsNullOrEmpty(Text))
         {
            return true;
         }
         PropertyDescriptorCollection descriptors = TypeDescriptor.GetProperties(item);
         foreach (string name in mProperties)
         {
            PropertyDescriptor descriptor = descriptors.Find(name, true);
            object value = descriptor != null ? descriptor.GetValue(item) : null;
            if (value != null && value.ToString().IndexOf(Text, StringComparison.CurrentCultureIgnoreCase) >= 0)
            {
               return true;
            }
         }
         return false;
      }
   }
}
