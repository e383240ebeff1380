using System;
using System.Collections.Generic;

namespace VmomiSupport.Reflection
{
public class ReflectorMapVsmObjects : QuabeVia.IReflectorDefinition {
   /// <summary>
   /// The constructor is private, so the only instance is the shared Instance field at the bottom
   /// of the class.
   /// </summary>
   private ReflectorMapVsmObjects()
   {
      // Not instantiable
   }

   /// <summary>
   /// Defines the members Of the evteto.vsm Types.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   public void Define(QuabeVia.IReflector r) {
      // Define1 through Define14 each register one type and touch no shared state between them, so
      // their relative order only matters if the reflector itself cares about registration order.
      Define1(r);
      Define2(r);
      Define3(r);
      Define4(r);
      Define5(r);
      Define6(r);
      Define7(r);
      Define8(r);
      Define9(r);
      Define10(r);
      Define11(r);
      Define12(r);
      Define13(r);
      Define14(r);
   }

   /// <summary>
   /// Defines The members of evteto.vsm.DependencyInfo.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define1(QuabeVia.IReflector r) {
      QuabeVia.ReflectorFieldInfo fi = null; 
      List<QuabeVia.ReflectorFieldInfo> fiList = null; 
   
      // DependencyInfo registers seven fields, and the list capacity of 7 matches that count; a
      // field added here should also raise the capacity to avoid a resize.
      Type type = typeof(Vsm.DependencyInfo);
   
      // Register fields
      fiList = new System.Collections.Generic.List<QuabeVia.ReflectorFieldInfo>(7);
      // Each field name is the wire name in lower camel case, while the getter and setter go
      // through the PascalCase property; the string must stay exactly as serialized, or values for
      // that field will not be matched.
      fi = new QuabeVia.ReflectorFieldInfo("entityKey", new QuabeVia.ReflectorFieldGetter(Get1__EntityKey), new QuabeVia.ReflectorFieldSetter(Set1__EntityKey));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("id", new QuabeVia.ReflectorFieldGetter(Get1__Id), new QuabeVia.ReflectorFieldSetter(Set1__Id));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("vServiceType", new QuabeVia.ReflectorFieldGetter(Get1__VServiceType), new QuabeVia.ReflectorFieldSetter(Set1__VServiceType));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("name", new QuabeVia.ReflectorFieldGetter(Get1__Name), new QuabeVia.ReflectorFieldSetter(Set1__Name));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("description", new QuabeVia.ReflectorFieldGetter(Get1__Description), new QuabeVia.ReflectorFieldSetter(Set1__Description));
      fiList.Add(fi);
      // The Required setter casts to bool?, so a null value clears the field instead of failing; a
      // boxed bool also unboxes to bool? cleanly.
      fi = new QuabeVia.ReflectorFieldInfo("required", new QuabeVia.ReflectorFieldGetter(Get1__Required), new QuabeVia.ReflectorFieldSetter(Set1__Required));
      fiList.Add(fi);
      // boundProvider holds a whole ProviderInfo, so a DependencyInfo nests the type registered in
      // Define2 rather than storing only its key.
      fi = new QuabeVia.ReflectorFieldInfo("boundProvider", new QuabeVia.ReflectorFieldGetter(Get1__BoundProvider), new QuabeVia.ReflectorFieldSetter(Set1__BoundProvider));
      fiList.Add(fi);
      
