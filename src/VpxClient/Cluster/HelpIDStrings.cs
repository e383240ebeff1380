/*
 * Defines string constants for troubleshooting help topics, grouped by blank lines into main,
 * cluster, host, virtual machine and fault sets. Each constant's value is exactly its own field
 * name. Because these are C# const fields, code in other assemblies that uses them compiles the
 * literal string in and sees a changed value only after it is rebuilt.
 */
namespace VpxClient.Cluster {

    /////////////////////////////////////////////////////////////////////////
    ////
    ////  Extracted from VC_00_ClusteringServiceTroubleshooting_2007_02_14_FINAL.doc
    ////
    ////  Topic Name:  TSMain
    ////  Help Context: IDH_TSMAIN
    ////
    ////  Topic Name: TSCluster
    ////  Help Context: IDH_TSCLUSTER
    ////
    ////  Topic Name: TSHost
    ////  Help Context: IDH_TSHOST
    ////
    ////  Topic Name: TSVM (virtual machine)
    ////  Help Context: IDH_TSVM
    ////
    ////
    ////  Topic Name: TSFault
    ////  Help Context: IDH_TSFAULT
    ////
    ////
    public class HelpIDStrings {
        /// <summary>
        /// The root topic has no underscore suffix; each group below starts with its own bare topic
        /// constant, and that group's sub-topics append an underscore and a qualifier to it.
        /// </summary>
        public const string IDH_TSMAIN = "IDH_TSMAIN";
        public const string IDH_TSCLUSTER = "IDH_TSCLUSTER";
        /// <summary>
        /// A new cluster sub-topic should keep the IDH_TSCLUSTER_ prefix in both the field name and
        /// the value, so that the value still equals the name like every other entry.
        /// </summary>
        public const string IDH_TSCLUSTER_LOADIMBALANCE = "IDH_TSCLUSTER_LOADIMBALANCE";
        public const string IDH_TSCLUSTER_YELLOW = "IDH_TSCLUSTER_YELLOW";
        public const string IDH_TSCLUSTER_RED = "IDH_TSCLUSTER_RED";
        public const string IDH_TSCLUSTER_LOADLOW = "IDH_TSCLUSTER_LOADLOW";
        public const string IDH_TSCLUSTER_POWEROFF = "IDH_TSCLUSTER_POWEROFF";
        public const string IDH_TSCLUSTER_VMOTION = "IDH_TSCLUSTER_VMOTION";

        /// <summary>
        /// Host topics mirror the cluster layout: IDH_TSHOST is the group topic and the lines after
        /// it are its sub-topics.
        /// </summary>
        public const string IDH_TSHOST = "IDH_TSHOST";
        public const string IDH_TSHOST_POWER = "IDH_TSHOST_POWER";
        public const string IDH_TSHOST_LOADHIGH = "IDH_TSHOST_LOADHIGH";
        public const string IDH_TSHOST_POWEROFF = "IDH_TSHOST_POWEROFF";
        public const string IDH_TSHOST_EVACUATE = "IDH_TSHOST_EVACUATE";
        public const string IDH_TSHOST_VMOTION = "IDH_TSHOST_VMOTION";
        public const string IDH_TSHOST_VMOTION_FROM = "IDH_TSHOST_VMOTION_FROM";

        /// <summary>
        /// These virtual machine sub-topics keep the IDH_TSVM_ prefix of the group topic on this
        /// line.
        /// </summary>
        public const string IDH_TSVM = "IDH_TSVM";
        public const string IDH_TSVM_MEMORY = "IDH_TSVM_MEMORY";
        public const string IDH_TSVM_AFFINITY = "IDH_TSVM_AFFINITY";
        public const string IDH_TSVM_FAILPOWER = "IDH_TSVM_FAILPOWER";
        public const string IDH_TSVM_VMOTION = "IDH_TSVM_VMOTION";

        public const string IDH_TSFAULT = "IDH_TSFAULT";
        public const string IDH_TSFAULT_VMPINNED = "IDH_TSFAULT_VMPINNED";
        public const string IDH_TSFAULT_NOHOSTCOMPAT = "IDH_TSFAULT_NOHOSTCOMPAT";
        public const string IDH_TSFAULT_MOVINGHOST = "IDH_TSFAULT_MOVINGHOST";
        public const string IDH_TSFAULT_HOSTINCOMPATIBLE = "IDH_TSFAULT_HOSTINCOMPATIBLE";
        public const string IDH_TSFAULT_ANTIAFFINITY = "IDH_TSFAULT_ANTIAFFINITY";
        public const string IDH_TSFAULT_CAPACITY = "IDH_TSFAULT_CAPACITY";
        public const string IDH_TSFAULT_INCORRECTSTATE = "IDH_TSFAULT_INCORRECTSTATE";
        public const string IDH_TSFAULT_PSPUS = "IDH_TSFAULT_PSPUS";
        public const string IDH_TSFAULT_CPU = "IDH_TSFAULT_CPU";
        public const string IDH_TSFAULT_VMMOTION = "IDH_TSFAULT_VMMOTION";
        public const string IDH_TSFAULT_NOACTIVEHOST = "IDH_TSFAULT_NOACTIVEHOST";
        public const string IDH_TSFAULT_INSUFFICIENTRESOURCES = "IDH_TSFAULT_INSUFFICIENTRESOURCES";
        public const string IDH_TSFAULT_INSUFFICIENTFAILOVER = "IDH_TSFAULT_INSUFFICIENTFAILOVER";

        /// <summary>
        /// This block pairs hard and soft variants with multi-part qualifiers but keeps the
        /// IDH_TSFAULT_ prefix, so it still belongs to the fault group.
        /// </summary>
        public const string IDH_TSFAULT_NOCOMPAT_HARD_AFFINITY_HOST = "IDH_TSFAULT_NOCOMPAT_HARD_AFFINITY_HOST";
        public const string IDH_TSFAULT_NOCOMPAT_SOFT_AFFINITY_HOST = "IDH_TSFAULT_NOCOMPAT_SOFT_AFFINITY_HOST";
        public const string IDH_TSFAULT_SOFT_RULE_VIOLATION_CORR_DISALLOWED = "IDH_TSFAULT_SOFT_RULE_VIOLATION_CORR_DISALLOWED";
        public const string IDH_TSFAULT_SOFT_RULE_VIOLATION_CORR_IMPACT = "IDH_TSFAULT_SOFT_RULE_VIOLATION_CORR_IMPACT";

        //
        // strings for SDRS only
        //
        public const string IDH_TSSDRS_MAIN = "IDH_TSSDRS_MAIN";
    }
}
