/*
 * Typed client wrappers for two managed object types, Agency and EsxAgentManager, plus the data
 * objects and typed lists they exchange. Every operation builds an argument array and hands it,
 * with a descriptor from MetaTypes, to the inherited InvokeMethod or InvokePropertyGet. It then
 * casts the untyped result to the declared type. Each operation has a blocking form and an [Async]
 * form that takes a return handler and returns the invocation object instead of a value.
 * EsxAgentManager.CreateAgency takes an Agency.ConfigInfo and returns an Agency, whose own methods
 * then read or change that configuration and its state.
 */
using System;
using System.Collections;

using QuabeVia;
using Vmomi;
using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;
namespace Eam {
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class Agency : EamObject 
   {
      
      [PropertyAccessor("solutionId")]
      public string GetSolutionId()
      {
         // The base returns object, and the cast below throws InvalidCastException if the value
         // has some other type; a null result passes through as null.
         object ret = InvokePropertyGet(MetaTypes.Eam.Agency.PropertyPath.SolutionId);
         return (string) ret;
      }
      
      [PropertyAccessor("solutionId")]
      [Async]
      public PropertyInvocation GetSolutionId(PropertyInvocationReturnHandler h)
      {
         // Returns the invocation object at once rather than a value; nothing in this method casts
         // what the handler h later receives, so that typing is up to the handler.
         return InvokePropertyGet(h, MetaTypes.Eam.Agency.PropertyPath.SolutionId);
      }
      
      [PropertyAccessor("config")]
      public Eam.Agency.ConfigInfo GetConfig()
      {
         object ret = InvokePropertyGet(MetaTypes.Eam.Agency.PropertyPath.Config);
         return (Eam.Agency.ConfigInfo) ret;
      }
      
      [PropertyAccessor("config")]
      [Async]
      public PropertyInvocation GetConfig(PropertyInvocationReturnHandler h)
      {
         return InvokePropertyGet(h, MetaTypes.Eam.Agency.PropertyPath.Config);
      }
      
      [PropertyAccessor("runtime")]
      public Eam.EamObject.RuntimeInfo GetRuntime()
      {
         object ret = InvokePropertyGet(MetaTypes.Eam.Agency.PropertyPath.Runtime);
         return (Eam.EamObject.RuntimeInfo) ret;
      }
      
      [PropertyAccessor("runtime")]
      [Async]
      public PropertyInvocation GetRuntime(PropertyInvocationReturnHandler h)
      {
         return InvokePropertyGet(h, MetaTypes.Eam.Agency.PropertyPath.Runtime);
      }
      
      /// <summary>
      /// Unlike the three accessors above, this one carries [Optional], and the cast on the next
      /// lines lets a null result through unchanged, so callers should check for null before using
      /// the list.
      /// </summary>
      [PropertyAccessor("agent")]
      [Optional]
      public Eam.AgentArray GetAgent()
      {
         object ret = InvokePropertyGet(MetaTypes.Eam.Agency.PropertyPath.Agent);
         return (Eam.AgentArray) ret;
      }
      
      [PropertyAccessor("agent")]
      [Optional]
      [Async]
      public PropertyInvocation GetAgent(PropertyInvocationReturnHandler h)
      {
         return InvokePropertyGet(h, MetaTypes.Eam.Agency.PropertyPath.Agent);
      }
      
      public string QuerySolutionId()
      {
         // An empty argument array is still built, because InvokeMethod takes its arguments as an
         // array even for operations with no parameters.
         object[] _args = new object[] {};
         object ret = InvokeMethod(MetaTypes.Eam.Agency.QuerySolutionId, _args);
         return (string)ret;
      }
      
      [Async]
      public MethodInvocation QuerySolutionId(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.QuerySolutionId, _args);
      }
      
      public Eam.Agency.ConfigInfo QueryConfig()
      {
         object[] _args = new object[] {};
         object ret = InvokeMethod(MetaTypes.Eam.Agency.QueryConfig, _args);
         return (Eam.Agency.ConfigInfo)ret;
      }
      
