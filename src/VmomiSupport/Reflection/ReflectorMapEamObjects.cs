/*
 * Registers, for each Eam type, the delegates needed to create an object or array of it and to
 * read or write its properties by a name string, all through object-typed signatures. Define on
 * the shared Instance runs Define1 to Define65 in order against one IReflector. Most of them pass
 * r a zero-argument factory and a capacity-taking array factory; Define3 and Define4 pass only the
 * array factory. Types with properties of their own also get a List of ReflectorFieldInfo, each
 * entry pairing a name string with a GetN__X and SetN__X method, which is handed to AddFields. All
 * factories and accessors are static and keep no state.
 */
using System;
using System.Collections.Generic;
using QuabeVia;


namespace VmomiSupport.Reflection
{
   /// <summary>
   /// Registration table for the agent-management data, fault and issue types. It lets a generic
   /// serializer create an object, or an array of objects, from a type alone, and read or write
   /// each field by its wire name. Each DefineN covers one type: its constructor, its array
   /// constructor and, where the type carries fields of its own, one getter and setter pair per
   /// field.
   /// </summary>
   public class ReflectorMapEamObjects : IReflectorDefinition
   {
      /// <summary>
      /// This is the single shared instance. The constructor is private, so all registration goes
      /// through this object.
      /// </summary>
      public static readonly IReflectorDefinition Instance = new ReflectorMapEamObjects();
      
      /// <summary>
      /// There is nothing to initialise because the class has no instance fields. The one object
      /// created in Instance serves only as the receiver for Define.
      /// </summary>
      private ReflectorMapEamObjects()
      {
      }

      /// <summary>
      /// Runs every DefineN against the given reflector. A type whose DefineN is not called here
      /// gets no constructor, array constructor or field accessors from this class.
      /// </summary>
      public void Define(IReflector r)
      {
        // The calls run one after another against the same r. If any DefineN throws, the exception
        // leaves Define at once, and the DefineN calls after it never run for that reflector.
        Define1(r);
        Define2(r);
        // Define3 and Define4 register an array factory for StatusArray and GoalStateArray and
        // nothing else. The RuntimeInfo properties Status_ and GoalState_ are set as plain strings
        // by Set2__Status_ and Set2__GoalState_, not through these array types.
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
        // Define13 registers Issue and IssueArray, and IssueArray is the type Set2__Issue casts
        // to. The other Eam.Issue types registered later in this list each get their own factory
        // pair instead of reusing Create13.
        Define13(r);
        // Define14 to Define19 cover Eam.Agent and the types reached from its RuntimeInfo and
        // ConfigInfo. Define19 registers a fault whose property holds the Agent.ConfigInfo that
        // Define16 registers.
        Define14(r);
        Define15(r);
        Define16(r);
        Define17(r);
        Define18(r);
        Define19(r);
        Define20(r);
        Define21(r);
        Define22(r);
        Define23(r);
        Define24(r);
        Define25(r);
        Define26(r);
        Define27(r);
        Define28(r);
        Define29(r);
        Define30(r);
        Define31(r);
        Define32(r);
        Define33(r);
        Define34(r);
        Define35(r);
        Define36(r);
        Define37(r);
        Define38(r);
        Define39(r);
        Define40(r);
        Define41(r);
        // Define42 to Define45 cover Eam.Agency, its ConfigInfo, Scope and ComputeResourceScope.
        // Set43__AgentConfig casts to the Agent.ConfigInfoArray registered by Define16, which ties
        // this group to the agent group.
        Define42(r);
        Define43(r);
        Define44(r);
        Define45(r);
        Define46(r);
        Define47(r);
        Define48(r);
        Define49(r);
        Define50(r);
        Define51(r);
        Define52(r);
        Define53(r);
        Define54(r);
        Define55(r);
        Define56(r);
        Define57(r);
        Define58(r);
        Define59(r);
        Define60(r);
        Define61(r);
        Define62(r);
        Define63(r);
        Define64(r);
        // The DefineN methods are private and are called only from this list. A new DefineN method
        // therefore has no effect until a call to it is added here.
        Define65(r);
      }

      /// <summary>
      /// Registers the EamObject type and its array type. No fields are registered here.
      /// </summary>
      private static void Define1(IReflector r)
      {
         // The key is typeof(Eam.EamObject). The value wraps the Create1 method group in a
         // ReflectorConstructor delegate, and this line does not call Create1; r receives only the
         // delegate.
         r.AddConstructor(typeof(Eam.EamObject), new ReflectorConstructor(Create1));
         // The array key is the separate collection type Eam.EamObjectArray, not the CLR array
         // type EamObject[]. No T[] type is registered anywhere in this class, so the two must not
         // be mixed up when a factory is looked up.
         r.AddArrayConstructor(typeof(Eam.EamObjectArray), new ReflectorArrayConstructor(CreateArrayOf1));
      }

      private static object Create1()
      {
         // Every call returns a new EamObject from its parameterless constructor. The result is
         // typed as object so that the method fits the ReflectorConstructor signature.
         return new Eam.EamObject();
      }

      /// <summary>
      /// The capacity is passed unchanged to the array type's constructor.
      /// </summary>
      private static object CreateArrayOf1(int capacity)
      {
         return new Eam.EamObjectArray(capacity);
      }

      /// <summary>
      /// Registers the fields of EamObject.RuntimeInfo. The quoted strings are the field names the
      /// serializer matches on, and they differ from the property names: "status" maps to Status_
      /// and "goalState" maps to GoalState_. Renaming a property leaves the wire name as it is;
      /// editing a string changes the wire name.
      /// </summary>
      private static void Define2(IReflector r)
      {
        // The three locals start as null and are then reassigned. fieldInfo is overwritten by a
        // new entry only after the previous entry has been added to the list, so the list ends
        // with four separate ReflectorFieldInfo objects even though one variable is reused.
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        // structType names the same type that AddConstructor names again with its own typeof
        // below. If the target type changes, both places must change together, or the field list
        // and the factory would be registered under different types.
        structType = typeof(Eam.EamObject.RuntimeInfo);
        // The list capacity matches the four fields added below. Keep it in step when fields are
        // added or removed.
        fields = new List<ReflectorFieldInfo>(4);
        // This is entry 0 of the list. The name string, the getter and the setter are separate
        // arguments, and nothing checks that the getter and setter touch the same property; here
        // both Get2__Status_ and Set2__Status_ use Status_.
        fieldInfo = 
           new ReflectorFieldInfo(
              "status",
              new ReflectorFieldGetter(Get2__Status_),
              new ReflectorFieldSetter(Set2__Status_));
        fields.Add(fieldInfo);
        // This is entry 1. The name "issue" is singular, but its property holds a whole
        // IssueArray, so one name covers the full collection of issues.
        fieldInfo = 
           new ReflectorFieldInfo(
              "issue",
              new ReflectorFieldGetter(Get2__Issue),
              new ReflectorFieldSetter(Set2__Issue));
        fields.Add(fieldInfo);
        // Entry 2 is the second name that differs from its property: "goalState" reads and writes
        // GoalState_.
        fieldInfo = 
           new ReflectorFieldInfo(
              "goalState",
              new ReflectorFieldGetter(Get2__GoalState_),
              new ReflectorFieldSetter(Set2__GoalState_));
        fields.Add(fieldInfo);
        // Entry 3 is the last one. After this Add the list count is 4, equal to the capacity it
        // was created with, so the list never had to grow while it was filled.
        fieldInfo = 
           new ReflectorFieldInfo(
              "entity",
              new ReflectorFieldGetter(Get2__Entity),
              new ReflectorFieldSetter(Set2__Entity));
        fields.Add(fieldInfo);
        // The field list is registered before the constructors. Each setter below casts its value
        // to the property type, so a value of another type throws InvalidCastException.
        r.AddFields(structType, fields);
         // The element factory and the array factory use different keys: RuntimeInfo and the
         // separate RuntimeInfoArray type.
         r.AddConstructor(typeof(Eam.EamObject.RuntimeInfo), new ReflectorConstructor(Create2));
         r.AddArrayConstructor(typeof(Eam.EamObject.RuntimeInfoArray), new ReflectorArrayConstructor(CreateArrayOf2));
      }

      /// <summary>
      /// The underscore in Status_ is part of the property name; the wire name is "status".
      /// </summary>
      private static object Get2__Status_(object src)
      {
         // A null src throws NullReferenceException. A src of an unrelated type throws
         // InvalidCastException at the cast, before Status_ is read.
         return ((Eam.EamObject.RuntimeInfo)src).Status_;
      }

      /// <summary>
      /// The (string) cast lets null through, so this setter can clear Status_. A non-string value,
      /// such as a boxed int, throws InvalidCastException; it is not converted with ToString.
      /// </summary>
      private static void Set2__Status_(object dst, object fieldValue)
      {
         ((Eam.EamObject.RuntimeInfo)dst).Status_ = (string)fieldValue;
      }
      
      /// <summary>
      /// This returns the value of the Issue property as it is. The method makes no copy of its
      /// own.
      /// </summary>
      private static object Get2__Issue(object src)
      {
         return ((Eam.EamObject.RuntimeInfo)src).Issue;
      }

      /// <summary>
      /// The value must be an Eam.Issue.IssueArray or null; an array of another type fails the
      /// cast.
      /// </summary>
      private static void Set2__Issue(object dst, object fieldValue)
      {
         ((Eam.EamObject.RuntimeInfo)dst).Issue = (Eam.Issue.IssueArray)fieldValue;
      }
      
      /// <summary>
      /// This getter is paired with the name "goalState" and returns GoalState_ unchanged, typed as
      /// object.
      /// </summary>
      private static object Get2__GoalState_(object src)
      {
         return ((Eam.EamObject.RuntimeInfo)src).GoalState_;
      }

      /// <summary>
      /// The setter takes a string, or null to clear the value. The string is not checked against
      /// any list of allowed values here.
      /// </summary>
      private static void Set2__GoalState_(object dst, object fieldValue)
      {
         ((Eam.EamObject.RuntimeInfo)dst).GoalState_ = (string)fieldValue;
      }
      
      /// <summary>
      /// This returns the Entity reference typed as object. A caller that needs the concrete type
      /// has to inspect it at run time.
      /// </summary>
      private static object Get2__Entity(object src)
      {
         return ((Eam.EamObject.RuntimeInfo)src).Entity;
      }

      /// <summary>
      /// Entity is typed as the base Eam.EamObject, so any instance assignable to that type is
      /// accepted.
      /// </summary>
      private static void Set2__Entity(object dst, object fieldValue)
      {
         ((Eam.EamObject.RuntimeInfo)dst).Entity = (Eam.EamObject)fieldValue;
      }
      
      private static object Create2()
      {
         // The setters above assign nothing here. Every property of the new RuntimeInfo starts
         // with whatever its own constructor gives it.
         return new Eam.EamObject.RuntimeInfo();
      }

      private static object CreateArrayOf2(int capacity)
      {
         // The capacity is not range-checked in this method. A value of 0 or a negative number
         // reaches the RuntimeInfoArray constructor exactly as it was passed.
         return new Eam.EamObject.RuntimeInfoArray(capacity);
      }

      /// <summary>
      /// Only an array constructor is registered for StatusArray. No element constructor and no
      /// fields are registered for it here.
      /// </summary>
      private static void Define3(IReflector r)
      {
         // StatusArray is declared inside RuntimeInfo but gets its own DefineN method, and this is
         // its only registration in this class.
         r.AddArrayConstructor(typeof(Eam.EamObject.RuntimeInfo.StatusArray), new ReflectorArrayConstructor(CreateArrayOf3));
      }

      private static object CreateArrayOf3(int capacity)
      {
         // For example, CreateArrayOf3(8) calls new StatusArray(8) and returns the result as
         // object.
         return new Eam.EamObject.RuntimeInfo.StatusArray(capacity);
      }

      /// <summary>
      /// Only an array constructor is registered for GoalStateArray. No element constructor and no
      /// fields are registered for it here.
      /// </summary>
      private static void Define4(IReflector r)
      {
         // The shape is the same as Define3: one AddArrayConstructor call, with no AddConstructor
         // or AddFields call.
         r.AddArrayConstructor(typeof(Eam.EamObject.RuntimeInfo.GoalStateArray), new ReflectorArrayConstructor(CreateArrayOf4));
      }

