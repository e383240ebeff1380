/*
 * Gives typed access to a set of service-manager data objects, one managed object and its faults
 * in three ways. Six list wrappers keep fault objects in an untyped base array and cast them back
 * on the way out. Meta classes build property paths by adding field names to a parent path. A
 * final routine fills caller-supplied lookup tables from CLR type names to dotted wire names. Each
 * meta class is reached through its static PropertyPath root, whose path starts empty. Each
 * property returns either a leaf PropertyPath or another meta object with a longer path, so calls
 * chain from a root down to any nested field.
 */
using System;
using Vmomi = VmomiSupport.MetaTypes.Vmomi;
using QuabeVia.Utils;
using System.ComponentModel;
using System.Collections.Generic;
using VmomiSupport;

namespace Vsm.Fault {
[System.SerializableAttribute()]
#pragma warning disable 672
public class VServiceTypeNotUniqueArray : QuabeVia.ArrayObject {
   public VServiceTypeNotUniqueArray() : base() {
   }
   /// <summary>
   /// Passes the capacity to the base unchanged. No check on zero or negative values is made here.
   /// </summary>
   public VServiceTypeNotUniqueArray(int capacity) : base(capacity) {}
   /// <summary>
   /// Fills the list from an existing array. The implicit conversion below goes through this same
   /// constructor.
   /// </summary>
   public VServiceTypeNotUniqueArray(VServiceTypeNotUnique[] c) : base(c) {}
   /// <summary>
   /// Lets a plain VServiceTypeNotUnique[] be assigned or passed where this list type is expected,
   /// with no cast at the call site. Each conversion builds a new list object.
   /// </summary>
   public static implicit operator VServiceTypeNotUniqueArray(VServiceTypeNotUnique[] rhs) {
      return new VServiceTypeNotUniqueArray(rhs);
   }
   /// <summary>
   /// Read-only typed indexer. GetElement returns object and the reference cast restores the
   /// element type. An element of another type throws InvalidCastException, and a null element
   /// comes back as null. Writes go through Append or Insert instead.
   /// </summary>
   public VServiceTypeNotUnique this[int index] {
      get {
         return(VServiceTypeNotUnique) GetElement(index);
      }
   }
   /// <summary>
   /// The widening to object matches the base's untyped Append. The typed parameter is what keeps
   /// other types out of this list.
   /// </summary>
   public void Append(VServiceTypeNotUnique item){
      base.Append((object) item);
   }
   /// <summary>
   /// Places val at index by the base's rules. This wrapper adds no range check of its own.
   /// </summary>
   public void Insert(int index, VServiceTypeNotUnique val) {
      base.Insert(index, (object) val);
   }
   /// <summary>
   /// Removal is delegated to the base's untyped Remove. How a match is found, and what happens
   /// when the item is absent, depend on the base.
   /// </summary>
   public void Remove(VServiceTypeNotUnique item){
      base.Remove((object) item);
   }
}

[System.SerializableAttribute()]
#pragma warning disable 672
public class DependencyAlreadyBoundToProviderArray : QuabeVia.ArrayObject {
   public DependencyAlreadyBoundToProviderArray() : base() {
   }
   public DependencyAlreadyBoundToProviderArray(int capacity) : base(capacity) {}
   public DependencyAlreadyBoundToProviderArray(DependencyAlreadyBoundToProvider[] c) : base(c) {}
   /// <summary>
   /// Converts a DependencyAlreadyBoundToProvider[] into a new wrapper on each use.
   /// </summary>
   public static implicit operator DependencyAlreadyBoundToProviderArray(DependencyAlreadyBoundToProvider[] rhs) {
      return new DependencyAlreadyBoundToProviderArray(rhs);
   }
   /// <summary>
   /// Casts the stored object back to DependencyAlreadyBoundToProvider. A wrong-typed element
   /// throws, and a null one returns null.
   /// </summary>
   public DependencyAlreadyBoundToProvider this[int index] {
      get {
         return(DependencyAlreadyBoundToProvider) GetElement(index);
      }
   }
   public void Append(DependencyAlreadyBoundToProvider item){
      base.Append((object) item);
   }
   public void Insert(int index, DependencyAlreadyBoundToProvider val) {
      base.Insert(index, (object) val);
   }
   public void Remove(DependencyAlreadyBoundToProvider item){
      base.Remove((object) item);
   }
}

[System.SerializableAttribute()]
#pragma warning disable 672
public class DependencyBoundArray : QuabeVia.ArrayObject {
   public DependencyBoundArray() : base() {
   }
   public DependencyBoundArray(int capacity) : base(capacity) {}
   public DependencyBoundArray(DependencyBound[] c) : base(c) {}
   public static implicit operator DependencyBoundArray(DependencyBound[] rhs) {
      return new DependencyBoundArray(rhs);
   }
   public DependencyBound this[int index] {
      get {
         return(DependencyBound) GetElement(index);
      }
   }
   public void Append(DependencyBound item){
      base.Append((object) item);
   }
   public void Insert(int index, DependencyBound val) {
      base.Insert(index, (object) val);
   }
   public void Remove(DependencyBound item){
      base.Remove((object) item);
   }
}

[System.SerializableAttribute()]
#pragma warning disable 672
public class DependencyNotBoundToProviderArray : QuabeVia.ArrayObject {
   public DependencyNotBoundToProviderArray() : base() {
   }
   public DependencyNotBoundToProviderArray(int capacity) : base(capacity) {}
   public DependencyNotBoundToProviderArray(DependencyNotBoundToProvider[] c) : base(c) {}
   public static implicit operator DependencyNotBoundToProviderArray(DependencyNotBoundToProvider[] rhs) {
      return new DependencyNotBoundToProviderArray(rhs);
   }
   public DependencyNotBoundToProvider this[int index] {
      get {
         return(DependencyNotBoundToProvider) GetElement(index);
      }
   }
   public void Append(DependencyNotBoundToProvider item){
      base.Append((object) item);
   }
   public void Insert(int index, DependencyNotBoundToProvider val) {
      base.Insert(index, (object) val);
   }
   public void Remove(DependencyNotBoundToProvider item){
      base.Remove((object) item);
   }
}

[System.SerializableAttribute()]
#pragma warning disable 672
public class InvalidPowerStateArray : QuabeVia.ArrayObject {
   public InvalidPowerStateArray() : base() {
   }
   public InvalidPowerStateArray(int capacity) : base(capacity) {}
   public InvalidPowerStateArray(InvalidPowerState[] c) : base(c) {}
   public static implicit operator InvalidPowerStateArray(InvalidPowerState[] rhs) {
      return new InvalidPowerStateArray(rhs);
   }
   public InvalidPowerState this[int index] {
      get {
         return(InvalidPowerState) GetElement(index);
      }
   }
   public void Append(InvalidPowerState item){
      base.Append((object) item);
   }
   public void Insert(int index, InvalidPowerState val) {
      base.Insert(index, (object) val);
   }
   public void Remove(InvalidPowerState item){
      base.Remove((object) item);
   }
}

[System.SerializableAttribute()]
#pragma warning disable 672
public class VAppOptionsNotEnabledArray : QuabeVia.ArrayObject {
   public VAppOptionsNotEnabledArray() : base() {
   }
   public VAppOptionsNotEnabledArray(int capacity) : base(capacity) {}
   public VAppOptionsNotEnabledArray(VAppOptionsNotEnabled[] c) : base(c) {}
   public static implicit operator VAppOptionsNotEnabledArray(VAppOptionsNotEnabled[] rhs) {
      return new VAppOptionsNotEnabledArray(rhs);
   }
   public VAppOptionsNotEnabled this[int index] {
      get {
         return(VAppOptionsNotEnabled) GetElement(index);
      }
   }
   public void Append(VAppOptionsNotEnabled item){
      base.Append((object) item);
   }
   public void Insert(int index, VAppOptionsNotEnabled val) {
      base.Insert(index, (object) val);
   }
   public void Remove(VAppOptionsNotEnabled item){
      base.Remove((object) item);
   }
}
} // namespace Vsm.Fault

