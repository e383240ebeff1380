/*
 * Acts as a client-side proxy for a managed object that manages dependencies, providers and the
 * bindings between them. Every operation comes as a pair of overloads. The blocking one passes a
 * MetaTypes method descriptor and an object[] of arguments to the inherited InvokeMethod, then
 * casts the returned object to the declared type. The [Async] one also takes a
 * MethodInvocationReturnHandler and returns the MethodInvocation from InvokeMethod, not a result.
 * The nested BindResult and QueryProvidersResult types, the BindingState enum and the typed arrays
 * describe what these calls exchange.
 */
using Vmomi;
using QuabeVia;
using VmomiSupport;
using MetaTypes = VmomiSupport.MetaTypes;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Permissions;

namespace Vsm {
   [Serializable]
   [VmodlVersion("vsm.version.version1") ]
   public class VServiceManager : ManagedObject
   {
      /// <summary>
      /// Protected internal, so only this assembly or subclasses construct the proxy.
      /// </summary>
      protected internal VServiceManager() {
      }

      /// <summary>
      /// Sends entityKey as the only argument and casts the reply to DependencyInfoArray. A null
      /// reply stays null, but a reply of another type throws InvalidCastException here.
      /// </summary>
      public DependencyInfoArray QueryDependencies(string entityKey) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.QueryDependencies, _args = new object[] {entityKey});
         return (DependencyInfoArray) _retVal;
      } // QueryDependencies

      /// <summary>
      /// Makes the same call as the blocking overload, but the reply goes to h. The returned
      /// MethodInvocation stands for the pending call, and no cast is done here.
      /// </summary>
      [Async()]
      public MethodInvocation QueryDependencies(string entityKey,
            MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.QueryDependencies, _args = new object[] {entityKey});
      } // QueryDependencies

      /// <summary>
      /// entityKey is the only parameter among these operations that is marked optional. Whatever
      /// the caller passes, null included, is still placed in the argument array.
      /// </summary>
      public ProviderInfoArray QueryProviders([OptionalAttribute()]string entityKey) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.QueryProviders, _args = new object[] {entityKey});
         return (ProviderInfoArray) _retVal;
      } // QueryProviders

      [Async()]
      public MethodInvocation QueryProviders([OptionalAttribute()]string entityKey,
            MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.QueryProviders, _args = new object[] {entityKey});
      } // QueryProviders

      /// <summary>
      /// The array order is the order sent: entityKey first, providerId second. Both are strings,
      /// so a swapped pair still compiles and is sent unchanged.
      /// </summary>
      public DependencyInfoArray QueryBoundDependencies(string entityKey, string providerId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.QueryBoundDependencies, _args = new object[] {entityKey, providerId});
         return (DependencyInfoArray) _retVal;
      } // QueryBoundDependencies

      [Async()]
      public MethodInvocation QueryBoundDependencies(string entityKey,
            string providerId, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.QueryBoundDependencies, _args = new object[] {entityKey, providerId});
      } // QueryBoundDependencies

      /// <summary>
      /// Unlike QueryProviders, the reply is a QueryProvidersResultArray. Each element pairs a
      /// ProviderInfo with a BindResult held in ValidationResult.
      /// </summary>
      public QueryProvidersResultArray QueryCompatibleProviders(string entityKey, string dependencyId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.QueryCompatibleProviders, _args = new object[] {entityKey, dependencyId});
         return (QueryProvidersResultArray) _retVal;
      } // QueryCompatibleProviders

      [Async()]
      public MethodInvocation QueryCompatibleProviders(string entityKey,
            string dependencyId, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.QueryCompatibleProviders, _args = new object[] {entityKey, dependencyId});
      } // QueryCompatibleProviders

      /// <summary>
      /// Returns the configuration as a plain string, the same form that ReconfigureDependency and
      /// ValidateBinding send.
      /// </summary>
      public string QueryDependencyConfiguration(string entityKey, string dependencyId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.QueryDependencyConfiguration, _args = new object[] {entityKey, dependencyId});
         return (string) _retVal;
      } // QueryDependencyConfiguration

      [Async()]
      public MethodInvocation QueryDependencyConfiguration(string entityKey,
            string dependencyId, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.QueryDependencyConfiguration, _args = new object[] {entityKey, dependencyId});
      } // QueryDependencyConfiguration

      /// <summary>
      /// Sends the whole DependencyInfo object and returns the reply cast to string.
      /// </summary>
      public string CreateDependency(Vsm.DependencyInfo dependencyInfo) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.CreateDependency, _args = new object[] {dependencyInfo});
         return (string) _retVal;
      } // CreateDependency

      [Async()]
      public MethodInvocation CreateDependency(Vsm.DependencyInfo dependencyInfo,
            MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.CreateDependency, _args = new object[] {dependencyInfo});
      } // CreateDependency

      /// <summary>
      /// Blocks until InvokeMethod returns. The reply object is not passed back to the caller.
      /// </summary>
      public void UpdateDependency(Vsm.DependencyInfo dependencyInfo) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.UpdateDependency, _args = new object[] {dependencyInfo});
      } // UpdateDependency

      [Async()]
      public MethodInvocation UpdateDependency(Vsm.DependencyInfo dependencyInfo,
            MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.UpdateDependency, _args = new object[] {dependencyInfo});
      } // UpdateDependency

      /// <summary>
      /// Sends three strings in the order entityKey, dependencyId, configuration.
      /// </summary>
      public void ReconfigureDependency(string entityKey, string dependencyId, string configuration) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.ReconfigureDependency, _args = new object[] {entityKey, dependencyId, configuration});
      } // ReconfigureDependency

      [Async()]
      public MethodInvocation ReconfigureDependency(string entityKey,
            string dependencyId, string configuration, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.ReconfigureDependency, _args = new object[] {entityKey, dependencyId, configuration});
      } // ReconfigureDependency

      public void DestroyDependency(string entityKey, string dependencyId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.DestroyDependency, _args = new object[] {entityKey, dependencyId});
      } // DestroyDependency

      [Async()]
      public MethodInvocation DestroyDependency(string entityKey,
            string dependencyId, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.DestroyDependency, _args = new object[] {entityKey, dependencyId});
      } // DestroyDependency

      /// <summary>
      /// Takes both ends of a binding. The dependency is named by its entity key and id, then the
      /// provider by its entity key and id, sent in that order. The reply is cast to the nested
      /// BindResult.
      /// </summary>
      public Vsm.VServiceManager.BindResult Bind(string dependencyEntityKey, string dependencyId, string providerEntityKey, string providerId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.Bind, _args = new object[] {dependencyEntityKey, dependencyId, providerEntityKey, providerId});
         return (VServiceManager.BindResult) _retVal;
      } // Bind

      [Async()]
      public MethodInvocation Bind(string dependencyEntityKey, string dependencyId,
            string providerEntityKey, string providerId, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.Bind, _args = new object[] {dependencyEntityKey, dependencyId, providerEntityKey, providerId});
      } // Bind

      /// <summary>
      /// Names the binding from the dependency side only: its entity key and id.
      /// </summary>
      public void Unbind(string entityKey, string dependencyId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.Unbind, _args = new object[] {entityKey, dependencyId});
      } // Unbind

      [Async()]
      public MethodInvocation Unbind(string entityKey, string dependencyId,
            MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.Unbind, _args = new object[] {entityKey, dependencyId});
      } // Unbind

      /// <summary>
      /// Has the same shape as Bind and returns the same BindResult. The second argument is a
      /// configuration string instead of a dependency id.
      /// </summary>
      public Vsm.VServiceManager.BindResult ValidateBinding(string dependencyEntityKey, string configuration, string providerEntityKey, string providerId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.ValidateBinding, _args = new object[] {dependencyEntityKey, configuration, providerEntityKey, providerId});
         return (VServiceManager.BindResult) _retVal;
      } // ValidateBinding

      [Async()]
      public MethodInvocation ValidateBinding(string dependencyEntityKey, string configuration,
            string providerEntityKey, string providerId, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.ValidateBinding, _args = new object[] {dependencyEntityKey, configuration, providerEntityKey, providerId});
      } // ValidateBinding

      /// <summary>
      /// Sends the whole ProviderInfo. The provider operations below refer to a provider by its id
      /// string alone.
      /// </summary>
      public void RegisterProvider(Vsm.ProviderInfo provider) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.RegisterProvider, _args = new object[] {provider});
      } // RegisterProvider

      [Async()]
      public MethodInvocation RegisterProvider(Vsm.ProviderInfo provider, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.RegisterProvider, _args = new object[] {provider});
      } // RegisterProvider

      public void UnregisterProvider(string providerId) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.UnregisterProvider, _args = new object[] {providerId});
      } // UnregisterProvider

      [Async()]
      public MethodInvocation UnregisterProvider(string providerId,
            MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.UnregisterProvider, _args = new object[] {providerId});
      } // UnregisterProvider

      /// <summary>
      /// url and sslThumbprint are placed in the argument array as given, with no parsing or
      /// checks.
      /// </summary>
      public void ConfigureProviderCallback(string providerId, string url, string sslThumbprint) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.ConfigureProviderCallback, _args = new object[] {providerId, url, sslThumbprint});
      } // ConfigureProviderCallback

      [Async()]
      public MethodInvocation ConfigureProviderCallback(string providerId,
            string url, string sslThumbprint, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.ConfigureProviderCallback, _args = new object[] {providerId, url, sslThumbprint});
      } // ConfigureProviderCallback

      /// <summary>
      /// Sends five strings in a fixed order: providerId, dependencyEntityKey, dependencyId, then
      /// the private environment before the public one. A swapped pair compiles and is sent
      /// unchanged.
      /// </summary>
      public void UpdatevServiceEnvironments(string providerId, string dependencyEntityKey, string dependencyId, string privateVServiceEnvironment, string publicVServiceEnvironment) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.UpdatevServiceEnvironments, _args = new object[] {providerId, dependencyEntityKey, dependencyId, privateVServiceEnvironment, publicVServiceEnvironment});
      } // UpdatevServiceEnvironments

      [Async()]
      public MethodInvocation UpdatevServiceEnvironments(string providerId,
            string dependencyEntityKey, string dependencyId, string privateVServiceEnvironment,
            string publicVServiceEnvironment, MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.UpdatevServiceEnvironments, _args = new object[] {providerId, dependencyEntityKey, dependencyId, privateVServiceEnvironment, publicVServiceEnvironment});
      } // UpdatevServiceEnvironments

      /// <summary>
      /// Has the same arguments as ReconfigureDependency but with providerId placed first.
      /// </summary>
      public void UpdateDependencyConfiguration(string providerId, string dependencyEntityKey, string dependencyId, string configuration) {
         object[] _args;
         object _retVal = InvokeMethod (MetaTypes.Vsm.VServiceManager.UpdateDependencyConfiguration, _args = new object[] {providerId, dependencyEntityKey, dependencyId, configuration});
      } // UpdateDependencyConfiguration

      [Async()]
      public MethodInvocation UpdateDependencyConfiguration(string providerId,
            string dependencyEntityKey, string dependencyId, string configuration,
            MethodInvocationReturnHandler h) {
         object[] _args;
         return InvokeMethod (h, MetaTypes.Vsm.VServiceManager.UpdateDependencyConfiguration, _args = new object[] {providerId, dependencyEntityKey, dependencyId, configuration});
      } // UpdateDependencyConfiguration

      /// <summary>
      /// BindResult.BindingState is declared as a string, not as this enum, so callers must convert
      /// between the two.
      /// </summary>
      public enum BindingState {
         Red,
         Yellow,
         Green
      } // BindingState

      /// <summary>
      /// The indexer unboxes each element as BindingState. An element of another type throws
      /// InvalidCastException, and a null element throws NullReferenceException. Append, Insert and
      /// Remove box the enum value.
      /// </summary>
      [Serializable]
      public class BindingStateArray : ArrayObject {
         public BindingStateArray() {
         }
         public BindingStateArray(int capacity) : base(capacity) {
         }
         public BindingStateArray(Vsm.VServiceManager.BindingState[] c) : base(c) {
         }

         public static implicit operator BindingStateArray(Vsm.VServiceManager.BindingState[] rhs) {
            return new BindingStateArray(rhs);
         }

         public new Vsm.VServiceManager.BindingState this[int index] => ((Vsm.VServiceManager.BindingState)base.GetElement(index));
         public void Append(Vsm.VServiceManager.BindingState item) => base.Append(item);
         public void Insert(int index, Vsm.VServiceManager.BindingState val) => base.Insert(index, val);
         public void Remove(Vsm.VServiceManager.BindingState item) => base.Remove(item);
      }
      /// <summary>
      /// Reply type of Bind and ValidateBinding, and the ValidationResult held in each
      /// QueryProvidersResult.
      /// </summary>
      [Serializable]
      [VmodlVersion("vsm.version.version1") ]
      public class BindResult : DynamicData
      {
         /// <summary>
         /// BindingState and Message start as empty strings. Warning and Error, the two optional
         /// properties, start null, so readers must allow for null.
         /// </summary>
         protected string mBindingState = "";
         protected string mMessage = "";
         protected QuabeVia.StringArray mWarning;
         protected QuabeVia.StringArray mError;

         /// <summary>
         /// Typed factory through DataObject.New, cast back to BindResult.
         /// </summary>
         public static new BindResult NewInstance () {
            return (BindResult)DataObject.New(typeof(BindResult));
         }

         [FilteredAs("bindingState")]
         public string BindingState {
            get {
               return mBindingState;
            }
            set {
               mBindingState = value;
            }
         }

         [FilteredAs("message")]
         public string Message {
            get {
               return mMessage;
            }
            set {
               mMessage = value;
            }
         }

         [FilteredAs("warning")][OptionalAttribute() ]
         public QuabeVia.StringArray Warning {
            get {
               return mWarning;
            }
            set {
               mWarning = value;
            }
         }

         [OptionalAttribute() ][FilteredAs("error")]
         public QuabeVia.StringArray Error {
            get {
               return mError;
            }
            set {
               mError = value;
            }
         }
      } // BindResult

      /// <summary>
      /// The indexer casts elements back to BindResult.
      /// </summary>
      [Serializable]
      public class BindResultArray : ArrayObject {
         public BindResultArray() {
         }
         public BindResultArray(int capacity) : base(capacity) {
         }
         public BindResultArray(Vsm.VServiceManager.BindResult[] c) : base(c) {
         }

         public static implicit operator BindResultArray(Vsm.VServiceManager.BindResult[] rhs) {
            return new BindResultArray(rhs);
         }

         public new Vsm.VServiceManager.BindResult this[int index] => ((Vsm.VServiceManager.BindResult)base.GetElement(index));
         public void Append(Vsm.VServiceManager.BindResult item) => base.Append(item);
         public void Insert(int index, Vsm.VServiceManager.BindResult val) => base.Insert(index, val);
         public void Remove(Vsm.VServiceManager.BindResult item) => base.Remove(item);
      }
      /// <summary>
      /// Pairs a provider with the BindResult obtained for it, and QueryCompatibleProviders returns
      /// an array of these. Both fields start null, and neither is marked optional.
      /// </summary>
      [Serializable]
      [VmodlVersion("vsm.version.version1") ]
      public class QueryProvidersResult : DynamicData
      {
         protected Vsm.ProviderInfo mProviderInfo;
         protected Vsm.VServiceManager.BindResult mValidationResult;

         public static new QueryProvidersResult NewInstance () {
            return (QueryProvidersResult)DataObject.New(typeof(QueryProvidersResult));
         }

         [FilteredAs("providerInfo")]
         public Vsm.ProviderInfo ProviderInfo {
            get {
               return mProviderInfo;
            }
            set {
               mProviderInfo = value;
            }
         }

         [FilteredAs("validationResult")]
         public Vsm.VServiceManager.BindResult ValidationResult {
            get {
               return mValidationResult;
            }
            set {
               mValidationResult = value;
            }
         }
      } // QueryProvidersResult

      /// <summary>
      /// The indexer casts each element back to QueryProvidersResult.
      /// </summary>
      [Serializable]
      public class QueryProvidersResultArray : ArrayObject {
         public QueryProvidersResultArray() {
         }
         public QueryProvidersResultArray(int capacity) : base(capacity) {
         }
         public QueryProvidersResultArray(Vsm.VServiceManager.QueryProvidersResult[] c) : base(c) {
         }

         public static implicit operator QueryProvidersResultArray(Vsm.VServiceManager.QueryProvidersResult[] rhs) {
            return new QueryProvidersResultArray(rhs);
         }

         public new Vsm.VServiceManager.QueryProvidersResult this[int index] => ((Vsm.VServiceManager.QueryProvidersResult)base.GetElement(index));
         public void Append(Vsm.VServiceManager.QueryProvidersResult item) => base.Append(item);
         public void Insert(int index, Vsm.VServiceManager.QueryProvidersResult val) => base.Insert(index, val);
         public void Remove(Vsm.VServiceManager.QueryProvidersResult item) => base.Remove(item);
      }
   } // VServiceManager

   /// <summary>
   /// A typed list of VServiceManager proxies. The indexer casts elements back to VServiceManager.
   /// </summary>
   [Serializable]
   public class VServiceManagerArray : ArrayObject {
      public VServiceManagerArray() {
      }
      public VServiceManagerArray(int capacity) : base(capacity) {
      }
      public VServiceManagerArray(VServiceManager[] c) : base(c) {
      }

      public static implicit operator VServiceManagerArray(VServiceManager[] rhs) {
         return new VServiceManagerArray(rhs);
      }

      public new VServiceManager this[int index] => ((VServiceManager)base.GetElement(index));
      public void Append(VServiceManager item) => base.Append(item);
      public void Insert(int index, VServiceManager val) => base.Insert(index, val);
      public void Remove(VServiceManager item) => base.Remove(item);
   }
} // Vsm
