using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVia {
   /// <summary>
   /// Untyped list under every typed array of the bindings. The typed arrays add a typed indexer
   /// and typed Append, Insert and Remove over the members here; nothing here checks the type of
   /// what is stored.
   /// </summary>
   [Serializable]
   public class ArrayObject : IEnumerable {
      private static readonly Dictionary<Type, Type> sElementTypes = new Dictionary<Type, Type>();
      private readonly ArrayList mList;

      public ArrayObject() {
         mList = new ArrayList();
      }

      public ArrayObject(int capacity) {
         mList = new ArrayList(capacity);
      }

      /// <summary>
      /// Copies the elements of c, such as a typed C# array; a null c gives an empty array.
      /// </summary>
      public ArrayObject(ICollection c) {
         mList = c == null ? new ArrayList() : new ArrayList(c);
      }

      public object this[int index] {
         get { return mList[index]; }
      }

      public int Count {
         get { return mList.Count; }
      }

      /// <summary>
      /// The element type of this array type: the type of the typed indexer that the most derived
      /// array type declares, or object for an untyped ArrayObject.
      /// </summary>
      public Type ElementType {
         get { return ElementTypeOf(GetType()); }
      }

      public object GetElement(int index) {
         return mList[index];
      }

      public void Append(object item) {
         mList.Add(item);
      }

      public void Insert(int index, object val) {
         mList.Insert(index, val);
      }

      /// <summary>
      /// Removes the first element equal to item; an item not in the array is ignored.
      /// </summary>
      public void Remove(object item) {
         mList.Remove(item);
      }

      public IEnumerator GetEnumerator() {
         return mList.GetEnumerator();
      }

      /// <summary>
      /// The element type of the array type arrayType, as ElementType gives it for its instances.
      /// </summary>
      public static Type GetElementType(Type arrayType) {
         return ElementTypeOf(arrayType);
      }

      internal static Type ElementTypeOf(Type arrayType) {
         lock (sElementTypes) {
            Type elementType;
            if (sElementTypes.TryGetValue(arrayType, out elementType)) {
               return elementType;
            }
            elementType = typeof(object);
            for (Type t = arrayType; t != null && t != typeof(ArrayObject); t = t.BaseType) {
               PropertyInfo indexer = FindIndexer(t);
               if (indexer != null) {
                  elementType = indexer.PropertyType;
                  break;
               }
            }
            sElementTypes[arrayType] = elementType;
            return elementType;
         }
      }

      private static PropertyInfo FindIndexer(Type t) {
         foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
            ParameterInfo[] ps = p.GetIndexParameters();
            if (ps.Length == 1 && ps[0].ParameterType == typeof(int)) {
               return p;
            }
         }
         return null;
      }
   }
}
