/*
 * Walks an object graph by reflection, visiting each instance field declared anywhere in an
 * object's class chain and recursing into field values up to a depth limit. DumpObject with _Dump
 * and _DumpType forms one recursion pair. LogObject with _Log and _LogType forms another, which
 * writes one indented line per visited value into a StringBuilder and sends the whole text to the
 * trace log in a single call. Both pairs visit a type and then each of its base types in turn, so
 * each field is reached once. A negative depth limit removes the limit.
 */
using System;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.Common {
    class DebugUtil {

        /// <summary>
        /// Uses a default depth limit of 20 levels.
        /// </summary>
        public static void DumpObject(object obj, string objName) {
            DumpObject(obj, objName, 20);
        }

        public static void DumpObject(object obj, string objName, int maxLevels) {
            if (obj == null)
                return;
            _Dump(obj, objName, 0, maxLevels);
        }

        private static void _Dump(object obj, string objName, int level, int maxLevels) {
            if (obj == null)
                return;

            // With maxLevels 2, the root (level 0) and its fields (level 1) are visited, but their
            // fields at level 2 are not; a negative maxLevels never stops the recursion.
            if (maxLevels >= 0 && level >= maxLevels)
                return;

            // The indent prefix is " " at level 0 and "| +  " at level 2.
            string indent = string.Empty;
            for (int i = 1; i < level; i++)
                indent += "| ";       
            if (level > 0)
                indent += "+ ";
            indent += " ";

            Type t = obj.GetType();
            if (t == typeof(string))
                return;

            // Only the direct base type is tested, so structs, enums and types deriving directly
            // from VIObject are not descended into.
            Type parent = t.BaseType;
            if (parent == typeof(ValueType) ||
                parent == typeof(Enum) ||
                parent == typeof(VIObject)) 
                return;

            _DumpType(indent, obj, level, t, maxLevels);

            // Visits each base class up to but not including object, so fields declared in every
            // ancestor are reached.
            while (parent != null && parent != typeof(object)) {
                _DumpType(indent, obj, level, parent, maxLevels);
                parent = parent.BaseType;
            }
        }

        protected static void _DumpType(string indent, object obj, int level, 
                                             Type t, int maxLevels) {
            if (t == typeof(Delegate))
                return;

            System.Reflection.FieldInfo[] fis = 
                t.GetFields(System.Reflection.BindingFlags.NonPublic | 
                            System.Reflection.BindingFlags.Public | 
                            System.Reflection.BindingFlags.Instance);
            foreach (System.Reflection.FieldInfo fi in fis) {

                // only print the ones declared for _this_ type
                if (fi.DeclaringType != t)
                    continue;
                _Dump(fi.GetValue(obj), fi.Name, level + 1, maxLevels);
            }

            // The cast to object[] works for arrays of reference types; arrays of value types such
            // as int[] fail the cast, and the catch leaves their elements unvisited.
            if (obj is Array) {
                try {
                    object[] obs = (object[])obj;
                    for (int i = 0; i < obs.GetLength(0); i++)
                        _Dump(obs[i], "[" + i + "]", level + 1, maxLevels);           
                } catch (Exception ) {
                    //do nothing
                }
            }
        }


        public static void LogObject(object obj, string objName) {
            LogObject(obj, objName, 20);
        }

        /// <summary>
        /// Any exception during the walk is traced instead of escaping to the caller, and in that
        /// case none of the partial dump is logged.
        /// </summary>
        public static void LogObject(object obj, string objName, int maxLevels) {
            if (obj == null)
                return;
            try {
                StringBuilder output = new StringBuilder();
                output.AppendLine("Object dump follows:");
                _Log(output, obj, objName, 0, maxLevels);
                QuabeVia.Utils.Log.Trace(output.ToString());
            } catch (Exception e) {
                QuabeVia.Utils.Log.Trace(e);
            }
        }

        private static void _Log(StringBuilder output, object obj, string objName, int level, int maxLevels) {
            // Same depth rule as _Dump; a value past the limit gets no line at all.
            if (maxLevels >= 0 && level >= maxLevels)
                return;

            // Add the output
            StringBuilder sb = new StringBuilder(maxLevels);
            // Level 0 has no prefix and level 2 gets "  + ", two spaces per level past the first.
            for (int i = 1; i < level; i++)
                sb.Append("  ");
            if (level > 0)
                sb.Append("+ ");

            string indent = sb.ToString();

            // Null values still get a line here, unlike in _Dump, which skips them.
            if (obj == null) {
                output.AppendLine(indent + objName + " = null");
                return;
            }

            Type t = obj.GetType();
            output.AppendLine(indent + objName + " (" + t.Name + ") = " + obj.ToString());

            // Only ManagedObject and DataObject values are expanded field by field and ArrayObject
            // values element by element; every other value stops after its ToString line.
            if (obj is ManagedObject || obj is DataObject) {
                _LogType(output, indent, obj, level, t, maxLevels);
                Type parent = t.BaseType;
                while (parent != null && parent != typeof(object)) {
                    _LogType(output, indent, obj, level, parent, maxLevels);
                    parent = parent.BaseType;
                }
            } else if (obj is ArrayObject) {
                _LogType(output, indent, obj, level, t, maxLevels); // manual arrays...
            }
        }

        protected static void _LogType(StringBuilder output, string indent, object obj, int level, 
                                       Type t, int maxLevels) {
            if (t == typeof(Delegate))
                return;

            // Special case for arrays
            if (obj is ArrayObject) {
                // For an ArrayObject, the elements are enumerated and logged as "[0]", "[1]" and
                // so on, and the field walk is skipped; if enumeration throws, a marker line is
                // added and the elements already logged stay in the output.
                int i = 0;
                try {
                    ArrayObject co = (ArrayObject)obj;
                    foreach (Object o in co) {
                        _Log(output, o, "[" + i + "]", level + 1, maxLevels);
                        i++;
                    }
                } catch (Exception ) {
                    output.AppendLine(indent + "<<Exception caught>>");
                }
                return;
            }

            System.Reflection.FieldInfo[] fis =
                t.GetFields(System.Reflection.BindingFlags.NonPublic |
                            System.Reflection.BindingFlags.Public |
                            System.Reflection.BindingFlags.Instance);
            foreach (System.Reflection.FieldInfo fi in fis) {
                // only print the ones declared for _this_ type
                if (fi.DeclaringType != t)
                    continue;
                _Log(output, fi.GetValue(obj), fi.Name, level + 1, maxLevels);
            }
        }

    }
}
