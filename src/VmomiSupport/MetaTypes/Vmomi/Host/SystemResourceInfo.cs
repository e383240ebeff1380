// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Refers to itself: Child returns an array of this same type, so paths can nest to any depth
   /// through repeated Child and indexer steps.
   /// </summary>
   public class SystemResourceInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.SystemResourceInfo);
      public SystemResourceInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec Config {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec(this._Provider, this._Path + this._Resolver + "config"); }
      }
      /// <summary>
      /// Example: SystemResourceInfo.PropertyPath.Child[r].Key gives the empty string + _Resolver +
      /// "child", then QK's return for r.Key, then _Resolver + "key", where r is the element passed
      /// in.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfoArray Child {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfoArray(this._Provider, this._Path + this._Resolver + "child"); }
      }
   }
   public class SystemResourceInfoArray : global::VmomiSupport.PropertyContainer {
      public SystemResourceInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfo this[global::Vmomi.Host.SystemResourceInfo key] {
         // Picks by the element's Key, so the path depends on Key alone. A null element throws
         // NullReferenceException when Key is read.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemResourceInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
