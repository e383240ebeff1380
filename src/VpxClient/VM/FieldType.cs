/*
 * Holds localized category labels for custom fields, read from resources when the class is first
 * used, and a pairing of a custom field definition with its string value. FieldName lets callers
 * read a name without first checking the definition.
 */
using System;

using VpxClient.Common.Localization;

namespace VpxClient.VM
{
   public class FieldType
   {
      public FieldType() { }

      public static string VIRTUAL_MACHINE = Resource.GetString("FieldType.VirtualMachine");
      public static string HOST = Resource.GetString("FieldType.Host");
      public static string GLOBAL = Resource.GetString("FieldType.Global");
   }

   public class FieldInfo
   {
      private Vmomi.CustomFieldsManager.FieldDef mFieldDef;
      private String mValue;

      public Vmomi.CustomFieldsManager.FieldDef FieldDef
      {
         get { return mFieldDef; }
         set { mFieldDef = value; }
      }

      public String Value
      {
         get { return mValue; }
         set { mValue = value; }
      }

      public string FieldName
      {
         get 
         {
            // An unset definition yields an empty name instead of a null dereference.
            if ( mFieldDef != null )
            {
               return mFieldDef.Name;
            }
            else
            {
               return String.Empty;
            }
         } 
      }

      public FieldInfo() {}
   }
}
