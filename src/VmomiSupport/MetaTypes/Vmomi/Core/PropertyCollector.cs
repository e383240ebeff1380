// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Core {
   /// <summary>
   /// Builds paths for the PropertyCollector managed type and its nested data types, and holds
   /// handles for four operations. Specs nest as FilterSpec, then PropSet and ObjectSet, then
   /// ObjectSpec.SelectSet. Results nest as ObjectContent, and updates nest as UpdateSet, then
   /// FilterSet, FilterUpdate, ObjectSet, ObjectUpdate and finally ChangeSet. Most nested arrays
   /// offer only Length, so a chain stops at them. Each element type's members are reached from
   /// that type's own PropertyPath root.
   /// </summary>
   public class PropertyCollector : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector);
      /// <summary>
      /// These four handles stay null until the static constructor assigns them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName RetrieveContents = null;
      public static readonly global::QuabeVia.MethodName CreateFilter = null;
      public static readonly global::QuabeVia.MethodName WaitForUpdates = null;
      public static readonly global::QuabeVia.MethodName CancelWaitForUpdates = null;
      public PropertyCollector(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector(MirroredType, ""); }
      }
      /// <summary>
      /// MirroredType is already set when this runs, because static initializers precede the static
      /// constructor body.
      /// </summary>
      static PropertyCollector() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         RetrieveContents = mnp["RetrieveContents", "RetrieveContents"];
         CreateFilter = mnp["CreateFilter", "CreateFilter"];
         WaitForUpdates = mnp["WaitForUpdates", "WaitForUpdates"];
         CancelWaitForUpdates = mnp["CancelWaitForUpdates", "CancelWaitForUpdates"];
      }
      /// <summary>
      /// Its two members both return array wrappers that expose only Length.
      /// </summary>
      public class FilterSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.FilterSpec);
         public FilterSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.FilterSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.FilterSpec(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.PropertySpecArray PropSet {
            // Returns PropertySpecArray. This is a different meta type from ObjectContent.PropSet,
            // although both use the segment "propSet".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.PropertySpecArray(this._Provider, this._Path + this._Resolver + "propSet"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectSpecArray ObjectSet {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectSpecArray(this._Provider, this._Path + this._Resolver + "objectSet"); }
         }
      }
      public class FilterSpecArray : global::VmomiSupport.PropertyContainer {
         public FilterSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Type is a leaf whose value is a System.Type, All is bool?, and PathSet's value is a
      /// PropertyPathArray. The paths being collected are themselves a value here.
      /// </summary>
      public class PropertySpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.PropertySpec);
         public PropertySpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.PropertySpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.PropertySpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Type {
            // The value stored at this path is itself a type, not a string name.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(System.Type)); }
         }
         public global::QuabeVia.PropertyPath All {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "all", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath PathSet {
            // The leaf's value is a whole PropertyPathArray, so individual entries cannot be
            // chained into.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "pathSet", typeof(global::QuabeVia.PropertyPathArray)); }
         }
      }
      public class PropertySpecArray : global::VmomiSupport.PropertyContainer {
         public PropertySpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Obj is a ManagedObject leaf, Skip is bool?, and SelectSet leads to selection specs.
      /// </summary>
      public class ObjectSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.ObjectSpec);
         public ObjectSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Obj {
            // Typed as a ManagedObject leaf, so no members of the object can be walked from here.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "obj", typeof(global::QuabeVia.ManagedObject)); }
         }
         public global::QuabeVia.PropertyPath Skip {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "skip", typeof(bool?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.SelectionSpecArray SelectSet {
            // Returns the same SelectionSpecArray type that TraversalSpec.SelectSet returns, so
            // selection lists nest to any depth in the data.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.SelectionSpecArray(this._Provider, this._Path + this._Resolver + "selectSet"); }
         }
      }
      public class ObjectSpecArray : global::VmomiSupport.PropertyContainer {
         public ObjectSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Declares only Name. TraversalSpec derives from this class and adds the rest.
      /// </summary>
      public class SelectionSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.SelectionSpec);
         public SelectionSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.SelectionSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.SelectionSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
      }
      public class SelectionSpecArray : global::VmomiSupport.PropertyContainer {
         public SelectionSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Inherits Name from SelectionSpec and adds Type, Path, SelectSet and Skip. It has its own
      /// MirroredType, so GetMyType reports TraversalSpec even where SelectionSpec code calls it.
      /// </summary>
      public class TraversalSpec : global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.SelectionSpec {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.TraversalSpec);
         public TraversalSpec(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.TraversalSpec PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.TraversalSpec(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Type {
            // Same definition as PropertySpec.Type: the value is a System.Type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(System.Type)); }
         }
         public global::QuabeVia.PropertyPath Path {
            // The member named Path is distinct from the base field _Path that its getter uses.
            // Its value type is PropertyPath, so the stored value is a path.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "path", typeof(global::QuabeVia.PropertyPath)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.SelectionSpecArray SelectSet {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.SelectionSpecArray(this._Provider, this._Path + this._Resolver + "selectSet"); }
         }
         public global::QuabeVia.PropertyPath Skip {
            // Declared as bool?, like ObjectSpec.Skip. The two meta types build the same segment
            // under different parents.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "skip", typeof(bool?)); }
         }
      }
      public class TraversalSpecArray : global::VmomiSupport.PropertyContainer {
         public TraversalSpecArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Obj is a ManagedObject leaf, and PropSet leads to DynamicPropertyArray.
      /// </summary>
      public class ObjectContent : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.ObjectContent);
         public ObjectContent(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectContent PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectContent(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Obj {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "obj", typeof(global::QuabeVia.ManagedObject)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.DynamicPropertyArray PropSet {
            // Which array meta type a "propSet" chain gets depends on the class it is reached
            // from. Here it is DynamicPropertyArray.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.DynamicPropertyArray(this._Provider, this._Path + this._Resolver + "propSet"); }
         }
      }
      /// <summary>
      /// This wrapper exposes only Length.
      /// </summary>
      public class ObjectContentArray : global::VmomiSupport.PropertyContainer {
         public ObjectContentArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Links a filter to its object updates.
      /// </summary>
      public class FilterUpdate : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.FilterUpdate);
         public FilterUpdate(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.FilterUpdate PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.FilterUpdate(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectUpdateArray ObjectSet {
            // Returns ObjectUpdateArray, whereas FilterSpec.ObjectSet returns ObjectSpecArray
            // under the same segment.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectUpdateArray(this._Provider, this._Path + this._Resolver + "objectSet"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter Filter {
            // Returns the Filter meta type rather than a ManagedObject leaf. Its
            // DestroyPropertyFilter handle is static and is read through the Filter class, not
            // through this path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter(this._Provider, this._Path + this._Resolver + "filter"); }
         }
      }
      public class FilterUpdateArray : global::VmomiSupport.PropertyContainer {
         public FilterUpdateArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Kind_, Obj and ChangeSet describe one object's change within an update.
      /// </summary>
      public class ObjectUpdate : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.ObjectUpdate);
         public ObjectUpdate(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectUpdate PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ObjectUpdate(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Kind_ {
            // The member name ends in an underscore, but the segment is "kind". The value type is
            // the Vmomi ObjectUpdate.Kind enum.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "kind", typeof(global::Vmomi.Core.PropertyCollector.ObjectUpdate.Kind)); }
         }
         public global::QuabeVia.PropertyPath Obj {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "obj", typeof(global::QuabeVia.ManagedObject)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ChangeArray ChangeSet {
            // Returns ChangeArray, which has only Length, so individual changes are built from
            // Change.PropertyPath.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.ChangeArray(this._Provider, this._Path + this._Resolver + "changeSet"); }
         }
      }
      public class ObjectUpdateArray : global::VmomiSupport.PropertyContainer {
         public ObjectUpdateArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The name leaf's value is a PropertyPath, Op_ uses the Vmomi Change.Op enum, and Val is
      /// typed as object.
      /// </summary>
      public class Change : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.Change);
         public Change(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Change PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Change(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(global::QuabeVia.PropertyPath)); }
         }
         public global::QuabeVia.PropertyPath Op_ {
            // The segment is "op", despite the member's underscore.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "op", typeof(global::Vmomi.Core.PropertyCollector.Change.Op)); }
         }
         public global::QuabeVia.PropertyPath Val {
            // typeof(object) places no specific type on the value at this path.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "val", typeof(object)); }
         }
      }
      public class ChangeArray : global::VmomiSupport.PropertyContainer {
         public ChangeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// A managed type like PropertyCollector, so it derives from PropertyContainer directly and
      /// carries a method handle instead of data members.
      /// </summary>
      public class Filter : global::VmomiSupport.PropertyContainer {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.Filter);
         /// <summary>
         /// Null until the static constructor below assigns it.
         /// </summary>
         public static readonly global::QuabeVia.MethodName DestroyPropertyFilter = null;
         public Filter(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter(MirroredType, ""); }
         }
         /// <summary>
         /// Static constructors run once per class. This one covers only Filter's handle and is
         /// independent of PropertyCollector's own static constructor.
         /// </summary>
         static Filter() {
            global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
            DestroyPropertyFilter = mnp["DestroyPropertyFilter", "DestroyPropertyFilter"];
         }
      }
      public class FilterArray : global::VmomiSupport.PropertyContainer {
         public FilterArray(System.Type pt, string pp) : base(pt, pp) {
         }
         /// <summary>
         /// The only array in this file with an indexer. It selects a filter by passing the object
         /// itself to QK.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter this[global::Vmomi.Core.PropertyCollector.Filter key] {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter(this._Provider, this._Path + QK(key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Version is a string leaf, and FilterSet returns FilterUpdateArray.
      /// </summary>
      public class UpdateSet : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Core.PropertyCollector.UpdateSet);
         public UpdateSet(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.UpdateSet PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.UpdateSet(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Version {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.FilterUpdateArray FilterSet {
            // FilterUpdateArray has only Length, so the members of FilterUpdate are reached from
            // its own root.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.FilterUpdateArray(this._Provider, this._Path + this._Resolver + "filterSet"); }
         }
      }
      /// <summary>
      /// This wrapper exposes only Length.
      /// </summary>
      public class UpdateSetArray : global::VmomiSupport.PropertyContainer {
         public UpdateSetArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class PropertyCollectorArray : global::VmomiSupport.PropertyContainer {
      public PropertyCollectorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector this[global::Vmomi.Core.PropertyCollector key] {
         // Selects a collector by passing the object itself to QK, as with the other managed
         // types.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
