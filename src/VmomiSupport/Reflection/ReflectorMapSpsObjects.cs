// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.Reflection {
   using System;
   using System.Collections.Generic;
   using QuabeVia;
   /// <summary>
   /// Registers the Sps types with an IReflector. These cover the profile server, datastore
   /// capabilities, storage profiles, compliance results and disk markers. Every type gets a
   /// factory, every type except LabelConfigSpec gets an array factory, and the types that carry
   /// data also get getter and setter pairs keyed by wire name.
   /// </summary>
   public class ReflectorMapSpsObjects : IReflectorDefinition {
      /// <summary>
      /// Single shared instance. The private constructor below stops any other instance from being
      /// made.
      /// </summary>
      public static readonly IReflectorDefinition Instance = new ReflectorMapSpsObjects();
      private ReflectorMapSpsObjects() {
      }
      /// <summary>
      /// Runs all seventeen registrations against r. No two DefineN methods name the same Type, so
      /// each one adds entries only for its own type and that type's array.
      /// </summary>
      public void Define(IReflector r) {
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
         Define15(r);
         Define16(r);
         Define17(r);
      }
      /// <summary>
      /// StorageProfileServer gets a factory and an array factory but no field list.
      /// </summary>
      private static void Define1(IReflector r) {
         r.AddConstructor(typeof(global::Sps.StorageProfileServer), new ReflectorConstructor(Create1));
         r.AddArrayConstructor(typeof(global::Sps.StorageProfileServerArray), new ReflectorArrayConstructor(CreateArrayOf1));
      }
      /// <summary>
      /// Has the ReflectorConstructor shape: no arguments and an object result. Each call gives r a
      /// new StorageProfileServer.
      /// </summary>
      private static object Create1() {
         return new global::Sps.StorageProfileServer();
      }
      /// <summary>
      /// The capacity is passed through untouched. This map does not check it, so a negative value
      /// reaches the StorageProfileServerArray constructor as it is.
      /// </summary>
      private static object CreateArrayOf1(int capacity) {
         return new global::Sps.StorageProfileServerArray(capacity);
      }
      /// <summary>
      /// StorageCapabilityService, StorageCapability and the two label capability kinds further
      /// down follow the same pattern: they get factories only, with no fields.
      /// </summary>
      private static void Define2(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Datastore.StorageCapabilityService), new ReflectorConstructor(Create2));
         r.AddArrayConstructor(typeof(global::Sps.Datastore.StorageCapabilityServiceArray), new ReflectorArrayConstructor(CreateArrayOf2));
      }
      private static object Create2() {
         return new global::Sps.Datastore.StorageCapabilityService();
      }
      private static object CreateArrayOf2(int capacity) {
         return new global::Sps.Datastore.StorageCapabilityServiceArray(capacity);
      }
      private static void Define3(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Datastore.StorageCapability), new ReflectorConstructor(Create3));
         r.AddArrayConstructor(typeof(global::Sps.Datastore.StorageCapabilityArray), new ReflectorArrayConstructor(CreateArrayOf3));
      }
      private static object Create3() {
         return new global::Sps.Datastore.StorageCapability();
      }
      private static object CreateArrayOf3(int capacity) {
         return new global::Sps.Datastore.StorageCapabilityArray(capacity);
      }
      /// <summary>
      /// StorageLabelCapability is registered here. Its nested Information type and
      /// InformationArray get their own entries in Define5, because each registration covers only
      /// the exact Type it names.
      /// </summary>
      private static void Define4(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Datastore.StorageLabelCapability), new ReflectorConstructor(Create4));
         r.AddArrayConstructor(typeof(global::Sps.Datastore.StorageLabelCapabilityArray), new ReflectorArrayConstructor(CreateArrayOf4));
      }
      private static object Create4() {
         return new global::Sps.Datastore.StorageLabelCapability();
      }
      private static object CreateArrayOf4(int capacity) {
         return new global::Sps.Datastore.StorageLabelCapabilityArray(capacity);
      }
      /// <summary>
      /// Information carries four fields, and two of them hold other API objects: a
      /// StorageCapability and a Vmomi.DatastoreArray. Define3 registers StorageCapability and
      /// StorageCapabilityArray in this same map.
      /// </summary>
      private static void Define5(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(4);
         // Each entry pairs a wire name, here capability, with the two static accessors that read
         // and write the matching C# property.
         fields.Add(new ReflectorFieldInfo("capability", new ReflectorFieldGetter(Get5__Capability), new ReflectorFieldSetter(Set5__Capability)));
         fields.Add(new ReflectorFieldInfo("label", new ReflectorFieldGetter(Get5__Label), new ReflectorFieldSetter(Set5__Label)));
         fields.Add(new ReflectorFieldInfo("description", new ReflectorFieldGetter(Get5__Description), new ReflectorFieldSetter(Set5__Description)));
         fields.Add(new ReflectorFieldInfo("datastore", new ReflectorFieldGetter(Get5__Datastore), new ReflectorFieldSetter(Set5__Datastore)));
         r.AddFields(typeof(global::Sps.Datastore.StorageLabelCapability.Information), fields);
         r.AddConstructor(typeof(global::Sps.Datastore.StorageLabelCapability.Information), new ReflectorConstructor(Create5));
         r.AddArrayConstructor(typeof(global::Sps.Datastore.StorageLabelCapability.InformationArray), new ReflectorArrayConstructor(CreateArrayOf5));
      }
      /// <summary>
      /// Every getter below first casts src to Information. An object of another type throws
      /// InvalidCastException before any member is read.
      /// </summary>
      private static object Get5__Capability(object src) {
         return ((global::Sps.Datastore.StorageLabelCapability.Information)src).Capability;
      }
      /// <summary>
      /// A null fieldValue clears Capability. A value that is neither a StorageCapability nor
      /// derived from it throws InvalidCastException.
      /// </summary>
      private static void Set5__Capability(object dst, object fieldValue) {
         ((global::Sps.Datastore.StorageLabelCapability.Information)dst).Capability = (global::Sps.Datastore.StorageCapability)fieldValue;
      }
      private static object Get5__Label(object src) {
         return ((global::Sps.Datastore.StorageLabelCapability.Information)src).Label;
      }
      /// <summary>
      /// Label and Description both take strings. A null passes the cast and is stored as null.
      /// </summary>
      private static void Set5__Label(object dst, object fieldValue) {
         ((global::Sps.Datastore.StorageLabelCapability.Information)dst).Label = (string)fieldValue;
      }
      private static object Get5__Description(object src) {
         return ((global::Sps.Datastore.StorageLabelCapability.Information)src).Description;
      }
      private static void Set5__Description(object dst, object fieldValue) {
         ((global::Sps.Datastore.StorageLabelCapability.Information)dst).Description = (string)fieldValue;
      }
      /// <summary>
      /// Returns the Datastore value as object without inspecting it, so a null comes back as null.
      /// </summary>
      private static object Get5__Datastore(object src) {
         return ((global::Sps.Datastore.StorageLabelCapability.Information)src).Datastore;
      }
      /// <summary>
      /// The setter expects the array type Vmomi.DatastoreArray, and the cast lets null through.
      /// </summary>
      private static void Set5__Datastore(object dst, object fieldValue) {
         ((global::Sps.Datastore.StorageLabelCapability.Information)dst).Datastore = (global::Vmomi.DatastoreArray)fieldValue;
      }
      private static object Create5() {
         return new global::Sps.Datastore.StorageLabelCapability.Information();
      }
      /// <summary>
      /// Builds InformationArray, the array type nested in StorageLabelCapability, with the
      /// capacity r requests.
      /// </summary>
      private static object CreateArrayOf5(int capacity) {
         return new global::Sps.Datastore.StorageLabelCapability.InformationArray(capacity);
      }
      /// <summary>
      /// SystemLabelCapability and CustomLabelCapability are registered as separate types with
      /// their own factories. This map gives neither of them any fields.
      /// </summary>
      private static void Define6(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Datastore.SystemLabelCapability), new ReflectorConstructor(Create6));
         r.AddArrayConstructor(typeof(global::Sps.Datastore.SystemLabelCapabilityArray), new ReflectorArrayConstructor(CreateArrayOf6));
      }
      private static object Create6() {
         return new global::Sps.Datastore.SystemLabelCapability();
      }
      private static object CreateArrayOf6(int capacity) {
         return new global::Sps.Datastore.SystemLabelCapabilityArray(capacity);
      }
      private static void Define7(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Datastore.CustomLabelCapability), new ReflectorConstructor(Create7));
         r.AddArrayConstructor(typeof(global::Sps.Datastore.CustomLabelCapabilityArray), new ReflectorArrayConstructor(CreateArrayOf7));
      }
      private static object Create7() {
         return new global::Sps.Datastore.CustomLabelCapability();
      }
      private static object CreateArrayOf7(int capacity) {
         return new global::Sps.Datastore.CustomLabelCapabilityArray(capacity);
      }
      /// <summary>
      /// ProfileManager, like the other manager types here, is registered with factories only.
      /// </summary>
      private static void Define8(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Profile.ProfileManager), new ReflectorConstructor(Create8));
         r.AddArrayConstructor(typeof(global::Sps.Profile.ProfileManagerArray), new ReflectorArrayConstructor(CreateArrayOf8));
      }
      private static object Create8() {
         return new global::Sps.Profile.ProfileManager();
      }
      private static object CreateArrayOf8(int capacity) {
         return new global::Sps.Profile.ProfileManagerArray(capacity);
      }
      /// <summary>
      /// StorageProfile has no fields in this map. Its data is reached through the nested
      /// ConfigInfo, which Define10 registers.
      /// </summary>
      private static void Define9(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Profile.StorageProfile), new ReflectorConstructor(Create9));
         r.AddArrayConstructor(typeof(global::Sps.Profile.StorageProfileArray), new ReflectorArrayConstructor(CreateArrayOf9));
      }
      private static object Create9() {
         return new global::Sps.Profile.StorageProfile();
      }
      private static object CreateArrayOf9(int capacity) {
         return new global::Sps.Profile.StorageProfileArray(capacity);
      }
      /// <summary>
      /// In ConfigInfo, storageProfile holds a StorageProfile object, while profile holds a
      /// Vmomi.Profile.Profile.ConfigInfo. The two setters cast to these different types, so
      /// swapping the casts would make every write of a correct value throw.
      /// </summary>
      private static void Define10(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(4);
         fields.Add(new ReflectorFieldInfo("storageProfile", new ReflectorFieldGetter(Get10__StorageProfile), new ReflectorFieldSetter(Set10__StorageProfile)));
         fields.Add(new ReflectorFieldInfo("name", new ReflectorFieldGetter(Get10__Name), new ReflectorFieldSetter(Set10__Name)));
         fields.Add(new ReflectorFieldInfo("annotation", new ReflectorFieldGetter(Get10__Annotation), new ReflectorFieldSetter(Set10__Annotation)));
         fields.Add(new ReflectorFieldInfo("profile", new ReflectorFieldGetter(Get10__Profile), new ReflectorFieldSetter(Set10__Profile)));
         r.AddFields(typeof(global::Sps.Profile.StorageProfile.ConfigInfo), fields);
         r.AddConstructor(typeof(global::Sps.Profile.StorageProfile.ConfigInfo), new ReflectorConstructor(Create10));
         r.AddArrayConstructor(typeof(global::Sps.Profile.StorageProfile.ConfigInfoArray), new ReflectorArrayConstructor(CreateArrayOf10));
      }
      private static object Get10__StorageProfile(object src) {
         return ((global::Sps.Profile.StorageProfile.ConfigInfo)src).StorageProfile;
      }
      /// <summary>
      /// Only a StorageProfile, a type derived from it, or null is accepted. A
      /// StorageProfile.ConfigInfo passed here by mistake throws InvalidCastException unless it
      /// derives from StorageProfile.
      /// </summary>
      private static void Set10__StorageProfile(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.ConfigInfo)dst).StorageProfile = (global::Sps.Profile.StorageProfile)fieldValue;
      }
      private static object Get10__Name(object src) {
         return ((global::Sps.Profile.StorageProfile.ConfigInfo)src).Name;
      }
      private static void Set10__Name(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.ConfigInfo)dst).Name = (string)fieldValue;
      }
      private static object Get10__Annotation(object src) {
         return ((global::Sps.Profile.StorageProfile.ConfigInfo)src).Annotation;
      }
      private static void Set10__Annotation(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.ConfigInfo)dst).Annotation = (string)fieldValue;
      }
      private static object Get10__Profile(object src) {
         return ((global::Sps.Profile.StorageProfile.ConfigInfo)src).Profile;
      }
      /// <summary>
      /// Casts to the Vmomi profile ConfigInfo, not to StorageProfile.ConfigInfo. Passing this
      /// map's own ConfigInfo type throws InvalidCastException unless that type derives from the
      /// Vmomi one.
      /// </summary>
      private static void Set10__Profile(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.ConfigInfo)dst).Profile = (global::Vmomi.Profile.Profile.ConfigInfo)fieldValue;
      }
      private static object Create10() {
         return new global::Sps.Profile.StorageProfile.ConfigInfo();
      }
      /// <summary>
      /// ConfigInfoArray is nested in StorageProfile like ConfigInfo, and it receives the requested
      /// capacity unchanged.
      /// </summary>
      private static object CreateArrayOf10(int capacity) {
         return new global::Sps.Profile.StorageProfile.ConfigInfoArray(capacity);
      }
      /// <summary>
      /// LabelConfigSpec is the only type in this class that has fields but no array factory, so r
      /// can build single specs only.
      /// </summary>
      private static void Define11(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(4);
         fields.Add(new ReflectorFieldInfo("name", new ReflectorFieldGetter(Get11__Name), new ReflectorFieldSetter(Set11__Name)));
         fields.Add(new ReflectorFieldInfo("annotation", new ReflectorFieldGetter(Get11__Annotation), new ReflectorFieldSetter(Set11__Annotation)));
         // systemLabel and customLabel each hold a QuabeVia.StringArray rather than a string, so
         // one spec can carry several values of each kind. A plain string fieldValue fails the
         // cast.
         fields.Add(new ReflectorFieldInfo("systemLabel", new ReflectorFieldGetter(Get11__SystemLabel), new ReflectorFieldSetter(Set11__SystemLabel)));
         fields.Add(new ReflectorFieldInfo("customLabel", new ReflectorFieldGetter(Get11__CustomLabel), new ReflectorFieldSetter(Set11__CustomLabel)));
         r.AddFields(typeof(global::Sps.Profile.StorageProfile.LabelConfigSpec), fields);
         r.AddConstructor(typeof(global::Sps.Profile.StorageProfile.LabelConfigSpec), new ReflectorConstructor(Create11));
      }
      private static object Get11__Name(object src) {
         return ((global::Sps.Profile.StorageProfile.LabelConfigSpec)src).Name;
      }
      private static void Set11__Name(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.LabelConfigSpec)dst).Name = (string)fieldValue;
      }
      private static object Get11__Annotation(object src) {
         return ((global::Sps.Profile.StorageProfile.LabelConfigSpec)src).Annotation;
      }
      private static void Set11__Annotation(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.LabelConfigSpec)dst).Annotation = (string)fieldValue;
      }
      private static object Get11__SystemLabel(object src) {
         return ((global::Sps.Profile.StorageProfile.LabelConfigSpec)src).SystemLabel;
      }
      /// <summary>
      /// Null is accepted and leaves SystemLabel null. The setter assigns the property directly and
      /// does not combine the new value with anything set earlier.
      /// </summary>
      private static void Set11__SystemLabel(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.LabelConfigSpec)dst).SystemLabel = (global::QuabeVia.StringArray)fieldValue;
      }
      private static object Get11__CustomLabel(object src) {
         return ((global::Sps.Profile.StorageProfile.LabelConfigSpec)src).CustomLabel;
      }
      private static void Set11__CustomLabel(object dst, object fieldValue) {
         ((global::Sps.Profile.StorageProfile.LabelConfigSpec)dst).CustomLabel = (global::QuabeVia.StringArray)fieldValue;
      }
      private static object Create11() {
         return new global::Sps.Profile.StorageProfile.LabelConfigSpec();
      }
      /// <summary>
      /// ComplianceManager is registered with factories only.
      /// </summary>
      private static void Define12(IReflector r) {
         r.AddConstructor(typeof(global::Sps.Profile.ComplianceManager), new ReflectorConstructor(Create12));
         r.AddArrayConstructor(typeof(global::Sps.Profile.ComplianceManagerArray), new ReflectorArrayConstructor(CreateArrayOf12));
      }
      private static object Create12() {
         return new global::Sps.Profile.ComplianceManager();
      }
      private static object CreateArrayOf12(int capacity) {
         return new global::Sps.Profile.ComplianceManagerArray(capacity);
      }
      /// <summary>
      /// VirtualMachineDisk pairs a VirtualMachine with a disk key. Here diskKey is a plain int,
      /// unlike the int? diskKey of VirtualDiskMarker in Define17.
      /// </summary>
      private static void Define13(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(2);
         fields.Add(new ReflectorFieldInfo("vm", new ReflectorFieldGetter(Get13__Vm), new ReflectorFieldSetter(Set13__Vm)));
         fields.Add(new ReflectorFieldInfo("diskKey", new ReflectorFieldGetter(Get13__DiskKey), new ReflectorFieldSetter(Set13__DiskKey)));
         r.AddFields(typeof(global::Sps.Profile.VirtualMachineDisk), fields);
         r.AddConstructor(typeof(global::Sps.Profile.VirtualMachineDisk), new ReflectorConstructor(Create13));
         r.AddArrayConstructor(typeof(global::Sps.Profile.VirtualMachineDiskArray), new ReflectorArrayConstructor(CreateArrayOf13));
      }
      private static object Get13__Vm(object src) {
         return ((global::Sps.Profile.VirtualMachineDisk)src).Vm;
      }
      private static void Set13__Vm(object dst, object fieldValue) {
         ((global::Sps.Profile.VirtualMachineDisk)dst).Vm = (global::Vmomi.VirtualMachine)fieldValue;
      }
      /// <summary>
      /// Reading DiskKey boxes the int, so r receives an object holding, for example, 2000 rather
      /// than the int itself.
      /// </summary>
      private static object Get13__DiskKey(object src) {
         return ((global::Sps.Profile.VirtualMachineDisk)src).DiskKey;
      }
      /// <summary>
      /// The cast unboxes, so fieldValue must be a boxed int. A null throws NullReferenceException,
      /// and a boxed long such as 2000L throws InvalidCastException even though the value would
      /// fit.
      /// </summary>
      private static void Set13__DiskKey(object dst, object fieldValue) {
         ((global::Sps.Profile.VirtualMachineDisk)dst).DiskKey = (int)fieldValue;
      }
      private static object Create13() {
         return new global::Sps.Profile.VirtualMachineDisk();
      }
      private static object CreateArrayOf13(int capacity) {
         return new global::Sps.Profile.VirtualMachineDiskArray(capacity);
      }
      /// <summary>
      /// ComplianceResultForVmDisk has one field, vmDisk, which holds a VirtualMachineDisk.
      /// Define13 registers that type in this same map.
      /// </summary>
      private static void Define14(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(1);
         fields.Add(new ReflectorFieldInfo("vmDisk", new ReflectorFieldGetter(Get14__VmDisk), new ReflectorFieldSetter(Set14__VmDisk)));
         r.AddFields(typeof(global::Sps.Profile.ComplianceResultForVmDisk), fields);
         r.AddConstructor(typeof(global::Sps.Profile.ComplianceResultForVmDisk), new ReflectorConstructor(Create14));
         r.AddArrayConstructor(typeof(global::Sps.Profile.ComplianceResultForVmDiskArray), new ReflectorArrayConstructor(CreateArrayOf14));
      }
      private static object Get14__VmDisk(object src) {
         return ((global::Sps.Profile.ComplianceResultForVmDisk)src).VmDisk;
      }
      private static void Set14__VmDisk(object dst, object fieldValue) {
         ((global::Sps.Profile.ComplianceResultForVmDisk)dst).VmDisk = (global::Sps.Profile.VirtualMachineDisk)fieldValue;
      }
      private static object Create14() {
         return new global::Sps.Profile.ComplianceResultForVmDisk();
      }
      private static object CreateArrayOf14(int capacity) {
         return new global::Sps.Profile.ComplianceResultForVmDiskArray(capacity);
      }
      /// <summary>
      /// RollupComplianceResult combines a managed entity, a DateTime, a status string and an array
      /// of Vmomi compliance results. Its four fields are listed in that order.
      /// </summary>
      private static void Define15(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(4);
         fields.Add(new ReflectorFieldInfo("entity", new ReflectorFieldGetter(Get15__Entity), new ReflectorFieldSetter(Set15__Entity)));
         fields.Add(new ReflectorFieldInfo("oldestCheckTime", new ReflectorFieldGetter(Get15__OldestCheckTime), new ReflectorFieldSetter(Set15__OldestCheckTime)));
         fields.Add(new ReflectorFieldInfo("rollupComplianceStatus", new ReflectorFieldGetter(Get15__RollupComplianceStatus), new ReflectorFieldSetter(Set15__RollupComplianceStatus)));
         fields.Add(new ReflectorFieldInfo("result", new ReflectorFieldGetter(Get15__Result), new ReflectorFieldSetter(Set15__Result)));
         r.AddFields(typeof(global::Sps.Profile.RollupComplianceResult), fields);
         r.AddConstructor(typeof(global::Sps.Profile.RollupComplianceResult), new ReflectorConstructor(Create15));
         r.AddArrayConstructor(typeof(global::Sps.Profile.RollupComplianceResultArray), new ReflectorArrayConstructor(CreateArrayOf15));
      }
      private static object Get15__Entity(object src) {
         return ((global::Sps.Profile.RollupComplianceResult)src).Entity;
      }
      /// <summary>
      /// Entity accepts any Vmomi.ManagedEntity, a type derived from it, or null. A value of an
      /// unrelated type throws InvalidCastException.
      /// </summary>
      private static void Set15__Entity(object dst, object fieldValue) {
         ((global::Sps.Profile.RollupComplianceResult)dst).Entity = (global::Vmomi.ManagedEntity)fieldValue;
      }
      private static object Get15__OldestCheckTime(object src) {
         return ((global::Sps.Profile.RollupComplianceResult)src).OldestCheckTime;
      }
      /// <summary>
      /// The cast unboxes to System.DateTime, so a null fieldValue throws NullReferenceException
      /// and no absent time can be written through this setter. A time held as a string also fails
      /// the cast, so r must supply a DateTime.
      /// </summary>
      private static void Set15__OldestCheckTime(object dst, object fieldValue) {
         ((global::Sps.Profile.RollupComplianceResult)dst).OldestCheckTime = (System.DateTime)fieldValue;
      }
      private static object Get15__RollupComplianceStatus(object src) {
         return ((global::Sps.Profile.RollupComplianceResult)src).RollupComplianceStatus;
      }
      /// <summary>
      /// The status is passed through as a plain string, and no values are checked here.
      /// </summary>
      private static void Set15__RollupComplianceStatus(object dst, object fieldValue) {
         ((global::Sps.Profile.RollupComplianceResult)dst).RollupComplianceStatus = (string)fieldValue;
      }
      private static object Get15__Result(object src) {
         return ((global::Sps.Profile.RollupComplianceResult)src).Result;
      }
      /// <summary>
      /// Result takes a Vmomi.Profile.ComplianceResultArray. TaskInfo in the Sms map uses the same
      /// key, result, but each AddFields call is tied to its own Type, so the two keys do not meet.
      /// </summary>
      private static void Set15__Result(object dst, object fieldValue) {
         ((global::Sps.Profile.RollupComplianceResult)dst).Result = (global::Vmomi.Profile.ComplianceResultArray)fieldValue;
      }
      private static object Create15() {
         return new global::Sps.Profile.RollupComplianceResult();
      }
      private static object CreateArrayOf15(int capacity) {
         return new global::Sps.Profile.RollupComplianceResultArray(capacity);
      }
      /// <summary>
      /// VirtualDiskTaskTracker is registered with factories only.
      /// </summary>
      private static void Define16(IReflector r) {
         r.AddConstructor(typeof(global::Sps.VirtualDiskTaskTracker), new ReflectorConstructor(Create16));
         r.AddArrayConstructor(typeof(global::Sps.VirtualDiskTaskTrackerArray), new ReflectorArrayConstructor(CreateArrayOf16));
      }
      private static object Create16() {
         return new global::Sps.VirtualDiskTaskTracker();
      }
      private static object CreateArrayOf16(int capacity) {
         return new global::Sps.VirtualDiskTaskTrackerArray(capacity);
      }
      /// <summary>
      /// VirtualDiskMarker lists five fields, so the list starts at capacity 5. Three of the
      /// setters cast to int?, and controllerType holds a System.Type object rather than a name.
      /// </summary>
      private static void Define17(IReflector r) {
         List<ReflectorFieldInfo> fields = new List<ReflectorFieldInfo>(5);
         fields.Add(new ReflectorFieldInfo("diskKey", new ReflectorFieldGetter(Get17__DiskKey), new ReflectorFieldSetter(Set17__DiskKey)));
         fields.Add(new ReflectorFieldInfo("controllerType", new ReflectorFieldGetter(Get17__ControllerType), new ReflectorFieldSetter(Set17__ControllerType)));
         fields.Add(new ReflectorFieldInfo("busNumber", new ReflectorFieldGetter(Get17__BusNumber), new ReflectorFieldSetter(Set17__BusNumber)));
         fields.Add(new ReflectorFieldInfo("unitNumber", new ReflectorFieldGetter(Get17__UnitNumber), new ReflectorFieldSetter(Set17__UnitNumber)));
         fields.Add(new ReflectorFieldInfo("profile", new ReflectorFieldGetter(Get17__Profile), new ReflectorFieldSetter(Set17__Profile)));
         r.AddFields(typeof(global::Sps.VirtualDiskMarker), fields);
         r.AddConstructor(typeof(global::Sps.VirtualDiskMarker), new ReflectorConstructor(Create17));
         r.AddArrayConstructor(typeof(global::Sps.VirtualDiskMarkerArray), new ReflectorArrayConstructor(CreateArrayOf17));
      }
      private static object Get17__DiskKey(object src) {
         return ((global::Sps.VirtualDiskMarker)src).DiskKey;
      }
      /// <summary>
      /// Casting to int? turns a null fieldValue into an empty DiskKey and a boxed 2000 into 2000.
      /// A boxed short still throws InvalidCastException, because unboxing needs the exact
      /// underlying type.
      /// </summary>
      private static void Set17__DiskKey(object dst, object fieldValue) {
         ((global::Sps.VirtualDiskMarker)dst).DiskKey = (int?)fieldValue;
      }
      private static object Get17__ControllerType(object src) {
         return ((global::Sps.VirtualDiskMarker)src).ControllerType;
      }
      /// <summary>
      /// ControllerType must be given a System.Type instance. A string naming the type fails the
      /// cast.
      /// </summary>
      private static void Set17__ControllerType(object dst, object fieldValue) {
         ((global::Sps.VirtualDiskMarker)dst).ControllerType = (System.Type)fieldValue;
      }
      private static object Get17__BusNumber(object src) {
         return ((global::Sps.VirtualDiskMarker)src).BusNumber;
      }
      /// <summary>
      /// BusNumber here and UnitNumber below follow the same int? rule as DiskKey: null is stored
      /// as empty, a boxed int is stored as its value, and any other type throws.
      /// </summary>
      private static void Set17__BusNumber(object dst, object fieldValue) {
         ((global::Sps.VirtualDiskMarker)dst).BusNumber = (int?)fieldValue;
      }
      private static object Get17__UnitNumber(object src) {
         return ((global::Sps.VirtualDiskMarker)src).UnitNumber;
      }
      private static void Set17__UnitNumber(object dst, object fieldValue) {
         ((global::Sps.VirtualDiskMarker)dst).UnitNumber = (int?)fieldValue;
      }
      private static object Get17__Profile(object src) {
         return ((global::Sps.VirtualDiskMarker)src).Profile;
      }
      /// <summary>
      /// Profile takes a StorageProfile, which Define9 registers in this map, or null.
      /// </summary>
      private static void Set17__Profile(object dst, object fieldValue) {
         ((global::Sps.VirtualDiskMarker)dst).Profile = (global::Sps.Profile.StorageProfile)fieldValue;
      }
      private static object Create17() {
         return new global::Sps.VirtualDiskMarker();
      }
      /// <summary>
      /// This is the last array factory in the map, and the capacity goes straight to
      /// VirtualDiskMarkerArray.
      /// </summary>
      private static object CreateArrayOf17(int capacity) {
         return new global::Sps.VirtualDiskMarkerArray(capacity);
      }
   }
}
