/*
 * Turns a property's type string into a concrete static, user-editable vApp property object, and
 * turns such objects back into PropertyInfo. CreateStaticUiProperty picks a builder by the type's
 * prefix. Each builder parses any range, choice list or network name out of the type, throws
 * InvalidType when the syntax is wrong, and then calls a subclass constructor. Every such
 * constructor passes through the protected constructor here, which rejects a null default and
 * trims it. The subclasses then check the default with ValidateDefaultValue once their own fields
 * are set. ToProperty builds on the base conversion and adds the default value and the
 * user-configurable flag.
 */
namespace VpxClient.Voe.EditVApp
{
   using System;
   using System.Text;
   using System.Collections.Generic;
   using Vmomi.VApp;
   using VpxClient.Common.Localization;

   /// <summary>
   /// Base class for static, user editable UI properties
   /// </summary>
   public abstract class StaticUiProperty : UiProperty
   {
      /// <summary>
      /// Localized display names for each kind of property, read once when the class is first used;
      /// GetUiType overrides return one of these, as the string-choice class does.
      /// </summary>
      public static readonly String UI_NAME_UiPropertyString = Resource.GetString("vpxClient.StaticProperty.String");
      public static readonly String UI_NAME_UiPropertyStringChoice = Resource.GetString("vpxClient.StaticProperty.StringChoice");
      public static readonly String UI_NAME_UiPropertyInt = Resource.GetString("vpxClient.StaticProperty.Integer");
      public static readonly String UI_NAME_UiPropertyReal = Resource.GetString("vpxClient.StaticProperty.Real");
      public static readonly String UI_NAME_UiPropertyBoolean = Resource.GetString("vpxClient.StaticProperty.Boolean");
      public static readonly String UI_NAME_UiPropertyIp = Resource.GetString("vpxClient.StaticProperty.IPAddress");
      public static readonly String UI_NAME_UiPropertyIpNetwork = Resource.GetString("vpxClient.StaticProperty.ServiceIPAddress");
      public static readonly String UI_NAME_UiPropertyPassword = Resource.GetString("vpxClient.StaticProperty.Password");

      /// <summary>
      /// The setter trims surrounding whitespace and keeps null as null, while the constructor
      /// throws on a null default; setting a value here does not run ValidateDefaultValue again.
      /// </summary>
      public String DefaultValue
      {
         get { return mDefaultValue; }
         set 
         {
            if (value == null)
            {
               mDefaultValue = null;
            }
            else
            {
               mDefaultValue = value.Trim();
            }
         }
      }

      public bool UserConfigurable
      {
         get { return mUserConfigurable; }
         set { mUserConfigurable = value; }
      }


      protected String mDefaultValue;
      protected bool mUserConfigurable;


      /// <summary>
      /// GetVcType gives the type text that subclasses write back into PropertyInfo.Type, for
      /// example the rebuilt string[...] form of a choice list, while GetUiType gives the localized
      /// name shown to the user.
      /// </summary>
      public abstract string GetVcType();
      public abstract string GetUiType();

      /// <summary>
      /// Starts from the base class's PropertyInfo and overwrites only the default value and the
      /// user-configurable flag; UiPropertyBasic and UiPropertyStringChoice call this and then set
      /// Type.
      /// </summary>
      public override Vmomi.VApp.PropertyInfo ToProperty()
      {
         Vmomi.VApp.PropertyInfo p = base.ToProperty();
         p.DefaultValue = mDefaultValue;
         p.UserConfigurable = UserConfigurable;
         return p;
      }

      /// <summary>
      /// Dispatches on the type prefix in a fixed order: plain or ranged string, string[ choice
      /// list, plain or ranged password, int, real, boolean, ip, and ip: with a network name.
      /// Matching is exact and case-sensitive, so "String" or "int (1..2)" with a space falls
      /// through to InvalidType. The type must not be null, since the first StartsWith call would
      /// throw on it. networkNames is only used in the ip: case.
      /// </summary>
      public static StaticUiProperty CreateStaticUiProperty(
         int key, 
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable,
         List<String> networkNames)
      {
         // The exact "string" test comes first so the bare type never reaches the range parser;
         // "string[" does not match "string(" and falls to the next branch.
         if (type == "string" || type.StartsWith("string("))
         {
            return CreateUiPropertyString(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable);
         }
         else if (type.StartsWith("string["))
         {
            return CreateUiPropertyStringChoice(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable);
         }
         else if (type == "password" || type.StartsWith("password("))
         {
            return CreateUiPropertyPassword(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable);
         }
         else if (type == "int" || type.StartsWith("int("))
         {
            return CreateUiPropertyInt(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable);
         }
         else if (type == "real" || type.StartsWith("real("))
         {
            return CreateUiPropertyReal(key, classId, id, instanceId, category, label,
                  description, type, defaultValue, value, userConfigurable);
         }
         else if (type == "boolean")
         {
            return CreateUiPropertyBoolean(key, classId, id, instanceId, category, label,
                  description, type, defaultValue, value, userConfigurable);
         }
         else if (type == "ip")
         {
            // Plain "ip" has no parameters to parse, so the constructor is called directly.
            return new UiPropertyIp(key, classId, id, instanceId, category, label,
                  description, type, defaultValue, value, userConfigurable);
         }
         else if (type.StartsWith("ip:"))
         {
            return CreateUiPropertyIpNetwork(key, classId, id, instanceId, category, label,
                  description, type, defaultValue, value, userConfigurable, networkNames);
         }
         // Reached for any type not matched above, including the empty string.
         throw new InvalidType();
      }

