// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Mirrors the server HistoricalInterval data as a chain of path builders: an instance holds a
   /// provider and a path string, and each member getter returns a new object whose path extends
   /// that string. Nothing here reads a value.
   /// </summary>
   public class HistoricalInterval : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType reads this, and PropertyPath hands it to the root, so it fixes which server type
      /// the path is rooted in.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.HistoricalInterval);
      public HistoricalInterval(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a fresh root with an empty path on every call. From that root, Key's path is
      /// _Resolver followed by "key".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.HistoricalInterval PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HistoricalInterval(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath SamplingPeriod {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "samplingPeriod", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Level {
         // Declared as int? where the other numeric members use int, so this path's value type
         // admits null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "level", typeof(int?)); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool)); }
      }
   }
   public class HistoricalIntervalArray : global::VmomiSupport.PropertyContainer {
      public HistoricalIntervalArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HistoricalInterval this[global::Vmomi.HistoricalInterval key] {
         // Appends QK of the element's own Key straight to _Path, with no _Resolver, to name a
         // single element. A null key throws NullReferenceException before QK runs.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HistoricalInterval(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Built without a value type argument, unlike the typed member paths of the element
         // class.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