namespace VmomiSupport.MetaTypes.Vsm {
   /// <summary>
   /// Path builder for DependencyInfo fields. Start from the static PropertyPath root, then read a
   /// property to get the path to that field. The names appended are lower-camel wire names, not
   /// the C# property names.
   /// </summary>
   public class DependencyInfo : Vmomi.DynamicData {
      /// <summary>
      /// Static, so every path object of this class reports the same mirrored data type without
      /// storing it per instance.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vsm.DependencyInfo);

      /// <summary>
      /// pt and pp go to the base unchanged. The static root passes MirroredType and an empty
      /// string, while child properties pass the parent's _Provider and a longer _Path.
      /// </summary>
      public DependencyInfo(System.Type pt, string pp) : base(pt, pp) {}

      /// <summary>
      /// Returning the static field fixes the answer for every instance of this class, whatever
      /// path it holds.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }

      /// <summary>
      /// Builds a fresh root on every read, so paths built from one root never share state with
      /// another.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vsm.DependencyInfo PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.DependencyInfo(MirroredType, string.Empty));
         }
      }

      /// <summary>
      /// Each leaf path is the parent path, then the resolver, then the field name, tagged with the
      /// field's CLR type. Traced from the root: "" + (_Resolver + "entityKey").
      /// </summary>
      public QuabeVia.PropertyPath EntityKey {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "entityKey"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath Id {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "id"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath VServiceType {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "vServiceType"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath Name {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "name"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath Description {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "description"), typeof(System.String));
         }
      }

      /// <summary>
      /// Declared as a nullable Boolean, unlike Singleton and AutomaticBinding on ProviderInfo,
      /// which are plain Boolean.
      /// </summary>
      public QuabeVia.PropertyPath Required {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "required"), typeof(System.Nullable<System.Boolean>));
         }
      }

      /// <summary>
      /// Returns a meta object rather than a leaf, so paths chain.
      /// DependencyInfo.PropertyPath.BoundProvider.Name yields _Resolver + "boundProvider" followed
      /// by _Resolver + "name".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vsm.ProviderInfo BoundProvider {
         get {
            return new global::VmomiSupport.MetaTypes.Vsm.ProviderInfo(_Provider, _Path + (_Resolver + "boundProvider"));
         }
      }
   }

   /// <summary>
   /// Path builder for ProviderInfo fields. It is reached from its own root or through
   /// DependencyInfo.BoundProvider and QueryProvidersResult.ProviderInfo, which hand over their
   /// already-extended path.
   /// </summary>
   public class ProviderInfo : Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vsm.ProviderInfo);

      public ProviderInfo(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.ProviderInfo PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.ProviderInfo(MirroredType, string.Empty));
         }
      }

      public QuabeVia.PropertyPath EntityKey {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "entityKey"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath Id {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "id"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath VServiceType {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "vServiceType"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath Name {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "name"), typeof(System.String));
         }
      }

      public QuabeVia.PropertyPath Description {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "description"), typeof(System.String));
         }
      }

      /// <summary>
      /// Non-nullable Boolean path. The type passed here is the type the leaf path reports.
      /// </summary>
      public QuabeVia.PropertyPath Singleton {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "singleton"), typeof(System.Boolean));
         }
      }

      public QuabeVia.PropertyPath AutomaticBinding {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "automaticBinding"), typeof(System.Boolean));
         }
      }

      public QuabeVia.PropertyPath PrivilegeId {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "privilegeId"), typeof(System.String));
         }
      }
   }

   /// <summary>
   /// Path builder for the service manager managed object. It also holds the resolved names of the
   /// object's remote methods and the meta classes for its two nested result types. It derives from
   /// PropertyContainer rather than DynamicData.
   /// </summary>
   public class VServiceManager : VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vsm.VServiceManager);

      #pragma warning disable 1591 // Else, CS1591: Missing XML comment for publicly visible type or member
      /// <summary>
      /// Set to null here and replaced in the static constructor. Field initializers run before the
      /// static constructor body, and any access to a static field first triggers that constructor.
      /// Callers therefore see the resolved value, and readonly stops any later reassignment.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryDependencies = null;
      public static readonly global::QuabeVia.MethodName QueryProviders = null;
      public static readonly global::QuabeVia.MethodName QueryBoundDependencies = null;
      public static readonly global::QuabeVia.MethodName QueryCompatibleProviders = null;
      public static readonly global::QuabeVia.MethodName QueryDependencyConfiguration = null;
      public static readonly global::QuabeVia.MethodName CreateDependency = null;
      public static readonly global::QuabeVia.MethodName UpdateDependency = null;
      public static readonly global::QuabeVia.MethodName ReconfigureDependency = null;
      public static readonly global::QuabeVia.MethodName DestroyDependency = null;
      public static readonly global::QuabeVia.MethodName Bind = null;
      public static readonly global::QuabeVia.MethodName Unbind = null;
      public static readonly global::QuabeVia.MethodName ValidateBinding = null;
      public static readonly global::QuabeVia.MethodName RegisterProvider = null;
      public static readonly global::QuabeVia.MethodName UnregisterProvider = null;
      public static readonly global::QuabeVia.MethodName ConfigureProviderCallback = null;
      public static readonly global::QuabeVia.MethodName UpdatevServiceEnvironments = null;
      public static readonly global::QuabeVia.MethodName UpdateDependencyConfiguration = null;
      #pragma warning restore 1591

      /// <summary>
      /// Runs once per application domain, before first use of the class. It builds one
      /// MethodNameProvider for the mirrored managed type and looks up each method by two keys. If
      /// anything here throws, every later use of the class fails with TypeInitializationException.
      /// </summary>
      static VServiceManager() {
         global::QuabeVia.MethodNameProvider __methodNameMap =
               new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each pair is the C# name and the same name with only its first letter lowered. So
         // UpdatevServiceEnvironments pairs with updatevServiceEnvironments, keeping the rest of
         // the name unchanged.
         QueryDependencies =
            __methodNameMap["QueryDependencies", "queryDependencies"];
         QueryProviders =
            __methodNameMap["QueryProviders", "queryProviders"];
         QueryBoundDependencies =
            __methodNameMap["QueryBoundDependencies", "queryBoundDependencies"];
         QueryCompatibleProviders =
            __methodNameMap["QueryCompatibleProviders", "queryCompatibleProviders"];
         QueryDependencyConfiguration =
            __methodNameMap["QueryDependencyConfiguration", "queryDependencyConfiguration"];
         CreateDependency =
            __methodNameMap["CreateDependency", "createDependency"];
         UpdateDependency =
            __methodNameMap["UpdateDependency", "updateDependency"];
         ReconfigureDependency =
            __methodNameMap["ReconfigureDependency", "reconfigureDependency"];
         DestroyDependency =
            __methodNameMap["DestroyDependency", "destroyDependency"];
         Bind =
            __methodNameMap["Bind", "bind"];
         Unbind =
            __methodNameMap["Unbind", "unbind"];
         ValidateBinding =
            __methodNameMap["ValidateBinding", "validateBinding"];
         RegisterProvider =
            __methodNameMap["RegisterProvider", "registerProvider"];
         UnregisterProvider =
            __methodNameMap["UnregisterProvider", "unregisterProvider"];
         ConfigureProviderCallback =
            __methodNameMap["ConfigureProviderCallback", "configureProviderCallback"];
         UpdatevServiceEnvironments =
            __methodNameMap["UpdatevServiceEnvironments", "updatevServiceEnvironments"];
         UpdateDependencyConfiguration =
            __methodNameMap["UpdateDependencyConfiguration", "updateDependencyConfiguration"];
      }

      /// <summary>
      /// Roots come from the static PropertyPath. Other instances are created by
      /// VServiceManagerArray's indexer with a longer path.
      /// </summary>
      public VServiceManager(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.VServiceManager PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.VServiceManager(MirroredType, string.Empty));
         }
      }

      /// <summary>
      /// Path builder for a bind outcome. Its own private MirroredType hides the outer class's
      /// field, so GetMyType here returns the nested BindResult type, not the manager's.
      /// </summary>
      public class BindResult : Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vsm.VServiceManager.BindResult);

         public BindResult(System.Type pt, string pp) : base(pt, pp) {}

         protected override System.Type GetMyType() {
            return MirroredType;
         }

         public static global::VmomiSupport.MetaTypes.Vsm.VServiceManager.BindResult PropertyPath {
            get {
               return (new global::VmomiSupport.MetaTypes.Vsm.VServiceManager.BindResult(MirroredType, string.Empty));
            }
         }

         /// <summary>
         /// A string path. The name map at the end lists red, yellow and green as the values of the
         /// BindingState enum.
         /// </summary>
         public QuabeVia.PropertyPath BindingState {
            get {
               return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "bindingState"), typeof(System.String));
            }
         }

         public QuabeVia.PropertyPath Message {
            get {
               return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "message"), typeof(System.String));
            }
         }

         /// <summary>
         /// List-valued fields return StringArray path objects instead of leaf paths, built from
         /// the same provider and a longer path.
         /// </summary>
         public StringArray Warning {
            get {
               return new StringArray(_Provider, _Path + (_Resolver + "warning"));
            }
         }

         public StringArray Error {
            get {
               return new StringArray(_Provider, _Path + (_Resolver + "error"));
            }
         }
      }

      /// <summary>
      /// Path builder pairing a provider's info with its validation outcome. Both properties return
      /// meta objects, so callers can continue into their fields.
      /// </summary>
      public class QueryProvidersResult : Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vsm.VServiceManager.QueryProvidersResult);

         public QueryProvidersResult(System.Type pt, string pp) : base(pt, pp) {}

         protected override System.Type GetMyType() {
            return MirroredType;
         }

         public static global::VmomiSupport.MetaTypes.Vsm.VServiceManager.QueryProvidersResult PropertyPath {
            get {
               return (new global::VmomiSupport.MetaTypes.Vsm.VServiceManager.QueryProvidersResult(MirroredType, string.Empty));
            }
         }

         public global::VmomiSupport.MetaTypes.Vsm.ProviderInfo ProviderInfo {
            get {
               return new global::VmomiSupport.MetaTypes.Vsm.ProviderInfo(_Provider, _Path + (_Resolver + "providerInfo"));
            }
         }

         /// <summary>
         /// Reuses the BindResult meta class, so a validation result has the same bindingState,
         /// message, warning and error paths as a bind.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vsm.VServiceManager.BindResult ValidationResult {
            get {
               return new global::VmomiSupport.MetaTypes.Vsm.VServiceManager.BindResult(_Provider, _Path + (_Resolver + "validationResult"));
            }
         }
      }
   }

   /// <summary>
   /// Path builder for a list of service manager objects, indexed by managed object reference
   /// rather than by position.
   /// </summary>
   public class VServiceManagerArray : VmomiSupport.PropertyContainer {
      public VServiceManagerArray(System.Type pt, string pp) : base(pt, pp) {}

      public VmomiSupport.MetaTypes.Vsm.VServiceManager this[global::Vsm.VServiceManager key] {
         get {
            // The element path is _Path followed directly by QK's result for the key. Unlike field
            // access, no _Resolver is put in between.
            return new VmomiSupport.MetaTypes.Vsm.VServiceManager(_Provider, _Path + QK(key));
         }
      }

      /// <summary>
      /// Passes no CLR type, unlike the field paths elsewhere in this namespace.
      /// </summary>
      public QuabeVia.PropertyPath Length {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "length"));
         }
      }
   }
} // namespace VmomiSupport.MetaTypes.Vsm

