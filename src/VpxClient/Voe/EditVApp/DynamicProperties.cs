/*
 * Converts vApp property records into UI property objects and back again. UiProperty.Create
 * chooses the class from the type string. The type "expression" goes to DynamicUiProperty, which
 * parses default text of the form ${name} or ${macro:argument} into a macro kind and an argument;
 * every other type goes to StaticUiProperty. Parse failures raise InvalidExpression, FromProperty
 * turns any exception into a null result, and DisplayPropertyToUser then hides that property.
 * ToProperty writes the values back to a Vim record, and for dynamic properties ToExpression
 * rebuilds the expression text in the same ${...} form that the parser reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Vim = Vmomi.VApp;

namespace VpxClient.Voe.EditVApp
{
   /// <summary>
   /// Common base class for static and dynamic uiproperty.
   /// </summary>
   public abstract class UiProperty
   {
      /// <summary>
      /// A custom exception type for notifying the caller that the
      /// type of a property is not supported.
      /// </summary>
      [Serializable]
      public class InvalidType : System.Exception
      {
         public InvalidType() : base() { }

         public InvalidType(string message) : base(message) { }

         public InvalidType(string message,
                            System.Exception innerException) :
                            base(message, innerException) { }

         /// <summary>
         /// Deserialization constructor: serialization of a [Serializable] exception rebuilds it
         /// through this exact signature, so the parameter types must stay as they are.
         /// </summary>
         protected InvalidType(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) :
            base(info, context) { }
      }

      /// <summary>
      /// A custom exception type to indicate invalid default values
      /// </summary>
      [Serializable]
      public class InvalidDefaultValue : System.Exception
      {
         public InvalidDefaultValue() : base() { }

         public InvalidDefaultValue(string message) : base(message) { }

         public InvalidDefaultValue(string message,
                                    System.Exception innerException) :
                                    base(message, innerException) { }

         protected InvalidDefaultValue(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) :
            base(info, context) { }
      }

      /// <summary>
      /// A custom exception type to indicate invalid expression
      /// </summary>
      [Serializable]
      public class InvalidExpression : System.Exception
      {
         public InvalidExpression() : base() { }

         public InvalidExpression(string message) : base(message) { }

         public InvalidExpression(string message,
            System.Exception innerException)
            : base(message, innerException) { }

         protected InvalidExpression(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
      }


      #region Property Accessors

      /// <summary>
      /// Set only by the constructors and exposed without a setter, so the record key stays fixed
      /// for the life of the object.
      /// </summary>
      private int mKey;
      public int Key { get { return mKey; } }

      private string mValue;
      /// <summary>
      /// Current value text, copied unchanged between this object and the Vim record by the
      /// constructors and ToProperty.
      /// </summary>
      public string Value
      {
         set { mValue = value; }
         get { return mValue; }
      }

      private string mClassId;
      /// <summary>
      /// Get or set OVF key value.
      /// </summary>
      public string ClassId
      {
         set { mClassId = value; }
         get { return mClassId; }
      }

      private string mId;
      /// <summary>
      /// Get or set OVF type value. Provides "Type" id value.
      /// </summary>
      public string Id
      {
         set { mId = value; }
         get { return mId; }
      }

      private string mInstanceId;
      /// <summary>
      /// Get or set OVF instance value. Provides "Type" instance value.
      /// </summary>
      public string InstanceId
      {
         set { mInstanceId = value; }
         get { return mInstanceId; }
      }

      private string mCategory;
      /// <summary>
      /// Gets or sets the OVF category value for UI display.
      /// </summary>
      public string Category
      {
         set { mCategory = value; }
         get { return mCategory; }
      }

      private string mLabel;
      /// <summary>
      /// Gets or sets the display label for the property.
      /// </summary>
      public string Label
      {
         set { mLabel = value; }
         get { return mLabel; }
      }

      private string mDescription;
      /// <summary>
      /// Gets or sets the description for the property.
      /// </summary>
      public string Description
      {
         set { mDescription = value; }
         get { return mDescription; }
      }

      /// <summary>
      /// Set only at construction. DynamicUiProperty always passes "expression", the same string
      /// UiProperty.Create dispatches on.
      /// </summary>
      private string mType;
      public string Type { get { return mType; } }

      #endregion


      #region Public Instance Methods

      /// <summary>
      /// Get a Vim Property object initialized with the current values.
      /// </summary>
      public virtual Vim.PropertyInfo ToProperty()
      {
         // These eight fields are all that is copied here; the DynamicUiProperty override also
         // sets Type, DefaultValue and UserConfigurable. Label and Description go out as the
         // constructor normalized them, so a blank label comes back as the Id and line breaks come
         // back as CRLF.
         Vim.PropertyInfo p = new Vim.PropertyInfo();
         p.Key = this.Key;
         p.ClassId = this.ClassId;
         p.Id = this.Id;
         p.InstanceId = this.InstanceId;
         p.Category = this.Category;
         p.Label = this.Label;
         p.Description = this.Description;
         p.Value = this.Value;
         return p;
      }

      /// <summary>
      /// Builds the property from a Vim record with null name lists, so the name checks in
      /// DynamicUiProperty.Create are skipped. The flag is compared with true, so only a true flag
      /// makes the property user configurable. Any exception, such as InvalidExpression for a
      /// malformed default value, is caught and reported as null, so callers must check for null.
      /// </summary>
      public static UiProperty FromProperty(Vim.PropertyInfo p)
      {
         UiProperty prop;
         try
         {
            prop = Create(p.Key,
                          p.ClassId,
                          p.Id,
                          p.InstanceId,
                          p.Category,
                          p.Label,
                          p.Description,
                          p.Type,
                          p.DefaultValue,
                          p.Value,
                          p.UserConfigurable == true,
                          null,
                          null);
         }
         catch (Exception)
         {
            prop = null;
         }

         return prop;
      }

      /// <summary>
      /// Create a new UiProperty object. This supports creating both
      /// static and dynamic properties.
      /// </summary>
      public static UiProperty Create(int key,
                                      string classId,
                                      string id,
                                      string instanceId,
                                      string category,
                                      string label,
                                      string description,
                                      string type,
                                      string defaultValue,
                                      string value,
                                      bool userConfigurable,
                                      List<string> networkNames,
                                      List<string> propertyNames)
      {
         // The comparison is exact and case-sensitive: only "expression" yields a dynamic
         // property, and any other value, including null, goes to the static factory. The dynamic
         // branch reads its expression from defaultValue and ignores userConfigurable, because its
         // ToProperty always writes false.
         if (type == "expression")
         {
            return DynamicUiProperty.CreateDynamicUiProperty(key,
                                                             classId,
                                                             id,
                                                             instanceId,
                                                             category,
                                                             label,
                                                             description,
                                                             defaultValue,
                                                             value,
                                                             networkNames,
                                                             propertyNames);
         }
         else
         {
            return StaticUiProperty.CreateStaticUiProperty(key,
                                                           classId,
                                                           id,
                                                           instanceId,
                                                           category,
                                                           label,
                                                           description,
                                                           type,
                                                           defaultValue,
                                                           value,
                                                           userConfigurable,
                                                           networkNames);
         }
      }

      /// <summary>
      /// Joins the parts with dots and leaves out empty ones. ("vm", "ip", "1") gives "vm.ip.1",
      /// (null, "ip", "1") gives "ip.1" and ("vm", "ip", null) gives "vm.ip". When classId and
      /// instanceId are both null or empty, id is returned as it is, even if id is null.
      /// </summary>
      public static string GetFullyQualifiedId(
         string classId, string id, string instanceId)
      {
         if (string.IsNullOrEmpty(classId) && string.IsNullOrEmpty(instanceId))
         {
            return id;
         }

         StringBuilder sb = new StringBuilder();
         if (!string.IsNullOrEmpty(classId))
         {
            sb.Append(classId).Append('.');
         }
         sb.Append(id);
         if (!string.IsNullOrEmpty(instanceId))
         {
            sb.Append('.').Append(instanceId);
         }
         return sb.ToString();
      }

      /// <summary>
      /// The checks run in order and the first one that matches decides. A record that fails to
      /// parse is hidden, and so is any expression. A UiPropertyIpNetwork is shown only under the
      /// "fixedPolicy" allocation policy, whatever its UserConfigurable flag says. Anything else is
      /// shown unless that flag is false.
      /// </summary>
      public static bool DisplayPropertyToUser(Vim.PropertyInfo property,
                                               string ipAllocationPolicy)
      {
         UiProperty uiProperty = FromProperty(property);

         if (uiProperty == null)
         {
            return false;
         }

         if (uiProperty is DynamicUiProperty)
         {
            // We cannot support today the deploy time editing of Expressions
            // through the VI Client UI.
            return false;
         }

         if (uiProperty is UiPropertyIpNetwork)
         {
            // The comparison is exact, so any other policy string, or null, hides the property.
            return ipAllocationPolicy == "fixedPolicy";
         }

         // The flag is read from the Vim record passed in, not from the parsed object.
         if (property.UserConfigurable == false)
         {
            return false;
         }


         return true;
      }


      public string GetFullyQualifiedId()
      {
         return GetFullyQualifiedId(mClassId, mId, mInstanceId);
      }

      #endregion


      #region Construction

      /// <summary>
      /// Construct the base class for a UI property.
      /// </summary>
      protected UiProperty(int key,
                           string classId,
                           string id,
                           string instanceId,
                           string category,
                           string label,
                           string description,
                           string type,
                           string value)
      {
         mKey = key;
         mClassId = classId;
         mId = id;
         mInstanceId = instanceId;
         mCategory = category;
         // A null or empty label falls back to the id; for example, label "" with id "ip" gives
         // "ip".
         mLabel = (label == null || label == String.Empty) ? id : label;
         mDescription = description == null ? "" : description;
         // Collapsing CRLF to LF first and then expanding every LF keeps existing CRLF pairs from
         // doubling: "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
         mDescription = mDescription.Replace("\r\n", "\n").Replace("\n", "\r\n");
         mType = type;
         mValue = value;
      }

      /// <summary>
      /// Applies the same label fallback and line-break normalization, but reads the values,
      /// including Type, from a Vim record, which must not be null.
      /// </summary>
      protected UiProperty(Vim.PropertyInfo p)
      {
         mKey = p.Key;
         mClassId = p.ClassId;
         mId = p.Id;
         mInstanceId = p.InstanceId;
         mCategory = p.Category;
         mLabel = (p.Label == null || p.Label == String.Empty) ? p.Id : p.Label;
         mDescription = p.Description == null ? "" : p.Description;
         mDescription = mDescription.Replace("\r\n", "\n").Replace("\n", "\r\n");
         mType = p.Type;
         mValue = p.Value;
      }

      #endregion
   }


   /// <summary>
   /// A dynamic property class that is used for properties with
   /// a value of type expression. Such properties are dynamically
   /// calculated based on other static or dynamic UiProperty type
   /// properties and also network information objects.
   /// </summary>
   public class DynamicUiProperty : UiProperty
   {
      #region Supporting Types

      /// <summary>
      /// The type of macro being evaluted.
      /// </summary>
      public enum MacroType : int {
         /// <summary>
         /// Unknown is listed first, so it is the enum's default value. It is also what
         /// MacroTypeFromVcString and MacroTypeFromUiString return for text they do not recognize.
         /// </summary>
         Unknown,
         Property,
         Subnet,
         Netmask,
         Gateway,
         AutoIp,
         DomainName,
         SearchPath,
         HttpProxy,
         HostPrefix,
         Dns,
         NetworkName,
         VimIp
      }

      /// <summary>
      /// Argument type required by each of the macro types.
      /// </summary>
      public enum ArgumentType : int
      {
         /// <summary>
         /// Tells DynamicUiProperty.Create which list, if any, the argument is checked against:
         /// Property uses the property names, Network uses the network names, and None skips the
         /// check.
         /// </summary>
         Property, Network, None
      }

      #endregion


      #region Constants

      /// <summary>
      /// Macro String representations
      /// </summary>
      private const string MACRO_PROPERTY = "";
      /// <summary>
      /// These are the macro names written before the colon inside ${...}. MacroTypeFromVcString
      /// and MacroTypeToVcString map them to and from MacroType with case-sensitive matching, so
      /// "Subnet" is not recognized.
      /// </summary>
      private const string MACRO_SUBNET = "subnet";
      private const string MACRO_NETMASK = "netmask";
      private const string MACRO_GATEWAY = "gateway";
      private const string MACRO_AUTO_IP = "autoIp";
      private const string MACRO_DOMAIN_NAME = "domainName";
      private const string MACRO_HTTP_PROXY = "httpProxy";
      private const string MACRO_HOST_PREFIX = "hostPrefix";
      private const string MACRO_DNS = "dns";
      private const string MACRO_SEARCH_PATH = "searchPath";
      private const string MACRO_NETWORK_NAME = "net";
      private const string MACRO_VIM_IP = "vimIp";

      /// <summary>
      /// Macro UI representations
      /// </summary>
      public static readonly string UI_NAME_EXPR_PROPERTY =
         VpxClient.Common.Localization.Resource.GetString(
            "vpxClient.DynamicProperty.Property");

      /// <summary>
      /// Localized display names are looked up once, when the class is first used.
      /// MacroTypeFromUiString matches against them with exact string equality, so callers must
      /// pass text taken from these fields.
      /// </summary>
      public static readonly string UI_NAME_EXPR_SUBNET =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.Subnet");

      public static readonly string UI_NAME_EXPR_NETMASK =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.Netmask");

      public static readonly string UI_NAME_EXPR_GATEWAY =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.Gateway");

      public static readonly string UI_NAME_EXPR_AUTOIP =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.AutoIP");

      public static readonly string UI_NAME_EXPR_DOMAIN_NAME =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.DomainName");

      public static readonly string UI_NAME_EXPR_HTTP_PROXY =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.HTTPProxy");

      public static readonly string UI_NAME_EXPR_HOST_PREFIX =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.HostPrefix");

      public static readonly string UI_NAME_EXPR_DNS =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.DNS");

      public static readonly string UI_NAME_EXPR_SEARCH_PATH =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.SearchPath");

      public static readonly string UI_NAME_EXPR_NETWORK_NAME =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.NetworkName");

      public static readonly string UI_NAME_EXPR_VIM_IP =
         VpxClient.Common.Localization.Resource.GetString(
         "vpxClient.DynamicProperty.VimIP");

      #endregion


      #region Property Accessors

      /// <summary>
      /// Macro and ArgumentKind are set only by the constructor. Argument can be reassigned later,
      /// and ToProperty and ToString use whatever it then holds without checking it again.
      /// </summary>
      private MacroType mMacro;
      public MacroType Macro { get { return mMacro; } }

      private ArgumentType mArgumentKind;
      public ArgumentType ArgumentKind { get { return mArgumentKind; } }

      private string mArgument;
      public string Argument
      {
         set { mArgument = value; }
         get { return mArgument; }
      }

      #endregion


      #region Public Static Methods

      /// <summary>
      /// Parses the expression held in defaultValue; value is the current value and passes through
      /// unchanged. Malformed input throws InvalidExpression: null text, fewer than three
      /// characters after trimming, a missing "${" or "}", more than one colon, or an unrecognized
      /// macro name. For example, "  ${subnet:VM Network} " is trimmed, stripped to "subnet:VM
      /// Network" and split into "subnet" and "VM Network", which yields a Subnet macro with that
      /// argument.
      /// </summary>
      public static DynamicUiProperty CreateDynamicUiProperty(
         int key,
         string classId,
         string id,
         string instanceId,
         string category,
         string label,
         string description,
         string defaultValue,
         string value,
         List<string> networkNames,
         List<string> propertyNames)
      {
         if (defaultValue == null)
         {
            throw new InvalidExpression();
         }

         // Trim any leading and trailing whitespace
         string expression = defaultValue.Trim();

         // The minimum valid length for an expression is 3 characters - "${}"
         if (expression.Length < 3)
         {
            throw new InvalidExpression();
         }

         // An expression should start with "${".
         if (!expression.StartsWith("${"))
         {
            throw new InvalidExpression();
         }

         // An expression should end with "}"
         if (!expression.EndsWith("}"))
         {
            throw new InvalidExpression();
         }

         // Strip off the start and end characters "${" and "}"
         expression = expression.Substring(2, expression.Length - 3);

         // Split the expression in to its components - may be property name
         // or macro:property_name for a macro
         string[] tokens = expression.Split(":".ToCharArray());

         // The split is on every colon, so "${a:b:c}" gives three tokens and reaches the final
         // throw. A single token is always taken as a plain property reference and is not looked
         // up as a macro name.
         if (tokens.Length == 1)
         {
            // Reference to just another property
            string prop = tokens[0];

            return Create(key,
                          classId,
                          id,
                          instanceId,
                          category,
                          label,
                          description,
                          value,
                          MacroType.Property,
                          prop,
                          networkNames,
                          propertyNames);
         }
         else if (tokens.Length == 2)
         {
            // Expression of the form macro:argument
            string macroToken = tokens[0];
            string argument = tokens[1];

            // A token such as "Subnet" or "foo" maps to Unknown and is rejected here. Tokens are
            // not trimmed, so "${subnet : x}" yields "subnet " and is rejected as well.
            MacroType macroType = MacroTypeFromVcString(macroToken);
            if (macroType == MacroType.Unknown)
            {
               throw new InvalidExpression();
            }

            return Create(key,
                          classId,
                          id,
                          instanceId,
                          category,
                          label,
                          description,
                          value,
                          macroType,
                          argument,
                          networkNames,
                          propertyNames);
         }
         else
         {
            throw new InvalidExpression();
         }
      }

      #endregion


      #region Public Instance Methods

      /// <summary>
      /// Create a Vim property
      /// </summary>
      public override Vim.PropertyInfo ToProperty()
      {
         // Unlike the base version, this also sets Type to "expression", so FromProperty routes
         // the result back to DynamicUiProperty. It also rebuilds DefaultValue from Macro and
         // Argument and always marks the property as not user configurable.
         Vim.PropertyInfo p = new Vim.PropertyInfo();
         p.Key = this.Key;
         p.ClassId = this.ClassId;
         p.Id = this.Id;
         p.InstanceId = this.InstanceId;
         p.Category = this.Category;
         p.Label = this.Label;
         p.Description = this.Description;
         p.Value = this.Value;
         p.DefaultValue = ToExpression(this.Macro, this.Argument);
         p.Type = "expression";
         p.UserConfigurable = false;
         return p;
      }

      /// <summary>
      /// Get the UI/VC expression string repsentation of this property.
      /// </summary>
      public override string ToString()
      {
         // Returns the same text that ToProperty writes as DefaultValue.
         return ToExpression(this.Macro, this.Argument);
      }

      #endregion


      #region Public Static Methods

      /// <summary>
      /// VimIp takes no argument to check. Unknown and any other value also give None, so
      /// DynamicUiProperty.Create skips validation for them.
      /// </summary>
      public static ArgumentType ArgumentTypeByMacroType(MacroType macroType)
      {
         switch (macroType)
         {
            case MacroType.Property:
               return ArgumentType.Property;

            case MacroType.Subnet:
            case MacroType.Netmask:
            case MacroType.Gateway:
            case MacroType.AutoIp:
            case MacroType.DomainName:
            case MacroType.SearchPath:
            case MacroType.HttpProxy:
            case MacroType.HostPrefix:
            case MacroType.Dns:
            case MacroType.NetworkName:
               return ArgumentType.Network;

            case MacroType.VimIp:
               return ArgumentType.None;

            default:
               return ArgumentType.None;
         }
      }

      /// <summary>
      /// Inverse of MacroTypeToUiString. Text that matches none of the localized names trips
      /// VpxDebug.Assert and returns Unknown instead of throwing.
      /// </summary>
      public static MacroType MacroTypeFromUiString(string macro)
      {
         if (macro == UI_NAME_EXPR_PROPERTY)
         {
            return MacroType.Property;
         }
         else if (macro == UI_NAME_EXPR_SUBNET)
         {
            return MacroType.Subnet;
         }
         else if (macro == UI_NAME_EXPR_NETMASK)
         {
            return MacroType.Netmask;
         }
         else if (macro == UI_NAME_EXPR_GATEWAY)
         {
            return MacroType.Gateway;
         }
         else if (macro == UI_NAME_EXPR_AUTOIP)
         {
            return MacroType.AutoIp;
         }
         else if (macro == UI_NAME_EXPR_DOMAIN_NAME)
         {
            return MacroType.DomainName;
         }
         else if (macro == UI_NAME_EXPR_HTTP_PROXY)
         {
            return MacroType.HttpProxy;
         }
         else if (macro == UI_NAME_EXPR_HOST_PREFIX)
         {
            return MacroType.HostPrefix;
         }
         else if (macro == UI_NAME_EXPR_DNS)
         {
            return MacroType.Dns;
         }
         else if (macro == UI_NAME_EXPR_SEARCH_PATH)
         {
            return MacroType.SearchPath;
         }
         else if (macro == UI_NAME_EXPR_NETWORK_NAME)
         {
            return MacroType.NetworkName;
         }
         else if (macro == UI_NAME_EXPR_VIM_IP)
         {
            return MacroType.VimIp;
         }

         VpxDebug.Assert(false, "Unknown dynamic property macro type: " + macro);
         return MacroType.Unknown;
      }

      /// <summary>
      /// Unknown has no display name, so it trips VpxDebug.Assert and returns the fixed text
      /// "Unknown".
      /// </summary>
      public static string MacroTypeToUiString(MacroType macroType)
      {
         switch (macroType)
         {
            case MacroType.Property:    return UI_NAME_EXPR_PROPERTY;
            case MacroType.Subnet:      return UI_NAME_EXPR_SUBNET;
            case MacroType.Netmask:     return UI_NAME_EXPR_NETMASK;
            case MacroType.Gateway:     return UI_NAME_EXPR_GATEWAY;
            case MacroType.AutoIp:      return UI_NAME_EXPR_AUTOIP;
            case MacroType.DomainName:  return UI_NAME_EXPR_DOMAIN_NAME;
            case MacroType.HttpProxy:   return UI_NAME_EXPR_HTTP_PROXY;
            case MacroType.HostPrefix:  return UI_NAME_EXPR_HOST_PREFIX;
            case MacroType.Dns:         return UI_NAME_EXPR_DNS;
            case MacroType.SearchPath:  return UI_NAME_EXPR_SEARCH_PATH;
            case MacroType.NetworkName: return UI_NAME_EXPR_NETWORK_NAME;
            case MacroType.VimIp:       return UI_NAME_EXPR_VIM_IP;
         }

         VpxDebug.Assert(false, "Unknown dynamic property macro type: " + macroType);
         return "Unknown";
      }

      /// <summary>
      /// Writes the text form that CreateDynamicUiProperty parses. A property reference has no
      /// macro prefix: (Property, "ip") gives "${ip}", while (Subnet, "VM Network") gives
      /// "${subnet:VM Network}". The argument is inserted as it is, and it must not contain a colon
      /// if the result is to parse back to the same macro and argument.
      /// </summary>
      public static string ToExpression(MacroType macro, string argument)
      {
         if (macro == MacroType.Property)
         {
            return "${" + argument + "}";
         }
         else
         {
            return "${" + MacroTypeToVcString(macro) + ':' + argument + "}";
         }
      }

      #endregion


      #region Private Static Methods

      /// <summary>
      /// Checks the argument only against the list its macro kind calls for, and only when that
      /// list is not null. For example, a Dns macro with argument "Net2" throws InvalidExpression
      /// when networkNames holds only "Net1", but passes when networkNames is null. List.Contains
      /// compares strings exactly, so case differences fail the check.
      /// </summary>
      private static DynamicUiProperty Create(int key,
                                              string classId,
                                              string id,
                                              string instanceId,
                                              string category,
                                              string label,
                                              string description,
                                              string value,
                                              MacroType macroType,
                                              string argument,
                                              List<string> networkNames,
                                              List<string> propertyNames)
      {
         ArgumentType argType = ArgumentTypeByMacroType(macroType);

         if (argType == ArgumentType.Network &&
             networkNames != null)
         {
            if (!networkNames.Contains(argument))
            {
               throw new InvalidExpression();
            }
         }
         else if (argType == ArgumentType.Property &&
            propertyNames != null)
         {
            if (!propertyNames.Contains(argument))
            {
               throw new InvalidExpression();
            }
         }

         return new DynamicUiProperty(key,
                                      classId,
                                      id,
                                      instanceId,
                                      category,
                                      label,
                                      description,
                                      value,
                                      macroType,
                                      argType,
                                      argument
                                      );
      }

      /// <summary>
      /// Passes the fixed type "expression" to the base, so Type reports it for every dynamic
      /// property.
      /// </summary>
      private DynamicUiProperty(int key, string classId, string id, string instanceId, string category, string label, string description, string value, MacroType macroType, ArgumentType argumentType, string argument)
         : base(key, classId, id, instanceId, category, label, description, "expression", value)
      {
         mMacro = macroType;
         mArgumentKind = argumentType;
         mArgument = argument;
      }

      /// <summary>
      /// Matches the text before the colon exactly and case-sensitively. Anything else returns
      /// Unknown, which CreateDynamicUiProperty turns into InvalidExpression.
      /// </summary>
      private static MacroType MacroTypeFromVcString(string macro)
      {
         switch (macro)
         {
            case MACRO_PROPERTY:        return MacroType.Property;
            case MACRO_SUBNET:          return MacroType.Subnet;
            case MACRO_NETMASK:         return MacroType.Netmask;
            case MACRO_GATEWAY:         return MacroType.Gateway;
            case MACRO_AUTO_IP:         return MacroType.AutoIp;
            case MACRO_DOMAIN_NAME:     return MacroType.DomainName;
            case MACRO_HTTP_PROXY:      return MacroType.HttpProxy;
            case MACRO_HOST_PREFIX:     return MacroType.HostPrefix;
            case MACRO_DNS:             return MacroType.Dns;
            case MACRO_SEARCH_PATH:     return MacroType.SearchPath;
            case MACRO_NETWORK_NAME:    return MacroType.NetworkName;
            case MACRO_VIM_IP:          return MacroType.VimIp;
         }

         return MacroType.Unknown;
      }

      /// <summary>
      /// Inverse of MacroTypeFromVcString, used by ToExpression for every macro except Property.
      /// Unknown trips VpxDebug.Assert and returns "unknown", which the parser would reject.
      /// </summary>
      private static string MacroTypeToVcString(MacroType macroType)
      {
         switch (macroType)
         {
            case MacroType.Property:    return MACRO_PROPERTY;
            case MacroType.Subnet:      return MACRO_SUBNET;
            case MacroType.Netmask:     return MACRO_NETMASK;
            case MacroType.Gateway:     return MACRO_GATEWAY;
            case MacroType.AutoIp:      return MACRO_AUTO_IP;
            case MacroType.DomainName:  return MACRO_DOMAIN_NAME;
            case MacroType.HttpProxy:   return MACRO_HTTP_PROXY;
            case MacroType.HostPrefix:  return MACRO_HOST_PREFIX;
            case MacroType.Dns:         return MACRO_DNS;
            case MacroType.SearchPath:  return MACRO_SEARCH_PATH;
            case MacroType.NetworkName: return MACRO_NETWORK_NAME;
            case MacroType.VimIp:        return MACRO_VIM_IP;
         }

         VpxDebug.Assert(false, "Unknown dynamic property macro type: " + macroType);
         return "unknown";
      }

      #endregion
   }
}
