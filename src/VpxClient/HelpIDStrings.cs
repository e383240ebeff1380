/*
 * Declares one flat list of public string constants, and each one holds exactly its own identifier
 * as text. Block comments sort the constants into areas such as inventory, clusters, distributed
 * switches, wizards, host settings, scheduled tasks and licensing. Nothing here runs: there are no
 * methods, no mutable state and no order of calls, only compile-time values that other code reads
 * by name. Every value is a C# const, so the compiler copies the literal text into each place that
 * uses it. A changed value therefore reaches another assembly only after that assembly is rebuilt.
 */
using System.Windows.Forms;

namespace VpxClient
{
    /// <summary>
    /// Only const fields are declared, and consts are implicitly static, so callers write
    /// HelpIDStrings.IDH_CFG_CPU without creating an instance. The same constants are also valid in
    /// switch case labels and attribute arguments, where ordinary fields would not compile.
    /// </summary>
    public class HelpIDStrings
    {
        /* EZInstall */
        public const string IDH_EZINSTALL_CREATE_NEW_VM = "IDH_EZINSTALL_CREATE_NEW_VM";
        /// <summary>
        /// The Windows and Linux variants differ only by WIN versus LNX. C# string equality is
        /// ordinal and case-sensitive, so a lower-case text such as
        /// idh_ezinstall_win_personalization_info does not equal this value.
        /// </summary>
        public const string IDH_EZINSTALL_WIN_PERSONALIZATION_INFO = "IDH_EZINSTALL_WIN_PERSONALIZATION_INFO";
        public const string IDH_EZINSTALL_LNX_PERSONALIZATION_INFO = "IDH_EZINSTALL_LNX_PERSONALIZATION_INFO";
        public const string IDH_EZINSTALL_READY_TO_COMPLETE = "IDH_EZINSTALL_READY_TO_COMPLETE";
        public const string IDH_EZINSTALL_INST_CONSOLE = "IDH_EZINSTALL_INST_CONSOLE";
        public const string IDH_EZINSTALL_EZINSTALL = "IDH_EZINSTALL_EZINSTALL";
        public const string IDH_EZINSTALL_INST_MEDIA = "IDH_EZINSTALL_INST_MEDIA";

        /// <summary>
        /// Since each value equals its identifier, nameof(IDH_RECORD_START) yields the same text as
        /// IDH_RECORD_START. That match holds only while the identifier and the literal are edited
        /// together; renaming one without the other splits them silently, and both still compile.
        /// </summary>
        public const string IDH_RECORD_START = "IDH_RECORD_START";
        public const string IDH_OPT_RECORD = "IDH_OPT_RECORD";

        /// <summary>
        /// IDH_HOST_SECURITY_DELEGATE is declared apart from the host security constants further
        /// down, and IDH_DVS_PROP_POLICIES apart from the other IDH_DVS_PROP_ constants. Where a
        /// constant sits has no effect, so a search for a family has to cover the whole class, not
        /// one block.
        /// </summary>
        public const string IDH_HOST_SECURITY_DELEGATE = "IDH_HOST_SECURITY_DELEGATE";
        public const string IDH_DVS_PROP_POLICIES = "IDH_DVS_PROP_POLICIES";

        public const string IDH_OPT_VMI = "IDH_OPT_VMI";

        public const string IDH_CFG_USB = "IDH_CFG_USB";

        public const string IDH_EZINSTALL_CONFIRM_VM_SETTINGS = "IDH_EZINSTALL_CONFIRM_VM_SETTINGS";

        public const string IDH_LOGIN_INFO = "IDH_LOGIN_INFO";
        public const string IDH_RECONNECT = "IDH_RECONNECT";

        public const string IDH_PREF_CLIENT = "IDH_PREF_CLIENT";
        /// <summary>
        /// IDH_SDRS_MAINT and IDH_SDRS_RECS, the second declared in the datastore cluster block,
        /// share the SDRS prefix but are two unrelated values.
        /// </summary>
        public const string IDH_SDRS_MAINT = "IDH_SDRS_MAINT";

        /* inventory panel */
        public const string IDH_INV_SUMMARY = "IDH_INV_SUMMARY";
        public const string IDH_INV_RP_SUMMARY = "IDH_INV_RP_SUMMARY";
        public const string IDH_INV_RP_SUMMARY_CPU = "IDH_INV_RP_SUMMARY_CPU";
        public const string IDH_INV_RP_SUMMARY_MEM = "IDH_INV_RP_SUMMARY_MEM";
        public const string IDH_HA_CLUSTER_STATUS = "IDH_HA_CLUSTER_STATUS";
        public const string IDH_CLUSTER_OP = "IDH_CLUSTER_OP";

        public const string IDH_INV_DATACENTERS = "IDH_INV_DATACENTERS";
        public const string IDH_INV_VM = "IDH_INV_VM";
        public const string IDH_INV_HOSTS = "IDH_INV_HOSTS";
        public const string IDH_INV_MIGRATION = "IDH_INV_MIGRATION";
        public const string IDH_INV_RESOURCE = "IDH_INV_RESOURCE";
        public const string IDH_INV_VM_RESOURCE = "IDH_INV_VM_RESOURCE";
        public const string IDH_INV_VM_RESOURCE_CPU = "IDH_INV_VM_RESOURCE_CPU";
        public const string IDH_INV_VM_RESOURCE_MEM = "IDH_INV_VM_RESOURCE_MEM";
        public const string IDH_INV_TASKS = "IDH_INV_TASKS";
        public const string IDH_INV_ALARMS = "IDH_INV_ALARMS";
        public const string IDH_INV_PERMISSIONS = "IDH_INV_PERMISSIONS";
        public const string IDH_INV_MAPS = "IDH_INV_MAPS";
        // VC Settings
        public const string IDH_PREF_VC_LICENSE = "IDH_PREF_VC_LICENSE";
        public const string IDH_PREF_VC_STATISTICS = "IDH_PREF_VC_STATISTICS";
        public const string IDH_EDITINTERVAL = "IDH_EDITINTERVAL";
        public const string IDH_PREF_VC_RUNTIME = "IDH_PREF_VC_RUNTIME";
        public const string IDH_PREF_VC_AD = "IDH_PREF_VC_AD";
        public const string IDH_PREF_VC_MAIL = "IDH_PREF_VC_MAIL";
        public const string IDH_PREF_VC_SNMP = "IDH_PREF_VC_SNMP";
        public const string IDH_PREF_VC_WEB = "IDH_PREF_VC_WEB";
        public const string IDH_PREF_VC_TIMEOUT = "IDH_PREF_VC_TIMEOUT";
        public const string IDH_PREF_VC_LOGGING = "IDH_PREF_VC_LOGGING";
        public const string IDH_PREF_VC_DATABASE = "IDH_PREF_VC_DATABASE";
        /// <summary>
        /// IDH_DATABASE_RETENTION and IDH_EDITINTERVAL lack the IDH_PREF_VC_ prefix of their
        /// neighbours. Filtering these identifiers by that prefix would therefore leave both out.
        /// </summary>
        public const string IDH_DATABASE_RETENTION = "IDH_DATABASE_RETENTION";
        public const string IDH_PREF_VC_SSL_SETTINGS = "IDH_PREF_VC_SSL_SETTINGS";
        public const string IDH_PREF_VC_ADVANCED_SETTINGS = "IDH_PREF_VC_ADVANCED_SETTINGS";

