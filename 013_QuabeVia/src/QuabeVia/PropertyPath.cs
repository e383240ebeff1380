using System;

namespace QuabeVia {
   /// <summary>
   /// A dotted path to a property, such as "runtime.status", read from objects of the provider
   /// type. The meta types build paths by appending the resolver and a wire name to their own
   /// path. Two paths are equal when their text is.
   /// </summary>
   public class PropertyPath {
      protected readonly Type _Provider;
      protected readonly string _Path;
      private readonly Type mType;

      public PropertyPath(Type pt, string pp) : this(pt, pp, null) {
      }

      /// <summary>
      /// type is the type of the value the path leads to.
      /// </summary>
      public PropertyPath(Type pt, string pp, Type type) {
         _Provider = pt;
         _Path = pp ?? "";
         mType = type;
      }

      /// <summary>
      /// The separator before the next segment: none at the root, a dot after it.
      /// </summary>
      protected string _Resolver {
         get { return _Path.Length == 0 ? "" : "."; }
      }

      internal virtual Type ValueType {
         get { return mType; }
      }

      /// <summary>
      /// The type whose objects the path is read from.
      /// </summary>
      internal Type ProviderType {
         get { return _Provider; }
      }

      public static implicit operator string(PropertyPath path) {
         return path == null ? null : path._Path;
      }

      public override string ToString() {
         return _Path;
      }

      public override bool Equals(object obj) {
         PropertyPath other = obj as PropertyPath;
         return other != null && other._Path == _Path;
      }

      public override int GetHashCode() {
         return _Path.GetHashCode();
      }
   }
}
