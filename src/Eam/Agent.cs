/*
 * Gives client code a typed view of a remote agent and the data it exchanges. Agent forwards each
 * property read or remote call to InvokePropertyGet or InvokeMethod with a MetaTypes descriptor,
 * and casts the reply to the nested RuntimeInfo or ConfigInfo type. Those data types are plain
 * holders: each property reads or writes one protected field and carries its FilteredAsAttribute
 * name, and optional ones also carry OptionalAttribute; new instances come from NewInstance
 * through DataObject.New. Each data type has an ArrayObject wrapper with a typed getter, typed
 * Append, Insert and Remove, and an implicit conversion from a plain array. The Eam.Issue types
 * form a chain under Issue, where agent issues extend agency issues and host issues form a
 * separate branch.
 */
using System;
using System.ComponentModel;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;

#pragma warning disable 1591

namespace Eam {
   /// <summary>
   /// Client-side proxy for a remote agent. Every member forwards to InvokePropertyGet or
   /// InvokeMethod, and each operation has a blocking overload that returns the cast result and an
   /// overload taking a handler that returns the pending invocation.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
    [System.Serializable()]
   
   public class Agent : EamObject {
      /// <summary>
      /// Blocking read of the "runtime" property, chosen by the PropertyPath constant rather than
      /// by the method name; both overloads carry the same PropertyAccessorAttribute name.
      /// </summary>
      [PropertyAccessorAttribute("runtime")]
      public Agent.RuntimeInfo GetRuntime() {
         // InvokePropertyGet hands back a plain object, so the typed RuntimeInfo exists only after
         // the cast below.
         object rv = InvokePropertyGet(MetaTypes.Eam.Agent.PropertyPath.Runtime);
         // The cast throws InvalidCastException if the returned object is of another type; a null
         // result passes through as null.
         return (Agent.RuntimeInfo)rv;
      }
      /// <summary>
      /// Uses the same path constant as the blocking getter, so both read the same remote property;
      /// a change to the path must be made in both overloads.
      /// </summary>
      [PropertyAccessorAttribute("runtime")]
      [AsyncAttribute()]
      public PropertyInvocation GetRuntime(PropertyInvocationReturnHandler h) {
         // Asynchronous form: returns the pending invocation and applies no cast, unlike the
         // blocking overload above.
         return InvokePropertyGet(h, MetaTypes.Eam.Agent.PropertyPath.Runtime);
      }
      /// <summary>
      /// Blocking read of the "config" property, following the same steps as GetRuntime but casting
      /// to Agent.ConfigInfo.
      /// </summary>
      [PropertyAccessorAttribute("config")]
      public Agent.ConfigInfo GetConfig() {
         object rv = InvokePropertyGet(MetaTypes.Eam.Agent.PropertyPath.Config);
         return (Agent.ConfigInfo)rv;
      }
      /// <summary>
      /// Asynchronous form of GetConfig; it passes h ahead of the property path, the same argument
      /// order the GetRuntime handler overload uses.
      /// </summary>
      [PropertyAccessorAttribute("config")]
      [AsyncAttribute()]
      public PropertyInvocation GetConfig(PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, MetaTypes.Eam.Agent.PropertyPath.Config);
      }
      /// <summary>
      /// Unlike GetRuntime, which reads the "runtime" property path, this calls a remote method;
      /// both yield an Agent.RuntimeInfo.
      /// </summary>
      public Agent.RuntimeInfo QueryRuntime() {
         // No parameters are sent; an empty array is passed, not null.
         object[] args = new object[] {
            };
         // QueryRuntime here is a method descriptor, not a PropertyPath member, which is why this
         // call goes through InvokeMethod instead of InvokePropertyGet.
         object rv = InvokeMethod(MetaTypes.Eam.Agent.QueryRuntime, args);
         return (Agent.RuntimeInfo)rv;
      }
      /// <summary>
      /// Returns a MethodInvocation, not the PropertyInvocation the property getters return,
      /// because the call goes through InvokeMethod.
      /// </summary>
      [AsyncAttribute()]
      public MethodInvocation QueryRuntime(MethodInvocationReturnHandler h) {
         // A new empty array is built on each call, so no argument array is shared between calls.
         object[] args = new object[] {
            };
         return InvokeMethod(h, MetaTypes.Eam.Agent.QueryRuntime, args);
      }
      /// <summary>
      /// Any value InvokeMethod returns is discarded.
      /// </summary>
      public void MarkAsAvailable() {
         object[] args = new object[] {
            };
         // Nothing here catches exceptions, so any fault InvokeMethod raises reaches the caller
         // unchanged.
         InvokeMethod(MetaTypes.Eam.Agent.MarkAsAvailable, args);
      }
      /// <summary>
      /// The blocking form returns void, but this form still returns the MethodInvocation so the
      /// caller keeps a handle on the pending call.
      /// </summary>
      [AsyncAttribute()]
      public MethodInvocation MarkAsAvailable(MethodInvocationReturnHandler h) {
         object[] args = new object[] {
            };
         return InvokeMethod(h, MetaTypes.Eam.Agent.MarkAsAvailable, args);
      }
      /// <summary>
      /// Remote-method counterpart of GetConfig, paired with it the same way QueryRuntime pairs
      /// with GetRuntime: it calls InvokeMethod with the QueryConfig descriptor and casts the reply
      /// to Agent.ConfigInfo.
      /// </summary>
      public Agent.ConfigInfo QueryConfig() {
         object[] args = new object[] {
            };
         object rv = InvokeMethod(MetaTypes.Eam.Agent.QueryConfig, args);
         return (Agent.ConfigInfo)rv;
      }
      /// <summary>
      /// Handler overload of QueryConfig; like the other asynchronous members it returns the
      /// invocation and applies no cast.
      /// </summary>
      [AsyncAttribute()]
      public MethodInvocation QueryConfig(MethodInvocationReturnHandler h) {
         object[] args = new object[] {
            };
         return InvokeMethod(h, MetaTypes.Eam.Agent.QueryConfig, args);
      }
      /// <summary>
      /// Protected internal, so code outside this assembly can obtain an Agent only through a
      /// subclass.
      /// </summary>
      protected internal Agent()
         {}
      /// <summary>
      /// Runtime data returned by GetRuntime and QueryRuntime, built on the runtime type of
      /// EamObject. .NET does not inherit SerializableAttribute, so every subclass here carries its
      /// own; removing it from one would make that type unserializable even though its base stays
      /// serializable.
      /// </summary>
      [VmodlVersionAttribute("eam.version.version1")]
      [System.Serializable]
      public class RuntimeInfo : EamObject.RuntimeInfo {
           