        // Cert Authority
        public const string IDH_PREF_CA = "IDH_PREF_CA";

        /* New Host Wizards */
        public const string IDH_NEW_HOST = "IDH_NEW_HOST";
        public const string IDH_NEW_CLUSTER = "IDH_NEW_CLUSTER";

        /* Cluster Management */
        public const string IDH_CLUSTER_EDIT = "IDH_CLUSTER_EDIT";
        public const string IDH_CLUSTER_HA = "IDH_CLUSTER_HA";
        public const string IDH_SPEC_FAILOVER_HOSTS = "IDH_SPEC_FAILOVER_HOSTS";
        public const string IDH_CLUSTER_HAVMOPT = "IDH_CLUSTER_HAVMOPT";
        public const string IDH_CLUSTER_HAVMMON = "IDH_CLUSTER_HAVMMON";
        public const string IDH_CLUSTER_HAVMMON_CUSTOM = "IDH_CLUSTER_HAVMMON_CUSTOM";
        public const string IDH_CLUSTER_HADSHEARTBEATING = "IDH_CLUSTER_HADSHEARTBEATING";
        public const string IDH_HA_ADVANCED = "IDH_HA_ADVANCED";

        /// <summary>
        /// IDH_CLUSTER_DRSVMOPT and IDH_CLUSTER_HAVMOPT differ only in DRS versus HA. Both compile,
        /// so a one-word slip in a reference picks the other value with no error.
        /// </summary>
        public const string IDH_CLUSTER_DRS = "IDH_CLUSTER_DRS";
        public const string IDH_CLUSTER_AFFINITY = "IDH_CLUSTER_AFFINITY";
        public const string IDH_DRS_GROUPS = "IDH_DRS_GROUPS";
        public const string IDH_DRS_VM_GROUP = "IDH_DRS_VM_GROUP";
        public const string IDH_DRS_HOST_GROUP = "IDH_DRS_HOST_GROUP";
        public const string IDH_EDIT_DRS_GROUP = "IDH_EDIT_DRS_GROUP";
        public const string IDH_CLUSTER_DRSVMOPT = "IDH_CLUSTER_DRSVMOPT";

        public const string IDH_CLUSTER_POWER = "IDH_CLUSTER_POWER";
        public const string IDH_CLUSTER_POWER_HOST = "IDH_CLUSTER_POWER_HOST";

        public const string IDH_CLUSTER_EVC = "IDH_CLUSTER_EVC";
        public const string IDH_CLUSTER_VMSWAP = "IDH_CLUSTER_VMSWAP";

        /* New Resource Pool Wizard */
        public const string IDH_NEW_RP = "IDH_NEW_RP";

        /* Datastore Cluster Management */
        public const string IDH_POD_NEW = "IDH_POD_NEW";
        public const string IDH_POD_AUTO = "IDH_POD_AUTO";
        public const string IDH_POD_RUN = "IDH_POD_RUN";
        public const string IDH_POD_HOST = "IDH_POD_HOST";
        public const string IDH_POD_DATA = "IDH_POD_DATA";
        public const string IDH_POD_END = "IDH_POD_END";
        public const string IDH_POD_SCHED = "IDH_POD_SCHED";
        public const string IDH_POD_TIME = "IDH_POD_TIME";
        public const string IDH_POD_START_SET = "IDH_POD_START_SET";
        public const string IDH_POD_END_SET = "IDH_POD_END_SET";
        public const string IDH_POD_TASK = "IDH_POD_TASK";
        public const string IDH_POD_AFFIN = "IDH_POD_AFFIN";
        public const string IDH_POD_VM = "IDH_POD_VM";
        public const string IDH_SDRS_RECS = "IDH_SDRS_RECS";
        public const string IDH_POD_ADD_STOR = "IDH_POD_ADD_STOR";

        public const string IDH_FT_ERRORS = "IDH_FT_ERRORS";

        /// <summary>
        /// The distributed switch constants mix the DVS and VDS spellings, as in IDH_ADD_DVS and
        /// IDH_VDS_INCOMPATIBLE. The letters are part of the exact value, so a DVS text never
        /// equals the matching VDS text.
        /// </summary>
        public const string IDH_ADD_DVS = "IDH_ADD_DVS";
        public const string IDH_VDS_INCOMPATIBLE = "IDH_VDS_INCOMPATIBLE";
        public const string IDH_DVS_ADDHOST = "IDH_DVS_ADDHOST";
        public const string IDH_VDS_HOSTPROP = "IDH_VDS_HOSTPROP";

        public const string IDH_DVS_PORTGROUP = "IDH_DVS_PORTGROUP";
        public const string IDH_DVS_PROP_GEN = "IDH_DVS_PROP_GEN";
        public const string IDH_DVUPLINK_NAMES = "IDH_DVUPLINK_NAMES";
        public const string IDH_DVS_PROP_ADV = "IDH_DVS_PROP_ADV";
        public const string IDH_DVS_VMMIGRATE = "IDH_DVS_VMMIGRATE";
        public const string IDH_DVS_PROP_NETWORK = "IDH_DVS_PROP_NETWORK";

        /// <summary>
        /// IDH_DVPORT_PROP_POLICIES and IDH_DVS_PROP_POLICIES end alike but are different values.
        /// </summary>
        public const string IDH_DVPORT_PROP_GEN = "IDH_DVPORT_PROP_GEN";
        public const string IDH_DVPORT_PROP_POLICIES = "IDH_DVPORT_PROP_POLICIES";
        public const string IDH_MANAGE_PORTGROUP = "IDH_MANAGE_PORTGROUP";
        public const string IDH_DVPORT_PROP_ADV = "IDH_DVPORT_PROP_ADV";
        public const string IDH_ADD_PVLAN = "IDH_ADD_PVLAN";