      private static object CreateArrayOf4(int capacity)
      {
         return new Eam.EamObject.RuntimeInfo.GoalStateArray(capacity);
      }

      /// <summary>
      /// Registers Eam.Task and its array type, with no fields.
      /// </summary>
      private static void Define5(IReflector r)
      {
         // Eam.Task gets a factory pair and no field list, so no AddFields call is made for it.
         r.AddConstructor(typeof(Eam.Task), new ReflectorConstructor(Create5));
         r.AddArrayConstructor(typeof(Eam.TaskArray), new ReflectorArrayConstructor(CreateArrayOf5));
      }

      private static object Create5()
      {
         return new Eam.Task();
      }

      private static object CreateArrayOf5(int capacity)
      {
         return new Eam.TaskArray(capacity);
      }

      /// <summary>
      /// Registers the fault type EamFault and its array type, with no fields.
      /// </summary>
      private static void Define6(IReflector r)
      {
         // EamFault and EamRuntimeFault begin the Eam.Fault group. No field list is built for
         // either of them here.
         r.AddConstructor(typeof(Eam.Fault.EamFault), new ReflectorConstructor(Create6));
         r.AddArrayConstructor(typeof(Eam.Fault.EamFaultArray), new ReflectorArrayConstructor(CreateArrayOf6));
      }

      private static object Create6()
      {
         return new Eam.Fault.EamFault();
      }

      private static object CreateArrayOf6(int capacity)
      {
         return new Eam.Fault.EamFaultArray(capacity);
      }

      /// <summary>
      /// Registers EamRuntimeFault and its array type, with no fields.
      /// </summary>
      private static void Define7(IReflector r)
      {
         // The shape is the same as Define6: a factory pair and no AddFields call.
         r.AddConstructor(typeof(Eam.Fault.EamRuntimeFault), new ReflectorConstructor(Create7));
         r.AddArrayConstructor(typeof(Eam.Fault.EamRuntimeFaultArray), new ReflectorArrayConstructor(CreateArrayOf7));
      }

      private static object Create7()
      {
         return new Eam.Fault.EamRuntimeFault();
      }

      private static object CreateArrayOf7(int capacity)
      {
         return new Eam.Fault.EamRuntimeFaultArray(capacity);
      }

