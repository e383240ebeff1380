// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Builds paths into a property record in the same way as the product type. Each getter appends
   /// one lowercase server name to the current path and wraps the result together with its value
   /// type.
   /// </summary>
   public class PropertyInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.PropertyInfo);
      public PropertyInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports the mirrored server type to the base class whatever type the constructor received.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// The root has an empty path, so PropertyPath.Label yields the resolver text followed by
      /// "label".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Category {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "category", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ClassId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "classId", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DefaultValue {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultValue", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath InstanceId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "instanceId", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Key {
         // Recorded as a non-nullable int. PropertyInfoArray below selects elements by this Key on
         // the client object, not by position.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Label {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "label", typeof(string)); }
      }
      /// <summary>
      /// Inside this class the simple name Type means this property, so any reference to
      /// System.Type here has to be written in full.
      /// </summary>
      public global::QuabeVia.PropertyPath Type {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath UserConfigurable {
         // Records bool?, so the value at this path may be null as well as true or false.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userConfigurable", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Value {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
      }
   }
   /// <summary>
   /// Wraps a list of property records. Elements are reached through the indexer, and the count
   /// through Length.
   /// </summary>
   public class PropertyInfoArray : global::VmomiSupport.PropertyContainer {
      public PropertyInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Dereferences key.Key, so a null key throws NullReferenceException. The QK result for that
      /// key is appended directly to the container's path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfo this[global::Vmomi.VApp.PropertyInfo key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Carries no value type, unlike the typed member paths above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