        /// <summary>
        /// Eight mirror constants split into five plain ones (GENERAL, SOURCES, DEST, RTC, DETAILS)
        /// and three EDIT ones (EDITPROP, EDITSOURCES, EDITDEST). IDH_DVMIRROR_RTC and
        /// IDH_DVMIRROR_DETAILS have no EDIT counterpart here.
        /// </summary>
        public const string IDH_DVMIRROR_GENERAL = "IDH_DVMIRROR_GENERAL";
        public const string IDH_DVMIRROR_SOURCES = "IDH_DVMIRROR_SOURCES";
        public const string IDH_DVMIRROR_DEST = "IDH_DVMIRROR_DEST";
        public const string IDH_DVMIRROR_RTC = "IDH_DVMIRROR_RTC";
        public const string IDH_DVMIRROR_DETAILS = "IDH_DVMIRROR_DETAILS";
        public const string IDH_DVMIRROR_EDITPROP = "IDH_DVMIRROR_EDITPROP";
        public const string IDH_DVMIRROR_EDITSOURCES = "IDH_DVMIRROR_EDITSOURCES";
        public const string IDH_DVMIRROR_EDITDEST = "IDH_DVMIRROR_EDITDEST";

        public const string IDH_DVPORT_OVERRIDES = "IDH_DVPORT_OVERRIDES";
        public const string IDH_DVS_NETFLOW = "IDH_DVS_NETFLOW";

        public const string IDH_VDS_UPGRADE = "IDH_VDS_UPGRADE";
        public const string IDH_VDS_MANAGEHOSTS = "IDH_VDS_MANAGEHOSTS";
        public const string IDH_SADVPORT_GEN = "IDH_SADVPORT_GEN";
        public const string IDH_SADVPORT_POLICIES = "IDH_SADVPORT_POLICIES";

        /// <summary>
        /// The four VDSRESOURCE constants share a prefix with nothing else in the class. A prefix
        /// match on IDH_VDSRESOURCE_ therefore yields exactly these four.
        /// </summary>
        public const string IDH_VDSRESOURCE_ENABLE = "IDH_VDSRESOURCE_ENABLE";
        public const string IDH_VDSRESOURCE_ADD = "IDH_VDSRESOURCE_ADD";
        public const string IDH_VDSRESOURCE_PORTGROUP = "IDH_VDSRESOURCE_PORTGROUP";
        public const string IDH_VDSRESOURCE_EDIT = "IDH_VDSRESOURCE_EDIT";

        /* New VM Wizard */
        public const string IDH_NEW_VM_WIZARDBASE = "IDH_NEW_VM_WIZARDBASE";
        public const string IDH_NEW_VM_TYPE = "IDH_NEW_VM_TYPE";
        public const string IDH_NEW_VM_NAME = "IDH_NEW_VM_NAME";
        public const string IDH_NEW_VM_HOST_CLUS = "IDH_NEW_VM_HOST_CLUS";
        public const string IDH_NEW_VM_RP = "IDH_NEW_VM_RP";
        public const string IDH_NEW_VM_DS = "IDH_NEW_VM_DS";
        public const string IDH_NEW_VM_VERSION = "IDH_NEW_VM_VERSION";
        public const string IDH_NEW_VM_GUESTOS = "IDH_NEW_VM_GUESTOS";
        public const string IDH_NEW_VM_CPUS = "IDH_NEW_VM_CPUS";
        public const string IDH_NEW_VM_MEMORY = "IDH_NEW_VM_MEMORY";
        public const string IDH_NEW_VM_NETWORK = "IDH_NEW_VM_NETWORK";
        public const string IDH_NEW_VM_IO = "IDH_NEW_VM_IO";
        public const string IDH_NEW_VM_DISKTYPE = "IDH_NEW_VM_DISKTYPE";
        public const string IDH_NEW_VM_DISKCAPACITYA = "IDH_NEW_VM_DISKCAPACITYA";
        public const string IDH_NEW_VM_DISKCAPACITYB = "IDH_NEW_VM_DISKCAPACITYB";
        public const string IDH_NEW_VM_DISKPATH = "IDH_NEW_VM_DISKPATH";
        public const string IDH_NEW_VM_DISKCOMPAT = "IDH_NEW_VM_DISKCOMPAT";
        public const string IDH_NEW_VM_DISKLUN = "IDH_NEW_VM_DISKLUN";
        public const string IDH_NEW_VM_DISKDSLUN = "IDH_NEW_VM_DISKDSLUN";
        public const string IDH_NEW_VM_DISKADV = "IDH_NEW_VM_DISKADV";
        public const string IDH_NEW_VM_COMPLETE = "IDH_NEW_VM_COMPLETE";
        /// <summary>
        /// IDH_VM_ATTR sits in this block without the IDH_NEW_VM_ prefix that every other constant
        /// here carries.
        /// </summary>
        public const string IDH_VM_ATTR = "IDH_VM_ATTR";

        /* New vService Wizard */
        public const string IDH_VSERVICE_NEW = "IDH_VSERVICE_NEW";
        public const string IDH_VSERVICE_NEW_NAME = "IDH_VSERVICE_NEW_NAME";
        public const string IDH_VSERVICE_NEW_LOCATION = "IDH_VSERVICE_NEW_LOCATION";
        public const string IDH_VSERVICE_NEW_RESOURCE = "IDH_VSERVICE_NEW_RESOURCE";
        public const string IDH_VSERVICE_NEW_COMPLETE = "IDH_VSERVICE_NEW_COMPLETE";

