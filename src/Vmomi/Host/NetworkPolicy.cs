// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Three optional sub-policies defined by the nested types. NicTeamingPolicy in turn holds
   /// NicFailureCriteria and NicOrderPolicy, so the data forms a two-level tree in which every node
   /// and every leaf may be null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkPolicy : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory: hides the base NewInstance and casts the DataObject.New result.
      /// </summary>
      public static new global::Vmomi.Host.NetworkPolicy NewInstance() {
         return (global::Vmomi.Host.NetworkPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkPolicy));
      }
      /// <summary>
      /// All three start null, so setting one field of Security first needs a SecurityPolicy, for
      /// example from SecurityPolicy.NewInstance(); nothing here allocates it on demand.
      /// </summary>
      protected global::Vmomi.Host.NetworkPolicy.SecurityPolicy mSecurity;
      protected global::Vmomi.Host.NetworkPolicy.NicTeamingPolicy mNicTeaming;
      protected global::Vmomi.Host.NetworkPolicy.TrafficShapingPolicy mShapingPolicy;
      [global::QuabeVia.FilteredAsAttribute("security")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NetworkPolicy.SecurityPolicy Security {
         get { return this.mSecurity; }
         set { this.mSecurity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("nicTeaming")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NetworkPolicy.NicTeamingPolicy NicTeaming {
         get { return this.mNicTeaming; }
         set { this.mNicTeaming = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("shapingPolicy")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.NetworkPolicy.TrafficShapingPolicy ShapingPolicy {
         get { return this.mShapingPolicy; }
         set { this.mShapingPolicy = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SecurityPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NetworkPolicy.SecurityPolicy NewInstance() {
            return (global::Vmomi.Host.NetworkPolicy.SecurityPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkPolicy.SecurityPolicy));
         }
         /// <summary>
         /// Every member is bool?, so each has three states: true, false, and null for not given.
         /// Reading .Value on an unset one throws InvalidOperationException, so check HasValue or
         /// use GetValueOrDefault().
         /// </summary>
         protected bool? mAllowPromiscuous;
         protected bool? mMacChanges;
         protected bool? mForgedTransmits;
         [global::QuabeVia.FilteredAsAttribute("allowPromiscuous")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? AllowPromiscuous {
            get { return this.mAllowPromiscuous; }
            set { this.mAllowPromiscuous = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("macChanges")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? MacChanges {
            get { return this.mMacChanges; }
            set { this.mMacChanges = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("forgedTransmits")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? ForgedTransmits {
            get { return this.mForgedTransmits; }
            set { this.mForgedTransmits = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TrafficShapingPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NetworkPolicy.TrafficShapingPolicy NewInstance() {
            return (global::Vmomi.Host.NetworkPolicy.TrafficShapingPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkPolicy.TrafficShapingPolicy));
         }
         /// <summary>
         /// Bandwidth and burst size are long?, not int?, so values above int.MaxValue
         /// (2,147,483,647) fit. For example, 3,000,000,000 is stored here but would overflow an
         /// int.
         /// </summary>
         protected bool? mEnabled;
         protected long? mAverageBandwidth;
         /// <summary>
         /// Nothing here relates PeakBandwidth to AverageBandwidth or BurstSize; each is stored
         /// exactly as assigned.
         /// </summary>
         protected long? mPeakBandwidth;
         protected long? mBurstSize;
         [global::QuabeVia.FilteredAsAttribute("enabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Enabled {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("averageBandwidth")]
         [global::QuabeVia.OptionalAttribute()]
         public long? AverageBandwidth {
            get { return this.mAverageBandwidth; }
            set { this.mAverageBandwidth = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("peakBandwidth")]
         [global::QuabeVia.OptionalAttribute()]
         public long? PeakBandwidth {
            get { return this.mPeakBandwidth; }
            set { this.mPeakBandwidth = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("burstSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? BurstSize {
            get { return this.mBurstSize; }
            set { this.mBurstSize = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NicTeamingPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NetworkPolicy.NicTeamingPolicy NewInstance() {
            return (global::Vmomi.Host.NetworkPolicy.NicTeamingPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkPolicy.NicTeamingPolicy));
         }
         /// <summary>
         /// Policy is an optional string and so starts null, unlike the required strings elsewhere
         /// in these classes, which start as "".
         /// </summary>
         protected string mPolicy;
         protected bool? mNotifySwitches;
         protected bool? mRollingOrder;
         /// <summary>
         /// FailureCriteria and NicOrder start null, so setting CheckBeacon or a NIC list first
         /// needs the parent object, as in NicTeaming.FailureCriteria =
         /// NicFailureCriteria.NewInstance().
         /// </summary>
         protected global::Vmomi.Host.NetworkPolicy.NicFailureCriteria mFailureCriteria;
         protected global::Vmomi.Host.NetworkPolicy.NicOrderPolicy mNicOrder;
         [global::QuabeVia.FilteredAsAttribute("policy")]
         [global::QuabeVia.OptionalAttribute()]
         public string Policy {
            get { return this.mPolicy; }
            set { this.mPolicy = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("notifySwitches")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? NotifySwitches {
            get { return this.mNotifySwitches; }
            set { this.mNotifySwitches = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("rollingOrder")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? RollingOrder {
            get { return this.mRollingOrder; }
            set { this.mRollingOrder = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("failureCriteria")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.NetworkPolicy.NicFailureCriteria FailureCriteria {
            get { return this.mFailureCriteria; }
            set { this.mFailureCriteria = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("nicOrder")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.NetworkPolicy.NicOrderPolicy NicOrder {
            get { return this.mNicOrder; }
            set { this.mNicOrder = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NicFailureCriteria : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NetworkPolicy.NicFailureCriteria NewInstance() {
            return (global::Vmomi.Host.NetworkPolicy.NicFailureCriteria)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkPolicy.NicFailureCriteria));
         }
         /// <summary>
         /// The class's only member. A NicFailureCriteria whose CheckBeacon is null carries no
         /// value beyond its own presence.
         /// </summary>
         protected bool? mCheckBeacon;
         [global::QuabeVia.FilteredAsAttribute("checkBeacon")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? CheckBeacon {
            get { return this.mCheckBeacon; }
            set { this.mCheckBeacon = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NicOrderPolicy : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.NetworkPolicy.NicOrderPolicy NewInstance() {
            return (global::Vmomi.Host.NetworkPolicy.NicOrderPolicy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.NetworkPolicy.NicOrderPolicy));
         }
         /// <summary>
         /// Two independent optional StringArray lists that both start null. Nothing here stops a
         /// name from appearing in both ActiveNic and StandbyNic, or twice in one list.
         /// </summary>
         protected global::QuabeVia.StringArray mActiveNic;
         protected global::QuabeVia.StringArray mStandbyNic;
         [global::QuabeVia.FilteredAsAttribute("activeNic")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray ActiveNic {
            get { return this.mActiveNic; }
            set { this.mActiveNic = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("standbyNic")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray StandbyNic {
            get { return this.mStandbyNic; }
            set { this.mStandbyNic = value; }
         }
      }
   }
}
