// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.View {
   /// <summary>
   /// Adds two method names and the "view" member on top of View. Destroy stays on View.
   /// </summary>
   public class ListView : global::VmomiSupport.MetaTypes.Vmomi.View.View {
      private static System.Type MirroredType = typeof(global::Vmomi.View.ListView);
      /// <summary>
      /// Start as null and are assigned once in the static constructor, which is one of the two
      /// places where a static readonly field may be set.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Modify = null;
      public static readonly global::QuabeVia.MethodName Reset = null;
      public ListView(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.View.ListView PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.ListView(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once, before the first instance is created or any static member of ListView is read.
      /// MirroredType is already set by then, because static field initializers execute before the
      /// static constructor body. Reading ListView.Destroy binds to View's field, so it triggers
      /// View's static constructor, not this one.
      /// </summary>
      static ListView() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Modify = mnp["Modify", "Modify"];
         Reset = mnp["Reset", "Reset"];
      }
      public global::QuabeVia.PropertyPath View {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "view", typeof(global::QuabeVia.ManagedObjectArray)); }
      }
   }
   public class ListViewArray : global::VmomiSupport.PropertyContainer {
      public ListViewArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.View.ListView this[global::Vmomi.View.ListView key] {
         // The QK result for the whole key is appended to the container path, with no resolver
         // text in between.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.ListView(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