        /* Edit vService Wizard */
        public const string IDH_VSERVICE_IMPORT = "IDH_VSERVICE_IMPORT";
        public const string IDH_VSERVICE_EDIT = "IDH_VSERVICE_EDIT";
        public const string IDH_VSERVICE_EDIT_STARTUP = "IDH_VSERVICE_EDIT_STARTUP";
        public const string IDH_VSERVICE_EDIT_RESOURCE = "IDH_VSERVICE_EDIT_RESOURCE";
        public const string IDH_VSERVICE_EDIT_PROPERTIES = "IDH_VSERVICE_EDIT_PROPERTIES";
        public const string IDH_VSERVICE_EDIT_LICENSE = "IDH_VSERVICE_EDIT_LICENSE";
        public const string IDH_VSERVICE_EDIT_NETWORK = "IDH_VSERVICE_EDIT_NETWORK";
        public const string IDH_VSERVICE_EDIT_METADATA = "IDH_VSERVICE_EDIT_METADATA";
        public const string IDH_VSERVICE_ADVANCED = "IDH_VSERVICE_ADVANCED";
        public const string IDH_VSERVICE_ADVANCED_CUSTOM = "IDH_VSERVICE_ADVANCED_CUSTOM";
        public const string IDH_VSERVICE_ADVANCED_IP = "IDH_VSERVICE_ADVANCED_IP";
        public const string IDH_VSERVICE_EDIT_LINKS = "IDH_VSERVICE_EDIT_LINKS";
        public const string IDH_VSERVICE_ADD_DEPENDENCY = "IDH_VSERVICE_ADD_DEPENDENCY";
        public const string IDH_VSERVICE_EDIT_DEPENDENCY = "IDH_VSERVICE_EDIT_DEPENDENCY";
        /// <summary>
        /// IDH_VSERVICE_NETWORK_IPALLOC is declared with the clone constants, yet by name it
        /// belongs to this IDH_VSERVICE_NETWORK_ family. The family is split across two blocks.
        /// </summary>
        public const string IDH_VSERVICE_NETWORK = "IDH_VSERVICE_NETWORK";
        public const string IDH_VSERVICE_NETWORK_IP = "IDH_VSERVICE_NETWORK_IP";
        public const string IDH_VSERVICE_NETWORK_DHCP = "IDH_VSERVICE_NETWORK_DHCP";
        public const string IDH_VSERVICE_NETWORK_DNS = "IDH_VSERVICE_NETWORK_DNS";
        public const string IDH_VSERVICE_NETWORK_PROXY = "IDH_VSERVICE_NETWORK_PROXY";
        public const string IDH_VSERVICE_NETWORK_ASSOC = "IDH_VSERVICE_NETWORK_ASSOC";

        /* Clone vService Wizard */
        public const string IDH_VSERVICE_CLONE = "IDH_VSERVICE_CLONE";
        public const string IDH_VSERVICE_CLONE_HOST = "IDH_VSERVICE_CLONE_HOST";
        public const string IDH_VSERVICE_CLONE_DATASTORE = "IDH_VSERVICE_CLONE_DATASTORE";
        public const string IDH_VSERVICE_CLONE_DISKFORMAT = "IDH_VSERVICE_CLONE_DISKFORMAT";
        public const string IDH_VSERVICE_CLONE_NETWORK = "IDH_VSERVICE_CLONE_NETWORK";
        public const string IDH_VSERVICE_NETWORK_IPALLOC = "IDH_VSERVICE_NETWORK_IPALLOC";
        public const string IDH_VSERVICE_CLONE_PROPERTIES = "IDH_VSERVICE_CLONE_PROPERTIES";
        public const string IDH_VSERVICE_CLONE_COMPLETE = "IDH_VSERVICE_CLONE_COMPLETE";
        public const string IDH_VSERVICE_ANNOTATION = "IDH_VSERVICE_ANNOTATION";

        /* Import vService Wizard */
        public const string IDH_IMPORTVM_SOURCE = "IDH_IMPORTVM_SOURCE";
        public const string IDH_IMPORTVM_DETAILS = "IDH_IMPORTVM_DETAILS";
        public const string IDH_IMPORTVM_LICENSE = "IDH_IMPORTVM_LICENSE";
        public const string IDH_IMPORTVM_NAME = "IDH_IMPORTVM_NAME";
        public const string IDH_IMPORTVM_DEPLOYMENT = "IDH_IMPORTVM_DEPLOYMENT";
        public const string IDH_IMPORTVM_SELECTHOST = "IDH_IMPORTVM_SELECTHOST";
        public const string IDH_IMPORTVM_SPECIFICHOST = "IDH_IMPORTVM_SPECIFICHOST";
        public const string IDH_IMPORTVM_RP = "IDH_IMPORTVM_RP";
        public const string IDH_IMPORTVM_DS = "IDH_IMPORTVM_DS";
        public const string IDH_IMPORTVM_DISKMODE = "IDH_IMPORTVM_DISKMODE";
        public const string IDH_IMPORTVM_BINDING = "IDH_IMPORTVM_BINDING";
        public const string IDH_IMPORTVM_NETWORKMAPPING = "IDH_IMPORTVM_NETWORKMAPPING";
        public const string IDH_IMPORTVM_IP_ALLOCATION = "IDH_IMPORTVM_IP_ALLOCATION";
        public const string IDH_IMPORTVM_PROPERTIES = "IDH_IMPORTVM_PROPERTIES";
        public const string IDH_IMPORTVM_COMPLETE = "IDH_IMPORTVM_COMPLETE";
        public const string IDH_IMPORTVM_VMTN = "IDH_IMPORTVM_VMTN";

        /* Export vService Wizard */
        public const string IDH_EXPORTVM = "IDH_EXPORTVM";

        /* Administration */
        public const string IDH_ADMIN_SESSIONS = "IDH_ADMIN_SESSIONS";
        public const string IDH_ADMIN_LOGS = "IDH_ADMIN_LOGS";
        public const string IDH_LOGBUNDLE_DNLD = "IDH_LOGBUNDLE_DNLD";
        public const string IDH_DIAGNOSTIC_SAVE = "IDH_DIAGNOSTIC_SAVE";
        public const string IDH_CERTIFICATE_PROB = "IDH_CERTIFICATE_PROB";

        /* Host Storage */
        public const string IDH_HOST_STORAGEADAP = "IDH_HOST_STORAGEADAP";
        public const string IDH_HOST_STORAGEADAP_ADD = "IDH_HOST_STORAGEADAP_ADD";
        public const string IDH_ISCSI_HWGEN = "IDH_ISCSI_HWGEN";
        public const string IDH_ISCSI_HWGENCFG = "IDH_ISCSI_HWGENCFG";
        public const string IDH_ISCSI_SWGEN = "IDH_ISCSI_SWGEN";
        public const string IDH_ISCSI_SWGENCFG = "IDH_ISCSI_SWGENCFG";
        public const string IDH_ISCSI_OFFLDGEN = "IDH_ISCSI_OFFLDGEN";
        public const string IDH_ISCSI_OFFLDGENCFG = "IDH_ISCSI_OFFLDGENCFG";
        public const string IDH_ISCSI_NETWORK = "IDH_ISCSI_NETWORK";
        public const string IDH_ISCSI_NETWORKCFG = "IDH_ISCSI_NETWORKCFG";
        public const string IDH_ISCSI_DYNAMICAE = "IDH_ISCSI_DYNAMICAE";
        public const string IDH_ISCSI_DYNAMIC = "IDH_ISCSI_DYNAMIC";
        public const string IDH_ISCSI_STATIC = "IDH_ISCSI_STATIC";
        public const string IDH_ISCSI_STATICAE = "IDH_ISCSI_STATICAE";
        public const string IDH_ISCSI_CHAP = "IDH_ISCSI_CHAP";
        public const string IDH_ISCSI_CHAPCFG = "IDH_ISCSI_CHAPCFG";
        public const string IDH_ISCSI_ADVANCED = "IDH_ISCSI_ADVANCED";
        public const string IDH_FCOE_ACTIVATE = "IDH_FCOE_ACTIVATE";
        public const string IDH_HOST_STORAGEADAP_RESCAN = "IDH_HOST_STORAGEADAP_RESCAN";

