// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Ext {
   public class ManagedByInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Ext.ManagedByInfo);
      public ManagedByInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Ext.ManagedByInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.ManagedByInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ExtensionKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "extensionKey", typeof(string)); }
      }
   }
   public class ManagedByInfoArray : global::VmomiSupport.PropertyContainer {
      public ManagedByInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
