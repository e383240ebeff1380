using System;
using System.Reflection;

namespace QuabeVia {
   /// <summary>
   /// One operation of a managed object type: its C# name and its API name, such as
   /// "QueryRuntime" and "queryRuntime". The blocking C# method of that name gives the call's
   /// parameters and result type. Two names are equal when their API names are.
   /// </summary>
   public class MethodName {
      private readonly Type mType;
      private readonly string mName;
      private readonly string mWireName;
      private MethodInfo mMethod;

      public MethodName(Type type, string name, string wireName) {
         mType = type;
         mName = name;
         mWireName = wireName;
      }

      public string Name {
         get { return mName; }
      }

      public string WireName {
         get { return mWireName; }
      }

      /// <summary>
      /// The blocking method, as Method gives it.
      /// </summary>
      public MethodInfo MethodInfo {
         get { return Method; }
      }

      /// <summary>
      /// The method name of method: the one the meta type of its managed object type (or of a
      /// type that one derives from) holds under the method's name, else a new one named after it.
      /// </summary>
      public static MethodName From(MethodInfo method) {
         if (method == null) {
            throw new ArgumentNullException("method");
         }
         for (Type t = method.ReflectedType; t != null && t != typeof(ManagedObject); t = t.BaseType) {
            Type meta = t.Assembly.GetType("VmomiSupport.MetaTypes." + t.FullName.Replace('+', '.'));
            if (meta == null) {
               continue;
            }
            FieldInfo f = meta.GetField(method.Name, BindingFlags.Public | BindingFlags.Static);
            MethodName known = f == null ? null : f.GetValue(null) as MethodName;
            if (known != null) {
               return known;
            }
         }
         return new MethodName(method.DeclaringType, method.Name, method.Name);
      }

      /// <summary>
      /// The blocking method, or null when the type has none of that name.
      /// </summary>
      internal MethodInfo Method {
         get {
            if (mMethod == null && mType != null) {
               mMethod = FindMethod(mType, mName);
            }
            return mMethod;
         }
      }

      public override string ToString() {
         return mWireName;
      }

      /// <summary>
      /// Method names are equal when their API names are, so that a name read from the server,
      /// as in an entity's disabled methods, is found where the meta types' name is looked for.
      /// </summary>
      public override bool Equals(object obj) {
         MethodName other = obj as MethodName;
         return other != null && other.mWireName == mWireName;
      }

      public override int GetHashCode() {
         return mWireName == null ? 0 : mWireName.GetHashCode();
      }

      public static bool operator ==(MethodName a, MethodName b) {
         return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
      }

      public static bool operator !=(MethodName a, MethodName b) {
         return !(a == b);
      }

      /// <summary>
      /// The public instance method of type called name without the Async mark, or null.
      /// </summary>
      internal static MethodInfo FindMethod(Type type, string name) {
         foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance)) {
            if (m.Name == name && !m.IsDefined(typeof(AsyncAttribute), false)) {
               return m;
            }
         }
         return null;
      }

      /// <summary>
      /// The key of a method in the method maps: the full name of the type that declares it, with
      /// nested types joined by dots, and the method name, such as "Eam.EamObject.Resolve".
      /// </summary>
      internal static string PathOf(MethodInfo method) {
         return method.DeclaringType.FullName.Replace('+', '.') + "." + method.Name;
      }
   }
}
