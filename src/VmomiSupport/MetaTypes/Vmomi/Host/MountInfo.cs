// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Data descriptor for a mount with four leaves. Each getter appends the resolver and its wire
   /// name to this object's path.
   /// </summary>
   public class MountInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.MountInfo);
      public MountInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.MountInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MountInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Path {
         // Both the property name and the wire name are "path". The string is what the server
         // sees.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "path", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath AccessMode_ {
         // The C# name ends in an underscore, while the wire name stays "accessMode".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "accessMode", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Mounted {
         // Both flags use nullable bool hints, so either can be null at the leaf.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "mounted", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Accessible {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "accessible", typeof(bool?)); }
      }
   }
   public class MountInfoArray : global::VmomiSupport.PropertyContainer {
      public MountInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is untyped, and MountInfoArray has no indexer, so single mounts are not
         // addressable from here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
