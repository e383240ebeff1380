using System;

namespace QuabeVia {
   /// <summary>
   /// A dotted path to a property, such as "runtime.status", read from objects of the provider
   /// type. The meta types build paths by appending the resolver and a wire name to their own
   /// path. Two paths are equal when their text is and they are read from the same type (or one
   /// derived from the other: "name" of any managed entity is a VM's "name"), or one of them does
   /// not say from which (as the paths in a server's reply do): "name" of a virtual machine is not
   /// "name" of its host.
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
      /// The text of the path, as Value gives it.
      /// </summary>
      public string ToPathString() {
         return _Path;
      }

      /// <summary>
      /// The path this one continues: "customValue" for "customValue[5]", "runtime" for
      /// "runtime.powerState"; a path of one segment continues itself.
      /// </summary>
      public PropertyPath Super {
         get {
            int end = LastSegmentStart();
            return end <= 0 ? this : new PropertyPath(_Provider, _Path.Substring(0, end));
         }
      }

      /// <summary>
      /// The property of the provider the path starts at, with its element key if it names one:
      /// "summary" for "summary.runtime.powerState", "triggeredAlarmState[\"k\"]" for
      /// "triggeredAlarmState[\"k\"].overallStatus".
      /// </summary>
      public PropertyPath Top {
         get {
            int end = SegmentEnd(0);
            if (end < _Path.Length && _Path[end] == '[') {
               end = SegmentEnd(end);
            }
            return end >= _Path.Length ? this : new PropertyPath(_Provider, _Path.Substring(0, end));
         }
      }

      /// <summary>
      /// The rest of the path below Top, read from Top's value: "runtime.powerState" for
      /// "summary.runtime.powerState"; the path itself where nothing follows Top.
      /// </summary>
      public PropertyPath NestedProperty {
         get { return Rest(Top._Path.Length); }
      }

      /// <summary>
      /// The key of the element of the array property prefix that the path names, such as "k"
      /// for "sessionList[\"k\"].lastActiveTime" at "sessionList"; null where the path names
      /// no element of prefix.
      /// </summary>
      public string GetArrayKeyAt(PropertyPath prefix) {
         string p = prefix;
         if (!_Path.StartsWith(p + "[", StringComparison.Ordinal)) {
            return null;
         }
         return new PropertyPath(_Provider, _Path.Substring(0, SegmentEnd(p.Length))).ArrayKey;
      }

      /// <summary>
      /// The rest of the path below prefix and the element key after it, if any:
      /// "lastActiveTime" for "sessionList[\"k\"].lastActiveTime" at "sessionList"; the path
      /// itself where nothing follows.
      /// </summary>
      public PropertyPath GetNestedProperty(PropertyPath prefix) {
         string p = prefix;
         if (!IsSubPropertyOf(prefix)) {
            return this;
         }
         int end = p.Length;
         if (end < _Path.Length && _Path[end] == '[') {
            end = SegmentEnd(end);
         }
         return Rest(end);
      }

      /// <summary>
      /// Whether the path is other or lies below it, as "customValue[5]" and "customValue.value"
      /// lie below "customValue".
      /// </summary>
      public bool IsSubPropertyOf(PropertyPath other) {
         string p = other;
         if (p == null || !_Path.StartsWith(p, StringComparison.Ordinal)) {
            return false;
         }
         return _Path.Length == p.Length || p.Length > 0 && (_Path[p.Length] == '.' || _Path[p.Length] == '[');
      }

      /// <summary>
      /// The path of the element with the key of the array that path names: "a.b[\"key\"]".
      /// </summary>
      public static PropertyPath AppendedPath(PropertyPath path, string key) {
         string text = "[\"" + key.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"]";
         return path == null ? new PropertyPath(null, text)
            : new PropertyPath(path._Provider, path._Path + text);
      }

      /// <summary>
      /// The path of the property member of the value that path names, by its wire name (its
      /// FilteredAs name, else its name with a small first letter): "a.b" and "c" give "a.b.c".
      /// Without a path, the member's name alone.
      /// </summary>
      public static PropertyPath AppendedPath(PropertyPath path, System.Reflection.PropertyInfo member) {
         string name = Utils.StringOps.UncapFirstChar(member.Name);
         foreach (FilteredAsAttribute a in member.GetCustomAttributes(typeof(FilteredAsAttribute), true)) {
            name = a.Name;
         }
         return path == null || path._Path.Length == 0 ? new PropertyPath(path == null ? null : path._Provider, name, member.PropertyType)
            : new PropertyPath(path._Provider, path._Path + "." + name, member.PropertyType);
      }

      /// <summary>
      /// A traversal spec along the path, which names a property holding managed objects.
      /// </summary>
      public Vmomi.Core.PropertyCollector.TraversalSpec ToTraversalSpec() {
         return Utils.PropertyCollectorOps.ToTraversalSpec(this);
      }

      /// <summary>
      /// A property spec for the path on objects of its provider type.
      /// </summary>
      public Vmomi.Core.PropertyCollector.PropertySpec ToPropertySpec() {
         return Utils.PropertyCollectorOps.ToPropertySpec(this);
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
      /// The path from index on, past a dot there; the path itself when nothing is left.
      /// </summary>
      private PropertyPath Rest(int index) {
         if (index < _Path.Length && _Path[index] == '.') {
            index++;
         }
         return index >= _Path.Length ? this : new PropertyPath(null, _Path.Substring(index));
      }

      /// <summary>
      /// Where the segment starting at start ends: at the next dot or '[' for a name, after the
      /// closing ']' for a key. Quoted keys may hold dots and brackets.
      /// </summary>
      private int SegmentEnd(int start) {
         if (start < _Path.Length && _Path[start] == '[') {
            bool quoted = false;
            for (int i = start + 1; i < _Path.Length; i++) {
               char c = _Path[i];
               if (quoted) {
                  if (c == '\\') {
                     i++;
                  } else if (c == '"') {
                     quoted = false;
                  }
               } else if (c == '"') {
                  quoted = true;
               } else if (c == ']') {
                  return i + 1;
               }
            }
            return _Path.Length;
         }
         for (int i = start; i < _Path.Length; i++) {
            if (_Path[i] == '.' || _Path[i] == '[') {
               return i;
            }
         }
         return _Path.Length;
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
            && (other._Provider == null || _Provider == null || other._Provider.IsAssignableFrom(_Provider) || _Provider.IsAssignableFrom(other._Provider));
      }

      public override int GetHashCode() {
         return _Path.GetHashCode();
      }
   }
}
