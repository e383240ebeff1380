using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVia {
   /// <summary>
   /// Holds what the reflector maps register: how to create each type and array type, and the
   /// fields each type declares. The serializer builds and fills objects through it.
   /// </summary>
   public class Reflector : IReflector {
      private readonly Dictionary<Type, ReflectorConstructor> mConstructors =
         new Dictionary<Type, ReflectorConstructor>();
      private readonly Dictionary<Type, ReflectorArrayConstructor> mArrayConstructors =
         new Dictionary<Type, ReflectorArrayConstructor>();
      private readonly Dictionary<Type, List<ReflectorFieldInfo>> mFields =
         new Dictionary<Type, List<ReflectorFieldInfo>>();
      private readonly Dictionary<Type, Type> mArrayTypes = new Dictionary<Type, Type>();
      private readonly Dictionary<Type, List<KeyValuePair<ReflectorFieldInfo, Type>>> mAllFields =
         new Dictionary<Type, List<KeyValuePair<ReflectorFieldInfo, Type>>>();

      public Reflector() {
         // The runtime's own arrays of primitives and runtime types, for values sent as ArrayOfX
         // where the declared type does not name the array type.
         foreach (Type arrayType in new Type[] {
               typeof(StringArray), typeof(IntArray), typeof(LongArray), typeof(FloatArray),
               typeof(SbyteArray), typeof(TypeArray), typeof(PropertyPathArray),
               typeof(MethodNameArray), typeof(ManagedObjectArray), typeof(MethodFaultArray) }) {
            mArrayTypes[ArrayObject.ElementTypeOf(arrayType)] = arrayType;
         }
         // The field every fault has: its messages, which carry its text where a fault is a value
         // (a failed task's error) rather than the reply's fault.
         AddFields(typeof(MethodFault), new List<ReflectorFieldInfo> { new ReflectorFieldInfo("faultMessage",
            src => ((MethodFault)src).FaultMessage, (dst, value) => ((MethodFault)dst).FaultMessage = (global::Vmomi.LocalizableMessageArray)value) });
      }

      public void AddConstructor(Type type, ReflectorConstructor constructor) {
         mConstructors[type] = constructor;
      }

      public void AddArrayConstructor(Type arrayType, ReflectorArrayConstructor constructor) {
         mArrayConstructors[arrayType] = constructor;
         mArrayTypes[ArrayObject.ElementTypeOf(arrayType)] = arrayType;
      }

      public void AddFields(Type type, List<ReflectorFieldInfo> fields) {
         mFields[type] = fields;
      }

      /// <summary>
      /// A new empty instance of type, through its registered constructor, or else through its
      /// parameterless constructor, public or not.
      /// </summary>
      internal object Construct(Type type) {
         ReflectorConstructor constructor;
         if (mConstructors.TryGetValue(type, out constructor)) {
            return constructor();
         }
         return Activator.CreateInstance(type, true);
      }

      internal ArrayObject ConstructArray(Type arrayType) {
         ReflectorArrayConstructor constructor;
         if (mArrayConstructors.TryGetValue(arrayType, out constructor)) {
            return (ArrayObject)constructor(0);
         }
         return (ArrayObject)Activator.CreateInstance(arrayType, true);
      }

      /// <summary>
      /// Every field of type in wire order, those of its base types first, each with its declared
      /// type: the type of the property whose FilteredAs name is the field's name, or object.
      /// </summary>
      internal List<KeyValuePair<ReflectorFieldInfo, Type>> FieldsOf(Type type) {
         lock (mAllFields) {
            List<KeyValuePair<ReflectorFieldInfo, Type>> all;
            if (mAllFields.TryGetValue(type, out all)) {
               return all;
            }
            Dictionary<string, Type> declaredTypes = new Dictionary<string, Type>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
               foreach (FilteredAsAttribute a in p.GetCustomAttributes(typeof(FilteredAsAttribute), true)) {
                  declaredTypes[a.Name] = p.PropertyType;
               }
            }
            List<Type> chain = new List<Type>();
            for (Type t = type; t != null; t = t.BaseType) {
               chain.Insert(0, t);
            }
            all = new List<KeyValuePair<ReflectorFieldInfo, Type>>();
            foreach (Type t in chain) {
               List<ReflectorFieldInfo> fields;
               if (!mFields.TryGetValue(t, out fields)) {
                  continue;
               }
               foreach (ReflectorFieldInfo f in fields) {
                  Type declared;
                  if (!declaredTypes.TryGetValue(f.Name, out declared)) {
                     declared = typeof(object);
                  }
                  all.Add(new KeyValuePair<ReflectorFieldInfo, Type>(f, declared));
               }
            }
            mAllFields[type] = all;
            return all;
         }
      }

      /// <summary>
      /// The registered typed array of elementType, or the untyped ArrayObject.
      /// </summary>
      internal Type ArrayTypeOf(Type elementType) {
         Type arrayType;
         return mArrayTypes.TryGetValue(elementType, out arrayType) ? arrayType : typeof(ArrayObject);
      }
   }
}
