// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Each accessor stores nothing and builds a new node from the inherited _Provider, _Path and
   /// _Resolver, so a chain such as MultipathStateInfo.PropertyPath.Path_.Length builds "" + R +
   /// "path" + R + "length", where R is each node's _Resolver.
   /// </summary>
   public class MultipathStateInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The global:: prefix matters here, because inside this namespace Vmomi.Host would resolve
      /// to VmomiSupport.MetaTypes.Vmomi.Host and so point back at this meta-type instead of the
      /// mirrored type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathStateInfo);
      public MultipathStateInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The member is named Path_ because C# does not let a member share the name of the nested
      /// class Path; the segment it appends is still "path".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo.PathArray Path_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo.PathArray(this._Provider, this._Path + this._Resolver + "path"); }
      }
      public class Path : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer MirroredType inside Path; without it, GetMyType below would
         /// return the outer MultipathStateInfo type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.MultipathStateInfo.Path);
         public Path(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo.Path PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MultipathStateInfo.Path(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PathState {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pathState", typeof(string)); }
         }
      }
      public class PathArray : global::VmomiSupport.PropertyContainer {
         public PathArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// The two-argument PropertyPath constructor is used, so unlike the leaves in Path no
         /// value type is attached to "length".
         /// </summary>
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class MultipathStateInfoArray : global::VmomiSupport.PropertyContainer {
      public MultipathStateInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
