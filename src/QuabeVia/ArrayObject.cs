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

      /// <summary>
      /// Whether an element equals item; a data object element counts when it is equivalent to
      /// item (IsEquivalent), as data objects are values.
      /// </summary>
      public bool Contains(object item) {
         foreach (object element in mList) {
            if (Equals(element, item) || element is DataObject && ValueOps.AreEquivalent(element, item)) {
               return true;
            }
         }
         return false;
      }

      public void RemoveAt(int index) {
         mList.RemoveAt(index);
      }

      public void Clear() {
         mList.Clear();
      }

      public void SetElement(int index, object val) {
         mList[index] = val;
      }

      /// <summary>
      /// Appends each element of items, such as another array; null appends nothing.
      /// </summary>
      public void AddRange(IEnumerable items) {
         if (items == null) {
            return;
         }
         foreach (object item in items) {
            mList.Add(item);
         }
      }

      /// <summary>
      /// The elements as a C# array of the element type, such as string[] for a StringArray.
      /// </summary>
      public Array ToArray() {
         return mList.ToArray(ElementType);
      }

      /// <summary>
      /// The list that holds the elements; changing it changes the array.
      /// </summary>
      public IList List {
         get { return mList; }
      }

      /// <summary>
      /// A copy of the array holding a copy of each element (see DataObject.ValueClone).
      /// </summary>
      public object ValueClone() {
         return ValueOps.Clone(this);
      }

      /// <summary>
      /// Whether other holds equivalent elements in the same order; a null other is equivalent
      /// to an empty array, as both are the same on the wire.
      /// </summary>
      public bool IsEquivalent(ArrayObject other) {
         return ValueOps.AreEquivalent(this, other);
      }

      /// <summary>
      /// A filter spec for the paths on each of the array's managed objects.
      /// </summary>
      public Vmomi.Core.PropertyCollector.FilterSpecArray ToFilterSpecArray(params PropertyPath[] paths) {
         return Utils.PropertyCollectorOps.ToFilterSpecArray(this, paths);
      }

      public IEnumerator GetEnumerator() {
         return mList.GetEnumerator();
      }

      public static bool IsNullOrEmpty(ArrayObject array) {
         return array == null || array.Count == 0;
      }

      /// <summary>
      /// A typed array holding the elements: the array type of the most derived type that every
      /// element is (VirtualMachineArray for virtual machines, ManagedEntityArray for a host
      /// and a machine), or an untyped ArrayObject where no typed array of that type exists.
      /// </summary>
      public static ArrayObject CreateInstance(ICollection elements) {
         Type common = null;
         foreach (object element in elements) {
            if (element == null) {
               continue;
            }
            Type t = element.GetType();
            while (common != null && !common.IsAssignableFrom(t)) {
               common = common.BaseType;
            }
            if (common == null) {
               common = t;
            }
         }
         Type arrayType = typeof(ArrayObject);
         for (Type t = common; t != null && t != typeof(object); t = t.BaseType) {
            Type candidate = ArrayTypeOf(t);
            if (candidate != null) {
               arrayType = candidate;
               break;
            }
         }
         ArrayObject array = (ArrayObject)Activator.CreateInstance(arrayType, true);
         array.AddRange(elements);
         return array;
      }

      /// <summary>
      /// The typed array of elementType: the array class the bindings declare beside it, named
      /// after it with "Array" (ManagedObjectArray for ManagedObject), or the runtime's array of
      /// a primitive; null when there is none.
      /// </summary>
      internal static Type ArrayTypeOf(Type elementType) {
         Type arrayType;
         if (sPrimitiveArrays.TryGetValue(elementType, out arrayType)) {
            return arrayType;
         }
         arrayType = elementType.Assembly.GetType(elementType.FullName + "Array");
         return arrayType != null && typeof(ArrayObject).IsAssignableFrom(arrayType)
            && ElementTypeOf(arrayType) == elementType ? arrayType : null;
      }

      private static readonly Dictionary<Type, Type> sPrimitiveArrays = new Dictionary<Type, Type> {
         { typeof(string), typeof(StringArray) }, { typeof(int), typeof(IntArray) },
         { typeof(long), typeof(LongArray) }, { typeof(float), typeof(FloatArray) },
         { typeof(sbyte), typeof(SbyteArray) }, { typeof(Type), typeof(TypeArray) },
      };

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