      // Fields are added before the constructors, so the list is complete when the reflector
      // receives it; the list is not used again after this call.
      r.AddFields(type, fiList);
      // The constructor lets the reflector build an empty DependencyInfo before filling it through
      // the setters registered above.
      r.AddConstructor(typeof(Vsm.DependencyInfo), new QuabeVia.ReflectorConstructor(Create1));
      // The array factory takes a capacity, not a ready array, so the reflector sizes the
      // DependencyInfoArray before adding elements.
      r.AddArrayConstructor(typeof(Vsm.DependencyInfoArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf1));
   }
   
   /// <summary>
   /// Getter For property entityKey of the type DependencyInfo
   /// </summary>
   private static object Get1__EntityKey(object src) {
      return ((Vsm.DependencyInfo)src).EntityKey;
   }
   
   /// <summary>
   /// Setter For property entityKey of the type DependencyInfo
   /// </summary>
   private static void Set1__EntityKey(object dst, object fieldValue) {
      ((Vsm.DependencyInfo)dst).EntityKey = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property id of the type DependencyInfo
   /// </summary>
   private static object Get1__Id(object src) {
      return ((Vsm.DependencyInfo)src).Id;
   }
   
   /// <summary>
   /// Setter For property id of the type DependencyInfo
   /// </summary>
   private static void Set1__Id(object dst, object fieldValue) {
      ((Vsm.DependencyInfo)dst).Id = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property vServiceType of the type DependencyInfo
   /// </summary>
   private static object Get1__VServiceType(object src) {
      return ((Vsm.DependencyInfo)src).VServiceType;
   }
   
   /// <summary>
   /// Setter For property vServiceType of the type DependencyInfo
   /// </summary>
   private static void Set1__VServiceType(object dst, object fieldValue) {
      ((Vsm.DependencyInfo)dst).VServiceType = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property name of the type DependencyInfo
   /// </summary>
   private static object Get1__Name(object src) {
      return ((Vsm.DependencyInfo)src).Name;
   }
   
   /// <summary>
   /// Setter For property name of the type DependencyInfo
   /// </summary>
   private static void Set1__Name(object dst, object fieldValue) {
      ((Vsm.DependencyInfo)dst).Name = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property description of the type DependencyInfo
   /// </summary>
   private static object Get1__Description(object src) {
      return ((Vsm.DependencyInfo)src).Description;
   }
   
   /// <summary>
   /// Setter For property description of the type DependencyInfo
   /// </summary>
   private static void Set1__Description(object dst, object fieldValue) {
      ((Vsm.DependencyInfo)dst).Description = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property required of the type DependencyInfo
   /// </summary>
   private static object Get1__Required(object src) {
      return ((Vsm.DependencyInfo)src).Required;
   }
   
   /// <summary>
   /// Setter For property required of the type DependencyInfo
   /// </summary>
   private static void Set1__Required(object dst, object fieldValue) {
      ((Vsm.DependencyInfo)dst).Required = (bool?)fieldValue;
   }
   
   /// <summary>
   /// Getter For property boundProvider of the type DependencyInfo
   /// </summary>
   private static object Get1__BoundProvider(object src) {
      return ((Vsm.DependencyInfo)src).BoundProvider;
   }
   
   /// <summary>
   /// Setter For property boundProvider of the type DependencyInfo
   /// </summary>
   private static void Set1__BoundProvider(object dst, object fieldValue) {
      ((Vsm.DependencyInfo)dst).BoundProvider = (Vsm.ProviderInfo)fieldValue;
   }
   
   /// <summary>
   /// Factory method To Create an instance of DependencyInfo
   /// </summary>
   private static object Create1() {
      return new Vsm.DependencyInfo();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf1(int capacity) {
      return new Vsm.DependencyInfoArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.ProviderInfo.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define2(QuabeVia.IReflector r) {
      QuabeVia.ReflectorFieldInfo fi = null; 
      List<QuabeVia.ReflectorFieldInfo> fiList = null; 
   
      Type type = typeof(Vsm.ProviderInfo);
   
      // Register fields
      fiList = new System.Collections.Generic.List<QuabeVia.ReflectorFieldInfo>(8);
      fi = new QuabeVia.ReflectorFieldInfo("entityKey", new QuabeVia.ReflectorFieldGetter(Get2__EntityKey), new QuabeVia.ReflectorFieldSetter(Set2__EntityKey));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("id", new QuabeVia.ReflectorFieldGetter(Get2__Id), new QuabeVia.ReflectorFieldSetter(Set2__Id));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("vServiceType", new QuabeVia.ReflectorFieldGetter(Get2__VServiceType), new QuabeVia.ReflectorFieldSetter(Set2__VServiceType));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("name", new QuabeVia.ReflectorFieldGetter(Get2__Name), new QuabeVia.ReflectorFieldSetter(Set2__Name));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("description", new QuabeVia.ReflectorFieldGetter(Get2__Description), new QuabeVia.ReflectorFieldSetter(Set2__Description));
      fiList.Add(fi);
      // Singleton and AutomaticBinding use a plain bool cast, unlike Required on DependencyInfo,
      // so passing null to their setters throws instead of clearing the value.
      fi = new QuabeVia.ReflectorFieldInfo("singleton", new QuabeVia.ReflectorFieldGetter(Get2__Singleton), new QuabeVia.ReflectorFieldSetter(Set2__Singleton));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("automaticBinding", new QuabeVia.ReflectorFieldGetter(Get2__AutomaticBinding), new QuabeVia.ReflectorFieldSetter(Set2__AutomaticBinding));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("privilegeId", new QuabeVia.ReflectorFieldGetter(Get2__PrivilegeId), new QuabeVia.ReflectorFieldSetter(Set2__PrivilegeId));
      fiList.Add(fi);
      
      r.AddFields(type, fiList);
      r.AddConstructor(typeof(Vsm.ProviderInfo), new QuabeVia.ReflectorConstructor(Create2));
      r.AddArrayConstructor(typeof(Vsm.ProviderInfoArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf2));
   }
   
   /// <summary>
   /// Getter For property entityKey of the type ProviderInfo
   /// </summary>
   private static object Get2__EntityKey(object src) {
      return ((Vsm.ProviderInfo)src).EntityKey;
   }
   
   /// <summary>
   /// Setter For property entityKey of the type ProviderInfo
   /// </summary>
   private static void Set2__EntityKey(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).EntityKey = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property id of the type ProviderInfo
   /// </summary>
   private static object Get2__Id(object src) {
      return ((Vsm.ProviderInfo)src).Id;
   }
   
   /// <summary>
   /// Setter For property id of the type ProviderInfo
   /// </summary>
   private static void Set2__Id(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).Id = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property vServiceType of the type ProviderInfo
   /// </summary>
   private static object Get2__VServiceType(object src) {
      return ((Vsm.ProviderInfo)src).VServiceType;
   }
   
   /// <summary>
   /// Setter For property vServiceType of the type ProviderInfo
   /// </summary>
   private static void Set2__VServiceType(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).VServiceType = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property name of the type ProviderInfo
   /// </summary>
   private static object Get2__Name(object src) {
      return ((Vsm.ProviderInfo)src).Name;
   }
   
   /// <summary>
   /// Setter For property name of the type ProviderInfo
   /// </summary>
   private static void Set2__Name(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).Name = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property description of the type ProviderInfo
   /// </summary>
   private static object Get2__Description(object src) {
      return ((Vsm.ProviderInfo)src).Description;
   }
   
   /// <summary>
   /// Setter For property description of the type ProviderInfo
   /// </summary>
   private static void Set2__Description(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).Description = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property singleton of the type ProviderInfo
   /// </summary>
   private static object Get2__Singleton(object src) {
      return ((Vsm.ProviderInfo)src).Singleton;
   }
   
   /// <summary>
   /// Setter For property singleton of the type ProviderInfo
   /// </summary>
   private static void Set2__Singleton(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).Singleton = (bool)fieldValue;
   }
   
   /// <summary>
   /// Getter For property automaticBinding of the type ProviderInfo
   /// </summary>
   private static object Get2__AutomaticBinding(object src) {
      return ((Vsm.ProviderInfo)src).AutomaticBinding;
   }
   
   /// <summary>
   /// Setter For property automaticBinding of the type ProviderInfo
   /// </summary>
   private static void Set2__AutomaticBinding(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).AutomaticBinding = (bool)fieldValue;
   }
   
   /// <summary>
   /// Getter For property privilegeId of the type ProviderInfo
   /// </summary>
   private static object Get2__PrivilegeId(object src) {
      return ((Vsm.ProviderInfo)src).PrivilegeId;
   }
   
   /// <summary>
   /// Setter For property privilegeId of the type ProviderInfo
   /// </summary>
   private static void Set2__PrivilegeId(object dst, object fieldValue) {
      ((Vsm.ProviderInfo)dst).PrivilegeId = (string)fieldValue;
   }
   
   /// <summary>
   /// Factory method To Create an instance of ProviderInfo
   /// </summary>
   private static object Create2() {
      return new Vsm.ProviderInfo();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf2(int capacity) {
      return new Vsm.ProviderInfoArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.VServiceManager.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define3(QuabeVia.IReflector r) {
   
      // VServiceManager registers no fields, only factories, so the reflector can create it and
      // its arrays but reads and writes none of its state here.
      r.AddConstructor(typeof(Vsm.VServiceManager), new QuabeVia.ReflectorConstructor(Create3));
      r.AddArrayConstructor(typeof(Vsm.VServiceManagerArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf3));
   }
   
   /// <summary>
   /// Factory method To Create an instance of VServiceManager
   /// </summary>
   private static object Create3() {
      return new Vsm.VServiceManager();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf3(int capacity) {
      return new Vsm.VServiceManagerArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.VServiceManager.BindingState.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define4(QuabeVia.IReflector r) {
      // BindingState gets only an array factory and no element constructor or fields, so the
      // reflector can build arrays of it but never a single instance through this map.
      r.AddArrayConstructor(typeof(Vsm.VServiceManager.BindingStateArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf4));
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf4(int capacity) {
      return new Vsm.VServiceManager.BindingStateArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.VServiceManager.BindResult.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define5(QuabeVia.IReflector r) {
      QuabeVia.ReflectorFieldInfo fi = null; 
      List<QuabeVia.ReflectorFieldInfo> fiList = null; 
   
      Type type = typeof(Vsm.VServiceManager.BindResult);
   
      // Register fields
      fiList = new System.Collections.Generic.List<QuabeVia.ReflectorFieldInfo>(4);
      // bindingState is carried as a string, not as the BindingState type, so the getter and
      // setter pass the raw string through unchanged.
      fi = new QuabeVia.ReflectorFieldInfo("bindingState", new QuabeVia.ReflectorFieldGetter(Get5__BindingState), new QuabeVia.ReflectorFieldSetter(Set5__BindingState));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("message", new QuabeVia.ReflectorFieldGetter(Get5__Message), new QuabeVia.ReflectorFieldSetter(Set5__Message));
      fiList.Add(fi);
      // warning and error are StringArray values, so one BindResult can carry several messages of
      // each kind.
      fi = new QuabeVia.ReflectorFieldInfo("warning", new QuabeVia.ReflectorFieldGetter(Get5__Warning), new QuabeVia.ReflectorFieldSetter(Set5__Warning));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("error", new QuabeVia.ReflectorFieldGetter(Get5__Error), new QuabeVia.ReflectorFieldSetter(Set5__Error));
      fiList.Add(fi);
      
      r.AddFields(type, fiList);
      r.AddConstructor(typeof(Vsm.VServiceManager.BindResult), new QuabeVia.ReflectorConstructor(Create5));
      r.AddArrayConstructor(typeof(Vsm.VServiceManager.BindResultArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf5));
   }
   
   /// <summary>
   /// Getter For property bindingState of the type BindResult
   /// </summary>
   private static object Get5__BindingState(object src) {
      return ((Vsm.VServiceManager.BindResult)src).BindingState;
   }
   
   /// <summary>
   /// Setter For property bindingState of the type BindResult
   /// </summary>
   private static void Set5__BindingState(object dst, object fieldValue) {
      ((Vsm.VServiceManager.BindResult)dst).BindingState = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property message of the type BindResult
   /// </summary>
   private static object Get5__Message(object src) {
      return ((Vsm.VServiceManager.BindResult)src).Message;
   }
   
   /// <summary>
   /// Setter For property message of the type BindResult
   /// </summary>
   private static void Set5__Message(object dst, object fieldValue) {
      ((Vsm.VServiceManager.BindResult)dst).Message = (string)fieldValue;
   }
   
   /// <summary>
   /// Getter For property warning of the type BindResult
   /// </summary>
   private static object Get5__Warning(object src) {
      return ((Vsm.VServiceManager.BindResult)src).Warning;
   }
   
   /// <summary>
   /// Setter For property warning of the type BindResult
   /// </summary>
   private static void Set5__Warning(object dst, object fieldValue) {
      ((Vsm.VServiceManager.BindResult)dst).Warning = (QuabeVia.StringArray)fieldValue;
   }
   
   /// <summary>
   /// Getter For property error of the type BindResult
   /// </summary>
   private static object Get5__Error(object src) {
      return ((Vsm.VServiceManager.BindResult)src).Error;
   }
   
   /// <summary>
   /// Setter For property error of the type BindResult
   /// </summary>
   private static void Set5__Error(object dst, object fieldValue) {
      ((Vsm.VServiceManager.BindResult)dst).Error = (QuabeVia.StringArray)fieldValue;
   }
   
   /// <summary>
   /// Factory method To Create an instance of BindResult
   /// </summary>
   private static object Create5() {
      return new Vsm.VServiceManager.BindResult();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf5(int capacity) {
      return new Vsm.VServiceManager.BindResultArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.VServiceManager.QueryProvidersResult.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define6(QuabeVia.IReflector r) {
      QuabeVia.ReflectorFieldInfo fi = null; 
      List<QuabeVia.ReflectorFieldInfo> fiList = null; 
   
      Type type = typeof(Vsm.VServiceManager.QueryProvidersResult);
   
      // Register fields
      fiList = new System.Collections.Generic.List<QuabeVia.ReflectorFieldInfo>(2);
      // A QueryProvidersResult pairs one ProviderInfo with a BindResult, reusing the types
      // registered in Define2 and Define5.
      fi = new QuabeVia.ReflectorFieldInfo("providerInfo", new QuabeVia.ReflectorFieldGetter(Get6__ProviderInfo), new QuabeVia.ReflectorFieldSetter(Set6__ProviderInfo));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("validationResult", new QuabeVia.ReflectorFieldGetter(Get6__ValidationResult), new QuabeVia.ReflectorFieldSetter(Set6__ValidationResult));
      fiList.Add(fi);
      
      r.AddFields(type, fiList);
      r.AddConstructor(typeof(Vsm.VServiceManager.QueryProvidersResult), new QuabeVia.ReflectorConstructor(Create6));
      r.AddArrayConstructor(typeof(Vsm.VServiceManager.QueryProvidersResultArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf6));
   }
   
   /// <summary>
   /// Getter For property providerInfo of the type QueryProvidersResult
   /// </summary>
   private static object Get6__ProviderInfo(object src) {
      return ((Vsm.VServiceManager.QueryProvidersResult)src).ProviderInfo;
   }
   
   /// <summary>
   /// Setter For property providerInfo of the type QueryProvidersResult
   /// </summary>
   private static void Set6__ProviderInfo(object dst, object fieldValue) {
      ((Vsm.VServiceManager.QueryProvidersResult)dst).ProviderInfo = (Vsm.ProviderInfo)fieldValue;
   }
   
   /// <summary>
   /// Getter For property validationResult of the type QueryProvidersResult
   /// </summary>
   private static object Get6__ValidationResult(object src) {
      return ((Vsm.VServiceManager.QueryProvidersResult)src).ValidationResult;
   }
   
   /// <summary>
   /// Setter For property validationResult of the type QueryProvidersResult
   /// </summary>
   private static void Set6__ValidationResult(object dst, object fieldValue) {
      ((Vsm.VServiceManager.QueryProvidersResult)dst).ValidationResult = (Vsm.VServiceManager.BindResult)fieldValue;
   }
   
   /// <summary>
   /// Factory method To Create an instance of QueryProvidersResult
   /// </summary>
   private static object Create6() {
      return new Vsm.VServiceManager.QueryProvidersResult();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf6(int capacity) {
      return new Vsm.VServiceManager.QueryProvidersResultArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.NoPermission.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define7(QuabeVia.IReflector r) {
      QuabeVia.ReflectorFieldInfo fi = null; 
      List<QuabeVia.ReflectorFieldInfo> fiList = null; 
   
      Type type = typeof(Vsm.Fault.NoPermission);
   
      // Register fields
      fiList = new System.Collections.Generic.List<QuabeVia.ReflectorFieldInfo>(2);
      // The wire name "object" is only a string here; the property on NoPermission is Object and
      // holds a ManagedObject.
      fi = new QuabeVia.ReflectorFieldInfo("object", new QuabeVia.ReflectorFieldGetter(Get7__Object), new QuabeVia.ReflectorFieldSetter(Set7__Object));
      fiList.Add(fi);
      fi = new QuabeVia.ReflectorFieldInfo("privilegeId", new QuabeVia.ReflectorFieldGetter(Get7__PrivilegeId), new QuabeVia.ReflectorFieldSetter(Set7__PrivilegeId));
      fiList.Add(fi);
      
      r.AddFields(type, fiList);
      r.AddConstructor(typeof(Vsm.Fault.NoPermission), new QuabeVia.ReflectorConstructor(Create7));
      r.AddArrayConstructor(typeof(Vsm.Fault.NoPermissionArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf7));
   }
   
   /// <summary>
   /// Getter For property object of the type NoPermission
   /// </summary>
   private static object Get7__Object(object src) {
      return ((Vsm.Fault.NoPermission)src).Object;
   }
   
   /// <summary>
   /// Setter For property object of the type NoPermission
   /// </summary>
   private static void Set7__Object(object dst, object fieldValue) {
      ((Vsm.Fault.NoPermission)dst).Object = (QuabeVia.ManagedObject)fieldValue;
   }
   
   /// <summary>
   /// Getter For property privilegeId of the type NoPermission
   /// </summary>
   private static object Get7__PrivilegeId(object src) {
      return ((Vsm.Fault.NoPermission)src).PrivilegeId;
   }
   
   /// <summary>
   /// Setter For property privilegeId of the type NoPermission
   /// </summary>
   private static void Set7__PrivilegeId(object dst, object fieldValue) {
      ((Vsm.Fault.NoPermission)dst).PrivilegeId = (string)fieldValue;
   }
   
   /// <summary>
   /// Factory method To Create an instance of NoPermission
   /// </summary>
   private static object Create7() {
      return new Vsm.Fault.NoPermission();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf7(int capacity) {
      return new Vsm.Fault.NoPermissionArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.VServiceManagerFault.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define8(QuabeVia.IReflector r) {
   
      // Fault types from here on register only factories, with no fields of their own, so the
      // reflector creates them empty.
      r.AddConstructor(typeof(Vsm.Fault.VServiceManagerFault), new QuabeVia.ReflectorConstructor(Create8));
      r.AddArrayConstructor(typeof(Vsm.Fault.VServiceManagerFaultArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf8));
   }
   
   /// <summary>
   /// Factory method To Create an instance of VServiceManagerFault
   /// </summary>
   private static object Create8() {
      return new Vsm.Fault.VServiceManagerFault();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf8(int capacity) {
      return new Vsm.Fault.VServiceManagerFaultArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.VServiceTypeNotUnique.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define9(QuabeVia.IReflector r) {
   
      r.AddConstructor(typeof(Vsm.Fault.VServiceTypeNotUnique), new QuabeVia.ReflectorConstructor(Create9));
      r.AddArrayConstructor(typeof(Vsm.Fault.VServiceTypeNotUniqueArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf9));
   }
   
   /// <summary>
   /// Factory method To Create an instance of VServiceTypeNotUnique
   /// </summary>
   private static object Create9() {
      return new Vsm.Fault.VServiceTypeNotUnique();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf9(int capacity) {
      return new Vsm.Fault.VServiceTypeNotUniqueArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.DependencyAlreadyBoundToProvider.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define10(QuabeVia.IReflector r) {
   
      r.AddConstructor(typeof(Vsm.Fault.DependencyAlreadyBoundToProvider), new QuabeVia.ReflectorConstructor(Create10));
      r.AddArrayConstructor(typeof(Vsm.Fault.DependencyAlreadyBoundToProviderArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf10));
   }
   
   /// <summary>
   /// Factory method To Create an instance of DependencyAlreadyBoundToProvider
   /// </summary>
   private static object Create10() {
      return new Vsm.Fault.DependencyAlreadyBoundToProvider();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf10(int capacity) {
      return new Vsm.Fault.DependencyAlreadyBoundToProviderArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.DependencyBound.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define11(QuabeVia.IReflector r) {
   
      r.AddConstructor(typeof(Vsm.Fault.DependencyBound), new QuabeVia.ReflectorConstructor(Create11));
      r.AddArrayConstructor(typeof(Vsm.Fault.DependencyBoundArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf11));
   }
   
   /// <summary>
   /// Factory method To Create an instance of DependencyBound
   /// </summary>
   private static object Create11() {
      return new Vsm.Fault.DependencyBound();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf11(int capacity) {
      return new Vsm.Fault.DependencyBoundArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.DependencyNotBoundToProvider.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define12(QuabeVia.IReflector r) {
   
      r.AddConstructor(typeof(Vsm.Fault.DependencyNotBoundToProvider), new QuabeVia.ReflectorConstructor(Create12));
      r.AddArrayConstructor(typeof(Vsm.Fault.DependencyNotBoundToProviderArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf12));
   }
   
   /// <summary>
   /// Factory method To Create an instance of DependencyNotBoundToProvider
   /// </summary>
   private static object Create12() {
      return new Vsm.Fault.DependencyNotBoundToProvider();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf12(int capacity) {
      return new Vsm.Fault.DependencyNotBoundToProviderArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.InvalidPowerState.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define13(QuabeVia.IReflector r) {
   
      r.AddConstructor(typeof(Vsm.Fault.InvalidPowerState), new QuabeVia.ReflectorConstructor(Create13));
      r.AddArrayConstructor(typeof(Vsm.Fault.InvalidPowerStateArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf13));
   }
   
   /// <summary>
   /// Factory method To Create an instance of InvalidPowerState
   /// </summary>
   private static object Create13() {
      return new Vsm.Fault.InvalidPowerState();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf13(int capacity) {
      return new Vsm.Fault.InvalidPowerStateArray(capacity);
   }
   /// <summary>
   /// Defines The members of evteto.vsm.Fault.VAppOptionsNotEnabled.
   /// </summary>
   /// <param name="r">The Reflector instance to define The reflection metadata into</param>
   private static void Define14(QuabeVia.IReflector r) {
   
      r.AddConstructor(typeof(Vsm.Fault.VAppOptionsNotEnabled), new QuabeVia.ReflectorConstructor(Create14));
      r.AddArrayConstructor(typeof(Vsm.Fault.VAppOptionsNotEnabledArray), new QuabeVia.ReflectorArrayConstructor(CreateArrayOf14));
   }
   
   /// <summary>
   /// Factory method To Create an instance of VAppOptionsNotEnabled
   /// </summary>
   private static object Create14() {
      return new Vsm.Fault.VAppOptionsNotEnabled();
   }
   
   /// <summary>
   /// Factory method To Create an instance of Array
   /// </summary>
   private static object CreateArrayOf14(int capacity) {
      return new Vsm.Fault.VAppOptionsNotEnabledArray(capacity);
   }

   /// <summary>
   /// Shared instance through which callers reach Define, since the private constructor blocks any
   /// other instance.
   /// </summary>
   public static readonly QuabeVia.IReflectorDefinition Instance = new ReflectorMapVsmObjects();
  }
}
