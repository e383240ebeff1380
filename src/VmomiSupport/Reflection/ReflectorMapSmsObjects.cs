// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.Reflection {
   using System;
   using System.Collections.Generic;
   using QuabeVia;
   /// <summary>
   /// Registers Sms types with an IReflector through delegates bound to the static methods below.
   /// Each type gets a parameterless factory, and some also get an array factory or getter and
   /// setter pairs keyed by wire name.
   /// </summary>
   public class ReflectorMapSmsObjects : IReflectorDefinition {
      /// <summary>
      /// This is the only instance, because the constructor below is private. The class has no
      /// other fields, so one shared object serves every caller.
      /// </summary>
      public static readonly IReflectorDefinition Instance = new ReflectorMapSmsObjects();
      private ReflectorMapSmsObjects() {
      }
      /// <summary>
      /// Applies every registration below to r, one DefineN call per type. Each call only adds
      /// entries to r, so calling Define twice on the same reflector repeats every AddConstructor,
      /// AddArrayConstructor and AddFields call.
      /// </summary>
      public void Define(IReflector r) {
         Define1(r);
         Define2(r);
         Define3(r);
         Define5(r);
         Define6(r);
         Define7(r);
         Define8(r);
         Define9(r);
         Define10(r);
         Define11(r);
      }
      /// <summary>
      /// StorageManager gets a factory and an array factory but no field list, so this map tells r
      /// nothing about its members.
      /// </summary>
      private static void Define1(IReflector r) {
         r.AddConstructor(typeof(global::Sms.StorageManager), new ReflectorConstructor(Create1));
         r.AddArrayConstructor(typeof(global::Sms.StorageManagerArray), new ReflectorArrayConstructor(CreateArrayOf1));
      }
      /// <summary>
      /// Fits the ReflectorConstructor delegate as a method that takes no arguments and returns
      /// object. Each call hands r a new StorageManager.
      /// </summary>
      private static object Create1() {
         return new global::Sms.StorageManager();
      }
      /// <summary>
      /// The capacity r asks for is passed unchanged to the StorageManagerArray constructor.
      /// Nothing here checks its range.
      /// </summary>
      private static object CreateArrayOf1(int capacity) {
         return new global::Sms.StorageManagerArray(capacity);
      }
      private static void Define2(IReflector r) {
         r.AddConstructor(typeof(global::Sms.Task), new ReflectorConstructor(Create2));
         r.AddArrayConstructor(typeof(global::Sms.TaskArray), new ReflectorArrayConstructor(CreateArrayOf2));
      }
      private static object Create2() {
         return new global::Sms.Task();
      }
      private static object CreateArrayOf2(int capacity) {
         return new global::Sms.TaskArray(capacity);
      }
      /// <summary>
      /// TaskInfo registers three fields, each with a getter and a setter. The list is sized to the
      /// three Add calls, so it never grows. No array factory is registered for TaskInfo.
      /// </summary>
      private static void Define3(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(3);
         // The wire name state is bound to the State_ property, so the key r uses and the C#
         // member name do not have to match. Renaming the property means editing only the two
         // accessors that use it.
         fields.Add(new ReflectorFieldInfo("state", new ReflectorFieldGetter(Get3__State_), new ReflectorFieldSetter(Set3__State_)));
         fields.Add(new ReflectorFieldInfo("error", new ReflectorFieldGetter(Get3__Error), new ReflectorFieldSetter(Set3__Error)));
         fields.Add(new ReflectorFieldInfo("result", new ReflectorFieldGetter(Get3__Result), new ReflectorFieldSetter(Set3__Result)));
         r.AddFields(typeof(global::Sms.TaskInfo), fields);
         r.AddConstructor(typeof(global::Sms.TaskInfo), new ReflectorConstructor(Create3));
      }
      /// <summary>
      /// Casts src to TaskInfo before reading. A src of another type throws InvalidCastException,
      /// and a null src throws NullReferenceException.
      /// </summary>
      private static object Get3__State_(object src) {
         return ((global::Sms.TaskInfo)src).State_;
      }
      /// <summary>
      /// A null fieldValue passes the string cast and clears State_. A value that is not a string
      /// throws InvalidCastException before anything is assigned.
      /// </summary>
      private static void Set3__State_(object dst, object fieldValue) {
         ((global::Sms.TaskInfo)dst).State_ = (string)fieldValue;
      }
      private static object Get3__Error(object src) {
         return ((global::Sms.TaskInfo)src).Error;
      }
      /// <summary>
      /// Error accepts only a QuabeVia.MethodFault, a type derived from it, or null. For example, a
      /// fieldValue holding a string fails the cast, and Error is left as it was.
      /// </summary>
      private static void Set3__Error(object dst, object fieldValue) {
         ((global::Sms.TaskInfo)dst).Error = (global::QuabeVia.MethodFault)fieldValue;
      }
      private static object Get3__Result(object src) {
         return ((global::Sms.TaskInfo)src).Result;
      }
      /// <summary>
      /// The cast to object always succeeds, so Result takes any value r supplies, including null,
      /// with no type check.
      /// </summary>
      private static void Set3__Result(object dst, object fieldValue) {
         ((global::Sms.TaskInfo)dst).Result = (object)fieldValue;
      }
      private static object Create3() {
         return new global::Sms.TaskInfo();
      }
      private static void Define5(IReflector r) {
         // The global:: prefix makes Sms.Provider resolve from the global namespace, not against
         // the VmomiSupport namespaces that enclose this class.
         r.AddConstructor(typeof(global::Sms.Provider.Provider), new ReflectorConstructor(Create5));
         r.AddArrayConstructor(typeof(global::Sms.Provider.ProviderArray), new ReflectorArrayConstructor(CreateArrayOf5));
      }
      private static object Create5() {
         return new global::Sms.Provider.Provider();
      }
      private static object CreateArrayOf5(int capacity) {
         return new global::Sms.Provider.ProviderArray(capacity);
      }
      /// <summary>
      /// ProviderSpec exposes only name, so a list of capacity 1 holds it exactly.
      /// </summary>
      private static void Define6(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(1);
         fields.Add(new ReflectorFieldInfo("name", new ReflectorFieldGetter(Get6__Name), new ReflectorFieldSetter(Set6__Name)));
         r.AddFields(typeof(global::Sms.Provider.ProviderSpec), fields);
         r.AddConstructor(typeof(global::Sms.Provider.ProviderSpec), new ReflectorConstructor(Create6));
      }
      private static object Get6__Name(object src) {
         return ((global::Sms.Provider.ProviderSpec)src).Name;
      }
      private static void Set6__Name(object dst, object fieldValue) {
         ((global::Sms.Provider.ProviderSpec)dst).Name = (string)fieldValue;
      }
      private static object Create6() {
         return new global::Sms.Provider.ProviderSpec();
      }
      /// <summary>
      /// VasaProviderSpec registers its four string fields in this order. All four setters follow
      /// one rule: null or a string is stored, and anything else throws InvalidCastException.
      /// </summary>
      private static void Define7(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(4);
         fields.Add(new ReflectorFieldInfo("url", new ReflectorFieldGetter(Get7__Url), new ReflectorFieldSetter(Set7__Url)));
         fields.Add(new ReflectorFieldInfo("username", new ReflectorFieldGetter(Get7__Username), new ReflectorFieldSetter(Set7__Username)));
         fields.Add(new ReflectorFieldInfo("password", new ReflectorFieldGetter(Get7__Password), new ReflectorFieldSetter(Set7__Password)));
         fields.Add(new ReflectorFieldInfo("certificate", new ReflectorFieldGetter(Get7__Certificate), new ReflectorFieldSetter(Set7__Certificate)));
         r.AddFields(typeof(global::Sms.Provider.VasaProviderSpec), fields);
         r.AddConstructor(typeof(global::Sms.Provider.VasaProviderSpec), new ReflectorConstructor(Create7));
      }
      private static object Get7__Url(object src) {
         return ((global::Sms.Provider.VasaProviderSpec)src).Url;
      }
      private static void Set7__Url(object dst, object fieldValue) {
         ((global::Sms.Provider.VasaProviderSpec)dst).Url = (string)fieldValue;
      }
      private static object Get7__Username(object src) {
         return ((global::Sms.Provider.VasaProviderSpec)src).Username;
      }
      private static void Set7__Username(object dst, object fieldValue) {
         ((global::Sms.Provider.VasaProviderSpec)dst).Username = (string)fieldValue;
      }
      private static object Get7__Password(object src) {
         return ((global::Sms.Provider.VasaProviderSpec)src).Password;
      }
      private static void Set7__Password(object dst, object fieldValue) {
         ((global::Sms.Provider.VasaProviderSpec)dst).Password = (string)fieldValue;
      }
      private static object Get7__Certificate(object src) {
         return ((global::Sms.Provider.VasaProviderSpec)src).Certificate;
      }
      private static void Set7__Certificate(object dst, object fieldValue) {
         ((global::Sms.Provider.VasaProviderSpec)dst).Certificate = (string)fieldValue;
      }
      private static object Create7() {
         return new global::Sms.Provider.VasaProviderSpec();
      }
      /// <summary>
      /// Each AddFields call names one exact Type. ProviderInfo's name and ProviderSpec's name are
      /// therefore registered through separate accessors, even though both use the key name.
      /// </summary>
      private static void Define8(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(2);
         fields.Add(new ReflectorFieldInfo("uid", new ReflectorFieldGetter(Get8__Uid), new ReflectorFieldSetter(Set8__Uid)));
         fields.Add(new ReflectorFieldInfo("name", new ReflectorFieldGetter(Get8__Name), new ReflectorFieldSetter(Set8__Name)));
         r.AddFields(typeof(global::Sms.Provider.ProviderInfo), fields);
         r.AddConstructor(typeof(global::Sms.Provider.ProviderInfo), new ReflectorConstructor(Create8));
      }
      private static object Get8__Uid(object src) {
         return ((global::Sms.Provider.ProviderInfo)src).Uid;
      }
      private static void Set8__Uid(object dst, object fieldValue) {
         ((global::Sms.Provider.ProviderInfo)dst).Uid = (string)fieldValue;
      }
      private static object Get8__Name(object src) {
         return ((global::Sms.Provider.ProviderInfo)src).Name;
      }
      private static void Set8__Name(object dst, object fieldValue) {
         ((global::Sms.Provider.ProviderInfo)dst).Name = (string)fieldValue;
      }
      private static object Create8() {
         return new global::Sms.Provider.ProviderInfo();
      }
      /// <summary>
      /// ProviderRegistrationFault gets only a factory, so r can create it but this map lists none
      /// of its fields.
      /// </summary>
      private static void Define9(IReflector r) {
         r.AddConstructor(typeof(global::Sms.Fault.ProviderRegistrationFault), new ReflectorConstructor(Create9));
      }
      private static object Create9() {
         return new global::Sms.Fault.ProviderRegistrationFault();
      }
      /// <summary>
      /// CertificateNotTrusted exposes a single field, certificate, which is read and written as a
      /// string by the two accessors below.
      /// </summary>
      private static void Define10(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(1);
         fields.Add(new ReflectorFieldInfo("certificate", new ReflectorFieldGetter(Get10__Certificate), new ReflectorFieldSetter(Set10__Certificate)));
         r.AddFields(typeof(global::Sms.Fault.CertificateNotTrusted), fields);
         r.AddConstructor(typeof(global::Sms.Fault.CertificateNotTrusted), new ReflectorConstructor(Create10));
      }
      private static object Get10__Certificate(object src) {
         return ((global::Sms.Fault.CertificateNotTrusted)src).Certificate;
      }
      private static void Set10__Certificate(object dst, object fieldValue) {
         ((global::Sms.Fault.CertificateNotTrusted)dst).Certificate = (string)fieldValue;
      }
      private static object Create10() {
         return new global::Sms.Fault.CertificateNotTrusted();
      }
      /// <summary>
      /// IncorrectUsernamePassword is registered with a factory alone, as ProviderRegistrationFault
      /// is.
      /// </summary>
      private static void Define11(IReflector r) {
         r.AddConstructor(typeof(global::Sms.Fault.IncorrectUsernamePassword), new ReflectorConstructor(Create11));
      }
      private static object Create11() {
         return new global::Sms.Fault.IncorrectUsernamePassword();
      }
   }
}