namespace VmomiSupport.MetaTypes.Vsm.Fault {
   /// <summary>
   /// Path builder for the permission fault. It extends RuntimeFault, while the other faults here
   /// extend VServiceManagerFault.
   /// </summary>
   public class NoPermission : Vmomi.Fault.RuntimeFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.NoPermission);

      public NoPermission(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.Fault.NoPermission PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.NoPermission(MirroredType, string.Empty));
         }
      }

      /// <summary>
      /// The object field is typed as a managed object reference, not a string key.
      /// </summary>
      public QuabeVia.PropertyPath Object {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "object"), typeof(QuabeVia.ManagedObject));
         }
      }

      public QuabeVia.PropertyPath PrivilegeId {
         get {
            return new QuabeVia.PropertyPath(_Provider, _Path + (_Resolver + "privilegeId"), typeof(System.String));
         }
      }
   }

   /// <summary>
   /// Base of the six fault meta classes below. It adds no field paths of its own, only the
   /// mirrored type and a root.
   /// </summary>
   public class VServiceManagerFault : Vmomi.Fault.MethodFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.VServiceManagerFault);

      public VServiceManagerFault(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault(MirroredType, string.Empty));
         }
      }
   }

   /// <summary>
   /// Like its five siblings, it overrides only GetMyType and adds only the static root. Its
   /// readable fields are those inherited from the fault bases.
   /// </summary>
   public class VServiceTypeNotUnique : global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.VServiceTypeNotUnique);

      public VServiceTypeNotUnique(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      /// <summary>
      /// This static root hides the base's PropertyPath of the same name. So
      /// VServiceTypeNotUnique.PropertyPath yields a path object of this type, not
      /// VServiceManagerFault.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceTypeNotUnique PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceTypeNotUnique(MirroredType, string.Empty));
         }
      }
   }

   public class DependencyAlreadyBoundToProvider : global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.DependencyAlreadyBoundToProvider);

      public DependencyAlreadyBoundToProvider(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.Fault.DependencyAlreadyBoundToProvider PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.DependencyAlreadyBoundToProvider(MirroredType, string.Empty));
         }
      }
   }

   public class DependencyBound : global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.DependencyBound);

      public DependencyBound(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.Fault.DependencyBound PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.DependencyBound(MirroredType, string.Empty));
         }
      }
   }

   public class DependencyNotBoundToProvider : global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.DependencyNotBoundToProvider);

      public DependencyNotBoundToProvider(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.Fault.DependencyNotBoundToProvider PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.DependencyNotBoundToProvider(MirroredType, string.Empty));
         }
      }
   }

   /// <summary>
   /// Same shape as the other faults. Selecting it differs only in the type GetMyType reports.
   /// </summary>
   public class InvalidPowerState : global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.InvalidPowerState);

      public InvalidPowerState(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.Fault.InvalidPowerState PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.InvalidPowerState(MirroredType, string.Empty));
         }
      }
   }

   /// <summary>
   /// Last of the faults derived from VServiceManagerFault. It also has an untyped-array wrapper
   /// near the top of the file.
   /// </summary>
   public class VAppOptionsNotEnabled : global::VmomiSupport.MetaTypes.Vsm.Fault.VServiceManagerFault {
      private static System.Type MirroredType = typeof(global::Vsm.Fault.VAppOptionsNotEnabled);

      public VAppOptionsNotEnabled(System.Type pt, string pp) : base(pt, pp) {}

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static global::VmomiSupport.MetaTypes.Vsm.Fault.VAppOptionsNotEnabled PropertyPath {
         get {
            return (new global::VmomiSupport.MetaTypes.Vsm.Fault.VAppOptionsNotEnabled(MirroredType, string.Empty));
         }
      }
   }

} // namespace VmomiSupport.MetaTypes.Vsm.Fault

