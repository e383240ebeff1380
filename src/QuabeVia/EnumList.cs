using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;
using QuabeVia.Utils;
using Vmomi;

namespace QuabeVia {
   /// <summary>
   /// The values of an API enum with the label the client shows for each, in declaration order,
   /// and back from a label to the value. A value's label is the client string table's text
   /// under the key prefix + the value's server name when a prefix is given, the label of the
   /// server's description of that name when descriptions are given, else the server name
   /// itself. The server name is the one TypeOps.ServerGivenEnumName gives.
   /// </summary>
   public class EnumList {
      private static StringResourceRepository sStrings;
      private readonly List<Enum> mValues = new List<Enum>();
      private readonly Dictionary<Enum, string> mLabels = new Dictionary<Enum, string>();

      public EnumList(Type enumType) : this(enumType, null, null) {
      }

      public EnumList(Type enumType, string keyPrefix) : this(enumType, keyPrefix, null) {
      }

      public EnumList(Type enumType, ElementDescriptionArray descriptions) : this(enumType, null, descriptions) {
      }

      private EnumList(Type enumType, string keyPrefix, ElementDescriptionArray descriptions) {
         Dictionary<string, string> described = new Dictionary<string, string>();
         if (descriptions != null) {
            foreach (ElementDescription d in descriptions) {
               if (d != null && d.Key != null) {
                  described[d.Key] = d.Label;
               }
            }
         }
         foreach (Enum value in Enum.GetValues(enumType)) {
            string name = TypeOps.ServerGivenEnumName(value);
            string label;
            if (keyPrefix != null) {
               label = Strings.GetString(keyPrefix + name);
            } else if (!described.TryGetValue(name, out label) || label == null) {
               label = name;
            }
            mValues.Add(value);
            mLabels[value] = label;
         }
      }

      /// <summary>
      /// The label of the value; a value of another type throws.
      /// </summary>
      public string Val(object value) {
         return mLabels[(Enum)value];
      }

      /// <summary>
      /// The label of the value the server names serverName; a name the enum lacks throws
      /// ArgumentNullException.
      /// </summary>
      public string VcVal(string serverName) {
         Enum value = serverName == null ? null : (Enum)TypeOps.ValueForServiceGivenEnumName(mValues[0].GetType(), serverName);
         if (value == null) {
            throw new ArgumentNullException("serverName", "No value is named " + serverName);
         }
         return Val(value);
      }

      /// <summary>
      /// The value whose label is label; null when none has it.
      /// </summary>
      public object CsKey(string label) {
         foreach (Enum value in mValues) {
            if (mLabels[value] == label) {
               return value;
            }
         }
         return null;
      }

      /// <summary>
      /// The server's name of the value whose label is label; null when none has it.
      /// </summary>
      public object VcKey(string label) {
         Enum value = (Enum)CsKey(label);
         return value == null ? null : TypeOps.ServerGivenEnumName(value);
      }

      public StringCollection Values() {
         StringCollection values = new StringCollection();
         values.AddRange(ValuesArray());
         return values;
      }

      public string[] ValuesArray() {
         string[] labels = new string[mValues.Count];
         for (int i = 0; i < labels.Length; i++) {
            labels[i] = mLabels[mValues[i]];
         }
         return labels;
      }

      /// <summary>
      /// The position of the value of that C# name; -1 when none has it.
      /// </summary>
      public int IndexOf(string name) {
         return mValues.FindIndex(delegate(Enum v) { return v.ToString() == name; });
      }

      /// <summary>
      /// The position of the value the server names serverName; -1 when none has it.
      /// </summary>
      public int IndexOfVMODLEnum(string serverName) {
         return mValues.FindIndex(delegate(Enum v) { return TypeOps.ServerGivenEnumName(v) == serverName; });
      }

      /// <summary>
      /// The client's string table, where the prefixed labels are.
      /// </summary>
      private static StringResourceRepository Strings {
         get {
            if (sStrings == null) {
               sStrings = new StringResourceRepository("VpxClient.vpxClientStrings", typeof(EnumList).Assembly);
            }
            return sStrings;
         }
      }
   }
}
