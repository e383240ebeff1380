// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// This class derives from the FileSystemVolume meta-type rather than DynamicData, so whatever
   /// accessors that base defines sit alongside RemoteHost and RemotePath on the same path.
   /// </summary>
   public class NasVolume : global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolume {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NasVolume);
      public NasVolume(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// This is the root entry point: the node starts with MirroredType and an empty path, so
      /// NasVolume.PropertyPath.RemoteHost builds "" + _Resolver + "remoteHost".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NasVolume PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NasVolume(MirroredType, ""); }
      }
      /// <summary>
      /// Each read creates a new PropertyPath tagged with string; nothing is cached, so two reads
      /// give two distinct objects that cannot be compared by reference.
      /// </summary>
      public global::QuabeVia.PropertyPath RemoteHost {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "remoteHost", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath RemotePath {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "remotePath", typeof(string)); }
      }
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Specification keeps its own MirroredType, which hides NasVolume's; without it GetMyType
         /// would report global::Vmomi.Host.NasVolume for a Specification node.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NasVolume.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NasVolume.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NasVolume.Specification(MirroredType, ""); }
         }
         /// <summary>
         /// Specification and its parent both write the segments "remoteHost" and "remotePath", but
         /// the paths differ because each node's own _Path comes first.
         /// </summary>
         public global::QuabeVia.PropertyPath RemoteHost {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "remoteHost", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath RemotePath {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "remotePath", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath LocalPath {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "localPath", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath AccessMode {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "accessMode", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Type {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath UserName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userName", typeof(string)); }
         }
         /// <summary>
         /// Like the other Specification leaves, this only names the "password" segment and its
         /// string type; this class holds no value.
         /// </summary>
         public global::QuabeVia.PropertyPath Password {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "password", typeof(string)); }
         }
      }
      /// <summary>
      /// SpecificationArray and NasVolumeArray offer Length and nothing else, with no indexer or
      /// element accessor, so a path through these containers stops at "length".
      /// </summary>
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class NasVolumeArray : global::VmomiSupport.PropertyContainer {
      public NasVolumeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