        public const string IDH_HOST_STORAGE = "IDH_HOST_STORAGE";
        public const string IDH_HOST_STORAGE_ADD = "IDH_HOST_STORAGE_ADD";
        /// <summary>
        /// The digit in IDH_VMFS5_INCOMPATIBLE_HOSTS is part of both the identifier and the value,
        /// so a text without it does not match.
        /// </summary>
        public const string IDH_VMFS5_INCOMPATIBLE_HOSTS = "IDH_VMFS5_INCOMPATIBLE_HOSTS";
        public const string IDH_HOST_STORAGE_EDIT = "IDH_HOST_STORAGE_EDIT";
        public const string IDH_ADD_EXTENT = "IDH_ADD_EXTENT";
        public const string IDH_HOST_STORAGE_EDITPATH = "IDH_HOST_STORAGE_EDITPATH";
        public const string IDH_MANAGE_PATHS_POLICY = "IDH_MANAGE_PATHS_POLICY";
        public const string IDH_CONGEST_THRESH_EDIT = "IDH_CONGEST_THRESH_EDIT";
        public const string IDH_DATASTORE_NAME = "IDH_DATASTORE_NAME";
        public const string IDH_UNMOUNT_DATASTORE = "IDH_UNMOUNT_DATASTORE";
        public const string IDH_MOUNT_VMFS_DATASTORE = "IDH_MOUNT_VMFS_DATASTORE";
        public const string IDH_ADD_VENDOR = "IDH_ADD_VENDOR";
        public const string IDH_MOVETO = "IDH_MOVETO";

        /* Host Networking */
        public const string IDH_HOST_NETWORKING = "IDH_HOST_NETWORKING";
        public const string IDH_HOST_NETWORKING_ADD = "IDH_HOST_NETWORKING_ADD";
        public const string IDH_HOST_NETWORKING_PORTS = "IDH_HOST_NETWORKING_PORTS";
        public const string IDH_HOST_NETWORKING_SCWARNING = "IDH_HOST_NETWORKING_SCWARNING";
        public const string IDH_VSWITCH_IP = "IDH_VSWITCH_IP";
        public const string IDH_IPV6_REMOVE_AUTO = "IDH_IPV6_REMOVE_AUTO";
        public const string IDH_HOST_NETWORKING_NA = "IDH_HOST_NETWORKING_NA";
        public const string IDH_HOST_ADDADAPTER = "IDH_HOST_ADDADAPTER";
        public const string IDH_HOST_NETWORKING_SPD = "IDH_HOST_NETWORKING_SPD";
        public const string IDH_HOST_NETWORK_PROP = "IDH_HOST_NETWORK_PROP";
        public const string IDH_VSWITCH_PORTS = "IDH_VSWITCH_PORTS";
        public const string IDH_VSWITCH_SECURITY = "IDH_VSWITCH_SECURITY";
        public const string IDH_VSWITCH_TRAFFIC = "IDH_VSWITCH_TRAFFIC";
        public const string IDH_VSWITCH_FAILOVER = "IDH_VSWITCH_FAILOVER";
        public const string IDH_ENABLE_IPV6 = "IDH_ENABLE_IPV6";
        public const string IDH_PGROUP_VLAN = "IDH_PGROUP_VLAN";
        public const string IDH_HOST_DVS_VNIC = "IDH_HOST_DVS_VNIC";
        public const string IDH_ADD_VNETWORK = "IDH_ADD_VNETWORK";
        public const string IDH_EDIT_VNIC = "IDH_EDIT_VNIC";
        public const string IDH_VNIC_MIGRATE = "IDH_VNIC_MIGRATE";
        public const string IDH_HOST_DVS_PNIC = "IDH_HOST_DVS_PNIC";
        public const string IDH_DVS_PNIC_ADD = "IDH_DVS_PNIC_ADD";

        /* Host Configuration */
        public const string IDH_HOST_PROCESSORS = "IDH_HOST_PROCESSORS";
        public const string IDH_HOST_PROCESSORS_PROP = "IDH_HOST_PROCESSORS_PROP";
        public const string IDH_HOST_BOOTOPT = "IDH_HOST_BOOTOPT";
        public const string IDH_HOST_MEMORY = "IDH_HOST_MEMORY";
        public const string IDH_HOST_MEMORY_PROP = "IDH_HOST_MEMORY_PROP";
        public const string IDH_HOST_NETWORKADAP = "IDH_HOST_NETWORKADAP";
        public const string IDH_HOST_PASSTHROUGH = "IDH_HOST_PASSTHROUGH";
        public const string IDH_POWER_POLICY_EDIT = "IDH_POWER_POLICY_EDIT";
        public const string IDH_TIME = "IDH_TIME";
        public const string IDH_HOST_LICENSE_PROP = "IDH_HOST_LICENSE_PROP";
        public const string IDH_HOST_LICENSE_EDITION = "IDH_HOST_LICENSE_EDITION";
        public const string IDH_HOST_LICENSE_ADDONS = "IDH_HOST_LICENSE_ADDONS";
        public const string IDH_HOST_LICENSE_PROP_VI4 = "IDH_HOST_LICENSE_PROP_VI4";
        public const string IDH_HOST_DNS = "IDH_HOST_DNS";
        public const string IDH_HOST_DNSPROP = "IDH_HOST_DNSPROP";
        public const string IDH_HOST_ROUTING = "IDH_HOST_ROUTING";
        public const string IDH_DIRSERV_CONFIG = "IDH_DIRSERV_CONFIG";
        public const string IDH_HOST_IPMI = "IDH_HOST_IPMI";
        public const string IDH_HOST_VM = "IDH_HOST_VM";
        public const string IDH_HOST_VM_PROP = "IDH_HOST_VM_PROP";
        public const string IDH_HOST_VM_AUTOSTART = "IDH_HOST_VM_AUTOSTART";
        public const string IDH_HOST_VMSWAP = "IDH_HOST_VMSWAP";
        public const string IDH_HOST_SECURITY = "IDH_HOST_SECURITY";
        public const string IDH_HOST_SECURITY_NET = "IDH_HOST_SECURITY_NET";
        public const string IDH_PROP_FIREWALL = "IDH_PROP_FIREWALL";
        public const string IDH_STARTUP_OPT = "IDH_STARTUP_OPT";
        public const string IDH_NTP_OPT = "IDH_NTP_OPT";
        public const string IDH_HOST_LOCKDOWN = "IDH_HOST_LOCKDOWN";
        public const string IDH_HOST_IMAGE_ACCEPT = "IDH_HOST_IMAGE_ACCEPT";
        public const string IDH_HOST_CACHE = "IDH_HOST_CACHE";
        public const string IDH_HOST_SC_EDIT = "IDH_HOST_SC_EDIT";
        public const string IDH_HOST_AGENT_VM = "IDH_HOST_AGENT_VM";
        public const string IDH_HOST_ADV = "IDH_HOST_ADV";
        public const string IDH_HOST_SYSLOG = "IDH_HOST_SYSLOG";
        public const string IDH_HOST_VMOTION = "IDH_HOST_VMOTION";

