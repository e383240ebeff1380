// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   /// <summary>
   /// Each server query on this proxy comes as a pair of overloads. The blocking overload returns a
   /// typed result. The AsyncAttribute overload takes a MethodInvocationReturnHandler and returns
   /// the MethodInvocation instead. Both overloads of a pair build the same argument array and pass
   /// the same MetaTypes descriptor to InvokeMethod. A change to one overload's parameters must
   /// therefore be made in its twin as well. The nested data classes below are the argument and
   /// result shapes these queries use.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DistributedVirtualSwitchManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so outside this assembly only derived types can
      /// call it. Code elsewhere cannot create the proxy with new.
      /// </summary>
      protected internal DistributedVirtualSwitchManager() {
      }
      /// <summary>
      /// The bool? lets a caller omit the flag. A null bool? boxes to a null reference, so the
      /// array holds null at position 0 rather than false. A false value goes in as a boxed false,
      /// so the two cases stay distinguishable in args.
      /// </summary>
      public global::Vmomi.Dvs.ProductSpecArray QuerySupportedSwitchSpec([global::QuabeVia.OptionalAttribute()]bool? recommended) {
         object[] args = new object[] {recommended};
         // InvokeMethod receives the arguments only by position. The array therefore keeps the
         // exact parameter order, and reordering the parameters means reordering this array too.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QuerySupportedSwitchSpec, args);
         // A null result passes through the cast as null. A result of any other type throws
         // InvalidCastException here. The return type of this overload must therefore match what
         // the descriptor yields.
         return (global::Vmomi.Dvs.ProductSpecArray)rv;
      }
      /// <summary>
      /// h goes to InvokeMethod with the same descriptor and arguments as the blocking overload.
      /// This overload casts nothing, so whatever consumes the invocation's result receives it
      /// untyped and has to cast it to ProductSpecArray itself.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QuerySupportedSwitchSpec([global::QuabeVia.OptionalAttribute()]bool? recommended, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {recommended};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QuerySupportedSwitchSpec, args);
      }
      /// <summary>
      /// hostContainer has no Optional mark, but dvsProductSpec and hostFilterSpec do. Null for
      /// either optional parameter lands as null in its slot. hostFilterSpec holds the base
      /// HostDvsFilterSpec type, so one array can mix HostContainerFilter and
      /// HostDvsMembershipFilter entries.
      /// </summary>
      public global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResultArray CheckCompatibility(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer hostContainer, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec dvsProductSpec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpecArray hostFilterSpec) {
         object[] args = new object[] {hostContainer, dvsProductSpec, hostFilterSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.CheckCompatibility, args);
         // The elements of the returned array are CompatibilityResult objects, one host each. The
         // Error on each element may be null.
         return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResultArray)rv;
      }
      /// <summary>
      /// The argument array must stay identical to the blocking CheckCompatibility above, three
      /// slots in the same order, or the two overloads would send different calls.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckCompatibility(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer hostContainer, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec dvsProductSpec, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpecArray hostFilterSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {hostContainer, dvsProductSpec, hostFilterSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.CheckCompatibility, args);
      }
      /// <summary>
      /// The container and recursive flag go as two loose arguments here, not wrapped in a
      /// HostContainer as CheckCompatibility takes them. recursive is a plain bool, so it is always
      /// boxed as true or false and can never be left out. Only switchProductSpec may be null.
      /// </summary>
      public global::Vmomi.HostSystemArray QueryCompatibleHostForNewDvs(global::Vmomi.ManagedEntity container, bool recursive, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.ProductSpec switchProductSpec) {
         object[] args = new object[] {container, recursive, switchProductSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForNewDvs, args);
         return (global::Vmomi.HostSystemArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryCompatibleHostForNewDvs(global::Vmomi.ManagedEntity container, bool recursive, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.ProductSpec switchProductSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {container, recursive, switchProductSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForNewDvs, args);
      }
      /// <summary>
      /// This differs from QueryCompatibleHostForNewDvs only in the third slot. In place of an
      /// optional product spec it carries an existing DistributedVirtualSwitch reference, which has
      /// no Optional mark.
      /// </summary>
      public global::Vmomi.HostSystemArray QueryCompatibleHostForExistingDvs(global::Vmomi.ManagedEntity container, bool recursive, global::Vmomi.DistributedVirtualSwitch dvs) {
         object[] args = new object[] {container, recursive, dvs};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForExistingDvs, args);
         return (global::Vmomi.HostSystemArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryCompatibleHostForExistingDvs(global::Vmomi.ManagedEntity container, bool recursive, global::Vmomi.DistributedVirtualSwitch dvs, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {container, recursive, dvs};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryCompatibleHostForExistingDvs, args);
      }
      /// <summary>
      /// The uuid goes into the array unchecked. A null or empty string reaches InvokeMethod
      /// unchanged, and a null result comes back through the cast as a null switch.
      /// </summary>
      public global::Vmomi.DistributedVirtualSwitch QuerySwitchByUuid(string uuid) {
         object[] args = new object[] {uuid};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QuerySwitchByUuid, args);
         return (global::Vmomi.DistributedVirtualSwitch)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QuerySwitchByUuid(string uuid, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {uuid};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QuerySwitchByUuid, args);
      }
      /// <summary>
      /// Both arguments are Optional, so the array may be {null, null}. The DvsConfigTarget that
      /// comes back has two Optional arrays of its own, and each needs a null check.
      /// </summary>
      public global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget QueryDvsConfigTarget([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.DistributedVirtualSwitch dvs) {
         object[] args = new object[] {host, dvs};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryDvsConfigTarget, args);
         return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryDvsConfigTarget([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.DistributedVirtualSwitch dvs, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, dvs};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryDvsConfigTarget, args);
      }
      /// <summary>
      /// The result type is HostProductSpecArray, not the ProductSpecArray that
      /// QuerySupportedSwitchSpec returns. The two results cannot be assigned to each other even
      /// though both queries involve product specs.
      /// </summary>
      public global::Vmomi.Dvs.HostProductSpecArray QueryDvsCompatibleHostSpec([global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.ProductSpec switchProductSpec) {
         object[] args = new object[] {switchProductSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryDvsCompatibleHostSpec, args);
         return (global::Vmomi.Dvs.HostProductSpecArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryDvsCompatibleHostSpec([global::QuabeVia.OptionalAttribute()]global::Vmomi.Dvs.ProductSpec switchProductSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {switchProductSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Dvs.DistributedVirtualSwitchManager.QueryDvsCompatibleHostSpec, args);
      }
      /// <summary>
      /// HostContainer pairs a container entity with a recursive flag. It is the first argument of
      /// CheckCompatibility and the payload of HostContainerFilter. Neither property is Optional,
      /// and Recursive reads false on a fresh instance until it is set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostContainer : global::Vmomi.DynamicData {
         /// <summary>
         /// NewInstance hides the base factory with new rather than overriding it. It must be
         /// called through this class name, because DynamicData.NewInstance binds to the base
         /// version. The cast throws InvalidCastException if DataObject.New returns any other type.
         /// </summary>
         public static new global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer));
         }
         protected global::Vmomi.ManagedEntity mContainer;
         protected bool mRecursive;
         /// <summary>
         /// Each FilteredAs string is the property name in lower camel case. It is a literal, so
         /// renaming the C# property leaves it unchanged unless it is edited too.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("container")]
         public global::Vmomi.ManagedEntity Container {
            get { return this.mContainer; }
            set { this.mContainer = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("recursive")]
         public bool Recursive {
            get { return this.mRecursive; }
            set { this.mRecursive = value; }
         }
      }
      /// <summary>
      /// DvsProductSpec wraps one Optional ProductSpec. Passing an instance whose
      /// NewSwitchProductSpec is null is not the same as passing null for dvsProductSpec in
      /// CheckCompatibility: in the first case the argument slot holds an object, not null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DvsProductSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsProductSpec));
         }
         protected global::Vmomi.Dvs.ProductSpec mNewSwitchProductSpec;
         [global::QuabeVia.FilteredAsAttribute("newSwitchProductSpec")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.ProductSpec NewSwitchProductSpec {
            get { return this.mNewSwitchProductSpec; }
            set { this.mNewSwitchProductSpec = value; }
         }
      }
      /// <summary>
      /// HostDvsFilterSpec is the base of the two filters below, and both inherit Inclusive.
      /// Inclusive is a required bool that reads false on a fresh instance, so true must be set
      /// explicitly.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostDvsFilterSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec));
         }
         protected bool mInclusive;
         [global::QuabeVia.FilteredAsAttribute("inclusive")]
         public bool Inclusive {
            get { return this.mInclusive; }
            set { this.mInclusive = value; }
         }
      }
      /// <summary>
      /// The implicit conversion from HostDvsFilterSpec[] lets a plain array, for example new
      /// HostDvsFilterSpec[] { filter }, be passed straight to CheckCompatibility. That array may
      /// contain either subclass.
      /// </summary>
      [System.Serializable]
      public class HostDvsFilterSpecArray : global::QuabeVia.ArrayObject {
         public HostDvsFilterSpecArray() {
         }
         public HostDvsFilterSpecArray(int capacity) : base(capacity) {
         }
         public HostDvsFilterSpecArray(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec[] c) : base(c) {
         }
         public static implicit operator HostDvsFilterSpecArray(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec[] rhs) {
            return new HostDvsFilterSpecArray(rhs);
         }
         /// <summary>
         /// The indexer hides the base one with new and has only a getter. It casts the untyped
         /// element from GetElement. Reading through a reference typed as ArrayObject uses the base
         /// indexer and gets no cast.
         /// </summary>
         public new global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec this[int index] {
            get { return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec)GetElement(index); }
         }
         /// <summary>
         /// The (object) cast makes the call bind to the inherited untyped Append. Without it,
         /// overload resolution would pick this same method, which would call itself until the
         /// stack overflows. Insert and Remove below rely on the same cast.
         /// </summary>
         public void Append(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// HostContainerFilter adds a HostContainer to the inherited Inclusive. Container and
      /// recursive therefore sit one level down, under HostContainer, not on the filter itself.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostContainerFilter : global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec {
         public static new global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainerFilter NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainerFilter)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainerFilter));
         }
         protected global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer mHostContainer;
         [global::QuabeVia.FilteredAsAttribute("hostContainer")]
         public global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostContainer HostContainer {
            get { return this.mHostContainer; }
            set { this.mHostContainer = value; }
         }
      }
      /// <summary>
      /// HostDvsMembershipFilter adds a switch reference instead of a container. Its own
      /// NewInstance asks DataObject.New for the subclass type, so it is not a plain
      /// HostDvsFilterSpec.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostDvsMembershipFilter : global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsFilterSpec {
         public static new global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsMembershipFilter NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsMembershipFilter)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.HostDvsMembershipFilter));
         }
         protected global::Vmomi.DistributedVirtualSwitch mDistributedVirtualSwitch;
         [global::QuabeVia.FilteredAsAttribute("distributedVirtualSwitch")]
         public global::Vmomi.DistributedVirtualSwitch DistributedVirtualSwitch {
            get { return this.mDistributedVirtualSwitch; }
            set { this.mDistributedVirtualSwitch = value; }
         }
      }
      /// <summary>
      /// One CompatibilityResult describes one host. Host has no Optional mark. Error is an
      /// Optional MethodFaultArray, so readers must allow it to be null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CompatibilityResult : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult));
         }
         protected global::Vmomi.HostSystem mHost;
         protected global::QuabeVia.MethodFaultArray mError;
         [global::QuabeVia.FilteredAsAttribute("host")]
         public global::Vmomi.HostSystem Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("error")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Error {
            get { return this.mError; }
            set { this.mError = value; }
         }
      }
      /// <summary>
      /// CompatibilityResultArray follows the same typed-wrapper pattern as HostDvsFilterSpecArray.
      /// It has three constructors, an implicit conversion from CompatibilityResult[], and a
      /// getter-only typed indexer.
      /// </summary>
      [System.Serializable]
      public class CompatibilityResultArray : global::QuabeVia.ArrayObject {
         public CompatibilityResultArray() {
         }
         public CompatibilityResultArray(int capacity) : base(capacity) {
         }
         public CompatibilityResultArray(global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult[] c) : base(c) {
         }
         public static implicit operator CompatibilityResultArray(global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult[] rhs) {
            return new CompatibilityResultArray(rhs);
         }
         public new global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult this[int index] {
            get { return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult)GetElement(index); }
         }
         /// <summary>
         /// The cast to object keeps this from recursing into itself, as in the other typed arrays.
         /// </summary>
         public void Append(global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Dvs.DistributedVirtualSwitchManager.CompatibilityResult item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// DvsConfigTarget carries two Optional arrays, one of port group info and one of switch
      /// info. Either may be null independently of the other.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DvsConfigTarget : global::Vmomi.DynamicData {
         public static new global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget NewInstance() {
            return (global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchManager.DvsConfigTarget));
         }
         protected global::Vmomi.Dvs.DistributedVirtualPortgroupInfoArray mDistributedVirtualPortgroup;
         protected global::Vmomi.Dvs.DistributedVirtualSwitchInfoArray mDistributedVirtualSwitch;
         [global::QuabeVia.FilteredAsAttribute("distributedVirtualPortgroup")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualPortgroupInfoArray DistributedVirtualPortgroup {
            get { return this.mDistributedVirtualPortgroup; }
            set { this.mDistributedVirtualPortgroup = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("distributedVirtualSwitch")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Dvs.DistributedVirtualSwitchInfoArray DistributedVirtualSwitch {
            get { return this.mDistributedVirtualSwitch; }
            set { this.mDistributedVirtualSwitch = value; }
         }
      }
   }
   /// <summary>
   /// This array derives from ManagedObjectArray rather than ArrayObject, because its elements are
   /// managed-object proxies, not data objects.
   /// </summary>
   [System.Serializable]
   public class DistributedVirtualSwitchManagerArray : global::QuabeVia.ManagedObjectArray {
      public DistributedVirtualSwitchManagerArray() {
      }
      public DistributedVirtualSwitchManagerArray(int capacity) : base(capacity) {
      }
      public DistributedVirtualSwitchManagerArray(global::Vmomi.Dvs.DistributedVirtualSwitchManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection and throws ArgumentNullException when c is null.
      /// The elements are typed only as ManagedObject, and nothing here checks that each one is a
      /// DistributedVirtualSwitchManager. If another kind is stored, the indexer's cast throws
      /// InvalidCastException when that element is read.
      /// </summary>
      public DistributedVirtualSwitchManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DistributedVirtualSwitchManagerArray(global::Vmomi.Dvs.DistributedVirtualSwitchManager[] rhs) {
         return new DistributedVirtualSwitchManagerArray(rhs);
      }
      public new global::Vmomi.Dvs.DistributedVirtualSwitchManager this[int index] {
         // The cast here is the only type check on elements that came in through the ICollection
         // constructor.
         get { return (global::Vmomi.Dvs.DistributedVirtualSwitchManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.DistributedVirtualSwitchManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualSwitchManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.DistributedVirtualSwitchManager item) {
         Remove((object)item);
      }
   }
}
