// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds property paths and method names for Vmomi.Host.DatastoreSystem and its nested
   /// Capabilities data type. The static constructor resolves thirteen method names through one
   /// MethodNameProvider bound to the mirrored server type, and those names are independent of any
   /// path. Paths start at a static PropertyPath root with an empty string and grow by one segment
   /// per getter: _Resolver plus the server's wire name. So capabilities leads to the Capabilities
   /// mirror and datastore leads to a DatastoreArray. Boolean leaves end the chain as
   /// QuabeVia.PropertyPath objects tagged typeof(bool).
   /// </summary>
   public class DatastoreSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreSystem);
      /// <summary>
      /// Each method-name field starts null and is assigned in the static constructor. A new method
      /// needs both a field here and a matching line there, or its field stays null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName ConfigureDatastorePrincipal = null;
      public static readonly global::QuabeVia.MethodName CreateLocalDatastore = null;
      public static readonly global::QuabeVia.MethodName CreateNasDatastore = null;
      public static readonly global::QuabeVia.MethodName CreateVmfsDatastore = null;
      public static readonly global::QuabeVia.MethodName ExpandVmfsDatastore = null;
      public static readonly global::QuabeVia.MethodName ExtendVmfsDatastore = null;
      public static readonly global::QuabeVia.MethodName QueryAvailableDisksForVmfs = null;
      public static readonly global::QuabeVia.MethodName QueryVmfsDatastoreCreateOptions = null;
      public static readonly global::QuabeVia.MethodName QueryVmfsDatastoreExpandOptions = null;
      public static readonly global::QuabeVia.MethodName QueryVmfsDatastoreExtendOptions = null;
      public static readonly global::QuabeVia.MethodName RemoveDatastore = null;
      public static readonly global::QuabeVia.MethodName ResignatureUnresolvedVmfsVolume = null;
      public static readonly global::QuabeVia.MethodName UpdateLocalSwapDatastore = null;
      public DatastoreSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem(MirroredType, ""); }
      }
      static DatastoreSystem() {
         // One provider serves all thirteen lookups, each keyed by the same name twice.
         // MirroredType is already set, because field initializers run ahead of this body.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         ConfigureDatastorePrincipal = mnp["ConfigureDatastorePrincipal", "ConfigureDatastorePrincipal"];
         CreateLocalDatastore = mnp["CreateLocalDatastore", "CreateLocalDatastore"];
         CreateNasDatastore = mnp["CreateNasDatastore", "CreateNasDatastore"];
         CreateVmfsDatastore = mnp["CreateVmfsDatastore", "CreateVmfsDatastore"];
         ExpandVmfsDatastore = mnp["ExpandVmfsDatastore", "ExpandVmfsDatastore"];
         ExtendVmfsDatastore = mnp["ExtendVmfsDatastore", "ExtendVmfsDatastore"];
         QueryAvailableDisksForVmfs = mnp["QueryAvailableDisksForVmfs", "QueryAvailableDisksForVmfs"];
         QueryVmfsDatastoreCreateOptions = mnp["QueryVmfsDatastoreCreateOptions", "QueryVmfsDatastoreCreateOptions"];
         QueryVmfsDatastoreExpandOptions = mnp["QueryVmfsDatastoreExpandOptions", "QueryVmfsDatastoreExpandOptions"];
         QueryVmfsDatastoreExtendOptions = mnp["QueryVmfsDatastoreExtendOptions", "QueryVmfsDatastoreExtendOptions"];
         RemoveDatastore = mnp["RemoveDatastore", "RemoveDatastore"];
         ResignatureUnresolvedVmfsVolume = mnp["ResignatureUnresolvedVmfsVolume", "ResignatureUnresolvedVmfsVolume"];
         UpdateLocalSwapDatastore = mnp["UpdateLocalSwapDatastore", "UpdateLocalSwapDatastore"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.Capabilities Capabilities_ {
         // The property is named Capabilities_ because a member may not share its name with the
         // nested Capabilities type. The wire segment is still "capabilities".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.Capabilities(this._Provider, this._Path + this._Resolver + "capabilities"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray Datastore {
         // Returns an array mirror rather than a typed leaf, so the chain goes on through
         // DatastoreArray's own members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.DatastoreArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      /// <summary>
      /// A data-object mirror that derives from DynamicData rather than PropertyContainer. Its own
      /// MirroredType hides the outer one, so GetMyType reports the Capabilities server type.
      /// </summary>
      public class Capabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DatastoreSystem.Capabilities);
         public Capabilities(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.Capabilities PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem.Capabilities(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath LocalDatastoreSupported {
            // Through DatastoreSystem.PropertyPath.Capabilities_ this yields "" + R +
            // "capabilities" + R + "localDatastoreSupported", where R is _Resolver, tagged bool.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "localDatastoreSupported", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath VmfsExtentExpansionSupported {
            // A second bool leaf, built the same way under its own wire name.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmfsExtentExpansionSupported", typeof(bool)); }
         }
      }
      /// <summary>
      /// Offers Length only, with no indexer, so no element path can be built from it.
      /// </summary>
      public class CapabilitiesArray : global::VmomiSupport.PropertyContainer {
         public CapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// An array of DatastoreSystem objects, indexed by the server object itself.
   /// </summary>
   public class DatastoreSystemArray : global::VmomiSupport.PropertyContainer {
      public DatastoreSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem this[global::Vmomi.Host.DatastoreSystem key] {
         // Appends QK(key) with no _Resolver before it, so element segments join differently from
         // named members. Length below still uses _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DatastoreSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