        /* Host Profiles */
        public const string IDH_PROFILE_CREATE = "IDH_PROFILE_CREATE";
        public const string IDH_PROFILE_CREATE_FROMHOST = "IDH_PROFILE_CREATE_FROMHOST";
        public const string IDH_PROFILE_IMPORT = "IDH_PROFILE_IMPORT";
        public const string IDH_PROFILE_EDIT = "IDH_PROFILE_EDIT";
        public const string IDH_PROFILE_UPDATE_ANSWERFILE = "IDH_PROFILE_UPDATE_ANSWERFILE";
        public const string IDH_PROFILE_ASSOC = "IDH_PROFILE_ASSOC";
        public const string IDH_PROFILE_APPLY = "IDH_PROFILE_APPLY";
        public const string IDH_PROFILE_CHANGEREFHOST = "IDH_PROFILE_CHANGEREFHOST";
        public const string IDH_PROFILE_CONFIG_ENABLE = "IDH_PROFILE_CONFIG_ENABLE";
        /// <summary>
        /// Scheduled task constants are spread over many blocks: IDH_SCHEDTASK_PROFILE here, then
        /// IDH_SCHEDTASK_CLUSTER, IDH_SCHEDTASK_MIGRPRI, IDH_SCHEDTASK_SNAPSHOT and the
        /// single-constant headings. Only the shared IDH_SCHEDTASK_ prefix ties them together.
        /// </summary>
        public const string IDH_SCHEDTASK_PROFILE = "IDH_SCHEDTASK_PROFILE";
        public const string IDH_UPDATE_ANSWER_FILE = "IDH_UPDATE_ANSWER_FILE";

        /* PBSM */
        public const string IDH_PBSM_CAPAB_MANAGE = "IDH_PBSM_CAPAB_MANAGE";
        public const string IDH_PBSM_ASSIGN_USER_CAPAB = "IDH_PBSM_ASSIGN_USER_CAPAB";
        public const string IDH_PBSM_LICENSE = "IDH_PBSM_LICENSE";
        public const string IDH_PBSM_POLICY_NAME = "IDH_PBSM_POLICY_NAME";
        public const string IDH_PBSM_POLICY_SELCAPAB = "IDH_PBSM_POLICY_SELCAPAB";
        public const string IDH_PBSM_POLICY_FINISH = "IDH_PBSM_POLICY_FINISH";
        public const string IDH_PBSM_POLICY_EDIT = "IDH_PBSM_POLICY_EDIT";
        public const string IDH_PBSM_VM_PROPS = "IDH_PBSM_VM_PROPS";

        /* VM Configuration */
        public const string IDH_CFG_VIRTUAL_DISK = "IDH_CFG_VIRTUAL_DISK";
        public const string IDH_ADD_HW_WIZARD = "IDH_ADD_HW_WIZARD";
        public const string IDH_ADDHW_ETHERNET = "IDH_ADDHW_ETHERNET";
        public const string IDH_ADDHW_HARDDISK = "IDH_ADDHW_HARDDISK";
        public const string IDH_ADDHW_SCSIDEV = "IDH_ADDHW_SCSIDEV";
        public const string IDH_ADDHW_DVDCD = "IDH_ADDHW_DVDCD";
        public const string IDH_ADDHW_FLOPPY = "IDH_ADDHW_FLOPPY";
        public const string IDH_ADDHW_SERIAL = "IDH_ADDHW_SERIAL";
        public const string IDH_ADDHW_PARALLEL = "IDH_ADDHW_PARALLEL";
        public const string IDH_ADDHW_USBCONT = "IDH_ADDHW_USBCONT";
        public const string IDH_ADDHW_USBDEV = "IDH_ADDHW_USBDEV";

        public const string IDH_CFG_CPU = "IDH_CFG_CPU";
        public const string IDH_CFG_MEMORY = "IDH_CFG_MEMORY";
        public const string IDH_CFG_VIDEO = "IDH_CFG_VIDEO";
        public const string IDH_CFG_NETWORK = "IDH_CFG_NETWORK";
        public const string IDH_CFG_SCSI = "IDH_CFG_SCSI";
        public const string IDH_CFG_SCSI_DEVICE = "IDH_CFG_SCSI_DEVICE";
        public const string IDH_CFG_CDROM = "IDH_CFG_CDROM";
        public const string IDH_CFG_FLOPPY = "IDH_CFG_FLOPPY";
        public const string IDH_CFG_SERIAL = "IDH_CFG_SERIAL";
        public const string IDH_CFG_PARALLEL = "IDH_CFG_PARALLEL";
        public const string IDH_OPT_GENERAL = "IDH_OPT_GENERAL";
        public const string IDH_OPT_EDITGENERAL = "IDH_OPT_EDITGENERAL";

