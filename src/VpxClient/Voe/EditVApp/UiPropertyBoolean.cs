/*
 * Models a boolean vApp property. Its constructor checks the default value after the base has
 * stored it, and rewrites any accepted default to "True" or "False"; a default that does not parse
 * raises InvalidDefaultValue. The type it reports is always the fixed text "boolean".
 */
using System;

namespace VpxClient.Voe.EditVApp {
    public class UiPropertyBoolean : StaticUiProperty
   {
      public UiPropertyBoolean(int key, string classId, string id, string instanceId, string category,
                               string label, string description,
                               string defaultValue, string value, bool userConfigurable)
         : base(key, classId, id, instanceId, category, label, description, "boolean", defaultValue, value, userConfigurable)
      {
         // Runs after the base constructor has stored the default, and may rewrite mDefaultValue.
         if (!ValidateDefaultValue())
         {
            throw new InvalidDefaultValue();
         }
      }

      #region Public Methods

      public override Vmomi.VApp.PropertyInfo ToProperty()
      {
         Vmomi.VApp.PropertyInfo prop = base.ToProperty();
         prop.Type = GetVcType();
         return prop;
      }

      public override string ToString()
      {
         return GetVcType();
      }

      #endregion

      public override string GetVcType()
      {
         return "boolean";
      }

      #region StaticProperty implementation

      public override string GetUiType()
      {
         return UI_NAME_UiPropertyBoolean;
      }

      #endregion

      public bool Validate(string valueString, out bool value)
      {
         VpxDebug.Assert(valueString != null);

         // Boolean.TryParse is case-insensitive; value is false when parsing fails.
         return Boolean.TryParse(valueString, out value);
      }

      protected override bool ValidateDefaultValue()
      {
         // An empty default means none is set, and it is accepted unchanged.
         if (mDefaultValue == String.Empty)
         {
            return true;
         }

         bool value;
         if (!Validate(mDefaultValue, out value))
         {
            return false;
         }
         // For example, a default of "TRUE" is stored as "True".
         mDefaultValue = value ? "True" : "False"; // use same capitalization
         return true;
      }
   }
}