namespace VmomiSupport.NamemapSetters {
   /// <summary>
   /// Registers this module's type and enum names in maps owned by the caller.
   /// </summary>
   public class VsmObjects {
      /// <summary>
      /// Each key is a CLR full name, with + marking a nested type. Each value is the dotted wire
      /// name, where namespace parts are lower case and type names keep their case, as in
      /// Vsm.Fault.DependencyBound to vsm.fault.DependencyBound.
      /// </summary>
      public static void PopulateCsToVmodlMaps(QuabeVia.Utils.String2String types, QuabeVia.Utils.String2String methods, QuabeVia.Utils.String2StringArray enums) {
         types["Vsm.DependencyInfo"] = "vsm.DependencyInfo";
         types["Vsm.ProviderInfo"] = "vsm.ProviderInfo";
         types["Vsm.VServiceManager"] = "vsm.VServiceManager";
         types["Vsm.VServiceManager+BindingState"] = "vsm.VServiceManager.BindingState";
         // The enum's values, listed in this order. The key is the same CLR name as the type entry
         // above it.
         enums["Vsm.VServiceManager+BindingState"] = new string[] { "red", "yellow", "green", };
         types["Vsm.VServiceManager+BindResult"] = "vsm.VServiceManager.BindResult";
         types["Vsm.VServiceManager+QueryProvidersResult"] = "vsm.VServiceManager.QueryProvidersResult";
         // Fault names go from Vsm.Fault to vsm.fault. The entries include the element types of
         // the six list wrappers.
         types["Vsm.Fault.NoPermission"] = "vsm.fault.NoPermission";
         types["Vsm.Fault.VServiceManagerFault"] = "vsm.fault.VServiceManagerFault";
         types["Vsm.Fault.VServiceTypeNotUnique"] = "vsm.fault.VServiceTypeNotUnique";
         types["Vsm.Fault.DependencyAlreadyBoundToProvider"] = "vsm.fault.DependencyAlreadyBoundToProvider";
         types["Vsm.Fault.DependencyBound"] = "vsm.fault.DependencyBound";
         types["Vsm.Fault.DependencyNotBoundToProvider"] = "vsm.fault.DependencyNotBoundToProvider";
         types["Vsm.Fault.InvalidPowerState"] = "vsm.fault.InvalidPowerState";
         types["Vsm.Fault.VAppOptionsNotEnabled"] = "vsm.fault.VAppOptionsNotEnabled";
      }
   }
} // namespace VmomiSupport.NamemapSetters
