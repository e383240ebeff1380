/*
 * Checks whether a type is a constructed form of a given generic definition, with Nullable<T> as
 * the shortcut case.
 */
using System;

namespace QuabeVia.Utils
{
    public class ReflectionOps
    {
        public static bool IsNullable(Type type)
        {
            return IsGenericInstanceOf(type, typeof(Nullable<>));
        }
        /// <summary>
        /// For example, typeof(int?) with typeof(Nullable&lt;&gt;) gives true, typeof(int) gives
        /// false, and a null argument gives false.
        /// </summary>
        public static bool IsGenericInstanceOf(Type type, Type genericTypeDefinition)
        {
            if (type == null || genericTypeDefinition == null) return false;
            return type.IsGenericType && type.GetGenericTypeDefinition()==genericTypeDefinition;
        }
    }

}
