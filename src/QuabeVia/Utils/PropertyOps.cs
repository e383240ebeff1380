using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVia.Utils {
   /// <summary>
   /// Reads the properties of the API's objects by the names the server gives them (their
   /// FilteredAs names), such as "vm.name" on an event.
   /// </summary>
   public static class PropertyOps {
      /// <summary>
      /// The property of type the server names name; null when it has none.
      /// </summary>
      public static PropertyInfo PropertyByServerGivenName(Type type, string name) {
         foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
            foreach (FilteredAsAttribute a in p.GetCustomAttributes(typeof(FilteredAsAttribute), true)) {
               if (a.Name == name) {
                  return p;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// The values along the dotted path from obj, obj itself first when includeStart: for
      /// "vm.name" on an event, the event, its vm and the vm's name. The walk ends at a null
      /// value, which is the last; a name the object lacks throws MissingMemberException.
      /// </summary>
      public static object[] ValuesByServerGivenPropertyName(object obj, string path, bool includeStart) {
         List<object> values = new List<object>();
         if (includeStart) {
            values.Add(obj);
         }
         foreach (string name in path.Split('.')) {
            if (obj == null) {
               break;
            }
            PropertyInfo p = PropertyByServerGivenName(obj.GetType(), name);
            if (p == null) {
               throw new MissingMemberException(obj.GetType().FullName, name);
            }
            obj = p.GetValue(obj, null);
            values.Add(obj);
         }
         return values.ToArray();
      }
   }
}
