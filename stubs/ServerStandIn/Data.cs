// Stand-in for the management server (see Program.cs): generic access to the program's API types
// by their wire names, through the names the binding classes carry (FilteredAs on data object
// fields, PropertyAccessor on managed object properties, the SOAP name maps for type names).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using QuabeVia;
using QuabeVia.Soap.Interfaces;

namespace ServerStandIn {
   /// <summary>
   /// Reads, writes, builds, copies and merges data objects field by field by wire name.
   /// </summary>
   internal class Data : ISoapNameMap, ISoapMethodMap {
      private static readonly Dictionary<string, Type> sTypes = new Dictionary<string, Type>();
      private static readonly Dictionary<Type, Dictionary<string, PropertyInfo>> sFields =
         new Dictionary<Type, Dictionary<string, PropertyInfo>>();

      /// <summary>
      /// Reads the wire names of the API's types from the name maps in the assembly.
      /// </summary>
      public static void LoadNames(Assembly assembly) {
         Data map = new Data();
         foreach (Type t in assembly.GetTypes()) {
            if (typeof(ISoapMappingInitializer).IsAssignableFrom(t) && !t.IsAbstract) {
               ((ISoapMappingInitializer)Activator.CreateInstance(t, true)).FillNameMap(map);
            }
         }
      }

      public void AddTypeMap(Type type, string wireName) {
         if (!sTypes.ContainsKey(wireName)) {
            sTypes[wireName] = type;
         }
      }

      public void AddMethod(string methodPath, string operation) {
      }

      /// <summary>
      /// The type of a wire name, or of an API type's name below Vmomi (such as
      /// Cluster.ConfigInfoEx, nested types joined by dots), or of a full type name (such as
      /// Sps.Profile.ProfileManager, where wire names repeat); null when there is none.
      /// </summary>
      public static Type TypeOf(string name) {
         Type t;
         if (sTypes.TryGetValue(name, out t)) {
            return t;
         }
         Assembly api = typeof(Vmomi.ServiceInstance).Assembly;
         foreach (string full in new[] { "Vmomi." + name, name }) {
            for (int dot = full.Length; t == null && dot > 0; dot = full.LastIndexOf('.', dot - 1)) {
               t = api.GetType(full.Substring(0, dot) + full.Substring(dot).Replace('.', '+'));
            }
         }
         return t;
      }

      /// <summary>
      /// The data object fields of type by wire name.
      /// </summary>
      public static Dictionary<string, PropertyInfo> Fields(Type type) {
         lock (sFields) {
            Dictionary<string, PropertyInfo> fields;
            if (!sFields.TryGetValue(type, out fields)) {
               fields = new Dictionary<string, PropertyInfo>();
               foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                  foreach (FilteredAsAttribute a in p.GetCustomAttributes(typeof(FilteredAsAttribute), true)) {
                     if (!fields.ContainsKey(a.Name) || p.DeclaringType == type) {
                        fields[a.Name] = p;
                     }
                  }
               }
               sFields[type] = fields;
            }
            return fields;
         }
      }

      public static PropertyInfo Field(Type type, string wireName) {
         PropertyInfo p;
         return Fields(type).TryGetValue(wireName, out p) ? p : null;
      }

      /// <summary>
      /// The declared type of a managed object type's property: the result of its accessor.
      /// </summary>
      public static Type PropType(Type moType, string prop) {
         foreach (MethodInfo m in moType.GetMethods(BindingFlags.Public | BindingFlags.Instance)) {
            if (m.GetParameters().Length == 0) {
               foreach (PropertyAccessorAttribute a in m.GetCustomAttributes(typeof(PropertyAccessorAttribute), false)) {
                  if (a.Name == prop) {
                     return m.ReturnType;
                  }
               }
            }
         }
         return null;
      }

      /// <summary>
      /// The value at the dotted path within obj; null when a step is missing.
      /// </summary>
      public static object Get(object obj, string path) {
         foreach (string segment in path.Split('.')) {
            // "length" of an array property is its element count (an unset array has none).
            if (segment == "length" && (obj == null || obj is ArrayObject)) {
               obj = obj == null ? 0 : ((ArrayObject)obj).Count;
               continue;
            }
            PropertyInfo p = obj == null ? null : Field(obj.GetType(), segment);
            if (p == null) {
               return null;
            }
            obj = p.GetValue(obj, null);
         }
         return obj;
      }