      /// <summary>
      /// Registers InvalidAgencyScope, whose one field "unknownComputeResource" holds a
      /// Vmomi.ComputeResourceArray.
      /// </summary>
      private static void Define8(IReflector r)
      {
        // This is a one-field list. With capacity 1 and a single Add, it holds exactly one entry
        // when AddFields receives it.
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Fault.InvalidAgencyScope);
        fields = new List<ReflectorFieldInfo>(1);
        // The name "unknownComputeResource" is singular, but its value is a
        // Vmomi.ComputeResourceArray, and the setter replaces the whole array at once.
        fieldInfo = 
           new ReflectorFieldInfo(
              "unknownComputeResource",
              new ReflectorFieldGetter(Get8__UnknownComputeResource),
              new ReflectorFieldSetter(Set8__UnknownComputeResource));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Fault.InvalidAgencyScope), new ReflectorConstructor(Create8));
         r.AddArrayConstructor(typeof(Eam.Fault.InvalidAgencyScopeArray), new ReflectorArrayConstructor(CreateArrayOf8));
      }

      /// <summary>
      /// This returns the array reference held in the property, and the method makes no copy of it.
      /// </summary>
      private static object Get8__UnknownComputeResource(object src)
      {
         return ((Eam.Fault.InvalidAgencyScope)src).UnknownComputeResource;
      }

      /// <summary>
      /// Null passes the reference cast, so the property can be cleared through this setter.
      /// </summary>
      private static void Set8__UnknownComputeResource(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidAgencyScope)dst).UnknownComputeResource = (Vmomi.ComputeResourceArray)fieldValue;
      }
      
      private static object Create8()
      {
         return new Eam.Fault.InvalidAgencyScope();
      }

      private static object CreateArrayOf8(int capacity)
      {
         return new Eam.Fault.InvalidAgencyScopeArray(capacity);
      }

      /// <summary>
      /// Registers InvalidLogin and its array type, with no fields.
      /// </summary>
      private static void Define9(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Fault.InvalidLogin), new ReflectorConstructor(Create9));
         r.AddArrayConstructor(typeof(Eam.Fault.InvalidLoginArray), new ReflectorArrayConstructor(CreateArrayOf9));
      }

      private static object Create9()
      {
         return new Eam.Fault.InvalidLogin();
      }

      private static object CreateArrayOf9(int capacity)
      {
         return new Eam.Fault.InvalidLoginArray(capacity);
      }

      /// <summary>
      /// Registers InvalidUrl with five fields: the URL string, three bool flags and a nullable
      /// response code.
      /// </summary>
      private static void Define10(IReflector r)
      {
        // These are the same three locals as in Define2, filled five times. Between Add calls,
        // fieldInfo holds only the most recent entry.
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Fault.InvalidUrl);
        // The capacity of 5 matches the five Add calls below. The entries land at indices 0 to 4
        // in this order: url, malformedUrl, unknownHost, connectionRefused, responseCode.
        fields = new List<ReflectorFieldInfo>(5);
        fieldInfo = 
           new ReflectorFieldInfo(
              "url",
              new ReflectorFieldGetter(Get10__Url),
              new ReflectorFieldSetter(Set10__Url));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "malformedUrl",
              new ReflectorFieldGetter(Get10__MalformedUrl),
              new ReflectorFieldSetter(Set10__MalformedUrl));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "unknownHost",
              new ReflectorFieldGetter(Get10__UnknownHost),
              new ReflectorFieldSetter(Set10__UnknownHost));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "connectionRefused",
              new ReflectorFieldGetter(Get10__ConnectionRefused),
              new ReflectorFieldSetter(Set10__ConnectionRefused));
        fields.Add(fieldInfo);
        // Entry 4 is the only value-typed entry in this list whose setter accepts null, because it
        // casts to int?.
        fieldInfo = 
           new ReflectorFieldInfo(
              "responseCode",
              new ReflectorFieldGetter(Get10__ResponseCode),
              new ReflectorFieldSetter(Set10__ResponseCode));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Fault.InvalidUrl), new ReflectorConstructor(Create10));
         r.AddArrayConstructor(typeof(Eam.Fault.InvalidUrlArray), new ReflectorArrayConstructor(CreateArrayOf10));
      }

      /// <summary>
      /// This returns the URL string as it was stored. No parsing or validation happens when it is
      /// read.
      /// </summary>
      private static object Get10__Url(object src)
      {
         return ((Eam.Fault.InvalidUrl)src).Url;
      }

      /// <summary>
      /// No URL parsing is done here. Any string, including an empty or malformed one, is stored as
      /// given, and null is stored as null.
      /// </summary>
      private static void Set10__Url(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidUrl)dst).Url = (string)fieldValue;
      }
      
      /// <summary>
      /// The bool is boxed into a new object on the way out. Passing it back into
      /// Set10__MalformedUrl works because the boxed type is exactly bool.
      /// </summary>
      private static object Get10__MalformedUrl(object src)
      {
         return ((Eam.Fault.InvalidUrl)src).MalformedUrl;
      }

      /// <summary>
      /// Unboxing to bool throws NullReferenceException on null and InvalidCastException on a boxed
      /// value of another type. The field therefore always needs a real bool value.
      /// </summary>
      private static void Set10__MalformedUrl(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidUrl)dst).MalformedUrl = (bool)fieldValue;
      }
      
      private static object Get10__UnknownHost(object src)
      {
         return ((Eam.Fault.InvalidUrl)src).UnknownHost;
      }

      /// <summary>
      /// Same unboxing rule as MalformedUrl: null or a value that is not a bool throws.
      /// </summary>
      private static void Set10__UnknownHost(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidUrl)dst).UnknownHost = (bool)fieldValue;
      }
      
      private static object Get10__ConnectionRefused(object src)
      {
         return ((Eam.Fault.InvalidUrl)src).ConnectionRefused;
      }

      /// <summary>
      /// Same unboxing rule as MalformedUrl: null or a value that is not a bool throws.
      /// </summary>
      private static void Set10__ConnectionRefused(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidUrl)dst).ConnectionRefused = (bool)fieldValue;
      }
      
      /// <summary>
      /// Boxing a nullable that has no value gives null, so an unset response code comes back as
      /// null. For example, after Set10__ResponseCode receives a boxed 404, this getter returns a
      /// boxed 404.
      /// </summary>
      private static object Get10__ResponseCode(object src)
      {
         return ((Eam.Fault.InvalidUrl)src).ResponseCode;
      }

      /// <summary>
      /// The cast to int? accepts null, which leaves the response code unset. It also accepts a
      /// boxed int; a boxed long or short throws.
      /// </summary>
      private static void Set10__ResponseCode(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidUrl)dst).ResponseCode = (System.Nullable<int>)fieldValue;
      }
      
      private static object Create10()
      {
         return new Eam.Fault.InvalidUrl();
      }

      private static object CreateArrayOf10(int capacity)
      {
         return new Eam.Fault.InvalidUrlArray(capacity);
      }

      /// <summary>
      /// Registers NoConnectionToVCenter and its array type, with no fields.
      /// </summary>
      private static void Define11(IReflector r)
      {
         // NoConnectionToVCenter and, in Define12, NotAuthorized follow the plain fault shape: a
         // factory pair and no field list.
         r.AddConstructor(typeof(Eam.Fault.NoConnectionToVCenter), new ReflectorConstructor(Create11));
         r.AddArrayConstructor(typeof(Eam.Fault.NoConnectionToVCenterArray), new ReflectorArrayConstructor(CreateArrayOf11));
      }

      private static object Create11()
      {
         return new Eam.Fault.NoConnectionToVCenter();
      }

      private static object CreateArrayOf11(int capacity)
      {
         return new Eam.Fault.NoConnectionToVCenterArray(capacity);
      }

      /// <summary>
      /// Registers NotAuthorized and its array type, with no fields.
      /// </summary>
      private static void Define12(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Fault.NotAuthorized), new ReflectorConstructor(Create12));
         r.AddArrayConstructor(typeof(Eam.Fault.NotAuthorizedArray), new ReflectorArrayConstructor(CreateArrayOf12));
      }

      private static object Create12()
      {
         return new Eam.Fault.NotAuthorized();
      }

      private static object CreateArrayOf12(int capacity)
      {
         return new Eam.Fault.NotAuthorizedArray(capacity);
      }

      /// <summary>
      /// Registers the base Issue type with "key", "description" and "time". Its array type
      /// IssueArray is the type stored in RuntimeInfo.Issue.
      /// </summary>
      private static void Define13(IReflector r)
      {
        // This list has three entries: "key" with an int setter, "description" with a string
        // setter and "time" with a DateTime setter. After the last Add the count is 3.
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.Issue);
        fields = new List<ReflectorFieldInfo>(3);
        // This is entry 0. Its setter unboxes to int, so the value supplied under this name must
        // already be a boxed int; a numeric string such as "7" fails.
        fieldInfo = 
           new ReflectorFieldInfo(
              "key",
              new ReflectorFieldGetter(Get13__Key),
              new ReflectorFieldSetter(Set13__Key));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "description",
              new ReflectorFieldGetter(Get13__Description),
              new ReflectorFieldSetter(Set13__Description));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "time",
              new ReflectorFieldGetter(Get13__Time),
              new ReflectorFieldSetter(Set13__Time));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.Issue), new ReflectorConstructor(Create13));
         r.AddArrayConstructor(typeof(Eam.Issue.IssueArray), new ReflectorArrayConstructor(CreateArrayOf13));
      }

      /// <summary>
      /// Key is returned boxed as an int. Passing it back into Set13__Key succeeds because that
      /// setter unboxes exactly int.
      /// </summary>
      private static object Get13__Key(object src)
      {
         return ((Eam.Issue.Issue)src).Key;
      }

      /// <summary>
      /// Key is a plain int, so null or a boxed value of another numeric type throws when unboxed.
      /// </summary>
      private static void Set13__Key(object dst, object fieldValue)
      {
         ((Eam.Issue.Issue)dst).Key = (int)fieldValue;
      }
      
      private static object Get13__Description(object src)
      {
         return ((Eam.Issue.Issue)src).Description;
      }

      /// <summary>
      /// Null clears Description. Any string is stored without trimming or any length check.
      /// </summary>
      private static void Set13__Description(object dst, object fieldValue)
      {
         ((Eam.Issue.Issue)dst).Description = (string)fieldValue;
      }
      
      /// <summary>
      /// Time comes back as a boxed DateTime. Nothing here converts it, so its Kind stays as it was
      /// stored.
      /// </summary>
      private static object Get13__Time(object src)
      {
         return ((Eam.Issue.Issue)src).Time;
      }

      /// <summary>
      /// Time is a non-nullable DateTime, so a null value throws when unboxed instead of leaving
      /// the time unset.
      /// </summary>
      private static void Set13__Time(object dst, object fieldValue)
      {
         ((Eam.Issue.Issue)dst).Time = (System.DateTime)fieldValue;
      }
      
      private static object Create13()
      {
         return new Eam.Issue.Issue();
      }

      private static object CreateArrayOf13(int capacity)
      {
         return new Eam.Issue.IssueArray(capacity);
      }

      /// <summary>
      /// Registers Eam.Agent and its array type, with no fields.
      /// </summary>
      private static void Define14(IReflector r)
      {
         // Eam.Agent gets no field list here. Its nested RuntimeInfo and ConfigInfo types are
         // registered with fields by their own DefineN methods.
         r.AddConstructor(typeof(Eam.Agent), new ReflectorConstructor(Create14));
         r.AddArrayConstructor(typeof(Eam.AgentArray), new ReflectorArrayConstructor(CreateArrayOf14));
      }

      private static object Create14()
      {
         return new Eam.Agent();
      }

      private static object CreateArrayOf14(int capacity)
      {
         return new Eam.AgentArray(capacity);
      }

      /// <summary>
      /// Registers Agent.RuntimeInfo. Its nine fields mix managed-object types, strings, a bool and
      /// a string array, and the capacity of 9 matches them.
      /// </summary>
      private static void Define15(IReflector r)
      {
        // This uses the same locals pattern with nine entries, from vmPowerState at index 0 to
        // installedBulletin at index 8.
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Agent.RuntimeInfo);
        // A capacity of 9 is exact, so the list fills without growing. A tenth entry would make
        // the List enlarge its backing array on that Add unless this number is raised as well.
        fields = new List<ReflectorFieldInfo>(9);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vmPowerState",
              new ReflectorFieldGetter(Get15__VmPowerState),
              new ReflectorFieldSetter(Set15__VmPowerState));
        fields.Add(fieldInfo);
        // "receivingHeartBeat" keeps the capital B of its property ReceivingHeartBeat. A name
        // spelled "receivingHeartbeat" is a different string from the one registered here.
        fieldInfo = 
           new ReflectorFieldInfo(
              "receivingHeartBeat",
              new ReflectorFieldGetter(Get15__ReceivingHeartBeat),
              new ReflectorFieldSetter(Set15__ReceivingHeartBeat));
        fields.Add(fieldInfo);
        // Entries 2 and 3, host and vm, are object references. The VM's name string has its own
        // entry, vmName, further down the list.
        fieldInfo = 
           new ReflectorFieldInfo(
              "host",
              new ReflectorFieldGetter(Get15__Host),
              new ReflectorFieldSetter(Set15__Host));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vm",
              new ReflectorFieldGetter(Get15__Vm),
              new ReflectorFieldSetter(Set15__Vm));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vmIp",
              new ReflectorFieldGetter(Get15__VmIp),
              new ReflectorFieldSetter(Set15__VmIp));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vmName",
              new ReflectorFieldGetter(Get15__VmName),
              new ReflectorFieldSetter(Set15__VmName));
        fields.Add(fieldInfo);
        // The esxAgentResourcePool and esxAgentFolder entries take Vmomi.ResourcePool and
        // Vmomi.Folder references, and each setter casts to its own exact type.
        fieldInfo = 
           new ReflectorFieldInfo(
              "esxAgentResourcePool",
              new ReflectorFieldGetter(Get15__EsxAgentResourcePool),
              new ReflectorFieldSetter(Set15__EsxAgentResourcePool));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "esxAgentFolder",
              new ReflectorFieldGetter(Get15__EsxAgentFolder),
              new ReflectorFieldSetter(Set15__EsxAgentFolder));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "installedBulletin",
              new ReflectorFieldGetter(Get15__InstalledBulletin),
              new ReflectorFieldSetter(Set15__InstalledBulletin));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Agent.RuntimeInfo), new ReflectorConstructor(Create15));
         r.AddArrayConstructor(typeof(Eam.Agent.RuntimeInfoArray), new ReflectorArrayConstructor(CreateArrayOf15));
      }

      /// <summary>
      /// This returns VmPowerState typed as object. If PowerState is a value type, the value is
      /// boxed at this point.
      /// </summary>
      private static object Get15__VmPowerState(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).VmPowerState;
      }

      /// <summary>
      /// VmPowerState is unboxed to the PowerState type, so null throws here.
      /// </summary>
      private static void Set15__VmPowerState(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).VmPowerState = (Vmomi.VirtualMachine.PowerState)fieldValue;
      }
      
      /// <summary>
      /// ReceivingHeartBeat is returned boxed, and a caller must unbox it as bool.
      /// </summary>
      private static object Get15__ReceivingHeartBeat(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).ReceivingHeartBeat;
      }

      /// <summary>
      /// Unboxing to bool throws on null.
      /// </summary>
      private static void Set15__ReceivingHeartBeat(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).ReceivingHeartBeat = (bool)fieldValue;
      }
      
      private static object Get15__Host(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).Host;
      }

      /// <summary>
      /// The value is cast to Vmomi.HostSystem. Null passes and clears Host, while a reference of
      /// an unrelated Vmomi type throws InvalidCastException.
      /// </summary>
      private static void Set15__Host(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).Host = (Vmomi.HostSystem)fieldValue;
      }
      
      private static object Get15__Vm(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).Vm;
      }

      /// <summary>
      /// The cast target is Vmomi.VirtualMachine, which is the same type that Set26__Vm and
      /// Set33__Vm use for their own "vm" entries.
      /// </summary>
      private static void Set15__Vm(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).Vm = (Vmomi.VirtualMachine)fieldValue;
      }
      
      private static object Get15__VmIp(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).VmIp;
      }

      /// <summary>
      /// VmIp is stored as the string it is given. No address parsing takes place, so an empty
      /// string is kept as an empty string.
      /// </summary>
      private static void Set15__VmIp(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).VmIp = (string)fieldValue;
      }
      
      private static object Get15__VmName(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).VmName;
      }

      private static void Set15__VmName(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).VmName = (string)fieldValue;
      }
      
      private static object Get15__EsxAgentResourcePool(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).EsxAgentResourcePool;
      }

      /// <summary>
      /// Null clears EsxAgentResourcePool. A Vmomi.Folder passed here fails the cast, because the
      /// pool and the folder have separate setters.
      /// </summary>
      private static void Set15__EsxAgentResourcePool(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).EsxAgentResourcePool = (Vmomi.ResourcePool)fieldValue;
      }
      
      private static object Get15__EsxAgentFolder(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).EsxAgentFolder;
      }

      /// <summary>
      /// Null clears EsxAgentFolder, and any Vmomi.Folder instance is accepted.
      /// </summary>
      private static void Set15__EsxAgentFolder(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).EsxAgentFolder = (Vmomi.Folder)fieldValue;
      }
      
      /// <summary>
      /// This returns the StringArray reference itself, and the method makes no copy of it.
      /// </summary>
      private static object Get15__InstalledBulletin(object src)
      {
         return ((Eam.Agent.RuntimeInfo)src).InstalledBulletin;
      }

      /// <summary>
      /// Expects QuabeVia.StringArray, not string[]; a plain array fails the cast.
      /// </summary>
      private static void Set15__InstalledBulletin(object dst, object fieldValue)
      {
         ((Eam.Agent.RuntimeInfo)dst).InstalledBulletin = (QuabeVia.StringArray)fieldValue;
      }
      
      private static object Create15()
      {
         return new Eam.Agent.RuntimeInfo();
      }

      private static object CreateArrayOf15(int capacity)
      {
         return new Eam.Agent.RuntimeInfoArray(capacity);
      }

      /// <summary>
      /// Registers Agent.ConfigInfo, which has eight fields. OvfEnvironment nests an
      /// OvfEnvironmentInfo object, and that type is registered in Define17.
      /// </summary>
      private static void Define16(IReflector r)
      {
        // This list has eight entries, at indices 0 to 7, from productLineId to vmciService.
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Agent.ConfigInfo);
        fields = new List<ReflectorFieldInfo>(8);
        fieldInfo = 
           new ReflectorFieldInfo(
              "productLineId",
              new ReflectorFieldGetter(Get16__ProductLineId),
              new ReflectorFieldSetter(Set16__ProductLineId));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "hostVersion",
              new ReflectorFieldGetter(Get16__HostVersion),
              new ReflectorFieldSetter(Set16__HostVersion));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "ovfPackageUrl",
              new ReflectorFieldGetter(Get16__OvfPackageUrl),
              new ReflectorFieldSetter(Set16__OvfPackageUrl));
        fields.Add(fieldInfo);
        // Entry 3 holds a whole nested object: the value for "ovfEnvironment" is an
        // OvfEnvironmentInfo, and that type's own one-entry field list is built in Define17.
        fieldInfo = 
           new ReflectorFieldInfo(
              "ovfEnvironment",
              new ReflectorFieldGetter(Get16__OvfEnvironment),
              new ReflectorFieldSetter(Set16__OvfEnvironment));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vibUrl",
              new ReflectorFieldGetter(Get16__VibUrl),
              new ReflectorFieldSetter(Set16__VibUrl));
        fields.Add(fieldInfo);
        // dvFilterEnabled and, next, rebootHostAfterVibUninstall are the two nullable-bool entries
        // in this list.
        fieldInfo = 
           new ReflectorFieldInfo(
              "dvFilterEnabled",
              new ReflectorFieldGetter(Get16__DvFilterEnabled),
              new ReflectorFieldSetter(Set16__DvFilterEnabled));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "rebootHostAfterVibUninstall",
              new ReflectorFieldGetter(Get16__RebootHostAfterVibUninstall),
              new ReflectorFieldSetter(Set16__RebootHostAfterVibUninstall));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vmciService",
              new ReflectorFieldGetter(Get16__VmciService),
              new ReflectorFieldSetter(Set16__VmciService));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Agent.ConfigInfo), new ReflectorConstructor(Create16));
         r.AddArrayConstructor(typeof(Eam.Agent.ConfigInfoArray), new ReflectorArrayConstructor(CreateArrayOf16));
      }

      private static object Get16__ProductLineId(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).ProductLineId;
      }

      /// <summary>
      /// ProductLineId, and HostVersion below, are plain strings here. These accessors do no
      /// version parsing or comparison.
      /// </summary>
      private static void Set16__ProductLineId(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).ProductLineId = (string)fieldValue;
      }
      
      private static object Get16__HostVersion(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).HostVersion;
      }

      private static void Set16__HostVersion(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).HostVersion = (string)fieldValue;
      }
      
      private static object Get16__OvfPackageUrl(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).OvfPackageUrl;
      }

      /// <summary>
      /// OvfPackageUrl is stored unchanged. This setter neither downloads the URL nor checks it.
      /// </summary>
      private static void Set16__OvfPackageUrl(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).OvfPackageUrl = (string)fieldValue;
      }
      
      /// <summary>
      /// This returns the nested OvfEnvironmentInfo object by reference. Its OvfProperty_ array is
      /// reached through Get17__OvfProperty_, not through this getter.
      /// </summary>
      private static object Get16__OvfEnvironment(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).OvfEnvironment;
      }

      /// <summary>
      /// Null clears the nested environment. A value of any unrelated type throws
      /// InvalidCastException.
      /// </summary>
      private static void Set16__OvfEnvironment(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).OvfEnvironment = (Eam.Agent.OvfEnvironmentInfo)fieldValue;
      }
      
      private static object Get16__VibUrl(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).VibUrl;
      }

      /// <summary>
      /// VibUrl follows the same rule as OvfPackageUrl: the string is stored as given, or null is
      /// stored.
      /// </summary>
      private static void Set16__VibUrl(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).VibUrl = (string)fieldValue;
      }
      
      /// <summary>
      /// An unset DvFilterEnabled comes back as null, because boxing a nullable with no value gives
      /// null. A set value comes back as a boxed bool.
      /// </summary>
      private static object Get16__DvFilterEnabled(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).DvFilterEnabled;
      }

      /// <summary>
      /// Nullable bool, so null leaves the flag unset; a non-bool value throws.
      /// </summary>
      private static void Set16__DvFilterEnabled(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).DvFilterEnabled = (System.Nullable<bool>)fieldValue;
      }
      
      /// <summary>
      /// This follows the same rule as Get16__DvFilterEnabled: null when the flag is unset,
      /// otherwise a boxed bool.
      /// </summary>
      private static object Get16__RebootHostAfterVibUninstall(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).RebootHostAfterVibUninstall;
      }

      /// <summary>
      /// Nullable bool, so null leaves the flag unset; a non-bool value throws.
      /// </summary>
      private static void Set16__RebootHostAfterVibUninstall(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).RebootHostAfterVibUninstall = (System.Nullable<bool>)fieldValue;
      }
      
      /// <summary>
      /// This returns the VmciService StringArray reference without copying it.
      /// </summary>
      private static object Get16__VmciService(object src)
      {
         return ((Eam.Agent.ConfigInfo)src).VmciService;
      }

      /// <summary>
      /// Expects QuabeVia.StringArray.
      /// </summary>
      private static void Set16__VmciService(object dst, object fieldValue)
      {
         ((Eam.Agent.ConfigInfo)dst).VmciService = (QuabeVia.StringArray)fieldValue;
      }
      
      private static object Create16()
      {
         return new Eam.Agent.ConfigInfo();
      }

      private static object CreateArrayOf16(int capacity)
      {
         return new Eam.Agent.ConfigInfoArray(capacity);
      }

      /// <summary>
      /// Registers OvfEnvironmentInfo. The wire name "ovfProperty" maps to the property
      /// OvfProperty_, whose elements are registered in Define18.
      /// </summary>
      private static void Define17(IReflector r)
      {
        // There is only one entry. The name "ovfProperty" is singular, but the property holds an
        // OvfPropertyArray.
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Agent.OvfEnvironmentInfo);
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "ovfProperty",
              new ReflectorFieldGetter(Get17__OvfProperty_),
              new ReflectorFieldSetter(Set17__OvfProperty_));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Agent.OvfEnvironmentInfo), new ReflectorConstructor(Create17));
         r.AddArrayConstructor(typeof(Eam.Agent.OvfEnvironmentInfoArray), new ReflectorArrayConstructor(CreateArrayOf17));
      }

      /// <summary>
      /// This returns the array of key/value pairs. The Key and Value of each element can then be
      /// read with Get18__Key and Get18__Value.
      /// </summary>
      private static object Get17__OvfProperty_(object src)
      {
         return ((Eam.Agent.OvfEnvironmentInfo)src).OvfProperty_;
      }

      /// <summary>
      /// The setter accepts an OvfPropertyArray or null. An OvfEnvironmentInfoArray fails the cast
      /// even though both array types come from the same group.
      /// </summary>
      private static void Set17__OvfProperty_(object dst, object fieldValue)
      {
         ((Eam.Agent.OvfEnvironmentInfo)dst).OvfProperty_ = (Eam.Agent.OvfEnvironmentInfo.OvfPropertyArray)fieldValue;
      }
      
      private static object Create17()
      {
         return new Eam.Agent.OvfEnvironmentInfo();
      }

      private static object CreateArrayOf17(int capacity)
      {
         return new Eam.Agent.OvfEnvironmentInfoArray(capacity);
      }

      /// <summary>
      /// Registers one key/value pair of the OVF environment. Both fields are strings, and null is
      /// accepted.
      /// </summary>
      private static void Define18(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Agent.OvfEnvironmentInfo.OvfProperty);
        // The capacity of 2 matches the pair: index 0 is "key" and index 1 is "value".
        fields = new List<ReflectorFieldInfo>(2);
        fieldInfo = 
           new ReflectorFieldInfo(
              "key",
              new ReflectorFieldGetter(Get18__Key),
              new ReflectorFieldSetter(Set18__Key));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "value",
              new ReflectorFieldGetter(Get18__Value),
              new ReflectorFieldSetter(Set18__Value));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Agent.OvfEnvironmentInfo.OvfProperty), new ReflectorConstructor(Create18));
         r.AddArrayConstructor(typeof(Eam.Agent.OvfEnvironmentInfo.OvfPropertyArray), new ReflectorArrayConstructor(CreateArrayOf18));
      }

      private static object Get18__Key(object src)
      {
         return ((Eam.Agent.OvfEnvironmentInfo.OvfProperty)src).Key;
      }

      /// <summary>
      /// Key is a string here, unlike Issue.Key in Define13, which is an int. Set13__Key and
      /// Set18__Key are not interchangeable even though both are registered under the name "key",
      /// and each list goes to AddFields with its own structType.
      /// </summary>
      private static void Set18__Key(object dst, object fieldValue)
      {
         ((Eam.Agent.OvfEnvironmentInfo.OvfProperty)dst).Key = (string)fieldValue;
      }
      
      private static object Get18__Value(object src)
      {
         return ((Eam.Agent.OvfEnvironmentInfo.OvfProperty)src).Value;
      }

      /// <summary>
      /// The value is stored as the given string, and a null value is kept as null rather than
      /// turned into an empty string.
      /// </summary>
      private static void Set18__Value(object dst, object fieldValue)
      {
         ((Eam.Agent.OvfEnvironmentInfo.OvfProperty)dst).Value = (string)fieldValue;
      }
      
      private static object Create18()
      {
         return new Eam.Agent.OvfEnvironmentInfo.OvfProperty();
      }

      private static object CreateArrayOf18(int capacity)
      {
         return new Eam.Agent.OvfEnvironmentInfo.OvfPropertyArray(capacity);
      }

      /// <summary>
      /// Registers InvalidAgentConfiguration. The wire name "invalidAgentConfiguration" maps to the
      /// property InvalidAgentConfiguration_, which holds an Agent.ConfigInfo.
      /// </summary>
      private static void Define19(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Fault.InvalidAgentConfiguration);
        // There are two entries: the nested agent configuration, and the name of the field that
        // was found to be invalid.
        fields = new List<ReflectorFieldInfo>(2);
        // The name "invalidAgentConfiguration" maps to InvalidAgentConfiguration_, whose type is
        // the Agent.ConfigInfo registered in Define16.
        fieldInfo = 
           new ReflectorFieldInfo(
              "invalidAgentConfiguration",
              new ReflectorFieldGetter(Get19__InvalidAgentConfiguration_),
              new ReflectorFieldSetter(Set19__InvalidAgentConfiguration_));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "invalidField",
              new ReflectorFieldGetter(Get19__InvalidField),
              new ReflectorFieldSetter(Set19__InvalidField));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Fault.InvalidAgentConfiguration), new ReflectorConstructor(Create19));
         r.AddArrayConstructor(typeof(Eam.Fault.InvalidAgentConfigurationArray), new ReflectorArrayConstructor(CreateArrayOf19));
      }

      private static object Get19__InvalidAgentConfiguration_(object src)
      {
         return ((Eam.Fault.InvalidAgentConfiguration)src).InvalidAgentConfiguration_;
      }

      /// <summary>
      /// The setter takes a single Agent.ConfigInfo, not a ConfigInfoArray. Null clears the
      /// property.
      /// </summary>
      private static void Set19__InvalidAgentConfiguration_(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidAgentConfiguration)dst).InvalidAgentConfiguration_ = (Eam.Agent.ConfigInfo)fieldValue;
      }
      
      private static object Get19__InvalidField(object src)
      {
         return ((Eam.Fault.InvalidAgentConfiguration)src).InvalidField;
      }

      /// <summary>
      /// InvalidField is stored as a plain string. No code here ties it to one of ConfigInfo's
      /// registered names, such as "vibUrl".
      /// </summary>
      private static void Set19__InvalidField(object dst, object fieldValue)
      {
         ((Eam.Fault.InvalidAgentConfiguration)dst).InvalidField = (string)fieldValue;
      }
      
      private static object Create19()
      {
         return new Eam.Fault.InvalidAgentConfiguration();
      }

      private static object CreateArrayOf19(int capacity)
      {
         return new Eam.Fault.InvalidAgentConfigurationArray(capacity);
      }

      /// <summary>
      /// Registers AgencyIssue. It holds the agency reference together with the agency and solution
      /// names as strings.
      /// </summary>
      private static void Define20(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.AgencyIssue);
        // There are four entries, at indices 0 to 3: agency, agencyName, solutionId and
        // solutionName.
        fields = new List<ReflectorFieldInfo>(4);
        // "agency" is the only entry in this list that holds an object reference. Its setter casts
        // to Eam.Agency, the type that Define42 registers.
        fieldInfo = 
           new ReflectorFieldInfo(
              "agency",
              new ReflectorFieldGetter(Get20__Agency),
              new ReflectorFieldSetter(Set20__Agency));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "agencyName",
              new ReflectorFieldGetter(Get20__AgencyName),
              new ReflectorFieldSetter(Set20__AgencyName));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "solutionId",
              new ReflectorFieldGetter(Get20__SolutionId),
              new ReflectorFieldSetter(Set20__SolutionId));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "solutionName",
              new ReflectorFieldGetter(Get20__SolutionName),
              new ReflectorFieldSetter(Set20__SolutionName));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.AgencyIssue), new ReflectorConstructor(Create20));
         r.AddArrayConstructor(typeof(Eam.Issue.AgencyIssueArray), new ReflectorArrayConstructor(CreateArrayOf20));
      }

      private static object Get20__Agency(object src)
      {
         return ((Eam.Issue.AgencyIssue)src).Agency;
      }

      private static void Set20__Agency(object dst, object fieldValue)
      {
         ((Eam.Issue.AgencyIssue)dst).Agency = (Eam.Agency)fieldValue;
      }
      
      private static object Get20__AgencyName(object src)
      {
         return ((Eam.Issue.AgencyIssue)src).AgencyName;
      }

      /// <summary>
      /// AgencyName is a separate string, so it can be set without an Agency reference. This code
      /// does not keep the two in step.
      /// </summary>
      private static void Set20__AgencyName(object dst, object fieldValue)
      {
         ((Eam.Issue.AgencyIssue)dst).AgencyName = (string)fieldValue;
      }
      
      private static object Get20__SolutionId(object src)
      {
         return ((Eam.Issue.AgencyIssue)src).SolutionId;
      }

      /// <summary>
      /// SolutionId and SolutionName are independent strings, and neither setter checks the other.
      /// </summary>
      private static void Set20__SolutionId(object dst, object fieldValue)
      {
         ((Eam.Issue.AgencyIssue)dst).SolutionId = (string)fieldValue;
      }
      
      private static object Get20__SolutionName(object src)
      {
         return ((Eam.Issue.AgencyIssue)src).SolutionName;
      }

      private static void Set20__SolutionName(object dst, object fieldValue)
      {
         ((Eam.Issue.AgencyIssue)dst).SolutionName = (string)fieldValue;
      }
      
      private static object Create20()
      {
         return new Eam.Issue.AgencyIssue();
      }

      private static object CreateArrayOf20(int capacity)
      {
         return new Eam.Issue.AgencyIssueArray(capacity);
      }

      /// <summary>
      /// Registers AgentIssue. It holds the agent and host references together with their names.
      /// </summary>
      private static void Define21(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.AgentIssue);
        // There are four entries: agent, agentName, host and hostName.
        fields = new List<ReflectorFieldInfo>(4);
        fieldInfo = 
           new ReflectorFieldInfo(
              "agent",
              new ReflectorFieldGetter(Get21__Agent),
              new ReflectorFieldSetter(Set21__Agent));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "agentName",
              new ReflectorFieldGetter(Get21__AgentName),
              new ReflectorFieldSetter(Set21__AgentName));
        fields.Add(fieldInfo);
        // This "host" belongs to AgentIssue. Define15 and Define22 register their own "host"
        // entries with separate accessors, and all of them cast to Vmomi.HostSystem.
        fieldInfo = 
           new ReflectorFieldInfo(
              "host",
              new ReflectorFieldGetter(Get21__Host),
              new ReflectorFieldSetter(Set21__Host));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "hostName",
              new ReflectorFieldGetter(Get21__HostName),
              new ReflectorFieldSetter(Set21__HostName));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.AgentIssue), new ReflectorConstructor(Create21));
         r.AddArrayConstructor(typeof(Eam.Issue.AgentIssueArray), new ReflectorArrayConstructor(CreateArrayOf21));
      }

      private static object Get21__Agent(object src)
      {
         return ((Eam.Issue.AgentIssue)src).Agent;
      }

      /// <summary>
      /// The value is cast to Eam.Agent, the type that Define14 registers. Null clears the
      /// reference.
      /// </summary>
      private static void Set21__Agent(object dst, object fieldValue)
      {
         ((Eam.Issue.AgentIssue)dst).Agent = (Eam.Agent)fieldValue;
      }
      
      private static object Get21__AgentName(object src)
      {
         return ((Eam.Issue.AgentIssue)src).AgentName;
      }

      /// <summary>
      /// The agent name is stored as a plain string, separate from the Agent reference set above.
      /// </summary>
      private static void Set21__AgentName(object dst, object fieldValue)
      {
         ((Eam.Issue.AgentIssue)dst).AgentName = (string)fieldValue;
      }
      
      private static object Get21__Host(object src)
      {
         return ((Eam.Issue.AgentIssue)src).Host;
      }

      /// <summary>
      /// The same cast rule applies as in Set15__Host, but dst must be an AgentIssue.
      /// </summary>
      private static void Set21__Host(object dst, object fieldValue)
      {
         ((Eam.Issue.AgentIssue)dst).Host = (Vmomi.HostSystem)fieldValue;
      }
      
      private static object Get21__HostName(object src)
      {
         return ((Eam.Issue.AgentIssue)src).HostName;
      }

      /// <summary>
      /// HostName is a plain string, set independently of Host.
      /// </summary>
      private static void Set21__HostName(object dst, object fieldValue)
      {
         ((Eam.Issue.AgentIssue)dst).HostName = (string)fieldValue;
      }
      
      private static object Create21()
      {
         return new Eam.Issue.AgentIssue();
      }

      private static object CreateArrayOf21(int capacity)
      {
         return new Eam.Issue.AgentIssueArray(capacity);
      }

      /// <summary>
      /// Registers HostIssue, whose one field "host" holds a Vmomi.HostSystem.
      /// </summary>
      private static void Define22(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.HostIssue);
        // There is one entry. The HostIssue "host" accessors are separate from Set21__Host even
        // though both cast to Vmomi.HostSystem, because each one casts dst to its own declaring
        // type.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "host",
              new ReflectorFieldGetter(Get22__Host),
              new ReflectorFieldSetter(Set22__Host));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.HostIssue), new ReflectorConstructor(Create22));
         r.AddArrayConstructor(typeof(Eam.Issue.HostIssueArray), new ReflectorArrayConstructor(CreateArrayOf22));
      }

      private static object Get22__Host(object src)
      {
         return ((Eam.Issue.HostIssue)src).Host;
      }

      /// <summary>
      /// The first cast requires dst to be a HostIssue, or a type assignable to it. Any other
      /// object throws InvalidCastException before the value is looked at.
      /// </summary>
      private static void Set22__Host(object dst, object fieldValue)
      {
         ((Eam.Issue.HostIssue)dst).Host = (Vmomi.HostSystem)fieldValue;
      }
      
      private static object Create22()
      {
         return new Eam.Issue.HostIssue();
      }

      private static object CreateArrayOf22(int capacity)
      {
         return new Eam.Issue.HostIssueArray(capacity);
      }

      /// <summary>
      /// Define23 through Define30 each register a constructor and an array constructor only, with
      /// no fields of their own.
      /// </summary>
      private static void Define23(IReflector r)
      {
         // MissingDvFilterSwitch gets a factory pair and no AddFields call.
         r.AddConstructor(typeof(Eam.Issue.MissingDvFilterSwitch), new ReflectorConstructor(Create23));
         r.AddArrayConstructor(typeof(Eam.Issue.MissingDvFilterSwitchArray), new ReflectorArrayConstructor(CreateArrayOf23));
      }

      private static object Create23()
      {
         return new Eam.Issue.MissingDvFilterSwitch();
      }

      private static object CreateArrayOf23(int capacity)
      {
         return new Eam.Issue.MissingDvFilterSwitchArray(capacity);
      }

      private static void Define24(IReflector r)
      {
         // OrphanedAgency, like OrphanedDvFilterSwitch in Define25, gets a factory pair and no
         // field list.
         r.AddConstructor(typeof(Eam.Issue.OrphanedAgency), new ReflectorConstructor(Create24));
         r.AddArrayConstructor(typeof(Eam.Issue.OrphanedAgencyArray), new ReflectorArrayConstructor(CreateArrayOf24));
      }

      private static object Create24()
      {
         return new Eam.Issue.OrphanedAgency();
      }

      private static object CreateArrayOf24(int capacity)
      {
         return new Eam.Issue.OrphanedAgencyArray(capacity);
      }

      private static void Define25(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.OrphanedDvFilterSwitch), new ReflectorConstructor(Create25));
         r.AddArrayConstructor(typeof(Eam.Issue.OrphanedDvFilterSwitchArray), new ReflectorArrayConstructor(CreateArrayOf25));
      }

      private static object Create25()
      {
         return new Eam.Issue.OrphanedDvFilterSwitch();
      }

      private static object CreateArrayOf25(int capacity)
      {
         return new Eam.Issue.OrphanedDvFilterSwitchArray(capacity);
      }

      /// <summary>
      /// Registers UnknownAgentVm, whose one field "vm" holds a Vmomi.VirtualMachine.
      /// </summary>
      private static void Define26(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.UnknownAgentVm);
        // The capacity is 1 with one Add. UnknownAgentVm's "vm" entry uses its own Get26__Vm and
        // Set26__Vm.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vm",
              new ReflectorFieldGetter(Get26__Vm),
              new ReflectorFieldSetter(Set26__Vm));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.UnknownAgentVm), new ReflectorConstructor(Create26));
         r.AddArrayConstructor(typeof(Eam.Issue.UnknownAgentVmArray), new ReflectorArrayConstructor(CreateArrayOf26));
      }

      private static object Get26__Vm(object src)
      {
         return ((Eam.Issue.UnknownAgentVm)src).Vm;
      }

      /// <summary>
      /// dst must be an UnknownAgentVm. A null fieldValue clears Vm.
      /// </summary>
      private static void Set26__Vm(object dst, object fieldValue)
      {
         ((Eam.Issue.UnknownAgentVm)dst).Vm = (Vmomi.VirtualMachine)fieldValue;
      }
      
      private static object Create26()
      {
         return new Eam.Issue.UnknownAgentVm();
      }

      private static object CreateArrayOf26(int capacity)
      {
         return new Eam.Issue.UnknownAgentVmArray(capacity);
      }

      private static void Define27(IReflector r)
      {
         // VibIssue, VibNotInstalled, VibRequiresHostInMaintenanceMode and VibRequiresHostReboot
         // (Define27 to Define30) are each registered without a field list.
         r.AddConstructor(typeof(Eam.Issue.VibIssue), new ReflectorConstructor(Create27));
         r.AddArrayConstructor(typeof(Eam.Issue.VibIssueArray), new ReflectorArrayConstructor(CreateArrayOf27));
      }

      private static object Create27()
      {
         return new Eam.Issue.VibIssue();
      }

      private static object CreateArrayOf27(int capacity)
      {
         return new Eam.Issue.VibIssueArray(capacity);
      }

      private static void Define28(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VibNotInstalled), new ReflectorConstructor(Create28));
         r.AddArrayConstructor(typeof(Eam.Issue.VibNotInstalledArray), new ReflectorArrayConstructor(CreateArrayOf28));
      }

      private static object Create28()
      {
         return new Eam.Issue.VibNotInstalled();
      }

      private static object CreateArrayOf28(int capacity)
      {
         return new Eam.Issue.VibNotInstalledArray(capacity);
      }

      private static void Define29(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VibRequiresHostInMaintenanceMode), new ReflectorConstructor(Create29));
         r.AddArrayConstructor(typeof(Eam.Issue.VibRequiresHostInMaintenanceModeArray), new ReflectorArrayConstructor(CreateArrayOf29));
      }

      private static object Create29()
      {
         return new Eam.Issue.VibRequiresHostInMaintenanceMode();
      }

      private static object CreateArrayOf29(int capacity)
      {
         return new Eam.Issue.VibRequiresHostInMaintenanceModeArray(capacity);
      }

      private static void Define30(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VibRequiresHostReboot), new ReflectorConstructor(Create30));
         r.AddArrayConstructor(typeof(Eam.Issue.VibRequiresHostRebootArray), new ReflectorArrayConstructor(CreateArrayOf30));
      }

      private static object Create30()
      {
         return new Eam.Issue.VibRequiresHostReboot();
      }

      private static object CreateArrayOf30(int capacity)
      {
         return new Eam.Issue.VibRequiresHostRebootArray(capacity);
      }

      /// <summary>
      /// Registers VibRequiresManualInstallation. Its "bulletin" field is a StringArray.
      /// </summary>
      private static void Define31(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.VibRequiresManualInstallation);
        // This is a one-entry list for the "bulletin" StringArray.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "bulletin",
              new ReflectorFieldGetter(Get31__Bulletin),
              new ReflectorFieldSetter(Set31__Bulletin));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.VibRequiresManualInstallation), new ReflectorConstructor(Create31));
         r.AddArrayConstructor(typeof(Eam.Issue.VibRequiresManualInstallationArray), new ReflectorArrayConstructor(CreateArrayOf31));
      }

      private static object Get31__Bulletin(object src)
      {
         return ((Eam.Issue.VibRequiresManualInstallation)src).Bulletin;
      }

      /// <summary>
      /// Null clears the bulletin list. The array is assigned as given, and this method makes no
      /// copy of it.
      /// </summary>
      private static void Set31__Bulletin(object dst, object fieldValue)
      {
         ((Eam.Issue.VibRequiresManualInstallation)dst).Bulletin = (QuabeVia.StringArray)fieldValue;
      }
      
      private static object Create31()
      {
         return new Eam.Issue.VibRequiresManualInstallation();
      }

      private static object CreateArrayOf31(int capacity)
      {
         return new Eam.Issue.VibRequiresManualInstallationArray(capacity);
      }

      /// <summary>
      /// Registers VibRequiresManualUninstallation. It has the same "bulletin" field as Define31,
      /// but with its own accessors because the cast target type differs.
      /// </summary>
      private static void Define32(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.VibRequiresManualUninstallation);
        // The layout is the same one-entry layout as Define31; only the declaring type in the
        // casts differs.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "bulletin",
              new ReflectorFieldGetter(Get32__Bulletin),
              new ReflectorFieldSetter(Set32__Bulletin));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.VibRequiresManualUninstallation), new ReflectorConstructor(Create32));
         r.AddArrayConstructor(typeof(Eam.Issue.VibRequiresManualUninstallationArray), new ReflectorArrayConstructor(CreateArrayOf32));
      }

      private static object Get32__Bulletin(object src)
      {
         return ((Eam.Issue.VibRequiresManualUninstallation)src).Bulletin;
      }

      private static void Set32__Bulletin(object dst, object fieldValue)
      {
         ((Eam.Issue.VibRequiresManualUninstallation)dst).Bulletin = (QuabeVia.StringArray)fieldValue;
      }
      
      private static object Create32()
      {
         return new Eam.Issue.VibRequiresManualUninstallation();
      }

      private static object CreateArrayOf32(int capacity)
      {
         return new Eam.Issue.VibRequiresManualUninstallationArray(capacity);
      }

      /// <summary>
      /// Registers VmIssue, whose one field "vm" holds a Vmomi.VirtualMachine.
      /// </summary>
      private static void Define33(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.VmIssue);
        // This is a one-entry list. VmIssue's "vm" entry has its own accessors, separate from
        // Define26's.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "vm",
              new ReflectorFieldGetter(Get33__Vm),
              new ReflectorFieldSetter(Set33__Vm));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.VmIssue), new ReflectorConstructor(Create33));
         r.AddArrayConstructor(typeof(Eam.Issue.VmIssueArray), new ReflectorArrayConstructor(CreateArrayOf33));
      }

      private static object Get33__Vm(object src)
      {
         return ((Eam.Issue.VmIssue)src).Vm;
      }

      /// <summary>
      /// dst must be a VmIssue. A null fieldValue clears Vm.
      /// </summary>
      private static void Set33__Vm(object dst, object fieldValue)
      {
         ((Eam.Issue.VmIssue)dst).Vm = (Vmomi.VirtualMachine)fieldValue;
      }
      
      private static object Create33()
      {
         return new Eam.Issue.VmIssue();
      }

      private static object CreateArrayOf33(int capacity)
      {
         return new Eam.Issue.VmIssueArray(capacity);
      }

      /// <summary>
      /// Define34 through Define39 register a constructor and an array constructor only, with no
      /// fields of their own.
      /// </summary>
      private static void Define34(IReflector r)
      {
         // Define34 to Define39 register VmMarkedAsTemplate, VmNotDeployed, VmOrphaned,
         // VmPoweredOff, VmPoweredOn and VmSuspended, each with a factory pair and no AddFields
         // call.
         r.AddConstructor(typeof(Eam.Issue.VmMarkedAsTemplate), new ReflectorConstructor(Create34));
         r.AddArrayConstructor(typeof(Eam.Issue.VmMarkedAsTemplateArray), new ReflectorArrayConstructor(CreateArrayOf34));
      }

      private static object Create34()
      {
         return new Eam.Issue.VmMarkedAsTemplate();
      }

      private static object CreateArrayOf34(int capacity)
      {
         return new Eam.Issue.VmMarkedAsTemplateArray(capacity);
      }

      private static void Define35(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VmNotDeployed), new ReflectorConstructor(Create35));
         r.AddArrayConstructor(typeof(Eam.Issue.VmNotDeployedArray), new ReflectorArrayConstructor(CreateArrayOf35));
      }

      private static object Create35()
      {
         return new Eam.Issue.VmNotDeployed();
      }

      private static object CreateArrayOf35(int capacity)
      {
         return new Eam.Issue.VmNotDeployedArray(capacity);
      }

      private static void Define36(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VmOrphaned), new ReflectorConstructor(Create36));
         r.AddArrayConstructor(typeof(Eam.Issue.VmOrphanedArray), new ReflectorArrayConstructor(CreateArrayOf36));
      }

      private static object Create36()
      {
         return new Eam.Issue.VmOrphaned();
      }

      private static object CreateArrayOf36(int capacity)
      {
         return new Eam.Issue.VmOrphanedArray(capacity);
      }

      private static void Define37(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VmPoweredOff), new ReflectorConstructor(Create37));
         r.AddArrayConstructor(typeof(Eam.Issue.VmPoweredOffArray), new ReflectorArrayConstructor(CreateArrayOf37));
      }

      private static object Create37()
      {
         return new Eam.Issue.VmPoweredOff();
      }

      private static object CreateArrayOf37(int capacity)
      {
         return new Eam.Issue.VmPoweredOffArray(capacity);
      }

      private static void Define38(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VmPoweredOn), new ReflectorConstructor(Create38));
         r.AddArrayConstructor(typeof(Eam.Issue.VmPoweredOnArray), new ReflectorArrayConstructor(CreateArrayOf38));
      }

      private static object Create38()
      {
         return new Eam.Issue.VmPoweredOn();
      }

      private static object CreateArrayOf38(int capacity)
      {
         return new Eam.Issue.VmPoweredOnArray(capacity);
      }

      private static void Define39(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VmSuspended), new ReflectorConstructor(Create39));
         r.AddArrayConstructor(typeof(Eam.Issue.VmSuspendedArray), new ReflectorArrayConstructor(CreateArrayOf39));
      }

      private static object Create39()
      {
         return new Eam.Issue.VmSuspended();
      }

      private static object CreateArrayOf39(int capacity)
      {
         return new Eam.Issue.VmSuspendedArray(capacity);
      }

      /// <summary>
      /// Registers VmWrongFolder. Both of its fields are Vmomi.Folder references.
      /// </summary>
      private static void Define40(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.VmWrongFolder);
        // There are two entries: currentFolder at index 0 and requiredFolder at index 1. Both
        // setters cast to Vmomi.Folder, so swapping the two accessor pairs would still compile and
        // would exchange the two values.
        fields = new List<ReflectorFieldInfo>(2);
        fieldInfo = 
           new ReflectorFieldInfo(
              "currentFolder",
              new ReflectorFieldGetter(Get40__CurrentFolder),
              new ReflectorFieldSetter(Set40__CurrentFolder));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "requiredFolder",
              new ReflectorFieldGetter(Get40__RequiredFolder),
              new ReflectorFieldSetter(Set40__RequiredFolder));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.VmWrongFolder), new ReflectorConstructor(Create40));
         r.AddArrayConstructor(typeof(Eam.Issue.VmWrongFolderArray), new ReflectorArrayConstructor(CreateArrayOf40));
      }

      private static object Get40__CurrentFolder(object src)
      {
         return ((Eam.Issue.VmWrongFolder)src).CurrentFolder;
      }

      /// <summary>
      /// Null clears CurrentFolder, and any Vmomi.Folder instance is accepted.
      /// </summary>
      private static void Set40__CurrentFolder(object dst, object fieldValue)
      {
         ((Eam.Issue.VmWrongFolder)dst).CurrentFolder = (Vmomi.Folder)fieldValue;
      }
      
      private static object Get40__RequiredFolder(object src)
      {
         return ((Eam.Issue.VmWrongFolder)src).RequiredFolder;
      }

      private static void Set40__RequiredFolder(object dst, object fieldValue)
      {
         ((Eam.Issue.VmWrongFolder)dst).RequiredFolder = (Vmomi.Folder)fieldValue;
      }
      
      private static object Create40()
      {
         return new Eam.Issue.VmWrongFolder();
      }

      private static object CreateArrayOf40(int capacity)
      {
         return new Eam.Issue.VmWrongFolderArray(capacity);
      }

      /// <summary>
      /// Registers VmWrongResourcePool. Both of its fields are Vmomi.ResourcePool references.
      /// </summary>
      private static void Define41(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.VmWrongResourcePool);
        // The layout is the same as Define40, but with ResourcePool references:
        // currentResourcePool at index 0 and requiredResourcePool at index 1. Here too, a swapped
        // pair would still compile.
        fields = new List<ReflectorFieldInfo>(2);
        fieldInfo = 
           new ReflectorFieldInfo(
              "currentResourcePool",
              new ReflectorFieldGetter(Get41__CurrentResourcePool),
              new ReflectorFieldSetter(Set41__CurrentResourcePool));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "requiredResourcePool",
              new ReflectorFieldGetter(Get41__RequiredResourcePool),
              new ReflectorFieldSetter(Set41__RequiredResourcePool));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.VmWrongResourcePool), new ReflectorConstructor(Create41));
         r.AddArrayConstructor(typeof(Eam.Issue.VmWrongResourcePoolArray), new ReflectorArrayConstructor(CreateArrayOf41));
      }

      private static object Get41__CurrentResourcePool(object src)
      {
         return ((Eam.Issue.VmWrongResourcePool)src).CurrentResourcePool;
      }

      private static void Set41__CurrentResourcePool(object dst, object fieldValue)
      {
         ((Eam.Issue.VmWrongResourcePool)dst).CurrentResourcePool = (Vmomi.ResourcePool)fieldValue;
      }
      
      private static object Get41__RequiredResourcePool(object src)
      {
         return ((Eam.Issue.VmWrongResourcePool)src).RequiredResourcePool;
      }

      private static void Set41__RequiredResourcePool(object dst, object fieldValue)
      {
         ((Eam.Issue.VmWrongResourcePool)dst).RequiredResourcePool = (Vmomi.ResourcePool)fieldValue;
      }
      
      private static object Create41()
      {
         return new Eam.Issue.VmWrongResourcePool();
      }

      private static object CreateArrayOf41(int capacity)
      {
         return new Eam.Issue.VmWrongResourcePoolArray(capacity);
      }

      /// <summary>
      /// Registers Eam.Agency and its array type, with no fields.
      /// </summary>
      private static void Define42(IReflector r)
      {
         // Agency itself gets only a factory pair. Its configuration type is registered by
         // Define43.
         r.AddConstructor(typeof(Eam.Agency), new ReflectorConstructor(Create42));
         r.AddArrayConstructor(typeof(Eam.AgencyArray), new ReflectorArrayConstructor(CreateArrayOf42));
      }

      private static object Create42()
      {
         return new Eam.Agency();
      }

      private static object CreateArrayOf42(int capacity)
      {
         return new Eam.AgencyArray(capacity);
      }

      /// <summary>
      /// Registers Agency.ConfigInfo, which has seven fields. "agentConfig" holds an array of the
      /// Agent.ConfigInfo type from Define16, and "scope" holds the Scope type from Define44.
      /// </summary>
      private static void Define43(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Agency.ConfigInfo);
        // There are seven entries, at indices 0 to 6: agentConfig, scope, the three nullable-bool
        // options, agentName and agencyName.
        fields = new List<ReflectorFieldInfo>(7);
        // "agentConfig" is singular but holds an Agent.ConfigInfoArray, so one Agency.ConfigInfo
        // can carry several agent configurations.
        fieldInfo = 
           new ReflectorFieldInfo(
              "agentConfig",
              new ReflectorFieldGetter(Get43__AgentConfig),
              new ReflectorFieldSetter(Set43__AgentConfig));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "scope",
              new ReflectorFieldGetter(Get43__Scope),
              new ReflectorFieldSetter(Set43__Scope));
        fields.Add(fieldInfo);
        // The two manuallyMarkAgentVmAvailable names differ only in their endings,
        // AfterProvisioning and AfterPowerOn, and each has its own accessor pair.
        fieldInfo = 
           new ReflectorFieldInfo(
              "manuallyMarkAgentVmAvailableAfterProvisioning",
              new ReflectorFieldGetter(Get43__ManuallyMarkAgentVmAvailableAfterProvisioning),
              new ReflectorFieldSetter(Set43__ManuallyMarkAgentVmAvailableAfterProvisioning));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "manuallyMarkAgentVmAvailableAfterPowerOn",
              new ReflectorFieldGetter(Get43__ManuallyMarkAgentVmAvailableAfterPowerOn),
              new ReflectorFieldSetter(Set43__ManuallyMarkAgentVmAvailableAfterPowerOn));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "optimizedDeploymentEnabled",
              new ReflectorFieldGetter(Get43__OptimizedDeploymentEnabled),
              new ReflectorFieldSetter(Set43__OptimizedDeploymentEnabled));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "agentName",
              new ReflectorFieldGetter(Get43__AgentName),
              new ReflectorFieldSetter(Set43__AgentName));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "agencyName",
              new ReflectorFieldGetter(Get43__AgencyName),
              new ReflectorFieldSetter(Set43__AgencyName));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Agency.ConfigInfo), new ReflectorConstructor(Create43));
         r.AddArrayConstructor(typeof(Eam.Agency.ConfigInfoArray), new ReflectorArrayConstructor(CreateArrayOf43));
      }

      /// <summary>
      /// This returns the ConfigInfoArray reference, and the method makes no copy of it.
      /// </summary>
      private static object Get43__AgentConfig(object src)
      {
         return ((Eam.Agency.ConfigInfo)src).AgentConfig;
      }

      /// <summary>
      /// Null clears AgentConfig. A single Agent.ConfigInfo that is not wrapped in the array type
      /// fails the cast.
      /// </summary>
      private static void Set43__AgentConfig(object dst, object fieldValue)
      {
         ((Eam.Agency.ConfigInfo)dst).AgentConfig = (Eam.Agent.ConfigInfoArray)fieldValue;
      }
      
      /// <summary>
      /// This returns the Scope reference, whose run-time type can be any type the setter accepted.
      /// </summary>
      private static object Get43__Scope(object src)
      {
         return ((Eam.Agency.ConfigInfo)src).Scope;
      }

      /// <summary>
      /// Scope is typed as Eam.Agency.Scope. The cast accepts any instance assignable to that type.
      /// </summary>
      private static void Set43__Scope(object dst, object fieldValue)
      {
         ((Eam.Agency.ConfigInfo)dst).Scope = (Eam.Agency.Scope)fieldValue;
      }
      
      /// <summary>
      /// An unset option comes back as null and a set one as a boxed bool, because a nullable with
      /// no value boxes to null.
      /// </summary>
      private static object Get43__ManuallyMarkAgentVmAvailableAfterProvisioning(object src)
      {
         return ((Eam.Agency.ConfigInfo)src).ManuallyMarkAgentVmAvailableAfterProvisioning;
      }

      /// <summary>
      /// Nullable bool, so null leaves the option unset.
      /// </summary>
      private static void Set43__ManuallyMarkAgentVmAvailableAfterProvisioning(object dst, object fieldValue)
      {
         ((Eam.Agency.ConfigInfo)dst).ManuallyMarkAgentVmAvailableAfterProvisioning = (System.Nullable<bool>)fieldValue;
      }
      
      private static object Get43__ManuallyMarkAgentVmAvailableAfterPowerOn(object src)
      {
         return ((Eam.Agency.ConfigInfo)src).ManuallyMarkAgentVmAvailableAfterPowerOn;
      }

      /// <summary>
      /// Nullable bool, so null leaves the option unset.
      /// </summary>
      private static void Set43__ManuallyMarkAgentVmAvailableAfterPowerOn(object dst, object fieldValue)
      {
         ((Eam.Agency.ConfigInfo)dst).ManuallyMarkAgentVmAvailableAfterPowerOn = (System.Nullable<bool>)fieldValue;
      }
      
      private static object Get43__OptimizedDeploymentEnabled(object src)
      {
         return ((Eam.Agency.ConfigInfo)src).OptimizedDeploymentEnabled;
      }

      /// <summary>
      /// Nullable bool, so null leaves the option unset.
      /// </summary>
      private static void Set43__OptimizedDeploymentEnabled(object dst, object fieldValue)
      {
         ((Eam.Agency.ConfigInfo)dst).OptimizedDeploymentEnabled = (System.Nullable<bool>)fieldValue;
      }
      
      private static object Get43__AgentName(object src)
      {
         return ((Eam.Agency.ConfigInfo)src).AgentName;
      }

      /// <summary>
      /// AgentName is a plain string with no check against agent names stored elsewhere.
      /// </summary>
      private static void Set43__AgentName(object dst, object fieldValue)
      {
         ((Eam.Agency.ConfigInfo)dst).AgentName = (string)fieldValue;
      }
      
      private static object Get43__AgencyName(object src)
      {
         return ((Eam.Agency.ConfigInfo)src).AgencyName;
      }

      /// <summary>
      /// This AgencyName and the AgencyName in AgencyIssue (Define20) are set by separate
      /// accessors, and nothing here links the two.
      /// </summary>
      private static void Set43__AgencyName(object dst, object fieldValue)
      {
         ((Eam.Agency.ConfigInfo)dst).AgencyName = (string)fieldValue;
      }
      
      private static object Create43()
      {
         return new Eam.Agency.ConfigInfo();
      }

      private static object CreateArrayOf43(int capacity)
      {
         return new Eam.Agency.ConfigInfoArray(capacity);
      }

      /// <summary>
      /// Registers Agency.Scope and its array type, with no fields.
      /// </summary>
      private static void Define44(IReflector r)
      {
         // Scope gets a factory pair and no field list.
         r.AddConstructor(typeof(Eam.Agency.Scope), new ReflectorConstructor(Create44));
         r.AddArrayConstructor(typeof(Eam.Agency.ScopeArray), new ReflectorArrayConstructor(CreateArrayOf44));
      }

      private static object Create44()
      {
         return new Eam.Agency.Scope();
      }

      private static object CreateArrayOf44(int capacity)
      {
         return new Eam.Agency.ScopeArray(capacity);
      }

      /// <summary>
      /// Registers ComputeResourceScope, whose one field "computeResource" holds a
      /// Vmomi.ComputeResourceArray.
      /// </summary>
      private static void Define45(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Agency.ComputeResourceScope);
        // This is a one-entry list for "computeResource".
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "computeResource",
              new ReflectorFieldGetter(Get45__ComputeResource),
              new ReflectorFieldSetter(Set45__ComputeResource));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Agency.ComputeResourceScope), new ReflectorConstructor(Create45));
         r.AddArrayConstructor(typeof(Eam.Agency.ComputeResourceScopeArray), new ReflectorArrayConstructor(CreateArrayOf45));
      }

      private static object Get45__ComputeResource(object src)
      {
         return ((Eam.Agency.ComputeResourceScope)src).ComputeResource;
      }

      /// <summary>
      /// The setter takes a Vmomi.ComputeResourceArray, the same type as InvalidAgencyScope's
      /// unknownComputeResource in Define8. Null clears it.
      /// </summary>
      private static void Set45__ComputeResource(object dst, object fieldValue)
      {
         ((Eam.Agency.ComputeResourceScope)dst).ComputeResource = (Vmomi.ComputeResourceArray)fieldValue;
      }
      
      private static object Create45()
      {
         return new Eam.Agency.ComputeResourceScope();
      }

      private static object CreateArrayOf45(int capacity)
      {
         return new Eam.Agency.ComputeResourceScopeArray(capacity);
      }

      /// <summary>
      /// Registers EsxAgentManager and its array type, with no fields.
      /// </summary>
      private static void Define46(IReflector r)
      {
         // EsxAgentManager gets a factory pair only, with no AddFields call.
         r.AddConstructor(typeof(Eam.EsxAgentManager), new ReflectorConstructor(Create46));
         r.AddArrayConstructor(typeof(Eam.EsxAgentManagerArray), new ReflectorArrayConstructor(CreateArrayOf46));
      }

      private static object Create46()
      {
         return new Eam.EsxAgentManager();
      }

      private static object CreateArrayOf46(int capacity)
      {
         return new Eam.EsxAgentManagerArray(capacity);
      }

      /// <summary>
      /// Registers CannotAccessAgentOVF, whose one field "downloadUrl" is a string.
      /// </summary>
      private static void Define47(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.CannotAccessAgentOVF);
        // This is a one-entry list for "downloadUrl".
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "downloadUrl",
              new ReflectorFieldGetter(Get47__DownloadUrl),
              new ReflectorFieldSetter(Set47__DownloadUrl));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.CannotAccessAgentOVF), new ReflectorConstructor(Create47));
         r.AddArrayConstructor(typeof(Eam.Issue.CannotAccessAgentOVFArray), new ReflectorArrayConstructor(CreateArrayOf47));
      }

      private static object Get47__DownloadUrl(object src)
      {
         return ((Eam.Issue.CannotAccessAgentOVF)src).DownloadUrl;
      }

      /// <summary>
      /// DownloadUrl is stored as given. This setter performs no download or reachability check.
      /// </summary>
      private static void Set47__DownloadUrl(object dst, object fieldValue)
      {
         ((Eam.Issue.CannotAccessAgentOVF)dst).DownloadUrl = (string)fieldValue;
      }
      
      private static object Create47()
      {
         return new Eam.Issue.CannotAccessAgentOVF();
      }

      private static object CreateArrayOf47(int capacity)
      {
         return new Eam.Issue.CannotAccessAgentOVFArray(capacity);
      }

      /// <summary>
      /// Registers CannotAccessAgentVib, with the same "downloadUrl" field as Define47 but its own
      /// accessors.
      /// </summary>
      private static void Define48(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.CannotAccessAgentVib);
        // The layout is the same as Define47; only the declaring type in the casts differs.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "downloadUrl",
              new ReflectorFieldGetter(Get48__DownloadUrl),
              new ReflectorFieldSetter(Set48__DownloadUrl));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.CannotAccessAgentVib), new ReflectorConstructor(Create48));
         r.AddArrayConstructor(typeof(Eam.Issue.CannotAccessAgentVibArray), new ReflectorArrayConstructor(CreateArrayOf48));
      }

      private static object Get48__DownloadUrl(object src)
      {
         return ((Eam.Issue.CannotAccessAgentVib)src).DownloadUrl;
      }

      private static void Set48__DownloadUrl(object dst, object fieldValue)
      {
         ((Eam.Issue.CannotAccessAgentVib)dst).DownloadUrl = (string)fieldValue;
      }
      
      private static object Create48()
      {
         return new Eam.Issue.CannotAccessAgentVib();
      }

      private static object CreateArrayOf48(int capacity)
      {
         return new Eam.Issue.CannotAccessAgentVibArray(capacity);
      }

      /// <summary>
      /// IncompatibleHostVersion gets a factory pair and no field list.
      /// </summary>
      private static void Define49(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.IncompatibleHostVersion), new ReflectorConstructor(Create49));
         r.AddArrayConstructor(typeof(Eam.Issue.IncompatibleHostVersionArray), new ReflectorArrayConstructor(CreateArrayOf49));
      }

      private static object Create49()
      {
         return new Eam.Issue.IncompatibleHostVersion();
      }

      private static object CreateArrayOf49(int capacity)
      {
         return new Eam.Issue.IncompatibleHostVersionArray(capacity);
      }

      /// <summary>
      /// Registers InsufficientIpAddresses, whose one field "network" holds a Vmomi.Network.
      /// </summary>
      private static void Define50(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.InsufficientIpAddresses);
        // This is a one-entry list for "network", which holds a single Vmomi.Network.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "network",
              new ReflectorFieldGetter(Get50__Network),
              new ReflectorFieldSetter(Set50__Network));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.InsufficientIpAddresses), new ReflectorConstructor(Create50));
         r.AddArrayConstructor(typeof(Eam.Issue.InsufficientIpAddressesArray), new ReflectorArrayConstructor(CreateArrayOf50));
      }

      private static object Get50__Network(object src)
      {
         return ((Eam.Issue.InsufficientIpAddresses)src).Network;
      }

      /// <summary>
      /// Null clears Network. A Vmomi.NetworkArray, the type used in Define56, fails this cast
      /// because a single Network is expected.
      /// </summary>
      private static void Set50__Network(object dst, object fieldValue)
      {
         ((Eam.Issue.InsufficientIpAddresses)dst).Network = (Vmomi.Network)fieldValue;
      }
      
      private static object Create50()
      {
         return new Eam.Issue.InsufficientIpAddresses();
      }

      private static object CreateArrayOf50(int capacity)
      {
         return new Eam.Issue.InsufficientIpAddressesArray(capacity);
      }

      private static void Define51(IReflector r)
      {
         // InsufficientResources, and InsufficientSpace in Define52, are registered without field
         // lists.
         r.AddConstructor(typeof(Eam.Issue.InsufficientResources), new ReflectorConstructor(Create51));
         r.AddArrayConstructor(typeof(Eam.Issue.InsufficientResourcesArray), new ReflectorArrayConstructor(CreateArrayOf51));
      }

      private static object Create51()
      {
         return new Eam.Issue.InsufficientResources();
      }

      private static object CreateArrayOf51(int capacity)
      {
         return new Eam.Issue.InsufficientResourcesArray(capacity);
      }

      private static void Define52(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.InsufficientSpace), new ReflectorConstructor(Create52));
         r.AddArrayConstructor(typeof(Eam.Issue.InsufficientSpaceArray), new ReflectorArrayConstructor(CreateArrayOf52));
      }

      private static object Create52()
      {
         return new Eam.Issue.InsufficientSpace();
      }

      private static object CreateArrayOf52(int capacity)
      {
         return new Eam.Issue.InsufficientSpaceArray(capacity);
      }

      /// <summary>
      /// Registers MissingAgentIpPool, with the same "network" field as Define50 but its own
      /// accessors.
      /// </summary>
      private static void Define53(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.MissingAgentIpPool);
        // This is the same one-entry "network" layout as Define50.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "network",
              new ReflectorFieldGetter(Get53__Network),
              new ReflectorFieldSetter(Set53__Network));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.MissingAgentIpPool), new ReflectorConstructor(Create53));
         r.AddArrayConstructor(typeof(Eam.Issue.MissingAgentIpPoolArray), new ReflectorArrayConstructor(CreateArrayOf53));
      }

      private static object Get53__Network(object src)
      {
         return ((Eam.Issue.MissingAgentIpPool)src).Network;
      }

      /// <summary>
      /// The cast is the same as in Set50__Network, but dst must be a MissingAgentIpPool.
      /// </summary>
      private static void Set53__Network(object dst, object fieldValue)
      {
         ((Eam.Issue.MissingAgentIpPool)dst).Network = (Vmomi.Network)fieldValue;
      }
      
      private static object Create53()
      {
         return new Eam.Issue.MissingAgentIpPool();
      }

      private static object CreateArrayOf53(int capacity)
      {
         return new Eam.Issue.MissingAgentIpPoolArray(capacity);
      }

      private static void Define54(IReflector r)
      {
         // NoAgentVmDatastore, and NoAgentVmNetwork in Define55, get factory pairs only.
         r.AddConstructor(typeof(Eam.Issue.NoAgentVmDatastore), new ReflectorConstructor(Create54));
         r.AddArrayConstructor(typeof(Eam.Issue.NoAgentVmDatastoreArray), new ReflectorArrayConstructor(CreateArrayOf54));
      }

      private static object Create54()
      {
         return new Eam.Issue.NoAgentVmDatastore();
      }

      private static object CreateArrayOf54(int capacity)
      {
         return new Eam.Issue.NoAgentVmDatastoreArray(capacity);
      }

      private static void Define55(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.NoAgentVmNetwork), new ReflectorConstructor(Create55));
         r.AddArrayConstructor(typeof(Eam.Issue.NoAgentVmNetworkArray), new ReflectorArrayConstructor(CreateArrayOf55));
      }

      private static object Create55()
      {
         return new Eam.Issue.NoAgentVmNetwork();
      }

      private static object CreateArrayOf55(int capacity)
      {
         return new Eam.Issue.NoAgentVmNetworkArray(capacity);
      }

      /// <summary>
      /// Registers NoCustomAgentVmNetwork. It carries two array fields: the network references and
      /// their names.
      /// </summary>
      private static void Define56(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.NoCustomAgentVmNetwork);
        // There are two entries: customAgentVmNetwork at index 0 and customAgentVmNetworkName at
        // index 1.
        fields = new List<ReflectorFieldInfo>(2);
        fieldInfo = 
           new ReflectorFieldInfo(
              "customAgentVmNetwork",
              new ReflectorFieldGetter(Get56__CustomAgentVmNetwork),
              new ReflectorFieldSetter(Set56__CustomAgentVmNetwork));
        fields.Add(fieldInfo);
        fieldInfo = 
           new ReflectorFieldInfo(
              "customAgentVmNetworkName",
              new ReflectorFieldGetter(Get56__CustomAgentVmNetworkName),
              new ReflectorFieldSetter(Set56__CustomAgentVmNetworkName));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.NoCustomAgentVmNetwork), new ReflectorConstructor(Create56));
         r.AddArrayConstructor(typeof(Eam.Issue.NoCustomAgentVmNetworkArray), new ReflectorArrayConstructor(CreateArrayOf56));
      }

      private static object Get56__CustomAgentVmNetwork(object src)
      {
         return ((Eam.Issue.NoCustomAgentVmNetwork)src).CustomAgentVmNetwork;
      }

      /// <summary>
      /// The network array and the name array below are set independently, and this code does not
      /// compare their lengths.
      /// </summary>
      private static void Set56__CustomAgentVmNetwork(object dst, object fieldValue)
      {
         ((Eam.Issue.NoCustomAgentVmNetwork)dst).CustomAgentVmNetwork = (Vmomi.NetworkArray)fieldValue;
      }
      
      private static object Get56__CustomAgentVmNetworkName(object src)
      {
         return ((Eam.Issue.NoCustomAgentVmNetwork)src).CustomAgentVmNetworkName;
      }

      /// <summary>
      /// This holds a StringArray of network names. Null clears it.
      /// </summary>
      private static void Set56__CustomAgentVmNetworkName(object dst, object fieldValue)
      {
         ((Eam.Issue.NoCustomAgentVmNetwork)dst).CustomAgentVmNetworkName = (QuabeVia.StringArray)fieldValue;
      }
      
      private static object Create56()
      {
         return new Eam.Issue.NoCustomAgentVmNetwork();
      }

      private static object CreateArrayOf56(int capacity)
      {
         return new Eam.Issue.NoCustomAgentVmNetworkArray(capacity);
      }

      /// <summary>
      /// Registers OvfInvalidFormat. Its "error" field holds a
      /// QuabeVia.MethodFaultArray.
      /// </summary>
      private static void Define57(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.OvfInvalidFormat);
        // This is a one-entry list for "error".
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "error",
              new ReflectorFieldGetter(Get57__Error),
              new ReflectorFieldSetter(Set57__Error));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.OvfInvalidFormat), new ReflectorConstructor(Create57));
         r.AddArrayConstructor(typeof(Eam.Issue.OvfInvalidFormatArray), new ReflectorArrayConstructor(CreateArrayOf57));
      }

      private static object Get57__Error(object src)
      {
         return ((Eam.Issue.OvfInvalidFormat)src).Error;
      }

      /// <summary>
      /// The setter takes a QuabeVia.MethodFaultArray as a whole. Null clears Error.
      /// </summary>
      private static void Set57__Error(object dst, object fieldValue)
      {
         ((Eam.Issue.OvfInvalidFormat)dst).Error = (QuabeVia.MethodFaultArray)fieldValue;
      }
      
      private static object Create57()
      {
         return new Eam.Issue.OvfInvalidFormat();
      }

      private static object CreateArrayOf57(int capacity)
      {
         return new Eam.Issue.OvfInvalidFormatArray(capacity);
      }

      /// <summary>
      /// Registers OvfInvalidProperty, with the same "error" field type as Define57.
      /// </summary>
      private static void Define58(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.OvfInvalidProperty);
        // The layout is the same one-entry "error" layout as Define57, for OvfInvalidProperty.
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "error",
              new ReflectorFieldGetter(Get58__Error),
              new ReflectorFieldSetter(Set58__Error));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.OvfInvalidProperty), new ReflectorConstructor(Create58));
         r.AddArrayConstructor(typeof(Eam.Issue.OvfInvalidPropertyArray), new ReflectorArrayConstructor(CreateArrayOf58));
      }

      private static object Get58__Error(object src)
      {
         return ((Eam.Issue.OvfInvalidProperty)src).Error;
      }

      private static void Set58__Error(object dst, object fieldValue)
      {
         ((Eam.Issue.OvfInvalidProperty)dst).Error = (QuabeVia.MethodFaultArray)fieldValue;
      }
      
      private static object Create58()
      {
         return new Eam.Issue.OvfInvalidProperty();
      }

      private static object CreateArrayOf58(int capacity)
      {
         return new Eam.Issue.OvfInvalidPropertyArray(capacity);
      }

      private static void Define59(IReflector r)
      {
         // VibCannotPutHostInMaintenanceMode, and VibInvalidFormat in Define60, get factory pairs
         // only.
         r.AddConstructor(typeof(Eam.Issue.VibCannotPutHostInMaintenanceMode), new ReflectorConstructor(Create59));
         r.AddArrayConstructor(typeof(Eam.Issue.VibCannotPutHostInMaintenanceModeArray), new ReflectorArrayConstructor(CreateArrayOf59));
      }

      private static object Create59()
      {
         return new Eam.Issue.VibCannotPutHostInMaintenanceMode();
      }

      private static object CreateArrayOf59(int capacity)
      {
         return new Eam.Issue.VibCannotPutHostInMaintenanceModeArray(capacity);
      }

      private static void Define60(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.VibInvalidFormat), new ReflectorConstructor(Create60));
         r.AddArrayConstructor(typeof(Eam.Issue.VibInvalidFormatArray), new ReflectorArrayConstructor(CreateArrayOf60));
      }

      private static object Create60()
      {
         return new Eam.Issue.VibInvalidFormat();
      }

      private static object CreateArrayOf60(int capacity)
      {
         return new Eam.Issue.VibInvalidFormatArray(capacity);
      }

      /// <summary>
      /// Registers VmCorrupted, whose one field "missingFile" is a string.
      /// </summary>
      private static void Define61(IReflector r)
      {
        ReflectorFieldInfo fieldInfo = null;
        List<ReflectorFieldInfo> fields = null;
        Type structType = null;
        structType = typeof(Eam.Issue.VmCorrupted);
        // This is a one-entry list for "missingFile".
        fields = new List<ReflectorFieldInfo>(1);
        fieldInfo = 
           new ReflectorFieldInfo(
              "missingFile",
              new ReflectorFieldGetter(Get61__MissingFile),
              new ReflectorFieldSetter(Set61__MissingFile));
        fields.Add(fieldInfo);
        r.AddFields(structType, fields);
         r.AddConstructor(typeof(Eam.Issue.VmCorrupted), new ReflectorConstructor(Create61));
         r.AddArrayConstructor(typeof(Eam.Issue.VmCorruptedArray), new ReflectorArrayConstructor(CreateArrayOf61));
      }

      private static object Get61__MissingFile(object src)
      {
         return ((Eam.Issue.VmCorrupted)src).MissingFile;
      }

      /// <summary>
      /// MissingFile is stored as given. This setter makes no file system check.
      /// </summary>
      private static void Set61__MissingFile(object dst, object fieldValue)
      {
         ((Eam.Issue.VmCorrupted)dst).MissingFile = (string)fieldValue;
      }
      
      private static object Create61()
      {
         return new Eam.Issue.VmCorrupted();
      }

      private static object CreateArrayOf61(int capacity)
      {
         return new Eam.Issue.VmCorruptedArray(capacity);
      }

      /// <summary>
      /// Define62 through Define65 register a constructor and an array constructor only, with no
      /// fields of their own.
      /// </summary>
      private static void Define62(IReflector r)
      {
         // VmDeployed gets a factory pair and no field list.
         r.AddConstructor(typeof(Eam.Issue.VmDeployed), new ReflectorConstructor(Create62));
         r.AddArrayConstructor(typeof(Eam.Issue.VmDeployedArray), new ReflectorArrayConstructor(CreateArrayOf62));
      }

      private static object Create62()
      {
         return new Eam.Issue.VmDeployed();
      }

      private static object CreateArrayOf62(int capacity)
      {
         return new Eam.Issue.VmDeployedArray(capacity);
      }

      private static void Define63(IReflector r)
      {
         // HostInMaintenanceMode, HostInStandbyMode and HostPoweredOff close the list, each with a
         // factory pair only.
         r.AddConstructor(typeof(Eam.Issue.HostInMaintenanceMode), new ReflectorConstructor(Create63));
         r.AddArrayConstructor(typeof(Eam.Issue.HostInMaintenanceModeArray), new ReflectorArrayConstructor(CreateArrayOf63));
      }

      private static object Create63()
      {
         return new Eam.Issue.HostInMaintenanceMode();
      }

      private static object CreateArrayOf63(int capacity)
      {
         return new Eam.Issue.HostInMaintenanceModeArray(capacity);
      }

      private static void Define64(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.HostInStandbyMode), new ReflectorConstructor(Create64));
         r.AddArrayConstructor(typeof(Eam.Issue.HostInStandbyModeArray), new ReflectorArrayConstructor(CreateArrayOf64));
      }

      private static object Create64()
      {
         return new Eam.Issue.HostInStandbyMode();
      }

      private static object CreateArrayOf64(int capacity)
      {
         return new Eam.Issue.HostInStandbyModeArray(capacity);
      }

      private static void Define65(IReflector r)
      {
         r.AddConstructor(typeof(Eam.Issue.HostPoweredOff), new ReflectorConstructor(Create65));
         r.AddArrayConstructor(typeof(Eam.Issue.HostPoweredOffArray), new ReflectorArrayConstructor(CreateArrayOf65));
      }

      private static object Create65()
      {
         return new Eam.Issue.HostPoweredOff();
      }

      private static object CreateArrayOf65(int capacity)
      {
         // This is the last array factory reached from Define. A HostPoweredOffArray is created
         // with the requested capacity and returned as object.
         return new Eam.Issue.HostPoweredOffArray(capacity);
      }
   }
}