           /// <summary>
           /// The new modifier hides the base NewInstance so each data type's factory returns its
           /// own type. DataObject.New is given this exact type, so the cast fails only if it
           /// returns something else.
           /// </summary>
           public static new Agent.RuntimeInfo NewInstance() {
                return (Agent.RuntimeInfo)DataObject.New(typeof(Agent.RuntimeInfo));
           }

         /// <summary>
         /// VmPowerState and ReceivingHeartBeat are value types without OptionalAttribute. They
         /// always hold a value: the enum's zero value and false until set, so an unset state reads
         /// like a real one.
         /// </summary>
         protected Vmomi.VirtualMachine.PowerState mVmPowerState;
         protected bool mReceivingHeartBeat;
         /// <summary>
         /// Host, Vm, VmIp, EsxAgentResourcePool, EsxAgentFolder and InstalledBulletin are all
         /// optional, and their fields start as null, which is how "not set" shows for them.
         /// </summary>
         protected Vmomi.HostSystem mHost;
         protected Vmomi.VirtualMachine mVm;
         protected string mVmIp;
         /// <summary>
         /// Required string: it reads as empty rather than null until set. Optional strings such as
         /// mVmIp start as null.
         /// </summary>
         protected string mVmName = "";
         protected Vmomi.ResourcePool mEsxAgentResourcePool;
         protected Vmomi.Folder mEsxAgentFolder;
         /// <summary>
         /// Held as a StringArray wrapper; null means no list was set, which a reader can tell
         /// apart from an empty list.
         /// </summary>
         protected StringArray mInstalledBulletin;
         /// <summary>
         /// FilteredAsAttribute records the lower-camel name beside the C# name; keep the two in
         /// step when renaming.
         /// </summary>
         [FilteredAsAttribute("vmPowerState")]
         public Vmomi.VirtualMachine.PowerState VmPowerState {
            get {
               return this.mVmPowerState;
            }
            set {
               this.mVmPowerState = value;
            }
         }
         [FilteredAsAttribute("receivingHeartBeat")]
         public bool ReceivingHeartBeat {
            get {
               return this.mReceivingHeartBeat;
            }
            set {
               this.mReceivingHeartBeat = value;
            }
         }
         /// <summary>
         /// Optional here, while the Host of AgentIssue below carries no OptionalAttribute.
         /// </summary>
         [FilteredAsAttribute("host")]
         [OptionalAttribute()]
         public Vmomi.HostSystem Host {
            get {
               return this.mHost;
            }
            set {
               this.mHost = value;
            }
         }
         [FilteredAsAttribute("vm")]
         [OptionalAttribute()]
         public Vmomi.VirtualMachine Vm {
            get {
               return this.mVm;
            }
            set {
               this.mVm = value;
            }
         }
         [FilteredAsAttribute("vmIp")]
         [OptionalAttribute()]
         public string VmIp {
            get {
               return this.mVmIp;
            }
            set {
               this.mVmIp = value;
            }
         }
         /// <summary>
         /// Required, yet the setter accepts and stores null with no check, so the empty-string
         /// default holds only until something is assigned.
         /// </summary>
         [FilteredAsAttribute("vmName")]
         public string VmName {
            get {
               return this.mVmName;
            }
            set {
               this.mVmName = value;
            }
         }
         [FilteredAsAttribute("esxAgentResourcePool")]
         [OptionalAttribute()]
         public Vmomi.ResourcePool EsxAgentResourcePool {
            get {
               return this.mEsxAgentResourcePool;
            }
            set {
               this.mEsxAgentResourcePool = value;
            }
         }
         [FilteredAsAttribute("esxAgentFolder")]
         [OptionalAttribute()]
         public Vmomi.Folder EsxAgentFolder {
            get {
               return this.mEsxAgentFolder;
            }
            set {
               this.mEsxAgentFolder = value;
            }
         }
         /// <summary>
         /// The setter stores the caller's StringArray reference, so later changes to that object
         /// show through this property.
         /// </summary>
         [FilteredAsAttribute("installedBulletin")]
         [OptionalAttribute()]
         public StringArray InstalledBulletin {
            get {
               return this.mInstalledBulletin;
            }
            set {
               this.mInstalledBulletin = value;
            }
         }
      }
      /// <summary>
      /// Typed list of Agent.RuntimeInfo; it declares no fields, so all storage lives in the base
      /// ArrayObject and this class adds only typed entry points.
      /// </summary>
      [System.Serializable]
      public class RuntimeInfoArray : ArrayObject {
         public RuntimeInfoArray() {
         }
         /// <summary>
         /// The capacity goes to the base unchanged, with no check here, so a negative value
         /// reaches ArrayObject as given.
         /// </summary>
         public RuntimeInfoArray(int capacity) : base(capacity) {
         }
         /// <summary>
         /// Builds the list from an existing RuntimeInfo[] through the base constructor; the
         /// implicit conversion below uses this constructor.
         /// </summary>
         public RuntimeInfoArray(Agent.RuntimeInfo[] c) : base(c) {
         }
         /// <summary>
         /// Each conversion builds a new wrapper from the given array through the base constructor.
         /// </summary>
         public static implicit operator RuntimeInfoArray(Agent.RuntimeInfo[] rhs) {
            return new RuntimeInfoArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer with a typed, read-only one; there is no typed setter. The cast
         /// throws InvalidCastException if an element of another type was stored through the
         /// untyped base members.
         /// </summary>
         public new Agent.RuntimeInfo this[int index] { 
            get { return (Agent.RuntimeInfo)GetElement(index); }
         }
         public void Append(Agent.RuntimeInfo item) {
            // The cast to object is what binds this call to the base ArrayObject overload. Without
            // it, overload resolution picks this same typed method again, and it recurses until
            // the stack overflows. The same holds for every typed Append, Insert and Remove in
            // this file.
            Append((object)item);
         }
         /// <summary>
         /// Typed insert; the rules for valid positions, such as whether index may equal the
         /// current count, are those of the base Insert(int, object).
         /// </summary>
         public void Insert(int index, Agent.RuntimeInfo val) {
            Insert(index, (object)val);
         }
         /// <summary>
         /// Typed removal; how a matching element is found is left to the base Remove(object).
         /// </summary>
         public void Remove(Agent.RuntimeInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Configuration data returned by GetConfig and QueryConfig; unlike RuntimeInfo it derives
      /// from Vmomi.DynamicData directly. Every property carries OptionalAttribute and every field
      /// starts as null, so a new instance has nothing set.
      /// </summary>
      [VmodlVersionAttribute("eam.version.version1")]
      [System.Serializable]
      public class ConfigInfo : Vmomi.DynamicData {
           
           public static new Agent.ConfigInfo NewInstance() {
                return (Agent.ConfigInfo)DataObject.New(typeof(Agent.ConfigInfo));
           }

         /// <summary>
         /// The string fields are stored as given: the setters for values such as OvfPackageUrl and
         /// VibUrl do no parsing or validation, and accept an empty string or null.
         /// </summary>
         protected string mProductLineId;
         protected string mHostVersion;
         protected string mOvfPackageUrl;
         /// <summary>
         /// Nested data object, null until set; the setter keeps the reference, so editing that
         /// object later changes what this ConfigInfo holds.
         /// </summary>
         protected Agent.OvfEnvironmentInfo mOvfEnvironment;
         protected string mVibUrl;
         /// <summary>
         /// Nullable so that "not set" (null) stays distinct from false for these optional flags.
         /// </summary>
         protected bool? mDvFilterEnabled = null;
         protected bool? mRebootHostAfterVibUninstall = null;
         protected StringArray mVmciService;
         [FilteredAsAttribute("productLineId")]
         [OptionalAttribute()]
         public string ProductLineId {
            get {
               return this.mProductLineId;
            }
            set {
               this.mProductLineId = value;
            }
         }
         [FilteredAsAttribute("hostVersion")]
         [OptionalAttribute()]
         public string HostVersion {
            get {
               return this.mHostVersion;
            }
            set {
               this.mHostVersion = value;
            }
         }
         [FilteredAsAttribute("ovfPackageUrl")]
         [OptionalAttribute()]
         public string OvfPackageUrl {
            get {
               return this.mOvfPackageUrl;
            }
            set {
               this.mOvfPackageUrl = value;
            }
         }
         [FilteredAsAttribute("ovfEnvironment")]
         [OptionalAttribute()]
         public Agent.OvfEnvironmentInfo OvfEnvironment {
            get {
               return this.mOvfEnvironment;
            }
            set {
               this.mOvfEnvironment = value;
            }
         }
         [FilteredAsAttribute("vibUrl")]
         [OptionalAttribute()]
         public string VibUrl {
            get {
               return this.mVibUrl;
            }
            set {
               this.mVibUrl = value;
            }
         }
         /// <summary>
         /// Assigning null clears the flag back to "not set", a state a plain bool could not
         /// express.
         /// </summary>
         [FilteredAsAttribute("dvFilterEnabled")]
         [OptionalAttribute()]
         public bool? DvFilterEnabled {
            get {
               return this.mDvFilterEnabled;
            }
            set {
               this.mDvFilterEnabled = value;
            }
         }
         [FilteredAsAttribute("rebootHostAfterVibUninstall")]
         [OptionalAttribute()]
         public bool? RebootHostAfterVibUninstall {
            get {
               return this.mRebootHostAfterVibUninstall;
            }
            set {
               this.mRebootHostAfterVibUninstall = value;
            }
         }
         /// <summary>
         /// A StringArray, like InstalledBulletin: null when unset, and the setter keeps the
         /// caller's wrapper rather than a copy.
         /// </summary>
         [FilteredAsAttribute("vmciService")]
         [OptionalAttribute()]
         public StringArray VmciService {
            get {
               return this.mVmciService;
            }
            set {
               this.mVmciService = value;
            }
         }
      }
      /// <summary>
      /// Same typed-wrapper pattern as RuntimeInfoArray, for Agent.ConfigInfo elements.
      /// </summary>
      [System.Serializable]
      public class ConfigInfoArray : ArrayObject {
         public ConfigInfoArray() {
         }
         public ConfigInfoArray(int capacity) : base(capacity) {
         }
         public ConfigInfoArray(Agent.ConfigInfo[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain array be used where a ConfigInfoArray is expected: for example,
         /// ConfigInfoArray a = new Agent.ConfigInfo[2]; runs the array constructor once on that
         /// two-element array.
         /// </summary>
         public static implicit operator ConfigInfoArray(Agent.ConfigInfo[] rhs) {
            return new ConfigInfoArray(rhs);
         }
         /// <summary>
         /// Read-only typed view; this class offers typed Remove and Insert for changes, but no
         /// typed way to replace an element in place.
         /// </summary>
         public new Agent.ConfigInfo this[int index] { 
            get { return (Agent.ConfigInfo)GetElement(index); }
         }
         public void Append(Agent.ConfigInfo item) {
            Append((object)item);
         }
         public void Insert(int index, Agent.ConfigInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(Agent.ConfigInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Holds the OVF properties; its array type is nested inside it rather than beside it like
      /// the other array types.
      /// </summary>
      [VmodlVersionAttribute("eam.version.version1")]
      [System.Serializable]
      public class OvfEnvironmentInfo : Vmomi.DynamicData {
           
           public static new Agent.OvfEnvironmentInfo NewInstance() {
                return (Agent.OvfEnvironmentInfo)DataObject.New(typeof(Agent.OvfEnvironmentInfo));
           }

         /// <summary>
         /// Optional list of Key and Value pairs, null when none were set.
         /// </summary>
         protected Agent.OvfEnvironmentInfo.OvfPropertyArray mOvfProperty_;
         [FilteredAsAttribute("ovfProperty")]
         [OptionalAttribute()]
         public Agent.OvfEnvironmentInfo.OvfPropertyArray OvfProperty_ {
            get {
               return this.mOvfProperty_;
            }
            set {
               this.mOvfProperty_ = value;
            }
         }
         /// <summary>
         /// One OVF property as a Key and Value pair; it is the only type in this document that
         /// implements Identifiable.
         /// </summary>
         [VmodlVersionAttribute("eam.version.version1")]
         [System.Serializable]
         public class OvfProperty : Vmomi.DynamicData, Identifiable {
           
           public static new Agent.OvfEnvironmentInfo.OvfProperty NewInstance() {
                return (Agent.OvfEnvironmentInfo.OvfProperty)DataObject.New(typeof(Agent.OvfEnvironmentInfo.OvfProperty));
           }

            /// <summary>
            /// Key and Value are both required and start as empty strings, so a new OvfProperty has
            /// an empty key until one is assigned.
            /// </summary>
            protected string mKey = "";
            protected string mValue = "";
            [FilteredAsAttribute("key")]
            public string Key {
               get {
                  return this.mKey;
               }
               set {
                  this.mKey = value;
               }
            }
            [FilteredAsAttribute("value")]
            public string Value {
               get {
                  return this.mValue;
               }
               set {
                  this.mValue = value;
               }
            }
         }
         /// <summary>
         /// Because this type is nested, code elsewhere must name it
         /// Agent.OvfEnvironmentInfo.OvfPropertyArray.
         /// </summary>
         [System.Serializable]
         public class OvfPropertyArray : ArrayObject {
            public OvfPropertyArray() {
            }
            public OvfPropertyArray(int capacity) : base(capacity) {
            }
            public OvfPropertyArray(Agent.OvfEnvironmentInfo.OvfProperty[] c) : base(c) {
            }
            /// <summary>
            /// Lets OvfProperty_ be assigned a plain Agent.OvfEnvironmentInfo.OvfProperty[]
            /// directly.
            /// </summary>
            public static implicit operator OvfPropertyArray(Agent.OvfEnvironmentInfo.OvfProperty[] rhs) {
               return new OvfPropertyArray(rhs);
            }
            public new Agent.OvfEnvironmentInfo.OvfProperty this[int index] { 
               get { return (Agent.OvfEnvironmentInfo.OvfProperty)GetElement(index); }
            }
            public void Append(Agent.OvfEnvironmentInfo.OvfProperty item) {
               Append((object)item);
            }
            public void Insert(int index, Agent.OvfEnvironmentInfo.OvfProperty val) {
               Insert(index, (object)val);
            }
            public void Remove(Agent.OvfEnvironmentInfo.OvfProperty item) {
               Remove((object)item);
            }
         }
      }
      /// <summary>
      /// Holds several OvfEnvironmentInfo values; it is separate from the OvfPropertyArray held
      /// inside each one.
      /// </summary>
      [System.Serializable]
      public class OvfEnvironmentInfoArray : ArrayObject {
         public OvfEnvironmentInfoArray() {
         }
         public OvfEnvironmentInfoArray(int capacity) : base(capacity) {
         }
         public OvfEnvironmentInfoArray(Agent.OvfEnvironmentInfo[] c) : base(c) {
         }
         public static implicit operator OvfEnvironmentInfoArray(Agent.OvfEnvironmentInfo[] rhs) {
            return new OvfEnvironmentInfoArray(rhs);
         }
         public new Agent.OvfEnvironmentInfo this[int index] { 
            get { return (Agent.OvfEnvironmentInfo)GetElement(index); }
         }
         public void Append(Agent.OvfEnvironmentInfo item) {
            Append((object)item);
         }
         public void Insert(int index, Agent.OvfEnvironmentInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(Agent.OvfEnvironmentInfo item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Typed list of Agent proxies, declared at namespace level rather than nested in Agent; each
   /// element is still an Agent whose members call InvokePropertyGet or InvokeMethod.
   /// </summary>
   [System.Serializable]
   public class AgentArray : ArrayObject {
      public AgentArray() {
      }
      public AgentArray(int capacity) : base(capacity) {
      }
      public AgentArray(Agent[] c) : base(c) {
      }
      /// <summary>
      /// Lets an Agent[] be passed wherever an AgentArray is expected.
      /// </summary>
      public static implicit operator AgentArray(Agent[] rhs) {
         return new AgentArray(rhs);
      }
      public new Agent this[int index] { 
         get { return (Agent)GetElement(index); }
      }
      public void Append(Agent item) {
         Append((object)item);
      }
      public void Insert(int index, Agent val) {
         Insert(index, (object)val);
      }
      public void Remove(Agent item) {
         Remove((object)item);
      }
   }
}
namespace Eam.Fault {
   /// <summary>
   /// Applies the same typed-wrapper pattern in the Eam.Fault namespace, for
   /// InvalidAgentConfiguration elements.
   /// </summary>
   [System.Serializable]
   public class InvalidAgentConfigurationArray : ArrayObject {
      public InvalidAgentConfigurationArray() {
      }
      public InvalidAgentConfigurationArray(int capacity) : base(capacity) {
      }
      public InvalidAgentConfigurationArray(InvalidAgentConfiguration[] c) : base(c) {
      }
      public static implicit operator InvalidAgentConfigurationArray(InvalidAgentConfiguration[] rhs) {
         return new InvalidAgentConfigurationArray(rhs);
      }
      public new InvalidAgentConfiguration this[int index] { 
         get { return (InvalidAgentConfiguration)GetElement(index); }
      }
      public void Append(InvalidAgentConfiguration item) {
         Append((object)item);
      }
      public void Insert(int index, InvalidAgentConfiguration val) {
         Insert(index, (object)val);
      }
      public void Remove(InvalidAgentConfiguration item) {
         Remove((object)item);
      }
   }
}
namespace Eam.Issue {
   /// <summary>
   /// Issue data tied to an agency. All four properties are required: the three strings start empty
   /// and the Agency reference starts as null.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class AgencyIssue : Issue {
           
           public static new AgencyIssue NewInstance() {
                return (AgencyIssue)DataObject.New(typeof(AgencyIssue));
           }

      protected string mAgencyName = "";
      protected Agency mAgency;
      protected string mSolutionId = "";
      protected string mSolutionName = "";
      /// <summary>
      /// Required, but as a reference it stays null until assigned, and nothing here checks that it
      /// was set.
      /// </summary>
      [FilteredAsAttribute("agency")]
      public Agency Agency {
         get {
            return this.mAgency;
         }
         set {
            this.mAgency = value;
         }
      }
      [FilteredAsAttribute("agencyName")]
      public string AgencyName {
         get {
            return this.mAgencyName;
         }
         set {
            this.mAgencyName = value;
         }
      }
      [FilteredAsAttribute("solutionId")]
      public string SolutionId {
         get {
            return this.mSolutionId;
         }
         set {
            this.mSolutionId = value;
         }
      }
      [FilteredAsAttribute("solutionName")]
      public string SolutionName {
         get {
            return this.mSolutionName;
         }
         set {
            this.mSolutionName = value;
         }
      }
   }
   /// <summary>
   /// Because AgentIssue and OrphanedAgency derive from AgencyIssue, their instances also fit
   /// through the typed Append by implicit upcast.
   /// </summary>
   [System.Serializable]
   public class AgencyIssueArray : ArrayObject {
      public AgencyIssueArray() {
      }
      public AgencyIssueArray(int capacity) : base(capacity) {
      }
      public AgencyIssueArray(AgencyIssue[] c) : base(c) {
      }
      public static implicit operator AgencyIssueArray(AgencyIssue[] rhs) {
         return new AgencyIssueArray(rhs);
      }
      public new AgencyIssue this[int index] { 
         get { return (AgencyIssue)GetElement(index); }
      }
      public void Append(AgencyIssue item) {
         Append((object)item);
      }
      public void Insert(int index, AgencyIssue val) {
         Insert(index, (object)val);
      }
      public void Remove(AgencyIssue item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// Issue at the agent level; because it derives from AgencyIssue, each instance carries the four
   /// agency fields as well as the agent and host fields declared here.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class AgentIssue : AgencyIssue {
           
           public static new AgentIssue NewInstance() {
                return (AgentIssue)DataObject.New(typeof(AgentIssue));
           }
    
      /// <summary>
      /// AgentName and HostName start empty, while the required Agent and Host references start as
      /// null.
      /// </summary>
      protected string mAgentName = "";
      protected Agent mAgent;
      protected Vmomi.HostSystem mHost;
      protected string mHostName = "";
      /// <summary>
      /// The property has the same name as its type Agent; C# allows this and resolves the bare
      /// name Agent from context inside this class.
      /// </summary>
      [FilteredAsAttribute("agent")]
      public Agent Agent {
         get {
            return this.mAgent;
         }
         set {
            this.mAgent = value;
         }
      }
      [FilteredAsAttribute("agentName")]
      public string AgentName {
         get {
            return this.mAgentName;
         }
         set {
            this.mAgentName = value;
         }
      }
      /// <summary>
      /// Starts as null even though it is required, and the setter accepts null.
      /// </summary>
      [FilteredAsAttribute("host")]
      public Vmomi.HostSystem Host {
         get {
            return this.mHost;
         }
         set {
            this.mHost = value;
         }
      }
      [FilteredAsAttribute("hostName")]
      public string HostName {
         get {
            return this.mHostName;
         }
         set {
            this.mHostName = value;
         }
      }
   }
   /// <summary>
   /// MissingDvFilterSwitch, VibIssue and VibNotInstalled instances also fit through the typed
   /// Append, since each derives from AgentIssue.
   /// </summary>
   [System.Serializable]
   public class AgentIssueArray : ArrayObject {
      public AgentIssueArray() {
      }
      public AgentIssueArray(int capacity) : base(capacity) {
      }
      public AgentIssueArray(AgentIssue[] c) : base(c) {
      }
      public static implicit operator AgentIssueArray(AgentIssue[] rhs) {
         return new AgentIssueArray(rhs);
      }
      public new AgentIssue this[int index] { 
         get { return (AgentIssue)GetElement(index); }
      }
      public void Append(AgentIssue item) {
         Append((object)item);
      }
      public void Insert(int index, AgentIssue val) {
         Insert(index, (object)val);
      }
      public void Remove(AgentIssue item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// Issue at the host level; it derives from Issue directly, not from AgencyIssue, so it carries
   /// no agency or solution fields and adds only the host reference.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class HostIssue : Issue {
           
           public static new HostIssue NewInstance() {
                return (HostIssue)DataObject.New(typeof(HostIssue));
           }

      /// <summary>
      /// Required reference, null until assigned.
      /// </summary>
      protected Vmomi.HostSystem mHost;
      [FilteredAsAttribute("host")]
      public Vmomi.HostSystem Host {
         get {
            return this.mHost;
         }
         set {
            this.mHost = value;
         }
      }
   }
   /// <summary>
   /// Takes HostIssue items, including OrphanedDvFilterSwitch and UnknownAgentVm, since both derive
   /// from HostIssue.
   /// </summary>
   [System.Serializable]
   public class HostIssueArray : ArrayObject {
      public HostIssueArray() {
      }
      public HostIssueArray(int capacity) : base(capacity) {
      }
      public HostIssueArray(HostIssue[] c) : base(c) {
      }
      public static implicit operator HostIssueArray(HostIssue[] rhs) {
         return new HostIssueArray(rhs);
      }
      public new HostIssue this[int index] { 
         get { return (HostIssue)GetElement(index); }
      }
      public void Append(HostIssue item) {
         Append((object)item);
      }
      public void Insert(int index, HostIssue val) {
         Insert(index, (object)val);
      }
      public void Remove(HostIssue item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// Adds no fields; the type itself is the information. Code that dispatches on issue type must
   /// test subtypes before their bases, because a MissingDvFilterSwitch also matches AgentIssue and
   /// AgencyIssue.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class MissingDvFilterSwitch : AgentIssue {
           public static new MissingDvFilterSwitch NewInstance() {
                return (MissingDvFilterSwitch)DataObject.New(typeof(MissingDvFilterSwitch));
           }

   }
   /// <summary>
   /// Passing a plain AgentIssue to Append still compiles: the typed overload does not apply, so
   /// the call binds to the base Append(object) and stores it. Only the typed indexer's cast fails
   /// later, when that element is read.
   /// </summary>
   [System.Serializable]
   public class MissingDvFilterSwitchArray : ArrayObject {
      public MissingDvFilterSwitchArray() {
      }
      public MissingDvFilterSwitchArray(int capacity) : base(capacity) {
      }
      public MissingDvFilterSwitchArray(MissingDvFilterSwitch[] c) : base(c) {
      }
      public static implicit operator MissingDvFilterSwitchArray(MissingDvFilterSwitch[] rhs) {
         return new MissingDvFilterSwitchArray(rhs);
      }
      public new MissingDvFilterSwitch this[int index] { 
         get { return (MissingDvFilterSwitch)GetElement(index); }
      }
      public void Append(MissingDvFilterSwitch item) {
         Append((object)item);
      }
      public void Insert(int index, MissingDvFilterSwitch val) {
         Insert(index, (object)val);
      }
      public void Remove(MissingDvFilterSwitch item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// Agency-level issue with no fields of its own; it holds only what AgencyIssue declares.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class OrphanedAgency : AgencyIssue {
           public static new OrphanedAgency NewInstance() {
                return (OrphanedAgency)DataObject.New(typeof(OrphanedAgency));
           }

   }
   [System.Serializable]
   public class OrphanedAgencyArray : ArrayObject {
      public OrphanedAgencyArray() {
      }
      public OrphanedAgencyArray(int capacity) : base(capacity) {
      }
      public OrphanedAgencyArray(OrphanedAgency[] c) : base(c) {
      }
      public static implicit operator OrphanedAgencyArray(OrphanedAgency[] rhs) {
         return new OrphanedAgencyArray(rhs);
      }
      public new OrphanedAgency this[int index] { 
         get { return (OrphanedAgency)GetElement(index); }
      }
      public void Append(OrphanedAgency item) {
         Append((object)item);
      }
      public void Insert(int index, OrphanedAgency val) {
         Insert(index, (object)val);
      }
      public void Remove(OrphanedAgency item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// HostIssue subtype with no added fields, so the host reference is its only data beyond what
   /// Issue provides.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class OrphanedDvFilterSwitch : HostIssue {
           public static new OrphanedDvFilterSwitch NewInstance() {
                return (OrphanedDvFilterSwitch)DataObject.New(typeof(OrphanedDvFilterSwitch));
           }

   }
   [System.Serializable]
   public class OrphanedDvFilterSwitchArray : ArrayObject {
      public OrphanedDvFilterSwitchArray() {
      }
      public OrphanedDvFilterSwitchArray(int capacity) : base(capacity) {
      }
      public OrphanedDvFilterSwitchArray(OrphanedDvFilterSwitch[] c) : base(c) {
      }
      public static implicit operator OrphanedDvFilterSwitchArray(OrphanedDvFilterSwitch[] rhs) {
         return new OrphanedDvFilterSwitchArray(rhs);
      }
      public new OrphanedDvFilterSwitch this[int index] { 
         get { return (OrphanedDvFilterSwitch)GetElement(index); }
      }
      public void Append(OrphanedDvFilterSwitch item) {
         Append((object)item);
      }
      public void Insert(int index, OrphanedDvFilterSwitch val) {
         Insert(index, (object)val);
      }
      public void Remove(OrphanedDvFilterSwitch item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// HostIssue subtype that adds a virtual machine reference beside the inherited Host; the
   /// reference is required but starts as null.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class UnknownAgentVm : HostIssue {
           
           public static new UnknownAgentVm NewInstance() {
                return (UnknownAgentVm)DataObject.New(typeof(UnknownAgentVm));
           }

      protected Vmomi.VirtualMachine mVm;
      [FilteredAsAttribute("vm")]
      public Vmomi.VirtualMachine Vm {
         get {
            return this.mVm;
         }
         set {
            this.mVm = value;
         }
      }
   }
   [System.Serializable]
   public class UnknownAgentVmArray : ArrayObject {
      public UnknownAgentVmArray() {
      }
      public UnknownAgentVmArray(int capacity) : base(capacity) {
      }
      public UnknownAgentVmArray(UnknownAgentVm[] c) : base(c) {
      }
      public static implicit operator UnknownAgentVmArray(UnknownAgentVm[] rhs) {
         return new UnknownAgentVmArray(rhs);
      }
      public new UnknownAgentVm this[int index] { 
         get { return (UnknownAgentVm)GetElement(index); }
      }
      public void Append(UnknownAgentVm item) {
         Append((object)item);
      }
      public void Insert(int index, UnknownAgentVm val) {
         Insert(index, (object)val);
      }
      public void Remove(UnknownAgentVm item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// AgentIssue subtype with no fields of its own; VibNotInstalled derives from it.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class VibIssue : AgentIssue {
           
           public static new VibIssue NewInstance() {
                return (VibIssue)DataObject.New(typeof(VibIssue));
           }

   }
   /// <summary>
   /// Takes VibIssue items, including VibNotInstalled instances.
   /// </summary>
   [System.Serializable]
   public class VibIssueArray : ArrayObject {
      public VibIssueArray() {
      }
      public VibIssueArray(int capacity) : base(capacity) {
      }
      public VibIssueArray(VibIssue[] c) : base(c) {
      }
      public static implicit operator VibIssueArray(VibIssue[] rhs) {
         return new VibIssueArray(rhs);
      }
      public new VibIssue this[int index] { 
         get { return (VibIssue)GetElement(index); }
      }
      public void Append(VibIssue item) {
         Append((object)item);
      }
      public void Insert(int index, VibIssue val) {
         Insert(index, (object)val);
      }
      public void Remove(VibIssue item) {
         Remove((object)item);
      }
   }
   /// <summary>
   /// Deepest type here: VibNotInstalled derives from VibIssue, then AgentIssue, then AgencyIssue,
   /// so a test such as issue is AgentIssue is true for it. In an if/else chain, an AgentIssue test
   /// placed first takes it before any VibNotInstalled test is reached.
   /// </summary>
   [VmodlVersionAttribute("eam.version.version1")]
   [System.Serializable]
   public class VibNotInstalled : VibIssue {
           /// <summary>
           /// VibNotInstalled adds no fields, so a new instance holds only inherited defaults, such
           /// as empty agent and agency names and null references.
           /// </summary>
           public static new VibNotInstalled NewInstance() {
                return (VibNotInstalled)DataObject.New(typeof(VibNotInstalled));
           }

   }
}