      /// <summary>
      /// Accepts "string" or "string(min..max)", where either bound but not both may be left out; a
      /// missing minimum becomes 0 and a missing maximum MAX_STRING_LENGTH. Example: "string(..20)"
      /// gives the range text "..20", min 0 and max 20.
      /// </summary>
      private static StaticUiProperty CreateUiPropertyString(
         int key,
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable)
      {
         if (type == "string")
         {
            return new UiPropertyString(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable,
               0, UiPropertyBasic.MAX_STRING_LENGTH);
         }
         if (!type.StartsWith("string(") || !type.EndsWith(")"))
         {
            throw new InvalidType();
         }
         // Drops the leading "string(" (7 characters) and the closing parenthesis: "string(1..10)"
         // has length 13, so Substring(7, 5) yields "1..10".
         String rangeString = type.Substring(7, type.Length - 7 - 1);
         // Only the first ".." splits the bounds, so "1..2..3" leaves "2..3" as the maximum text,
         // which TryParse then rejects.
         int idx = rangeString.IndexOf("..");
         if (idx == -1)
         {
            throw new InvalidType();
         }
         String lengthMinString = rangeString.Substring(0, idx).Trim();
         String lengthMaxString = rangeString.Substring(idx + 2).Trim();
         // Both bounds empty, as in "string(..)", is treated as a malformed type rather than as
         // the full range.
         if (lengthMinString.Length == 0 && lengthMaxString.Length == 0)
         {
            throw new InvalidType();
         }
         int lengthMin = 0;
         if (lengthMinString.Length > 0)
         {
            // int.TryParse rejects non-numbers and values outside int; a negative bound parses
            // here and is rejected later by the range check in the UiPropertyBasic constructor.
            if (!int.TryParse(lengthMinString, out lengthMin))
            {
               throw new InvalidType();
            }
         }
         int lengthMax = UiPropertyBasic.MAX_STRING_LENGTH;
         if (lengthMaxString.Length > 0)
         {
            if (!int.TryParse(lengthMaxString, out lengthMax))
            {
               throw new InvalidType();
            }
         }
         // The bounds are only parsed here; the UiPropertyBasic constructor checks that 0 <= min
         // <= max <= MAX_STRING_LENGTH and that the default value's length fits that range.
         return new UiPropertyString(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable, 
               lengthMin, lengthMax);
      }

      /// <summary>
      /// Same grammar as CreateUiPropertyString but with the "password(" prefix, so 9 characters
      /// are skipped: "password(8..)" gives min 8 and max MAX_STRING_LENGTH.
      /// </summary>
      private static StaticUiProperty CreateUiPropertyPassword(
            int key,
            String classId,
            String id,
            String instanceId,
            String category,
            String label,
            String description,
            String type,
            String defaultValue,
            String value,
            bool userConfigurable)
      {
         if (type == "password")
         {
            return new UiPropertyPassword(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable,
               0, UiPropertyBasic.MAX_STRING_LENGTH);
         }
         if (!type.StartsWith("password(") || !type.EndsWith(")"))
         {
            throw new InvalidType();
         }
         String rangeString = type.Substring(9, type.Length - 9 - 1);
         int idx = rangeString.IndexOf("..");
         if (idx == -1)
         {
            throw new InvalidType();
         }
         String lengthMinString = rangeString.Substring(0, idx).Trim();
         String lengthMaxString = rangeString.Substring(idx + 2).Trim();
         if (lengthMinString.Length == 0 && lengthMaxString.Length == 0)
         {
            throw new InvalidType();
         }
         int lengthMin = 0;
         if (lengthMinString.Length > 0)
         {
            if (!int.TryParse(lengthMinString, out lengthMin))
            {
               throw new InvalidType();
            }
         }
         int lengthMax = UiPropertyBasic.MAX_STRING_LENGTH;
         if (lengthMaxString.Length > 0)
         {
            if (!int.TryParse(lengthMaxString, out lengthMax))
            {
               throw new InvalidType();
            }
         }
         return new UiPropertyPassword(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable,
               lengthMin, lengthMax);
      }

      /// <summary>
      /// The choice list is parsed from the type itself, and a non-empty default must be one of the
      /// parsed choices, compared exactly. Example: "string["a", "b"]" with default "c" throws
      /// InvalidDefaultValue, while an empty default is accepted.
      /// </summary>
      private static UiPropertyStringChoice CreateUiPropertyStringChoice(
         int key,
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable)
      {
         List<String> choices;
         if (!UiPropertyStringChoice.ParseStringChoice(type, out choices))
         {
            throw new InvalidType();
         }
         if (!String.IsNullOrEmpty(defaultValue))
         {
            if (!choices.Contains(defaultValue))
            {
               throw new InvalidDefaultValue();
            }
         }
         // The constructor checks the default again, after the base constructor has trimmed it.
         UiPropertyStringChoice p = new UiPropertyStringChoice(
            key, classId, id, instanceId, category, label, description, type,
            defaultValue, value, userConfigurable, choices);
         return p;
      }

