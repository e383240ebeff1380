using System;

namespace QuabeVia {
   /// <summary>
   /// A dotted path to a property, such as "runtime.status", read from objects of the provider
   /// type. The meta types build paths by appending the resolver and a wire name to their own
   /// path. Two paths are equal when their text is and they are read from the same type, or
   /// one of them does not say from which (as the paths in a server's reply do): "name" of a
   /// virtual machine is not "name" of its host.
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

      /// <summary>
      /// The type whose objects the path is read from.
      /// </summary>
      public Type Provider {
         get { return _Provider; }
      }

      /// <summary>
      /// The text of the path, such as "runtime.powerState".
      /// </summary>
      public string Value {
         get { return _Path; }
      }

      /// <summary>
      /// The type of the value the path leads to; null where the path does not say.
      /// </summary>
      public Type PropertyType {
         get { return ValueType; }
      }

      /// <summary>
      /// The path this one continues: "customValue" for "customValue[5]", "runtime" for
      /// "runtime.powerState"; null for a path of one segment.
      /// </summary>
      public PropertyPath Super {
         get {
            int end = LastSegmentStart();
            return end <= 0 ? null : new PropertyPath(_Provider, _Path.Substring(0, end));
         }
      }

      /// <summary>
      /// The key of the array element the path ends at, without its quotes: "5" for
      /// "customValue[5]", "x" for "a[\"x\"]"; null when the path does not end at an element.
      /// </summary>
      public string ArrayKey {
         get {
            int start = LastSegmentStart();
            if (start < 0 || _Path[start] != '[' || !_Path.EndsWith("]")) {
               return null;
            }
            string key = _Path.Substring(start + 1, _Path.Length - start - 2);
            if (key.Length >= 2 && key[0] == '"') {
               key = key.Substring(1, key.Length - 2).Replace("\\\"", "\"").Replace("\\\\", "\\");
            }
            return key;
         }
      }

      /// <summary>
      /// Where the last segment starts: the index of its '[' for an element key, or of the dot
      /// before it; -1 for a path of one segment. Quoted keys may hold dots and brackets.
      /// </summary>
      private int LastSegmentStart() {
         int last = -1;
         bool quoted = false;
         for (int i = 0; i < _Path.Length; i++) {
            char c = _Path[i];
            if (quoted) {
               if (c == '\\') {
                  i++;
               } else if (c == '"') {
                  quoted = false;
               }
            } else if (c == '"') {
               quoted = true;
            } else if (c == '[' || c == '.') {
               last = i;
            }
         }
         return last;
      }

      /// <summary>
      /// Paths are equal as Equals says.
      /// </summary>
      public static bool operator ==(PropertyPath a, PropertyPath b) {
         return ReferenceEquals(a, b) || !ReferenceEquals(a, null) && a.Equals(b);
      }

      public static bool operator !=(PropertyPath a, PropertyPath b) {
         return !(a == b);
      }

      public static implicit operator string(PropertyPath path) {
         return path == null ? null : path._Path;
      }

      public override string ToString() {
         return _Path;
      }

      public override bool Equals(object obj) {
         PropertyPath other = obj as PropertyPath;
         return !ReferenceEquals(other, null) && other._Path == _Path
            && (other._Provider == null || _Provider == null || other._Provider == _Provider);
      }

      public override int GetHashCode() {
         return _Path.GetHashCode();
      }
   }
}