        /* Appliance Options */
        public const string IDH_OPT_APPLIANCE = "IDH_OPT_APPLIANCE";
        public const string IDH_OPT_APPLIANCE_ENABLE = "IDH_OPT_APPLIANCE_ENABLE";
        public const string IDH_OPT_APPLIANCE_LICENSE = "IDH_OPT_APPLIANCE_LICENSE";
        public const string IDH_OPT_APPLIANCE_NETWORK = "IDH_OPT_APPLIANCE_NETWORK";
        public const string IDH_OPT_APPLIANCE_PROP = "IDH_OPT_APPLIANCE_PROP";
        public const string IDH_OPT_APPLIANCE_OVF = "IDH_OPT_APPLIANCE_OVF";
        public const string IDH_OPT_APPLIANCE_OVF_SETTINGS = "IDH_OPT_APPLIANCE_OVF_SETTINGS";
        public const string IDH_OPT_APPLIANCE_ADVANCED = "IDH_OPT_APPLIANCE_ADVANCED";
        public const string IDH_OPT_APPLIANCE_METADATA = "IDH_OPT_APPLIANCE_METADATA";

        public const string IDH_OPT_POWER = "IDH_OPT_POWER";

        /* Scheduled Task */
        public const string IDH_SCHEDTASK_SELECTVM = "IDH_SCHEDTASK_SELECTVM";
        public const string IDH_SCHEDTASK_POWEROPT = "IDH_SCHEDTASK_POWEROPT";
        public const string IDH_SCHEDTASK_HOST_ON = "IDH_SCHEDTASK_HOST_ON";
        public const string IDH_SCHEDTASK_SCHEDTASK = "IDH_SCHEDTASK_SCHEDTASK";
        public const string IDH_SCHEDTASK_NOTIFICATION = "IDH_SCHEDTASK_NOTIFICATION";
        public const string IDH_SCHEDTASK_COMPLETE = "IDH_SCHEDTASK_COMPLETE";

        public const string IDH_OPT_MANAGE = "IDH_OPT_MANAGE";

        /* Edit VM Settings Sheet */
        public const string IDH_CFG_EDITGENERAL = "IDH_CFG_EDITGENERAL";
        public const string IDH_OPT_ADVANCED = "IDH_OPT_ADVANCED";
        public const string IDH_OPT_CFGPARAM = "IDH_OPT_CFGPARAM";
        public const string IDH_OPT_CPUIDMASK = "IDH_OPT_CPUIDMASK";
        public const string IDH_OPT_HOTADD = "IDH_OPT_HOTADD";
        public const string IDH_OPT_BOOTOPT = "IDH_OPT_BOOTOPT";
        public const string IDH_OPT_NPIV = "IDH_OPT_NPIV";
        public const string IDH_OPT_MMU = "IDH_OPT_MMU";
        public const string IDH_OPT_VMSWAP = "IDH_OPT_VMSWAP";

        /* Resource Pool Properties */
        public const string IDH_RSRC_EDITGENERAL = "IDH_RSRC_EDITGENERAL";
        public const string IDH_RSRC_CPU = "IDH_RSRC_CPU";
        public const string IDH_RSRC_MEMORY = "IDH_RSRC_MEMORY";
        public const string IDH_RSRC_DISK = "IDH_RSRC_DISK";
        public const string IDH_RSRC_NETWORK = "IDH_RSRC_NETWORK";
        public const string IDH_RSRC_ADVANCED_CPU = "IDH_RSRC_ADVANCED_CPU";
        public const string IDH_RSRC_ADVANCED_MEMORY = "IDH_RSRC_ADVANCED_MEMORY";
        public const string IDH_VSERVICE_CONFIG = "IDH_VSERVICE_CONFIG";

        /* Guest OS Customization */
        public const string IDH_GUEST_WIZARDBASE = "IDH_GUEST_WIZARDBASE";
        public const string IDH_GUEST_PROP = "IDH_GUEST_PROP";
        public const string IDH_GUEST_CUST_SYSPREP = "IDH_GUEST_CUST_SYSPREP";
        public const string IDH_GUEST_REGISTRATION = "IDH_GUEST_REGISTRATION";
        public const string IDH_GUEST_NAME = "IDH_GUEST_NAME";
        public const string IDH_GUEST_LICENSE = "IDH_GUEST_LICENSE";
        public const string IDH_GUEST_PASSWORD = "IDH_GUEST_PASSWORD";
        public const string IDH_GUEST_TIME = "IDH_GUEST_TIME";
        public const string IDH_GUEST_LINUX_TIMEZONE = "IDH_GUEST_LINUX_TIMEZONE";
        public const string IDH_GUEST_RUN = "IDH_GUEST_RUN";
        public const string IDH_GUEST_NETWORK = "IDH_GUEST_NETWORK";
        public const string IDH_GUEST_CUSTOMNET = "IDH_GUEST_CUSTOMNET";
        public const string IDH_GUEST_WORKGROUP = "IDH_GUEST_WORKGROUP";
        public const string IDH_GUEST_DNS_DOMAIN = "IDH_GUEST_DNS_DOMAIN";
        public const string IDH_GUEST_OPT = "IDH_GUEST_OPT";
        public const string IDH_GUEST_SAVE_SPEC = "IDH_GUEST_SAVE_SPEC";
        public const string IDH_GUEST_COMPLETE = "IDH_GUEST_COMPLETE";

        public const string IDH_VM_UPGRADE_EVTETO_TOOLS = "IDH_VM_UPGRADE_EVTETO_TOOLS";

        public const string IDH_SCHEDTASK_CLUSTER = "IDH_SCHEDTASK_CLUSTER";

        /* PowerState Scheduled Task */
        public const string IDH_SCHEDTASK_SELECT_ENTITY = "IDH_SCHEDTASK_SELECT_ENTITY";

        /* ReconfigVM Scheduled Task */
        public const string IDH_SCHEDTASK_SELECT_CPU = "IDH_SCHEDTASK_SELECT_CPU";
        public const string IDH_SCHEDTASK_SELECT_MEM = "IDH_SCHEDTASK_SELECT_MEM";

        /* Power Mgmt Scheduled Task */
        public const string IDH_SCHEDTASK_POWERMGMT = "IDH_SCHEDTASK_POWERMGMT";

        /* Schedule Task Wizard */
        public const string IDH_SCHEDTASK_SCHEDULETASK = "IDH_SCHEDTASK_SCHEDULETASK";

        /* HostPowerSummaryWizardPage */
        public const string IDH_SCHEDTASK_POWER_SUMMARY = "IDH_SCHEDTASK_POWER_SUMMARY";

        /* Event Export */
        public const string IDH_EVENTS_EXPORT = "IDH_EVENTS_EXPORT";

