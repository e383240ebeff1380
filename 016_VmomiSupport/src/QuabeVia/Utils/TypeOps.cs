using System;

namespace QuabeVia.Utils {
   /// <summary>
   /// Reading the values of the API's types from the text a service writes them in.
   /// </summary>
   public static class TypeOps {
      /// <summary>
      /// The value of enumType that the service names enumName ("guestToolsRunning"); null for a
      /// null name or one the type does not know.
      /// </summary>
      public static object ValueForServiceGivenEnumName(Type enumType, string enumName) {
         if (enumName == null) {
            return null;
         }
         foreach (string name in Enum.GetNames(enumType)) {
            if (StringOps.UncapFirstChar(name) == enumName) {
               return Enum.Parse(enumType, name);
            }
         }
         return null;
      }
   }
}