      [Async]
      public MethodInvocation QueryConfig(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.QueryConfig, _args);
      }
      
      /// <summary>
      /// Update has no result to inspect, so a failure can only show up as an exception thrown from
      /// InvokeMethod.
      /// </summary>
      public void Update(Eam.Agency.ConfigInfo config)
      {
         object[] _args = new object[] { config };
         InvokeMethod(MetaTypes.Eam.Agency.Update, _args);
      }
      
      /// <summary>
      /// The handler comes last and is kept out of _args, so only config is sent as an argument,
      /// exactly as in the blocking form.
      /// </summary>
      [Async]
      public MethodInvocation Update(Eam.Agency.ConfigInfo config, MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] { config };
         return InvokeMethod(h, MetaTypes.Eam.Agency.Update, _args);
      }
      
      public Eam.EamObject.RuntimeInfo QueryRuntime()
      {
         object[] _args = new object[] {};
         object ret = InvokeMethod(MetaTypes.Eam.Agency.QueryRuntime, _args);
         return (Eam.EamObject.RuntimeInfo)ret;
      }
      
      [Async]
      public MethodInvocation QueryRuntime(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.QueryRuntime, _args);
      }
      
      public Eam.AgentArray QueryAgent()
      {
         object[] _args = new object[] {};
         object ret = InvokeMethod(MetaTypes.Eam.Agency.QueryAgent, _args);
         return (Eam.AgentArray)ret;
      }
      
      [Async]
      public MethodInvocation QueryAgent(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.QueryAgent, _args);
      }
      
      /// <summary>
      /// Enable, Disable, Uninstall and DestroyAgency share one shape: no arguments, no result, and
      /// a different descriptor each. This class keeps no state, so it does not enforce any order
      /// among them.
      /// </summary>
      public void Enable()
      {
         object[] _args = new object[] {};
         InvokeMethod(MetaTypes.Eam.Agency.Enable, _args);
      }
      
      [Async]
      public MethodInvocation Enable(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.Enable, _args);
      }
      
      public void Disable()
      {
         object[] _args = new object[] {};
         InvokeMethod(MetaTypes.Eam.Agency.Disable, _args);
      }
      
      [Async]
      public MethodInvocation Disable(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.Disable, _args);
      }
      
      public void Uninstall()
      {
         object[] _args = new object[] {};
         InvokeMethod(MetaTypes.Eam.Agency.Uninstall, _args);
      }
      
      [Async]
      public MethodInvocation Uninstall(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.Uninstall, _args);
      }
      
      public void DestroyAgency()
      {
         object[] _args = new object[] {};
         InvokeMethod(MetaTypes.Eam.Agency.DestroyAgency, _args);
      }
      
      [Async]
      public MethodInvocation DestroyAgency(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.Agency.DestroyAgency, _args);
      }
      
      
      /// <summary>
      /// Protected internal, so code outside the assembly cannot construct an Agency directly;
      /// callers get instances as the cast results of calls such as EsxAgentManager.CreateAgency.
      /// </summary>
      protected internal Agency()
      {
      }
      
      /// <summary>
      /// A settable set of fields used as the input to CreateAgency and Update and as the result
      /// type of GetConfig and QueryConfig; no setter checks the value it stores.
      /// </summary>
      [Serializable]
      [VmodlVersion("eam.version.version1")]
      public class ConfigInfo :
         DynamicData
      {
         
         /// <summary>
         /// Typed as Agent.ConfigInfoArray, which is a different list type from the
         /// Agency.ConfigInfoArray declared further down.
         /// </summary>
         protected Eam.Agent.ConfigInfoArray mAgentConfig;
         [OptionalAttribute]
         [FilteredAs("agentConfig")]
         public Eam.Agent.ConfigInfoArray AgentConfig {
            set { mAgentConfig = value; }
            get { return mAgentConfig; }
         }
         /// <summary>
         /// Declared as the base Scope, so it can also hold a ComputeResourceScope or any other
         /// subclass of Scope.
         /// </summary>
         protected Eam.Agency.Scope mScope;
         [OptionalAttribute]
         [FilteredAs("scope")]
         public Eam.Agency.Scope Scope {
            set { mScope = value; }
            get { return mScope; }
         }
         /// <summary>
         /// Starts as null, so it has three states: unset, true and false. Reading .Value while it
         /// is null throws InvalidOperationException, so check HasValue first.
         /// </summary>
         protected System.Nullable<bool> mManuallyMarkAgentVmAvailableAfterProvisioning = null;
         [OptionalAttribute]
         [FilteredAs("manuallyMarkAgentVmAvailableAfterProvisioning")]
         public System.Nullable<bool> ManuallyMarkAgentVmAvailableAfterProvisioning {
            set { mManuallyMarkAgentVmAvailableAfterProvisioning = value; }
            get { return mManuallyMarkAgentVmAvailableAfterProvisioning; }
         }
         /// <summary>
         /// Same three-state pattern as the field above: null means the option was never set.
         /// </summary>
         protected System.Nullable<bool> mManuallyMarkAgentVmAvailableAfterPowerOn = null;
         [OptionalAttribute]
         [FilteredAs("manuallyMarkAgentVmAvailableAfterPowerOn")]
         public System.Nullable<bool> ManuallyMarkAgentVmAvailableAfterPowerOn {
            set { mManuallyMarkAgentVmAvailableAfterPowerOn = value; }
            get { return mManuallyMarkAgentVmAvailableAfterPowerOn; }
         }
         /// <summary>
         /// Also null until set; a caller that only assigns the options it needs leaves this one
         /// null.
         /// </summary>
         protected System.Nullable<bool> mOptimizedDeploymentEnabled = null;
         [OptionalAttribute]
         [FilteredAs("optimizedDeploymentEnabled")]
         public System.Nullable<bool> OptimizedDeploymentEnabled {
            set { mOptimizedDeploymentEnabled = value; }
            get { return mOptimizedDeploymentEnabled; }
         }
         /// <summary>
         /// The string fields have no initializer, so they start as null, which here marks the name
         /// as absent.
         /// </summary>
         protected string mAgentName;
         [OptionalAttribute]
         [FilteredAs("agentName")]
         public string AgentName {
            set { mAgentName = value; }
            get { return mAgentName; }
         }
         protected string mAgencyName;
         [OptionalAttribute]
         [FilteredAs("agencyName")]
         public string AgencyName {
            set { mAgencyName = value; }
            get { return mAgencyName; }
         }
         
         /// <summary>
         /// The new modifier hides the inherited static NewInstance, so ConfigInfo.NewInstance() is
         /// typed to this class. It calls the base New with typeof(ConfigInfo) and casts, which
         /// throws if New returns some other type.
         /// </summary>
         public static new Eam.Agency.ConfigInfo NewInstance()
         {
            return (Eam.Agency.ConfigInfo) New(typeof(Eam.Agency.ConfigInfo));
         }
      }
      
      /// <summary>
      /// Each class in this file has a typed list wrapper of this shape over ArrayObject.
      /// </summary>
      [Serializable]
      public class ConfigInfoArray : ArrayObject
      {
    
         public ConfigInfoArray() : base() {}
         public ConfigInfoArray(int capacity) : base(capacity) {}
         public ConfigInfoArray(ConfigInfo[] c) : base((ICollection) c) {}
    
         /// <summary>
         /// Lets a plain ConfigInfo[] be assigned wherever a ConfigInfoArray is expected, for
         /// example ConfigInfo[] a; ConfigInfoArray b = a; this runs the array constructor above.
         /// </summary>
         public static implicit operator ConfigInfoArray (ConfigInfo[] rhs)
         {
            return new ConfigInfoArray(rhs);
         }
    
         /// <summary>
         /// Hides the base indexer with a read-only typed one. The cast throws InvalidCastException
         /// if an element of another type was stored through the untyped base, and a null element
         /// comes back as null.
         /// </summary>
         public new ConfigInfo this[int index] {
            get { return (ConfigInfo) GetElement(index); }
         }
    
         /// <summary>
         /// These overloads only narrow the parameter type at compile time; the base method does
         /// the work.
         /// </summary>
         public void Append(ConfigInfo item) 
         {
            base.Append(item);
         }
    
         public void Insert(int index, ConfigInfo val)
         {
            base.Insert(index, val);
         }
             
         public void Remove(ConfigInfo item)
         {
            base.Remove(item);
         }
      }

      /// <summary>
      /// Declares no fields of its own; it serves as the declared type of ConfigInfo.Scope, and
      /// ComputeResourceScope below adds the compute-resource list.
      /// </summary>
      [Serializable]
      [VmodlVersion("eam.version.version1")]
      public class Scope :
         DynamicData
      {
         
         
         public static new Eam.Agency.Scope NewInstance()
         {
            return (Eam.Agency.Scope) New(typeof(Eam.Agency.Scope));
         }
      }
      
      [Serializable]
      public class ScopeArray : ArrayObject
      {
    
         public ScopeArray() : base() {}
         public ScopeArray(int capacity) : base(capacity) {}
         public ScopeArray(Scope[] c) : base((ICollection) c) {}
    
         public static implicit operator ScopeArray (Scope[] rhs)
         {
            return new ScopeArray(rhs);
         }
    
         public new Scope this[int index] {
            get { return (Scope) GetElement(index); }
         }
    
         public void Append(Scope item) 
         {
            base.Append(item);
         }
    
         public void Insert(int index, Scope val)
         {
            base.Insert(index, val);
         }
             
         public void Remove(Scope item)
         {
            base.Remove(item);
         }
      }
      
      [Serializable]
      [VmodlVersion("eam.version.version1")]
      public class ComputeResourceScope :
         Scope
      {
         
         /// <summary>
         /// Optional and null until set; the element type comes from the Vmomi namespace, not from
         /// Eam.
         /// </summary>
         protected Vmomi.ComputeResourceArray mComputeResource;
         [OptionalAttribute]
         [FilteredAs("computeResource")]
         public Vmomi.ComputeResourceArray ComputeResource {
            set { mComputeResource = value; }
            get { return mComputeResource; }
         }
         
         /// <summary>
         /// Hides both Scope.NewInstance and the base factory, so the result is typed as
         /// ComputeResourceScope and can be assigned straight to ConfigInfo.Scope.
         /// </summary>
         public static new Eam.Agency.ComputeResourceScope NewInstance()
         {
            return (Eam.Agency.ComputeResourceScope) New(typeof(Eam.Agency.ComputeResourceScope));
         }
      }
      
      [Serializable]
      public class ComputeResourceScopeArray : ArrayObject
      {
    
         public ComputeResourceScopeArray() : base() {}
         public ComputeResourceScopeArray(int capacity) : base(capacity) {}
         public ComputeResourceScopeArray(ComputeResourceScope[] c) : base((ICollection) c) {}
    
         public static implicit operator ComputeResourceScopeArray (ComputeResourceScope[] rhs)
         {
            return new ComputeResourceScopeArray(rhs);
         }
    
         public new ComputeResourceScope this[int index] {
            get { return (ComputeResourceScope) GetElement(index); }
         }
    
         public void Append(ComputeResourceScope item) 
         {
            base.Append(item);
         }
    
         public void Insert(int index, ComputeResourceScope val)
         {
            base.Insert(index, val);
         }
             
         public void Remove(ComputeResourceScope item)
         {
            base.Remove(item);
         }
      }   
   }
   
   /// <summary>
   /// The list type returned by EsxAgentManager.GetAgency and QueryAgency, so its indexer yields
   /// Agency objects whose methods can be called directly.
   /// </summary>
   [Serializable]
   public class AgencyArray : ArrayObject
   {
    
      public AgencyArray() : base() {}
      public AgencyArray(int capacity) : base(capacity) {}
      public AgencyArray(Agency[] c) : base((ICollection) c) {}
    
      public static implicit operator AgencyArray (Agency[] rhs)
      {
         return new AgencyArray(rhs);
      }
    
      public new Agency this[int index] {
         get { return (Agency) GetElement(index); }
      }
    
      public void Append(Agency item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, Agency val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(Agency item)
      {
         base.Remove(item);
      }
   }   
   
   /// <summary>
   /// Entry object that lists agencies and issues and creates agencies; each member follows the
   /// same invoke-and-cast pattern as Agency.
   /// </summary>
   [Serializable]
   [VmodlVersionAttribute("eam.version.version1")]
   public class EsxAgentManager : EamObject 
   {
      
      [OptionalAttribute]
      [PropertyAccessor("agency")]
      public Eam.AgencyArray GetAgency()
      {
         // Optional like Agency.GetAgent: a null AgencyArray passes the cast unchanged.
         object ret = InvokePropertyGet(MetaTypes.Eam.EsxAgentManager.PropertyPath.Agency);
         return (Eam.AgencyArray) ret;
      }
      
      [OptionalAttribute]
      [PropertyAccessor("agency")]
      [Async]
      public PropertyInvocation GetAgency(PropertyInvocationReturnHandler h)
      {
         return InvokePropertyGet(h, MetaTypes.Eam.EsxAgentManager.PropertyPath.Agency);
      }
      
      [PropertyAccessor("issue")]
      [Optional]
      public Eam.Issue.IssueArray GetIssue()
      {
         // The result type comes from the Eam.Issue namespace; the cast throws if the base returns
         // anything else.
         object ret = InvokePropertyGet(MetaTypes.Eam.EsxAgentManager.PropertyPath.Issue);
         return (Eam.Issue.IssueArray) ret;
      }
      
      [PropertyAccessor("issue")]
      [Optional]
      [Async]
      public PropertyInvocation GetIssue(PropertyInvocationReturnHandler h)
      {
         return InvokePropertyGet(h, MetaTypes.Eam.EsxAgentManager.PropertyPath.Issue);
      }
      
      public Eam.AgencyArray QueryAgency()
      {
         object[] _args = new object[] {};
         object ret = InvokeMethod(MetaTypes.Eam.EsxAgentManager.QueryAgency, _args);
         return (Eam.AgencyArray)ret;
      }
      
      [Async]
      public MethodInvocation QueryAgency(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.EsxAgentManager.QueryAgency, _args);
      }
      
      /// <summary>
      /// Arguments go into _args in parameter order, config first and goal state second; this
      /// method does not check initialGoalState or a null config.
      /// </summary>
      public Eam.Agency CreateAgency(Eam.Agency.ConfigInfo agencyConfigInfo, string initialGoalState)
      {
         object[] _args = new object[] { agencyConfigInfo, initialGoalState };
         object ret = InvokeMethod(MetaTypes.Eam.EsxAgentManager.CreateAgency, _args);
         // A null result passes the cast as null, and any other non-Agency value throws
         // InvalidCastException.
         return (Eam.Agency)ret;
      }
      
      [Async]
      public MethodInvocation CreateAgency(Eam.Agency.ConfigInfo agencyConfigInfo, string initialGoalState, MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] { agencyConfigInfo, initialGoalState };
         return InvokeMethod(h, MetaTypes.Eam.EsxAgentManager.CreateAgency, _args);
      }
      
      /// <summary>
      /// Sends an empty argument list and returns nothing, so a failure can only show up as an
      /// exception from InvokeMethod.
      /// </summary>
      public void ScanForUnknownAgentVm()
      {
         object[] _args = new object[] {};
         InvokeMethod(MetaTypes.Eam.EsxAgentManager.ScanForUnknownAgentVm, _args);
      }
      
      [Async]
      public MethodInvocation ScanForUnknownAgentVm(MethodInvocationReturnHandler h)
      {
         object[] _args = new object[] {};
         return InvokeMethod(h, MetaTypes.Eam.EsxAgentManager.ScanForUnknownAgentVm, _args);
      }
      
      
      /// <summary>
      /// As with Agency, outside code cannot construct this class directly.
      /// </summary>
      protected internal EsxAgentManager()
      {
      }
   }
   
   [Serializable]
   public class EsxAgentManagerArray : ArrayObject
   {
    
      public EsxAgentManagerArray() : base() {}
      public EsxAgentManagerArray(int capacity) : base(capacity) {}
      public EsxAgentManagerArray(EsxAgentManager[] c) : base((ICollection) c) {}
    
      public static implicit operator EsxAgentManagerArray (EsxAgentManager[] rhs)
      {
         return new EsxAgentManagerArray(rhs);
      }
    
      public new EsxAgentManager this[int index] {
         get { return (EsxAgentManager) GetElement(index); }
      }
    
      public void Append(EsxAgentManager item) 
      {
         base.Append(item);
      }
    
      public void Insert(int index, EsxAgentManager val)
      {
         base.Insert(index, val);
      }
          
      public void Remove(EsxAgentManager item)
      {
         base.Remove(item);
      }
   }   
   
   
}