        /* Manage Alarm Dialog */
        public const string IDH_ALARMS_GENERAL = "IDH_ALARMS_GENERAL";
        public const string IDH_ALARMS_TRIGGERS = "IDH_ALARMS_TRIGGERS";
        public const string IDH_ALARMS_REPORTING = "IDH_ALARMS_REPORTING";
        public const string IDH_ALARMS_ACTION = "IDH_ALARMS_ACTION";

        /* CloneVappWizard */
        public const string IDH_DEPLOY_NAME = "IDH_DEPLOY_NAME";
        public const string IDH_DEPLOY_HOST_CLUSTER = "IDH_DEPLOY_HOST_CLUSTER";
        public const string IDH_DEPLOY_SPEC_HOST = "IDH_DEPLOY_SPEC_HOST";
        public const string IDH_DEPLOY_RPOOL = "IDH_DEPLOY_RPOOL";
        public const string IDH_DEPLOY_DATASTORE = "IDH_DEPLOY_DATASTORE";
        public const string IDH_DEPLOY_DISK = "IDH_DEPLOY_DISK";
        public const string IDH_DEPLOY_CUSTOM = "IDH_DEPLOY_CUSTOM";
        public const string IDH_DEPLOY_USER = "IDH_DEPLOY_USER";
        public const string IDH_DEPLOY_COMPLETE = "IDH_DEPLOY_COMPLETE";

        // Clone Wizards
        public const string IDH_LEGACY_TEMPLATE = "IDH_LEGACY_TEMPLATE";

        /// <summary>
        /// The VM clone constants and the template clone constants (VMT) run in parallel, as in
        /// IDH_CLONE_NAME and IDH_CLONE_VMT_NAME. The VMT set has no pool or guest customization
        /// constant.
        /// </summary>
        public const string IDH_CLONE_NAME = "IDH_CLONE_NAME";
        public const string IDH_CLONE_VM_HOST = "IDH_CLONE_VM_HOST";
        public const string IDH_CLONE_VM_HOSTSP = "IDH_CLONE_VM_HOSTSP";
        public const string IDH_CLONE_POOL = "IDH_CLONE_POOL";
        public const string IDH_CLONE_DATASTORE = "IDH_CLONE_DATASTORE";
        public const string IDH_CLONE_DISK = "IDH_CLONE_DISK";
        public const string IDH_CLONE_VM_GUESTCSTM = "IDH_CLONE_VM_GUESTCSTM";
        public const string IDH_CLONE_VM_USERSET = "IDH_CLONE_VM_USERSET";
        public const string IDH_CLONE_COMPLETE = "IDH_CLONE_COMPLETE";

        public const string IDH_CLONE_VMT_NAME = "IDH_CLONE_VMT_NAME";
        public const string IDH_CLONE_VMT_HOST = "IDH_CLONE_VMT_HOST";
        public const string IDH_CLONE_VMT_DS = "IDH_CLONE_VMT_DS";
        public const string IDH_CLONE_VMT_DISK = "IDH_CLONE_VMT_DISK";
        public const string IDH_CLONE_VMT_COMPLETE = "IDH_CLONE_VMT_COMPLETE";

        /* MigrateVMWizard */
        public const string IDH_MIGR_WIZARDBASE = "IDH_MIGR_WIZARDBASE";
        public const string IDH_MIGR_TYPE = "IDH_MIGR_TYPE";
        public const string IDH_MIGR_DESTINATION = "IDH_MIGR_DESTINATION";
        public const string IDH_MIGR_HOST = "IDH_MIGR_HOST";
        public const string IDH_MIGR_RP = "IDH_MIGR_RP";
        public const string IDH_MIGR_DS = "IDH_MIGR_DS";
        public const string IDH_MIGR_DISK = "IDH_MIGR_DISK";
        /// <summary>
        /// IDH_SCHEDTASK_MIGRPRI sits inside the migration constants, yet carries the scheduled
        /// task prefix instead of IDH_MIGR_.
        /// </summary>
        public const string IDH_SCHEDTASK_MIGRPRI = "IDH_SCHEDTASK_MIGRPRI";
        public const string IDH_MIGR_COMPLETE = "IDH_MIGR_COMPLETE";

        // DRS Power On VM dialog
        public const string IDH_DRS_POWER_SINGLE = "IDH_DRS_POWER_SINGLE";
        public const string IDH_DRS_POWER_MULTIPLE = "IDH_DRS_POWER_MULTIPLE";

        /* Snapshot */
        public const string IDH_SNAPSHOT_NEW = "IDH_SNAPSHOT_NEW";
        public const string IDH_SNAPSHOT_MANAGE = "IDH_SNAPSHOT_MANAGE";

        /* Snapshot Scheduled Task */
        public const string IDH_SCHEDTASK_SNAPSHOT = "IDH_SCHEDTASK_SNAPSHOT";

        /* Performance */
        public const string IDH_PERF_CHARTOPTIONS = "IDH_PERF_CHARTOPTIONS";
        public const string IDH_PERF_EXPORT = "IDH_PERF_EXPORT";

        /* Roles */
        public const string IDH_ADMIN_ROLES = "IDH_ADMIN_ROLES";
        public const string IDH_ADMIN_ROLES_ADD = "IDH_ADMIN_ROLES_ADD";
        public const string IDH_ADMIN_ROLES_EDIT = "IDH_ADMIN_ROLES_EDIT";
        /// <summary>
        /// IDH_PERMISSIONS_ASSIGN and IDH_INV_PERMISSIONS both contain PERMISSIONS but are
        /// unrelated values.
        /// </summary>
        public const string IDH_PERMISSIONS_ASSIGN = "IDH_PERMISSIONS_ASSIGN";

        public const string IDH_EXT_MANAGER = "IDH_EXT_MANAGER";
        public const string IDH_EXT_REGISTER = "IDH_EXT_REGISTER";

        /* Licenses */
        public const string IDH_ABOUT_LICENSES = "IDH_ABOUT_LICENSES";
        public const string IDH_ADMIN_LICENSES = "IDH_ADMIN_LICENSES";
        public const string IDH_LICENSE_ADD = "IDH_LICENSE_ADD";
        public const string IDH_LICENSE_ASSIGN = "IDH_LICENSE_ASSIGN";
        public const string IDH_CHANGE_VC_LICENSE = "IDH_CHANGE_VC_LICENSE";
        public const string IDH_CHANGE_HOST_LICENSE = "IDH_CHANGE_HOST_LICENSE";
        public const string IDH_LICENSE_REMOVE = "IDH_LICENSE_REMOVE";
        public const string IDH_LICENSE_CONFIRM = "IDH_LICENSE_CONFIRM";
    }
}
