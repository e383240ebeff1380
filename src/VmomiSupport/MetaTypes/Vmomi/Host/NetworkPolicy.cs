// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Meta-type for the Vmomi.Host.NetworkPolicy data object. It holds no values, only a provider
   /// and a path string. Each getter builds a fresh child whose path is this path, then _Resolver,
   /// then the property's segment, so chains such as PropertyPath.Security.AllowPromiscuous spell
   /// out a nested property path.
   /// </summary>
   public class NetworkPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// GetMyType returns this field. Each nested class below declares its own field with the same
      /// name, which hides this one inside that class. A copied class must keep its own field, or
      /// it would report NetworkPolicy's type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkPolicy);
      /// <summary>
      /// pt and pp go straight to the DynamicData base. The getters below call this same kind of
      /// constructor with this._Provider and the extended path.
      /// </summary>
      public NetworkPolicy(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overrides the base hook so it reports the mirrored Vmomi.Host.NetworkPolicy type rather
      /// than the meta-type class itself.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root entry point, built anew on every read with MirroredType and an empty path, so the
      /// first getter adds only _Resolver plus its segment.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy(MirroredType, ""); }
      }
      /// <summary>
      /// Traced from the root: _Path is empty, so the child's path is _Resolver + "security".
      /// Reading AllowPromiscuous on that child appends _Resolver + "allowPromiscuous" again.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.SecurityPolicy Security {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.SecurityPolicy(this._Provider, this._Path + this._Resolver + "security"); }
      }
      /// <summary>
      /// Returns the teaming meta-type, whose FailureCriteria and NicOrder getters nest two more
      /// levels under "nicTeaming".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicTeamingPolicy NicTeaming {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicTeamingPolicy(this._Provider, this._Path + this._Resolver + "nicTeaming"); }
      }
      /// <summary>
      /// The C# name is ShapingPolicy and the class is TrafficShapingPolicy, but only the literal
      /// "shapingPolicy" decides the path, so renaming either C# name leaves paths unchanged.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.TrafficShapingPolicy ShapingPolicy {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.TrafficShapingPolicy(this._Provider, this._Path + this._Resolver + "shapingPolicy"); }
      }
      /// <summary>
      /// Nested meta-type for the security part. Its three leaves are plain PropertyPath objects
      /// that carry bool? as their value type.
      /// </summary>
      public class SecurityPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkPolicy.SecurityPolicy);
         public SecurityPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.SecurityPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.SecurityPolicy(MirroredType, ""); }
         }
         /// <summary>
         /// Leaf path. The third argument, typeof(bool?), records the value type, so code reading
         /// this path must allow for null.
         /// </summary>
         public global::QuabeVia.PropertyPath AllowPromiscuous {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "allowPromiscuous", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath MacChanges {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "macChanges", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath ForgedTransmits {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "forgedTransmits", typeof(bool?)); }
         }
      }
      /// <summary>
      /// Array companion. It derives from PropertyContainer rather than DynamicData and has no
      /// GetMyType override and no indexer, so the only path it can extend is "length".
      /// </summary>
      public class SecurityPolicyArray : global::VmomiSupport.PropertyContainer {
         public SecurityPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Uses the two-argument PropertyPath constructor, so, unlike the typed leaves, the
            // length path carries no value type.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Shaping meta-type. Enabled is bool?, while the bandwidth and burst leaves are long?, so
      /// numeric reads come back as nullable 64-bit values.
      /// </summary>
      public class TrafficShapingPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkPolicy.TrafficShapingPolicy);
         public TrafficShapingPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.TrafficShapingPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.TrafficShapingPolicy(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Enabled {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath AverageBandwidth {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "averageBandwidth", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath PeakBandwidth {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "peakBandwidth", typeof(long?)); }
         }
         public global::QuabeVia.PropertyPath BurstSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "burstSize", typeof(long?)); }
         }
      }
      public class TrafficShapingPolicyArray : global::VmomiSupport.PropertyContainer {
         public TrafficShapingPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Teaming meta-type with mixed members: Policy is a string leaf, NotifySwitches and
      /// RollingOrder are bool? leaves, and two getters return further meta-types instead of
      /// leaves.
      /// </summary>
      public class NicTeamingPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkPolicy.NicTeamingPolicy);
         public NicTeamingPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicTeamingPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicTeamingPolicy(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Policy {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "policy", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath NotifySwitches {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "notifySwitches", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath RollingOrder {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rollingOrder", typeof(bool?)); }
         }
         /// <summary>
         /// Returns a meta-type rather than a PropertyPath, so callers can keep chaining. From the
         /// root, the CheckBeacon path is _Resolver "nicTeaming", _Resolver "failureCriteria",
         /// _Resolver "checkBeacon", concatenated in that order.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicFailureCriteria FailureCriteria {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicFailureCriteria(this._Provider, this._Path + this._Resolver + "failureCriteria"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicOrderPolicy NicOrder {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicOrderPolicy(this._Provider, this._Path + this._Resolver + "nicOrder"); }
         }
      }
      public class NicTeamingPolicyArray : global::VmomiSupport.PropertyContainer {
         public NicTeamingPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Failure-criteria meta-type with a single bool? leaf.
      /// </summary>
      public class NicFailureCriteria : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkPolicy.NicFailureCriteria);
         public NicFailureCriteria(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicFailureCriteria PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicFailureCriteria(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath CheckBeacon {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "checkBeacon", typeof(bool?)); }
         }
      }
      public class NicFailureCriteriaArray : global::VmomiSupport.PropertyContainer {
         public NicFailureCriteriaArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Order meta-type whose two leaves carry QuabeVia.StringArray as their value type, so each
      /// path names a whole list of strings, not one element.
      /// </summary>
      public class NicOrderPolicy : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.NetworkPolicy.NicOrderPolicy);
         public NicOrderPolicy(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicOrderPolicy PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NetworkPolicy.NicOrderPolicy(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath ActiveNic {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "activeNic", typeof(global::QuabeVia.StringArray)); }
         }
         public global::QuabeVia.PropertyPath StandbyNic {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "standbyNic", typeof(global::QuabeVia.StringArray)); }
         }
      }
      public class NicOrderPolicyArray : global::VmomiSupport.PropertyContainer {
         public NicOrderPolicyArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Array companion for the outer type. It is declared at namespace level beside NetworkPolicy,
   /// not nested inside it, so it is referenced as Host.NetworkPolicyArray.
   /// </summary>
   public class NetworkPolicyArray : global::VmomiSupport.PropertyContainer {
      public NetworkPolicyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
