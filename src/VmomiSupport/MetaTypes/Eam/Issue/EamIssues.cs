/*
 * Builds typed property paths for the issue hierarchy, with one wrapper and one array container
 * per issue type. The wrappers follow the issue inheritance. AgencyIssue and HostIssue extend
 * Issue, and AgentIssue extends AgencyIssue. The VM and VIB issues extend AgentIssue, most of them
 * through VmIssue or VibIssue, so each subclass inherits its ancestors' path getters. Each class
 * keeps a private static MirroredType, overrides GetMyType and offers a static PropertyPath root
 * with an empty path. The containers pick an element by passing the issue's Key to QK.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    /// <summary>
    /// Agency-level paths; AgentIssue, OrphanedAgency and every agent issue below inherit Agency,
    /// AgencyName, SolutionId and SolutionName.
    /// </summary>
    public class AgencyIssue : Issue {
        /// <summary>
        /// Private, so each subclass below declares its own MirroredType and this one is never
        /// shared.
        /// </summary>
        private static System.Type MirroredType = typeof(global::Eam.Issue.AgencyIssue);
        public AgencyIssue(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// Each class overrides this so a wrapper reports its most-derived mirrored type rather
        /// than an ancestor's.
        /// </summary>
        protected override System.Type GetMyType() {
            return MirroredType;
        }

        /// <summary>
        /// A new root per call: AgencyIssue.PropertyPath.AgencyName yields "" + _Resolver +
        /// "agencyName".
        /// </summary>
        public static AgencyIssue PropertyPath {
            get {
                return new AgencyIssue(MirroredType, "");
            }
        }

        /// <summary>
        /// Eam.Agency resolves to the wrapper in VmomiSupport.MetaTypes.Eam, because lookup from
        /// this namespace finds that enclosing Eam namespace first; global:: is what reaches the
        /// mirrored types.
        /// </summary>
        public Eam.Agency Agency {
            get {
                return new Eam.Agency(this._Provider, this._Path + this._Resolver + "agency");
            }
        }

        public QuabeVia.PropertyPath AgencyName {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "agencyName", typeof(string));
            }
        }

        public QuabeVia.PropertyPath SolutionId {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "solutionId", typeof(string));
            }
        }

        public QuabeVia.PropertyPath SolutionName {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "solutionName", typeof(string));
            }
        }
    }

    /// <summary>
    /// Container for AgencyIssue lists. Every array class in this file has this shape and differs
    /// only in element type.
    /// </summary>
    public class AgencyIssueArray : VmomiSupport.PropertyContainer {
        public AgencyIssueArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// key.Key is read on the mirrored issue, so a null key throws NullReferenceException. The
        /// QK segment is appended without _Resolver, and issues sharing a Key map to one path. The
        /// element is a full AgencyIssue wrapper whose getters extend the indexed path.
        /// </summary>
        public AgencyIssue this[global::Eam.Issue.AgencyIssue key] {
            get {
                return new AgencyIssue(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        /// <summary>
        /// Passes no value type, unlike typed leaves such as AgencyName.
        /// </summary>
        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds agent and host paths to the agency ones; VibIssue, VmIssue, VmNotDeployed and
    /// MissingDvFilterSwitch build on it.
    /// </summary>
    public class AgentIssue : AgencyIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.AgentIssue);
        public AgentIssue(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static AgentIssue PropertyPath {
            get {
                return new AgentIssue(MirroredType, "");
            }
        }

        /// <summary>
        /// Returns the Agent wrapper, so a chain can go on, e.g.
        /// AgentIssue.PropertyPath.Agent.Runtime.VmName.
        /// </summary>
        public Eam.Agent Agent {
            get {
                return new Eam.Agent(this._Provider, this._Path + this._Resolver + "agent");
            }
        }

        public QuabeVia.PropertyPath AgentName {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "agentName", typeof(string));
            }
        }

        /// <summary>
        /// HostIssue declares its own Host with the same segment, since the two branches share only
        /// Issue.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host");
            }
        }

        public QuabeVia.PropertyPath HostName {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostName", typeof(string));
            }
        }
    }

    /// <summary>
    /// Indexes AgentIssue elements like AgencyIssueArray; an element still has every AgencyIssue
    /// getter.
    /// </summary>
    public class AgentIssueArray : VmomiSupport.PropertyContainer {
        public AgentIssueArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public AgentIssue this[global::Eam.Issue.AgentIssue key] {
            get {
                return new AgentIssue(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Host branch extending Issue directly, so it has no agency or agent paths;
    /// OrphanedDvFilterSwitch and UnknownAgentVm extend it.
    /// </summary>
    public class HostIssue : Issue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.HostIssue);
        public HostIssue(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static HostIssue PropertyPath {
            get {
                return new HostIssue(MirroredType, "");
            }
        }

        /// <summary>
        /// The only path this branch adds; its subclasses reach the host through this getter.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.HostSystem Host {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.HostSystem(this._Provider, this._Path + this._Resolver + "host");
            }
        }
    }

    public class HostIssueArray : VmomiSupport.PropertyContainer {
        public HostIssueArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// Same keyed lookup as the other containers; the element is a HostIssue wrapper exposing
        /// Host.
        /// </summary>
        public HostIssue this[global::Eam.Issue.HostIssue key] {
            get {
                return new HostIssue(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds no paths; its Agent, Host and agency paths all come from AgentIssue, and only the
    /// mirrored type differs.
    /// </summary>
    public class MissingDvFilterSwitch : AgentIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.MissingDvFilterSwitch);
        public MissingDvFilterSwitch(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static MissingDvFilterSwitch PropertyPath {
            get {
                return new MissingDvFilterSwitch(MirroredType, "");
            }
        }
    }

    public class MissingDvFilterSwitchArray : VmomiSupport.PropertyContainer {
        public MissingDvFilterSwitchArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// An element fetched here has exactly the AgentIssue paths, under the QK key segment.
        /// </summary>
        public MissingDvFilterSwitch this[global::Eam.Issue.MissingDvFilterSwitch key] {
            get {
                return new MissingDvFilterSwitch(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Reuses AgencyIssue's paths and differs only in MirroredType, GetMyType and its root, so it
    /// has no agent or host paths.
    /// </summary>
    public class OrphanedAgency : AgencyIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.OrphanedAgency);
        public OrphanedAgency(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static OrphanedAgency PropertyPath {
            get {
                return new OrphanedAgency(MirroredType, "");
            }
        }
    }

    public class OrphanedAgencyArray : VmomiSupport.PropertyContainer {
        public OrphanedAgencyArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// Elements carry only the agency paths, since OrphanedAgency skips AgentIssue.
        /// </summary>
        public OrphanedAgency this[global::Eam.Issue.OrphanedAgency key] {
            get {
                return new OrphanedAgency(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Host-branch issue with no paths of its own, so only Host and whatever Issue defines apply.
    /// </summary>
    public class OrphanedDvFilterSwitch : HostIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.OrphanedDvFilterSwitch);
        public OrphanedDvFilterSwitch(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static OrphanedDvFilterSwitch PropertyPath {
            get {
                return new OrphanedDvFilterSwitch(MirroredType, "");
            }
        }
    }

    public class OrphanedDvFilterSwitchArray : VmomiSupport.PropertyContainer {
        public OrphanedDvFilterSwitchArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public OrphanedDvFilterSwitch this[global::Eam.Issue.OrphanedDvFilterSwitch key] {
            get {
                return new OrphanedDvFilterSwitch(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds a Vm reference, but it does not derive from VmIssue, so this getter is separate from
    /// VmIssue.Vm.
    /// </summary>
    public class UnknownAgentVm : HostIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.UnknownAgentVm);
        public UnknownAgentVm(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static UnknownAgentVm PropertyPath {
            get {
                return new UnknownAgentVm(MirroredType, "");
            }
        }

        /// <summary>
        /// Same vm segment as VmIssue.Vm, so paths from either branch end alike.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm");
            }
        }
    }

    public class UnknownAgentVmArray : VmomiSupport.PropertyContainer {
        public UnknownAgentVmArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public UnknownAgentVm this[global::Eam.Issue.UnknownAgentVm key] {
            get {
                return new UnknownAgentVm(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Base for the VIB issues below; it adds only its mirrored type to AgentIssue.
    /// </summary>
    public class VibIssue : AgentIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibIssue);
        public VibIssue(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VibIssue PropertyPath {
            get {
                return new VibIssue(MirroredType, "");
            }
        }
    }

    public class VibIssueArray : VmomiSupport.PropertyContainer {
        public VibIssueArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// The element is a VibIssue wrapper; its subclasses' containers follow.
        /// </summary>
        public VibIssue this[global::Eam.Issue.VibIssue key] {
            get {
                return new VibIssue(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds no paths; every path comes from AgentIssue and AgencyIssue.
    /// </summary>
    public class VibNotInstalled : VibIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibNotInstalled);
        public VibNotInstalled(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VibNotInstalled PropertyPath {
            get {
                return new VibNotInstalled(MirroredType, "");
            }
        }
    }

    public class VibNotInstalledArray : VmomiSupport.PropertyContainer {
        public VibNotInstalledArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// Looks up by Key like the rest, returning a VibNotInstalled wrapper.
        /// </summary>
        public VibNotInstalled this[global::Eam.Issue.VibNotInstalled key] {
            get {
                return new VibNotInstalled(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds no paths; built the same way as VibNotInstalled.
    /// </summary>
    public class VibRequiresHostInMaintenanceMode : VibIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibRequiresHostInMaintenanceMode);
        public VibRequiresHostInMaintenanceMode(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VibRequiresHostInMaintenanceMode PropertyPath {
            get {
                return new VibRequiresHostInMaintenanceMode(MirroredType, "");
            }
        }
    }

    public class VibRequiresHostInMaintenanceModeArray : VmomiSupport.PropertyContainer {
        public VibRequiresHostInMaintenanceModeArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public VibRequiresHostInMaintenanceMode this[global::Eam.Issue.VibRequiresHostInMaintenanceMode key] {
            get {
                return new VibRequiresHostInMaintenanceMode(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds no paths; it reports only its own mirrored type.
    /// </summary>
    public class VibRequiresHostReboot : VibIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibRequiresHostReboot);
        public VibRequiresHostReboot(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VibRequiresHostReboot PropertyPath {
            get {
                return new VibRequiresHostReboot(MirroredType, "");
            }
        }
    }

    public class VibRequiresHostRebootArray : VmomiSupport.PropertyContainer {
        public VibRequiresHostRebootArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public VibRequiresHostReboot this[global::Eam.Issue.VibRequiresHostReboot key] {
            get {
                return new VibRequiresHostReboot(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds a bulletin list to the inherited VIB issue paths.
    /// </summary>
    public class VibRequiresManualInstallation : VibIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibRequiresManualInstallation);
        public VibRequiresManualInstallation(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VibRequiresManualInstallation PropertyPath {
            get {
                return new VibRequiresManualInstallation(MirroredType, "");
            }
        }

        /// <summary>
        /// VibRequiresManualUninstallation declares an identical getter because the two classes are
        /// siblings under VibIssue, not parent and child.
        /// </summary>
        public StringArray Bulletin {
            get {
                return new StringArray(this._Provider, this._Path + this._Resolver + "bulletin");
            }
        }
    }

    public class VibRequiresManualInstallationArray : VmomiSupport.PropertyContainer {
        public VibRequiresManualInstallationArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public VibRequiresManualInstallation this[global::Eam.Issue.VibRequiresManualInstallation key] {
            get {
                return new VibRequiresManualInstallation(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Mirrors VibRequiresManualInstallation, including the Bulletin path, but reports its own
    /// mirrored type.
    /// </summary>
    public class VibRequiresManualUninstallation : VibIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibRequiresManualUninstallation);
        public VibRequiresManualUninstallation(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VibRequiresManualUninstallation PropertyPath {
            get {
                return new VibRequiresManualUninstallation(MirroredType, "");
            }
        }

        public StringArray Bulletin {
            get {
                return new StringArray(this._Provider, this._Path + this._Resolver + "bulletin");
            }
        }
    }

    public class VibRequiresManualUninstallationArray : VmomiSupport.PropertyContainer {
        public VibRequiresManualUninstallationArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// An element here exposes Bulletin plus all AgentIssue and AgencyIssue paths.
        /// </summary>
        public VibRequiresManualUninstallation this[global::Eam.Issue.VibRequiresManualUninstallation key] {
            get {
                return new VibRequiresManualUninstallation(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds a Vm reference that VmMarkedAsTemplate, VmOrphaned and VmPoweredOff inherit;
    /// VmNotDeployed extends AgentIssue and lacks it.
    /// </summary>
    public class VmIssue : AgentIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmIssue);
        public VmIssue(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VmIssue PropertyPath {
            get {
                return new VmIssue(MirroredType, "");
            }
        }

        /// <summary>
        /// From the root, VmIssue.PropertyPath.Vm gives "" + _Resolver + "vm", and a chain can
        /// continue into VirtualMachine getters.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.VirtualMachine Vm {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "vm");
            }
        }
    }

    public class VmIssueArray : VmomiSupport.PropertyContainer {
        public VmIssueArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public VmIssue this[global::Eam.Issue.VmIssue key] {
            get {
                return new VmIssue(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds no paths, so it has Vm, Agent, AgentName, Host, HostName and the agency paths.
    /// </summary>
    public class VmMarkedAsTemplate : VmIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmMarkedAsTemplate);
        public VmMarkedAsTemplate(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VmMarkedAsTemplate PropertyPath {
            get {
                return new VmMarkedAsTemplate(MirroredType, "");
            }
        }
    }

    public class VmMarkedAsTemplateArray : VmomiSupport.PropertyContainer {
        public VmMarkedAsTemplateArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public VmMarkedAsTemplate this[global::Eam.Issue.VmMarkedAsTemplate key] {
            get {
                return new VmMarkedAsTemplate(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Extends AgentIssue rather than VmIssue, so it has no Vm getter.
    /// </summary>
    public class VmNotDeployed : AgentIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmNotDeployed);
        public VmNotDeployed(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VmNotDeployed PropertyPath {
            get {
                return new VmNotDeployed(MirroredType, "");
            }
        }
    }

    public class VmNotDeployedArray : VmomiSupport.PropertyContainer {
        public VmNotDeployedArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// Elements carry AgentIssue and agency paths only.
        /// </summary>
        public VmNotDeployed this[global::Eam.Issue.VmNotDeployed key] {
            get {
                return new VmNotDeployed(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// Adds no paths; its Vm getter is the one from VmIssue.
    /// </summary>
    public class VmOrphaned : VmIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmOrphaned);
        public VmOrphaned(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VmOrphaned PropertyPath {
            get {
                return new VmOrphaned(MirroredType, "");
            }
        }
    }

    public class VmOrphanedArray : VmomiSupport.PropertyContainer {
        public VmOrphanedArray(System.Type pt, string pp) : base(pt, pp) {
        }

        public VmOrphaned this[global::Eam.Issue.VmOrphaned key] {
            get {
                return new VmOrphaned(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }

    /// <summary>
    /// VmPoweredOff.PropertyPath.Vm runs through VmIssue's getter, while GetMyType still reports
    /// global::Eam.Issue.VmPoweredOff.
    /// </summary>
    public class VmPoweredOff : VmIssue {
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmPoweredOff);
        public VmPoweredOff(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static VmPoweredOff PropertyPath {
            get {
                return new VmPoweredOff(MirroredType, "");
            }
        }
    }

    public class VmPoweredOffArray : VmomiSupport.PropertyContainer {
        public VmPoweredOffArray(System.Type pt, string pp) : base(pt, pp) {
        }

        /// <summary>
        /// An element fetched here has the same inherited paths as a VmPoweredOff root, prefixed by
        /// the container path and QK segment.
        /// </summary>
        public VmPoweredOff this[global::Eam.Issue.VmPoweredOff key] {
            get {
                return new VmPoweredOff(this._Provider, this._Path + VmomiSupport.PropertyContainer.QK(key.Key));
            }
        }

        public QuabeVia.PropertyPath Length {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length");
            }
        }
    }
}
