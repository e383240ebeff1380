// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Core {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PropertyCollector : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so instances are not built with new outside this assembly or derived
      /// types.
      /// </summary>
      protected internal PropertyCollector() {
      }
      public global::Vmomi.Core.PropertyCollector.ObjectContentArray RetrieveContents(global::Vmomi.Core.PropertyCollector.FilterSpecArray specSet) {
         // The whole FilterSpecArray becomes the single element of args; it is not spread across
         // it. The result is cast to ObjectContentArray, and a null result passes through as null.
         object[] args = new object[] {specSet};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.RetrieveContents, args);
         return (global::Vmomi.Core.PropertyCollector.ObjectContentArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveContents(global::Vmomi.Core.PropertyCollector.FilterSpecArray specSet, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {specSet};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.RetrieveContents, args);
      }
      /// <summary>
      /// partialUpdates is boxed as the second argument after spec. The result is cast to Filter,
      /// the managed type declared below whose only operation is DestroyPropertyFilter.
      /// </summary>
      public global::Vmomi.Core.PropertyCollector.Filter CreateFilter(global::Vmomi.Core.PropertyCollector.FilterSpec spec, bool partialUpdates) {
         object[] args = new object[] {spec, partialUpdates};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.CreateFilter, args);
         return (global::Vmomi.Core.PropertyCollector.Filter)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateFilter(global::Vmomi.Core.PropertyCollector.FilterSpec spec, bool partialUpdates, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, partialUpdates};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.CreateFilter, args);
      }
      public global::Vmomi.Core.PropertyCollector.UpdateSet WaitForUpdates([global::QuabeVia.OptionalAttribute()]string version) {
         // version is marked optional, so null is a valid argument. The array initializer keeps a
         // null as one element: new object[] {null} has length 1, so InvokeMethod still receives
         // exactly one argument.
         object[] args = new object[] {version};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.WaitForUpdates, args);
         // The returned UpdateSet carries its own Version string and a FilterSet of per-filter
         // updates, both declared below.
         return (global::Vmomi.Core.PropertyCollector.UpdateSet)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation WaitForUpdates([global::QuabeVia.OptionalAttribute()]string version, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {version};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.WaitForUpdates, args);
      }
      public void CancelWaitForUpdates() {
         // An empty but non-null argument array is sent. Because the method is void, whatever
         // InvokeMethod returns is discarded.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.CancelWaitForUpdates, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CancelWaitForUpdates(global::QuabeVia.MethodInvocationReturnHandler h) {
         // Unlike the blocking form, this returns the MethodInvocation, so the caller can track
         // the call even though no value comes back.
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.CancelWaitForUpdates, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FilterSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.FilterSpec NewInstance() {
            // The static new hides the inherited factory so callers get a FilterSpec-typed object.
            // Creation goes through DataObject.New with the runtime type followed by a cast. Every
            // nested data class below follows this pattern.
            return (global::Vmomi.Core.PropertyCollector.FilterSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.FilterSpec));
         }
         protected global::Vmomi.Core.PropertyCollector.PropertySpecArray mPropSet;
         protected global::Vmomi.Core.PropertyCollector.ObjectSpecArray mObjectSet;
         [global::QuabeVia.FilteredAsAttribute("propSet")]
         public global::Vmomi.Core.PropertyCollector.PropertySpecArray PropSet {
            get { return this.mPropSet; }
            set { this.mPropSet = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("objectSet")]
         public global::Vmomi.Core.PropertyCollector.ObjectSpecArray ObjectSet {
            get { return this.mObjectSet; }
            set { this.mObjectSet = value; }
         }
      }
      [System.Serializable]
      public class FilterSpecArray : global::QuabeVia.ArrayObject {
         public FilterSpecArray() {
         }
         public FilterSpecArray(int capacity) : base(capacity) {
         }
         public FilterSpecArray(global::Vmomi.Core.PropertyCollector.FilterSpec[] c) : base(c) {
         }
         /// <summary>
         /// Because of this conversion, a plain FilterSpec[] can be handed straight to
         /// RetrieveContents. For example, RetrieveContents(new[] { spec }) wraps the one-element
         /// array through the constructor above.
         /// </summary>
         public static implicit operator FilterSpecArray(global::Vmomi.Core.PropertyCollector.FilterSpec[] rhs) {
            return new FilterSpecArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.FilterSpec this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.FilterSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.FilterSpec item) {
            // The cast to object selects the base ArrayObject overload. Calling Append(item) with
            // the typed argument would resolve to this method again and never return. Every typed
            // Append, Insert and Remove in this file uses the same cast.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.FilterSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.FilterSpec item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PropertySpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.PropertySpec NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.PropertySpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.PropertySpec));
         }
         /// <summary>
         /// Holds a CLR System.Type rather than a type name string, so it is set with a typeof
         /// expression such as typeof(global::Vmomi.ComputeResource).
         /// </summary>
         protected System.Type mType;
         /// <summary>
         /// Nullable, so three states exist: null (not given), true and false.
         /// </summary>
         protected bool? mAll;
         /// <summary>
         /// Optional, so a PropertySpec may leave PathSet null.
         /// </summary>
         protected global::QuabeVia.PropertyPathArray mPathSet;
         [global::QuabeVia.FilteredAsAttribute("type")]
         public System.Type Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("all")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? All {
            get { return this.mAll; }
            set { this.mAll = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("pathSet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.PropertyPathArray PathSet {
            get { return this.mPathSet; }
            set { this.mPathSet = value; }
         }
      }
      [System.Serializable]
      public class PropertySpecArray : global::QuabeVia.ArrayObject {
         public PropertySpecArray() {
         }
         public PropertySpecArray(int capacity) : base(capacity) {
         }
         public PropertySpecArray(global::Vmomi.Core.PropertyCollector.PropertySpec[] c) : base(c) {
         }
         public static implicit operator PropertySpecArray(global::Vmomi.Core.PropertyCollector.PropertySpec[] rhs) {
            return new PropertySpecArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.PropertySpec this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.PropertySpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.PropertySpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.PropertySpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.PropertySpec item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ObjectSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.ObjectSpec NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.ObjectSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.ObjectSpec));
         }
         /// <summary>
         /// Obj is the one managed object this spec starts from. It is not optional, while Skip and
         /// SelectSet are.
         /// </summary>
         protected global::QuabeVia.ManagedObject mObj;
         protected bool? mSkip;
         /// <summary>
         /// Typed as SelectionSpecArray, so it may hold TraversalSpec instances as well, since
         /// TraversalSpec derives from SelectionSpec.
         /// </summary>
         protected global::Vmomi.Core.PropertyCollector.SelectionSpecArray mSelectSet;
         [global::QuabeVia.FilteredAsAttribute("obj")]
         public global::QuabeVia.ManagedObject Obj {
            get { return this.mObj; }
            set { this.mObj = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("skip")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Skip {
            get { return this.mSkip; }
            set { this.mSkip = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("selectSet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Core.PropertyCollector.SelectionSpecArray SelectSet {
            get { return this.mSelectSet; }
            set { this.mSelectSet = value; }
         }
      }
      [System.Serializable]
      public class ObjectSpecArray : global::QuabeVia.ArrayObject {
         public ObjectSpecArray() {
         }
         public ObjectSpecArray(int capacity) : base(capacity) {
         }
         public ObjectSpecArray(global::Vmomi.Core.PropertyCollector.ObjectSpec[] c) : base(c) {
         }
         public static implicit operator ObjectSpecArray(global::Vmomi.Core.PropertyCollector.ObjectSpec[] rhs) {
            return new ObjectSpecArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.ObjectSpec this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.ObjectSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.ObjectSpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.ObjectSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.ObjectSpec item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SelectionSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.SelectionSpec NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.SelectionSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.SelectionSpec));
         }
         protected string mName;
         [global::QuabeVia.FilteredAsAttribute("name")]
         [global::QuabeVia.OptionalAttribute()]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
      }
      [System.Serializable]
      public class SelectionSpecArray : global::QuabeVia.ArrayObject {
         public SelectionSpecArray() {
         }
         public SelectionSpecArray(int capacity) : base(capacity) {
         }
         public SelectionSpecArray(global::Vmomi.Core.PropertyCollector.SelectionSpec[] c) : base(c) {
         }
         public static implicit operator SelectionSpecArray(global::Vmomi.Core.PropertyCollector.SelectionSpec[] rhs) {
            return new SelectionSpecArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.SelectionSpec this[int index] {
            // The indexer is typed as SelectionSpec even when the stored element is a
            // TraversalSpec. Reaching Type, Path or the nested SelectSet needs a further check or
            // cast.
            get { return (global::Vmomi.Core.PropertyCollector.SelectionSpec)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.SelectionSpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.SelectionSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.SelectionSpec item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TraversalSpec : global::Vmomi.Core.PropertyCollector.SelectionSpec {
         public static new global::Vmomi.Core.PropertyCollector.TraversalSpec NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.TraversalSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.TraversalSpec));
         }
         /// <summary>
         /// Type and Path carry no OptionalAttribute and start null. SelectSet and Skip are
         /// optional.
         /// </summary>
         protected System.Type mType;
         /// <summary>
         /// Path is a single PropertyPath, unlike PropertySpec.PathSet, which holds an array of
         /// them.
         /// </summary>
         protected global::QuabeVia.PropertyPath mPath;
         protected global::Vmomi.Core.PropertyCollector.SelectionSpecArray mSelectSet;
         /// <summary>
         /// Declared here independently of ObjectSpec.Skip. SelectionSpec has no Skip, so nothing
         /// is hidden.
         /// </summary>
         protected bool? mSkip;
         [global::QuabeVia.FilteredAsAttribute("type")]
         public System.Type Type {
            get { return this.mType; }
            set { this.mType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("path")]
         public global::QuabeVia.PropertyPath Path {
            get { return this.mPath; }
            set { this.mPath = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("selectSet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Core.PropertyCollector.SelectionSpecArray SelectSet {
            get { return this.mSelectSet; }
            set { this.mSelectSet = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("skip")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Skip {
            get { return this.mSkip; }
            set { this.mSkip = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ObjectContent : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.ObjectContent NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.ObjectContent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.ObjectContent));
         }
         protected global::QuabeVia.ManagedObject mObj;
         /// <summary>
         /// PropSet is optional, so readers of an ObjectContent should be ready for it to be null.
         /// </summary>
         protected global::Vmomi.DynamicPropertyArray mPropSet;
         [global::QuabeVia.FilteredAsAttribute("obj")]
         public global::QuabeVia.ManagedObject Obj {
            get { return this.mObj; }
            set { this.mObj = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("propSet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.DynamicPropertyArray PropSet {
            get { return this.mPropSet; }
            set { this.mPropSet = value; }
         }
      }
      [System.Serializable]
      public class ObjectContentArray : global::QuabeVia.ArrayObject {
         public ObjectContentArray() {
         }
         public ObjectContentArray(int capacity) : base(capacity) {
         }
         public ObjectContentArray(global::Vmomi.Core.PropertyCollector.ObjectContent[] c) : base(c) {
         }
         public static implicit operator ObjectContentArray(global::Vmomi.Core.PropertyCollector.ObjectContent[] rhs) {
            return new ObjectContentArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.ObjectContent this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.ObjectContent)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.ObjectContent item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.ObjectContent val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.ObjectContent item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class FilterUpdate : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.FilterUpdate NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.FilterUpdate)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.FilterUpdate));
         }
         protected global::Vmomi.Core.PropertyCollector.ObjectUpdateArray mObjectSet;
         /// <summary>
         /// Typed as the same Filter class CreateFilter returns. This lets an update be matched to
         /// a filter object obtained earlier.
         /// </summary>
         protected global::Vmomi.Core.PropertyCollector.Filter mFilter;
         [global::QuabeVia.FilteredAsAttribute("objectSet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Core.PropertyCollector.ObjectUpdateArray ObjectSet {
            get { return this.mObjectSet; }
            set { this.mObjectSet = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("filter")]
         public global::Vmomi.Core.PropertyCollector.Filter Filter {
            get { return this.mFilter; }
            set { this.mFilter = value; }
         }
      }
      [System.Serializable]
      public class FilterUpdateArray : global::QuabeVia.ArrayObject {
         public FilterUpdateArray() {
         }
         public FilterUpdateArray(int capacity) : base(capacity) {
         }
         public FilterUpdateArray(global::Vmomi.Core.PropertyCollector.FilterUpdate[] c) : base(c) {
         }
         public static implicit operator FilterUpdateArray(global::Vmomi.Core.PropertyCollector.FilterUpdate[] rhs) {
            return new FilterUpdateArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.FilterUpdate this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.FilterUpdate)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.FilterUpdate item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.FilterUpdate val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.FilterUpdate item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ObjectUpdate : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.ObjectUpdate NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.ObjectUpdate)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.ObjectUpdate));
         }
         /// <summary>
         /// An enum field with no initializer starts at 0, and 0 is modify, the first member of
         /// Kind. An ObjectUpdate that was never assigned a kind therefore reads as modify.
         /// </summary>
         protected global::Vmomi.Core.PropertyCollector.ObjectUpdate.Kind mKind_;
         protected global::QuabeVia.ManagedObject mObj;
         protected global::Vmomi.Core.PropertyCollector.ChangeArray mChangeSet;
         [global::QuabeVia.FilteredAsAttribute("kind")]
         public global::Vmomi.Core.PropertyCollector.ObjectUpdate.Kind Kind_ {
            get { return this.mKind_; }
            set { this.mKind_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("obj")]
         public global::QuabeVia.ManagedObject Obj {
            get { return this.mObj; }
            set { this.mObj = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("changeSet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Core.PropertyCollector.ChangeArray ChangeSet {
            get { return this.mChangeSet; }
            set { this.mChangeSet = value; }
         }
         /// <summary>
         /// The members take the values modify = 0, enter = 1 and leave = 2 in declaration order.
         /// Reordering them changes both the numbers and the default described above.
         /// </summary>
         public enum Kind {
            modify,
            enter,
            leave,
         }
      }
      [System.Serializable]
      public class ObjectUpdateArray : global::QuabeVia.ArrayObject {
         public ObjectUpdateArray() {
         }
         public ObjectUpdateArray(int capacity) : base(capacity) {
         }
         public ObjectUpdateArray(global::Vmomi.Core.PropertyCollector.ObjectUpdate[] c) : base(c) {
         }
         public static implicit operator ObjectUpdateArray(global::Vmomi.Core.PropertyCollector.ObjectUpdate[] rhs) {
            return new ObjectUpdateArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.ObjectUpdate this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.ObjectUpdate)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.ObjectUpdate item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.ObjectUpdate val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.ObjectUpdate item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Change : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.Change NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.Change)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.Change));
         }
         protected global::QuabeVia.PropertyPath mName;
         /// <summary>
         /// Defaults to add, since add is member 0 of Op.
         /// </summary>
         protected global::Vmomi.Core.PropertyCollector.Change.Op mOp_;
         /// <summary>
         /// Typed as object because the type of the value depends on which property Name refers to.
         /// Readers must cast it themselves, and it may be null since it is optional.
         /// </summary>
         protected object mVal;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public global::QuabeVia.PropertyPath Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("op")]
         public global::Vmomi.Core.PropertyCollector.Change.Op Op_ {
            get { return this.mOp_; }
            set { this.mOp_ = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("val")]
         [global::QuabeVia.OptionalAttribute()]
         public object Val {
            get { return this.mVal; }
            set { this.mVal = value; }
         }
         /// <summary>
         /// Values follow declaration order: add = 0, remove = 1, assign = 2, indirectRemove = 3.
         /// </summary>
         public enum Op {
            add,
            remove,
            assign,
            indirectRemove,
         }
      }
      [System.Serializable]
      public class ChangeArray : global::QuabeVia.ArrayObject {
         public ChangeArray() {
         }
         public ChangeArray(int capacity) : base(capacity) {
         }
         public ChangeArray(global::Vmomi.Core.PropertyCollector.Change[] c) : base(c) {
         }
         public static implicit operator ChangeArray(global::Vmomi.Core.PropertyCollector.Change[] rhs) {
            return new ChangeArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.Change this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.Change)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.Change item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.Change val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.Change item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Filter : global::QuabeVia.ManagedObject {
         protected internal Filter() {
         }
         /// <summary>
         /// Sends an empty argument array, and the InvokeMethod result is discarded because the
         /// method is void.
         /// </summary>
         public void DestroyPropertyFilter() {
            object[] args = new object[] {};
            InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter.DestroyPropertyFilter, args);
         }
         [global::QuabeVia.AsyncAttribute()]
         public global::QuabeVia.MethodInvocation DestroyPropertyFilter(global::QuabeVia.MethodInvocationReturnHandler h) {
            object[] args = new object[] {};
            return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Core.PropertyCollector.Filter.DestroyPropertyFilter, args);
         }
      }
      [System.Serializable]
      public class FilterArray : global::QuabeVia.ManagedObjectArray {
         public FilterArray() {
         }
         public FilterArray(int capacity) : base(capacity) {
         }
         public FilterArray(global::Vmomi.Core.PropertyCollector.Filter[] c) : base(c) {
         }
         /// <summary>
         /// ToArray copies the collection first; a null c throws ArgumentNullException. Elements
         /// are not type-checked until the indexer casts them to Filter.
         /// </summary>
         public FilterArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
         }
         public static implicit operator FilterArray(global::Vmomi.Core.PropertyCollector.Filter[] rhs) {
            return new FilterArray(rhs);
         }
         public new global::Vmomi.Core.PropertyCollector.Filter this[int index] {
            get { return (global::Vmomi.Core.PropertyCollector.Filter)GetElement(index); }
         }
         public void Append(global::Vmomi.Core.PropertyCollector.Filter item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Core.PropertyCollector.Filter val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Core.PropertyCollector.Filter item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class UpdateSet : global::Vmomi.DynamicData {
         public static new global::Vmomi.Core.PropertyCollector.UpdateSet NewInstance() {
            return (global::Vmomi.Core.PropertyCollector.UpdateSet)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Core.PropertyCollector.UpdateSet));
         }
         /// <summary>
         /// Version starts as an empty string rather than null, so it reads non-null on a fresh
         /// instance. FilterSet has no initializer and, being optional, may stay null.
         /// </summary>
         protected string mVersion = "";
         protected global::Vmomi.Core.PropertyCollector.FilterUpdateArray mFilterSet;
         [global::QuabeVia.FilteredAsAttribute("version")]
         public string Version {
            get { return this.mVersion; }
            set { this.mVersion = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("filterSet")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Core.PropertyCollector.FilterUpdateArray FilterSet {
            get { return this.mFilterSet; }
            set { this.mFilterSet = value; }
         }
      }
   }
   [System.Serializable]
   public class PropertyCollectorArray : global::QuabeVia.ManagedObjectArray {
      public PropertyCollectorArray() {
      }
      public PropertyCollectorArray(int capacity) : base(capacity) {
      }
      public PropertyCollectorArray(global::Vmomi.Core.PropertyCollector[] c) : base(c) {
      }
      /// <summary>
      /// As in FilterArray, the collection is copied with ToArray, a null c throws, and element
      /// types are only checked when the indexer casts.
      /// </summary>
      public PropertyCollectorArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator PropertyCollectorArray(global::Vmomi.Core.PropertyCollector[] rhs) {
         return new PropertyCollectorArray(rhs);
      }
      public new global::Vmomi.Core.PropertyCollector this[int index] {
         get { return (global::Vmomi.Core.PropertyCollector)GetElement(index); }
      }
      public void Append(global::Vmomi.Core.PropertyCollector item) {
         // The cast to object routes to the base overload. Without it, this call would invoke
         // itself again.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Core.PropertyCollector val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Core.PropertyCollector item) {
         Remove((object)item);
      }
   }
}
