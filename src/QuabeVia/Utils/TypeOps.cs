using System;
using System.Reflection;
using System.Xml.Serialization;

namespace QuabeVia.Utils
{
    /// <summary>
    /// The names the server gives enum values: a value's name as the bindings send it on the
    /// wire (its member name with a small first letter), and back.
    /// </summary>
    public static class TypeOps
    {
        /// <summary>
        /// The server's name of value, such as "poweredOn", or the name its XmlEnum attribute
        /// gives ("nonCompliant" of noncompliant); null for null.
        /// </summary>
        public static string ServerGivenEnumName(this Enum value)
        {
            if (value == null)
                return null;
            FieldInfo field = value.GetType().GetField(value.ToString());
            XmlEnumAttribute wire = field == null ? null : (XmlEnumAttribute)Attribute.GetCustomAttribute(field, typeof(XmlEnumAttribute));
            return wire != null ? wire.Name : StringOps.UncapFirstChar(value.ToString());
        }

        /// <summary>
        /// The value of enumType that the server names name; null for a null name or one that
        /// names no value of the type.
        /// </summary>
        public static object ValueForServiceGivenEnumName(Type enumType, string name)
        {
            if (name == null)
                return null;
            foreach (Enum value in Enum.GetValues(enumType))
            {
                if (ServerGivenEnumName(value) == name)
                    return value;
            }
            return null;
        }
    }
}