      /// <summary>
      /// Bare "int" passes the full int range as text. "int(min..max)" passes the trimmed bound
      /// texts unparsed, so empty bounds such as in "int(..5)" reach the constructor as empty
      /// strings and are not checked here.
      /// </summary>
      private static UiPropertyInt CreateUiPropertyInt(
         int key,
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable)
      {
         if (type == "int")
         {
            return new UiPropertyInt(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable,
               int.MinValue.ToString(), int.MaxValue.ToString());
         }

         if (!type.StartsWith("int(") || !type.EndsWith(")"))
         {
            throw new InvalidType();
         }
         // "int(" is 4 characters: "int(-5..5)" gives "-5..5", a minimum text of "-5" and a
         // maximum text of "5".
         String rangeString = type.Substring(4, type.Length - 4 - 1);
         int idx = rangeString.IndexOf("..");
         if (idx == -1)
         {
            throw new InvalidType();
         }
         String valueMinString = rangeString.Substring(0, idx).Trim();
         String valueMaxString = rangeString.Substring(idx + 2).Trim();
         return new UiPropertyInt(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable, valueMinString, valueMaxString);
      }

      /// <summary>
      /// Same parsing as the int case with a 5-character "real(" prefix; bare "real" uses the
      /// constructor without bounds.
      /// </summary>
      private static UiPropertyReal CreateUiPropertyReal(
         int key,
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable)
      {
         if (type == "real")
         {
            return new UiPropertyReal(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable);
         }
         if (!type.StartsWith("real(") || !type.EndsWith(")"))
         {
            throw new InvalidType();
         }
         String rangeString = type.Substring(5, type.Length - 5 - 1);
         int idx = rangeString.IndexOf("..");
         if (idx == -1)
         {
            throw new InvalidType();
         }
         String valueMinString = rangeString.Substring(0, idx).Trim();
         String valueMaxString = rangeString.Substring(idx + 2).Trim();
         return new UiPropertyReal(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable, 
               valueMinString, valueMaxString);
      }

      /// <summary>
      /// Boolean takes no parameters, and the type string is not passed on.
      /// </summary>
      private static UiPropertyBoolean CreateUiPropertyBoolean(
         int key,
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable)
      {
         return new UiPropertyBoolean(
            key, classId, id, instanceId, category, label,
               description, defaultValue, value, userConfigurable);

      }

      /// <summary>
      /// Builds a plain ip property the same way the dispatcher's "ip" branch does.
      /// </summary>
      private static UiPropertyIp CreateUiPropertyIp(
         int key,
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable)
      {
         return new UiPropertyIp(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable);
      }

      /// <summary>
      /// The network name is everything after "ip:", trimmed: "ip: VM Network" gives "VM Network".
      /// An empty name throws InvalidType. When networkNames is given, the name must be in it,
      /// compared exactly; with null, the name is accepted unchecked.
      /// </summary>
      private static UiPropertyIpNetwork CreateUiPropertyIpNetwork(
         int key,
         String classId,
         String id,
         String instanceId,
         String category,
         String label,
         String description,
         String type,
         String defaultValue,
         String value,
         bool userConfigurable,
         List<String> networkNames)
      {
         if (!type.StartsWith("ip:"))
         {
            throw new InvalidType();
         }
         String network = type.Substring(3, type.Length - 3).Trim();
         if (network.Length == 0)
         {
            throw new InvalidType();
         }
         if (networkNames != null)
         {
            if (!networkNames.Contains(network))
            {
               throw new InvalidType();
            }
         }
         return new UiPropertyIpNetwork(key, classId, id, instanceId, category, label,
               description, type, defaultValue, value, userConfigurable, network);
      }

      #region Constructor
      /// <summary>
      /// Passes the common fields to UiProperty, then requires a non-null default and stores it
      /// trimmed. It does not call ValidateDefaultValue, because subclass fields such as lengths or
      /// choices are not yet set while this runs; each subclass calls it at the end of its own
      /// constructor.
      /// </summary>
      protected StaticUiProperty(
         int key, 
         String classId, 
         String id, 
         String instanceId,
         String category,
         String label, 
         String description, 
         String type,
         String defaultValue, 
         String value,
         bool userConfigurable)
         :
         base(key, classId, id, instanceId, category, label, description, type, value)
      {
         if (defaultValue == null)
         {
            // A null default throws InvalidExpression, unlike the DefaultValue setter, which
            // stores null.
            throw new InvalidExpression();
         }
         mDefaultValue = defaultValue.Trim();

         mUserConfigurable = userConfigurable;
      }
      /// <summary>
      /// Returns whether the current trimmed default fits the subclass's own limits; both overrides
      /// shown accept an empty default.
      /// </summary>
      protected abstract bool ValidateDefaultValue();
      #endregion
   }
}
