// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Exposes the operations of a managed object as methods. Each method packs its arguments into
   /// an object array and passes them, together with a descriptor from MetaTypes, to the inherited
   /// InvokeMethod. Every operation has a synchronous form and an Async-marked form that takes a
   /// MethodInvocationReturnHandler and returns a MethodInvocation. The nested types are the data
   /// objects these calls take and return.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class IscsiManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so only code in this assembly or a derived type can call this
      /// constructor.
      /// </summary>
      protected internal IscsiManager() {
      }
      /// <summary>
      /// Returns nothing, and the value of InvokeMethod is ignored. The args array is positional
      /// (HBA name, then vnic device), so swapping the entries would send each value in the other's
      /// place.
      /// </summary>
      public void BindVnic(string iScsiHbaName, string vnicDevice) {
         object[] args = new object[] {iScsiHbaName, vnicDevice};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.BindVnic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation BindVnic(string iScsiHbaName, string vnicDevice, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaName, vnicDevice};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.BindVnic, args);
      }
      /// <summary>
      /// Casts the untyped InvokeMethod result to IscsiPortInfoArray; a null result stays null, and
      /// a result of any other type throws InvalidCastException.
      /// </summary>
      public global::Vmomi.Host.IscsiManager.IscsiPortInfoArray QueryBoundVnics(string iScsiHbaName) {
         object[] args = new object[] {iScsiHbaName};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryBoundVnics, args);
         return (global::Vmomi.Host.IscsiManager.IscsiPortInfoArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryBoundVnics(string iScsiHbaName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryBoundVnics, args);
      }
      /// <summary>
      /// Same shape as QueryBoundVnics but uses the QueryCandidateNics descriptor; both return the
      /// same array type, so the two lists differ only in which method produced them.
      /// </summary>
      public global::Vmomi.Host.IscsiManager.IscsiPortInfoArray QueryCandidateNics(string iScsiHbaName) {
         object[] args = new object[] {iScsiHbaName};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryCandidateNics, args);
         return (global::Vmomi.Host.IscsiManager.IscsiPortInfoArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryCandidateNics(string iScsiHbaName, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaName};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryCandidateNics, args);
      }
      /// <summary>
      /// The whole StringArray goes in as a single element of args, so the list is sent as one
      /// argument. For example, two device names still give an args array of length 1.
      /// </summary>
      public global::Vmomi.Host.IscsiManager.IscsiMigrationDependency QueryMigrationDependencies(global::QuabeVia.StringArray pnicDevice) {
         object[] args = new object[] {pnicDevice};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryMigrationDependencies, args);
         return (global::Vmomi.Host.IscsiManager.IscsiMigrationDependency)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryMigrationDependencies(global::QuabeVia.StringArray pnicDevice, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pnicDevice};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryMigrationDependencies, args);
      }
      /// <summary>
      /// Returns an IscsiStatus, whose only member is an optional MethodFaultArray. QueryVnicStatus
      /// returns the same type and differs only in its descriptor and argument.
      /// </summary>
      public global::Vmomi.Host.IscsiManager.IscsiStatus QueryPnicStatus(string pnicDevice) {
         object[] args = new object[] {pnicDevice};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryPnicStatus, args);
         return (global::Vmomi.Host.IscsiManager.IscsiStatus)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryPnicStatus(string pnicDevice, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pnicDevice};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryPnicStatus, args);
      }
      public global::Vmomi.Host.IscsiManager.IscsiStatus QueryVnicStatus(string vnicDevice) {
         object[] args = new object[] {vnicDevice};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryVnicStatus, args);
         return (global::Vmomi.Host.IscsiManager.IscsiStatus)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryVnicStatus(string vnicDevice, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {vnicDevice};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.QueryVnicStatus, args);
      }
      /// <summary>
      /// force is boxed into the object array as the third entry, after the HBA name and the vnic
      /// device.
      /// </summary>
      public void UnbindVnic(string iScsiHbaName, string vnicDevice, bool force) {
         object[] args = new object[] {iScsiHbaName, vnicDevice, force};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.UnbindVnic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnbindVnic(string iScsiHbaName, string vnicDevice, bool force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {iScsiHbaName, vnicDevice, force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.IscsiManager.UnbindVnic, args);
      }
      /// <summary>
      /// All three members are non-optional strings that start as empty strings rather than null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IscsiDependencyEntity : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.IscsiManager.IscsiDependencyEntity NewInstance() {
            return (global::Vmomi.Host.IscsiManager.IscsiDependencyEntity)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IscsiManager.IscsiDependencyEntity));
         }
         protected string mPnicDevice = "";
         protected string mVnicDevice = "";
         protected string mVmhbaName = "";
         [global::QuabeVia.FilteredAsAttribute("pnicDevice")]
         public string PnicDevice {
            get { return this.mPnicDevice; }
            set { this.mPnicDevice = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vnicDevice")]
         public string VnicDevice {
            get { return this.mVnicDevice; }
            set { this.mVnicDevice = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vmhbaName")]
         public string VmhbaName {
            get { return this.mVmhbaName; }
            set { this.mVmhbaName = value; }
         }
      }
      /// <summary>
      /// Typed array for dependency entries. The indexer cast throws InvalidCastException for an
      /// element of another type.
      /// </summary>
      [System.Serializable]
      public class IscsiDependencyEntityArray : global::QuabeVia.ArrayObject {
         public IscsiDependencyEntityArray() {
         }
         public IscsiDependencyEntityArray(int capacity) : base(capacity) {
         }
         public IscsiDependencyEntityArray(global::Vmomi.Host.IscsiManager.IscsiDependencyEntity[] c) : base(c) {
         }
         public static implicit operator IscsiDependencyEntityArray(global::Vmomi.Host.IscsiManager.IscsiDependencyEntity[] rhs) {
            return new IscsiDependencyEntityArray(rhs);
         }
         public new global::Vmomi.Host.IscsiManager.IscsiDependencyEntity this[int index] {
            get { return (global::Vmomi.Host.IscsiManager.IscsiDependencyEntity)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.IscsiManager.IscsiDependencyEntity item) {
            // The object cast reaches the base Append; without it this typed overload would call
            // itself.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.IscsiManager.IscsiDependencyEntity val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.IscsiManager.IscsiDependencyEntity item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Result of QueryMigrationDependencies. MigrationAllowed is a plain bool, so a fresh
      /// instance reads false. DisallowReason and Dependency are optional and start as null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IscsiMigrationDependency : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.IscsiManager.IscsiMigrationDependency NewInstance() {
            return (global::Vmomi.Host.IscsiManager.IscsiMigrationDependency)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IscsiManager.IscsiMigrationDependency));
         }
         protected bool mMigrationAllowed;
         protected global::Vmomi.Host.IscsiManager.IscsiStatus mDisallowReason;
         protected global::Vmomi.Host.IscsiManager.IscsiDependencyEntityArray mDependency;
         [global::QuabeVia.FilteredAsAttribute("migrationAllowed")]
         public bool MigrationAllowed {
            get { return this.mMigrationAllowed; }
            set { this.mMigrationAllowed = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("disallowReason")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.IscsiManager.IscsiStatus DisallowReason {
            get { return this.mDisallowReason; }
            set { this.mDisallowReason = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("dependency")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.IscsiManager.IscsiDependencyEntityArray Dependency {
            get { return this.mDependency; }
            set { this.mDependency = value; }
         }
      }
      /// <summary>
      /// Every member is optional and starts as null. The vnic and pnic appear both as device
      /// strings and as VirtualNic and PhysicalNic objects, and nothing here keeps each pair in
      /// step.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IscsiPortInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.IscsiManager.IscsiPortInfo NewInstance() {
            return (global::Vmomi.Host.IscsiManager.IscsiPortInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IscsiManager.IscsiPortInfo));
         }
         protected string mVnicDevice;
         protected global::Vmomi.Host.VirtualNic mVnic;
         protected string mPnicDevice;
         protected global::Vmomi.Host.PhysicalNic mPnic;
         protected string mSwitchName;
         protected string mSwitchUuid;
         protected string mPortgroupName;
         protected string mPortKey;
         protected global::Vmomi.Host.IscsiManager.IscsiStatus mComplianceStatus;
         /// <summary>
         /// The trailing underscore is needed because the class also declares a nested type named
         /// PathStatus, and C# does not allow a member to share its name with a nested type of the
         /// same class.
         /// </summary>
         protected string mPathStatus_;
         [global::QuabeVia.FilteredAsAttribute("vnicDevice")]
         [global::QuabeVia.OptionalAttribute()]
         public string VnicDevice {
            get { return this.mVnicDevice; }
            set { this.mVnicDevice = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vnic")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.VirtualNic Vnic {
            get { return this.mVnic; }
            set { this.mVnic = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("pnicDevice")]
         [global::QuabeVia.OptionalAttribute()]
         public string PnicDevice {
            get { return this.mPnicDevice; }
            set { this.mPnicDevice = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("pnic")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.PhysicalNic Pnic {
            get { return this.mPnic; }
            set { this.mPnic = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("switchName")]
         [global::QuabeVia.OptionalAttribute()]
         public string SwitchName {
            get { return this.mSwitchName; }
            set { this.mSwitchName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("switchUuid")]
         [global::QuabeVia.OptionalAttribute()]
         public string SwitchUuid {
            get { return this.mSwitchUuid; }
            set { this.mSwitchUuid = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portgroupName")]
         [global::QuabeVia.OptionalAttribute()]
         public string PortgroupName {
            get { return this.mPortgroupName; }
            set { this.mPortgroupName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("portKey")]
         [global::QuabeVia.OptionalAttribute()]
         public string PortKey {
            get { return this.mPortKey; }
            set { this.mPortKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("complianceStatus")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.IscsiManager.IscsiStatus ComplianceStatus {
            get { return this.mComplianceStatus; }
            set { this.mComplianceStatus = value; }
         }
         /// <summary>
         /// Holds the status as text, not as the PathStatus enum, so a string that matches no enum
         /// member is stored without error.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("pathStatus")]
         [global::QuabeVia.OptionalAttribute()]
         public string PathStatus_ {
            get { return this.mPathStatus_; }
            set { this.mPathStatus_ = value; }
         }
         /// <summary>
         /// Values run 0 to 3 in declaration order. Turning PathStatus_ text into this enum needs
         /// an explicit parse such as Enum.Parse, which throws for text that matches no member.
         /// </summary>
         public enum PathStatus {
            active,
            lastActive,
            notUsed,
            standBy,
         }
      }
      /// <summary>
      /// Typed array returned by QueryBoundVnics and QueryCandidateNics. Reads cast each element to
      /// IscsiPortInfo.
      /// </summary>
      [System.Serializable]
      public class IscsiPortInfoArray : global::QuabeVia.ArrayObject {
         public IscsiPortInfoArray() {
         }
         public IscsiPortInfoArray(int capacity) : base(capacity) {
         }
         public IscsiPortInfoArray(global::Vmomi.Host.IscsiManager.IscsiPortInfo[] c) : base(c) {
         }
         public static implicit operator IscsiPortInfoArray(global::Vmomi.Host.IscsiManager.IscsiPortInfo[] rhs) {
            return new IscsiPortInfoArray(rhs);
         }
         public new global::Vmomi.Host.IscsiManager.IscsiPortInfo this[int index] {
            get { return (global::Vmomi.Host.IscsiManager.IscsiPortInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.IscsiManager.IscsiPortInfo item) {
            // The object cast selects the base Append, as in the other typed arrays here, so the
            // call does not recurse.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.IscsiManager.IscsiPortInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.IscsiManager.IscsiPortInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Status holder whose only member, Reason, is null on a fresh instance.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IscsiStatus : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.IscsiManager.IscsiStatus NewInstance() {
            return (global::Vmomi.Host.IscsiManager.IscsiStatus)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.IscsiManager.IscsiStatus));
         }
         protected global::QuabeVia.MethodFaultArray mReason;
         [global::QuabeVia.FilteredAsAttribute("reason")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.MethodFaultArray Reason {
            get { return this.mReason; }
            set { this.mReason = value; }
         }
      }
   }
   /// <summary>
   /// Typed array of IscsiManager objects, built on ManagedObjectArray rather than ArrayObject.
   /// </summary>
   [System.Serializable]
   public class IscsiManagerArray : global::QuabeVia.ManagedObjectArray {
      public IscsiManagerArray() {
      }
      public IscsiManagerArray(int capacity) : base(capacity) {
      }
      public IscsiManagerArray(global::Vmomi.Host.IscsiManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into a ManagedObject[] with Enumerable.ToArray before calling the
      /// base; a null collection throws ArgumentNullException there. Elements that are not
      /// IscsiManager throw InvalidCastException when read through the typed indexer.
      /// </summary>
      public IscsiManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator IscsiManagerArray(global::Vmomi.Host.IscsiManager[] rhs) {
         return new IscsiManagerArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer; a null element is returned as null.
      /// </summary>
      public new global::Vmomi.Host.IscsiManager this[int index] {
         get { return (global::Vmomi.Host.IscsiManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.IscsiManager item) {
         // The object cast reaches the base Append instead of recursing into this method.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.IscsiManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.IscsiManager item) {
         // The cast to object reaches the base Remove, as in Append and Insert.
         Remove((object)item);
      }
   }
}