      /// <summary>
      /// Sets a field; a string is read as the field's enum, a list as its typed array. A field
      /// the type does not have is reported and skipped.
      /// </summary>
      public static void Set(object obj, string wireName, object value) {
         PropertyInfo p = Field(obj.GetType(), wireName);
         if (p == null) {
            Console.Error.WriteLine("stand-in: " + obj.GetType().FullName + " has no field " + wireName);
            return;
         }
         p.SetValue(obj, Convert(value, p.PropertyType), null);
      }

      public static object Convert(object value, Type type) {
         Type plain = Nullable.GetUnderlyingType(type) ?? type;
         if (value is string && plain.IsEnum) {
            return Enum.Parse(plain, (string)value);
         }
         if (value is IList && !(value is ArrayObject) && typeof(ArrayObject).IsAssignableFrom(type)) {
            return ToArray(type, (IList)value);
         }
         if (value != null && plain.IsPrimitive && value.GetType() != plain && value is IConvertible) {
            return System.Convert.ChangeType(value, plain, System.Globalization.CultureInfo.InvariantCulture);
         }
         return value;
      }

      public static ArrayObject ToArray(Type arrayType, IEnumerable items) {
         ArrayObject array = (ArrayObject)Activator.CreateInstance(arrayType);
         foreach (object item in items) {
            array.Append(item);
         }
         return array;
      }

      /// <summary>
      /// A new data object or fault of type with the given wire name / value pairs set.
      /// </summary>
      public static object New(Type type, params object[] pairs) {
         object obj = typeof(DataObject).IsAssignableFrom(type) ? DataObject.New(type) : Activator.CreateInstance(type, true);
         for (int i = 0; i + 1 < pairs.Length; i += 2) {
            if (pairs[i + 1] != null) {
               Set(obj, (string)pairs[i], pairs[i + 1]);
            }
         }
         return obj;
      }

      /// <summary>
      /// A deep copy of data objects and arrays; managed objects and plain values are shared.
      /// </summary>
      public static object Copy(object value) {
         if (value is ArrayObject) {
            List<object> items = new List<object>();
            foreach (object item in (ArrayObject)value) {
               items.Add(Copy(item));
            }
            return ToArray(value.GetType(), items);
         }
         if (!(value is DataObject)) {
            return value;
         }
         object copy = DataObject.New(value.GetType());
         foreach (PropertyInfo p in Fields(value.GetType()).Values) {
            p.SetValue(copy, Copy(p.GetValue(value, null)), null);
         }
         return copy;
      }

      /// <summary>
      /// Applies a spec to an info object: each field the spec sets goes to the info's field of the
      /// same wire name; data objects are merged field by field into one of their type, anything
      /// else replaced.
      /// </summary>
      public static void Merge(object spec, object info) {
         foreach (KeyValuePair<string, PropertyInfo> f in Fields(spec.GetType())) {
            object value = f.Value.GetValue(spec, null);
            PropertyInfo target = Field(info.GetType(), f.Key);
            if (value == null || target == null) {
               continue;
            }
            object current = target.GetValue(info, null);
            Type plain = Nullable.GetUnderlyingType(target.PropertyType) ?? target.PropertyType;
            if (value is DataObject && value.GetType().IsInstanceOfType(current)) {
               Merge(value, current);
            } else if (value is DataObject && plain.IsClass && !plain.IsInstanceOfType(value)
                  && typeof(DataObject).IsAssignableFrom(plain) && !plain.IsAbstract) {
               object converted = DataObject.New(plain);
               Merge(value, converted);
               target.SetValue(info, converted, null);
            } else if (plain.IsInstanceOfType(value)) {
               target.SetValue(info, Copy(value), null);
            }
         }
      }

      /// <summary>
      /// Reads a plain value from its text as the wire writes it.
      /// </summary>
      public static object FromText(string text, Type type) {
         type = Nullable.GetUnderlyingType(type) ?? type;
         if (type == typeof(string) || type == typeof(object)) {
            return text;
         }
         if (type.IsEnum) {
            return Enum.Parse(type, text, true);
         }
         if (type == typeof(DateTime)) {
            return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Utc);
         }
         if (type == typeof(Type)) {
            return TypeOf(text) ?? Type.GetType(text);
         }
         if (type == typeof(PropertyPath)) {
            return new PropertyPath(null, text);
         }
         if (type == typeof(MethodName)) {
            return new MethodName(null, char.ToUpperInvariant(text[0]) + text.Substring(1), text);
         }
         if (type == typeof(bool)) {
            return XmlConvert.ToBoolean(text);
         }
         return System.Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
      }
   }
}
