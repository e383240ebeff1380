/*
 * Holds 47 PrivilegeId values as public static fields, grouped into five nested classes named
 * after the second segment of their dotted ids. Each field is built once, when its nested class is
 * first used, from a string literal. Each literal joins the outer class name, the nested class
 * name and the field name with dots, so callers name a privilege through the same path the server
 * string spells out. There is no state and no required call order; the values are only read.
 */
using VmomiSupport;
namespace VmomiSupport.PrivilegeIds
{
    /// <summary>
    /// Privilege ids for VirtualMachine operations. Each string must match the server's privilege name
    /// exactly for checks against it to succeed.
    /// </summary>
    public class VirtualMachine
    {
        /// <summary>
        /// The 15 ids whose strings begin with "VirtualMachine.Config.". A new member should keep
        /// the field-name-equals-last-segment pattern, so that the C# path and the string cannot
        /// drift apart.
        /// </summary>
        public class Config
        {
            public static PrivilegeId AddExistingDisk = new PrivilegeId("VirtualMachine.Config.AddExistingDisk");
            public static PrivilegeId AddNewDisk = new PrivilegeId("VirtualMachine.Config.AddNewDisk");
            public static PrivilegeId AddRemoveDevice = new PrivilegeId("VirtualMachine.Config.AddRemoveDevice");
            public static PrivilegeId AdvancedConfig = new PrivilegeId("VirtualMachine.Config.AdvancedConfig");
            public static PrivilegeId Annotation = new PrivilegeId("VirtualMachine.Config.Annotation");
            /// <summary>
            /// The capitalisation of CPUCount is carried into the string exactly, giving
            /// "VirtualMachine.Config.CPUCount". Renaming the field to CpuCount without changing
            /// the literal would break the pattern the other fields keep.
            /// </summary>
            public static PrivilegeId CPUCount = new PrivilegeId("VirtualMachine.Config.CPUCount");
            public static PrivilegeId DiskExtend = new PrivilegeId("VirtualMachine.Config.DiskExtend");
            public static PrivilegeId EditDevice = new PrivilegeId("VirtualMachine.Config.EditDevice");
            public static PrivilegeId HostUSBDevice = new PrivilegeId("VirtualMachine.Config.HostUSBDevice");
            public static PrivilegeId Memory = new PrivilegeId("VirtualMachine.Config.Memory");
            public static PrivilegeId RawDevice = new PrivilegeId("VirtualMachine.Config.RawDevice");
            public static PrivilegeId RemoveDisk = new PrivilegeId("VirtualMachine.Config.RemoveDisk");
            public static PrivilegeId Rename = new PrivilegeId("VirtualMachine.Config.Rename");
            public static PrivilegeId Resource = new PrivilegeId("VirtualMachine.Config.Resource");
            public static PrivilegeId Settings = new PrivilegeId("VirtualMachine.Config.Settings");
        }

        /// <summary>
        /// The 16 ids whose strings begin with "VirtualMachine.Interact.". Like every group here,
        /// each id is a separate instance made from its own literal, so the fields do not share
        /// objects.
        /// </summary>
        public class Interact
        {
            public static PrivilegeId ConsoleInteract = new PrivilegeId("VirtualMachine.Interact.ConsoleInteract");
            public static PrivilegeId CreateSecondary = new PrivilegeId("VirtualMachine.Interact.CreateSecondary");
            public static PrivilegeId DeviceConnection = new PrivilegeId("VirtualMachine.Interact.DeviceConnection");
            public static PrivilegeId DisableSecondary = new PrivilegeId("VirtualMachine.Interact.DisableSecondary");
            public static PrivilegeId EnableSecondary = new PrivilegeId("VirtualMachine.Interact.EnableSecondary");
            public static PrivilegeId MakePrimary = new PrivilegeId("VirtualMachine.Interact.MakePrimary");
            public static PrivilegeId PowerOff = new PrivilegeId("VirtualMachine.Interact.PowerOff");
            public static PrivilegeId PowerOn = new PrivilegeId("VirtualMachine.Interact.PowerOn");
            public static PrivilegeId Record = new PrivilegeId("VirtualMachine.Interact.Record");
            public static PrivilegeId Replay = new PrivilegeId("VirtualMachine.Interact.Replay");
            public static PrivilegeId Reset = new PrivilegeId("VirtualMachine.Interact.Reset");
            public static PrivilegeId SetCDMedia = new PrivilegeId("VirtualMachine.Interact.SetCDMedia");
            public static PrivilegeId SetFloppyMedia = new PrivilegeId("VirtualMachine.Interact.SetFloppyMedia");
            public static PrivilegeId Suspend = new PrivilegeId("VirtualMachine.Interact.Suspend");
            /// <summary>
            /// This is the longest id in the group. It still follows the pattern: outer class,
            /// nested class and field name make "VirtualMachine.Interact.TerminateFaultTolerantVM".
            /// </summary>
            public static PrivilegeId TerminateFaultTolerantVM = new PrivilegeId("VirtualMachine.Interact.TerminateFaultTolerantVM");
            public static PrivilegeId TurnOffFaultTolerance = new PrivilegeId("VirtualMachine.Interact.TurnOffFaultTolerance");
        }

        /// <summary>
        /// The 4 ids whose strings begin with "VirtualMachine.Inventory.". This nested class is
        /// named Inventory just as in the privilege string, so the literals cannot be shortened.
        /// </summary>
        public class Inventory
        {
            public static PrivilegeId Create = new PrivilegeId("VirtualMachine.Inventory.Create");
            public static PrivilegeId CreateFromExisting = new PrivilegeId("VirtualMachine.Inventory.CreateFromExisting");
            public static PrivilegeId Delete = new PrivilegeId("VirtualMachine.Inventory.Delete");
            public static PrivilegeId Unregister = new PrivilegeId("VirtualMachine.Inventory.Unregister");
        }

        /// <summary>
        /// The 9 ids whose strings begin with "VirtualMachine.Provisioning.".
        /// </summary>
        public class Provisioning
        {
            public static PrivilegeId Clone = new PrivilegeId("VirtualMachine.Provisioning.Clone");
            public static PrivilegeId CloneTemplate = new PrivilegeId("VirtualMachine.Provisioning.CloneTemplate");
            public static PrivilegeId Customize = new PrivilegeId("VirtualMachine.Provisioning.Customize");
            public static PrivilegeId DeployTemplate = new PrivilegeId("VirtualMachine.Provisioning.DeployTemplate");
            public static PrivilegeId GetVmFiles = new PrivilegeId("VirtualMachine.Provisioning.GetVmFiles");
            public static PrivilegeId MarkAsTemplate = new PrivilegeId("VirtualMachine.Provisioning.MarkAsTemplate");
            /// <summary>
            /// MarkAsVM and MarkAsTemplate differ only in their last segment. Each string is
            /// spelled out in full rather than built from a shared prefix.
            /// </summary>
            public static PrivilegeId MarkAsVM = new PrivilegeId("VirtualMachine.Provisioning.MarkAsVM");
            public static PrivilegeId ModifyCustSpecs = new PrivilegeId("VirtualMachine.Provisioning.ModifyCustSpecs");
            public static PrivilegeId ReadCustSpecs = new PrivilegeId("VirtualMachine.Provisioning.ReadCustSpecs");
        }

        /// <summary>
        /// The 3 ids whose strings begin with "VirtualMachine.State."; all three end in "Snapshot".
        /// </summary>
        public class State
        {
            public static PrivilegeId CreateSnapshot = new PrivilegeId("VirtualMachine.State.CreateSnapshot");
            public static PrivilegeId RemoveSnapshot = new PrivilegeId("VirtualMachine.State.RemoveSnapshot");
            public static PrivilegeId RevertToSnapshot = new PrivilegeId("VirtualMachine.State.RevertToSnapshot");
        }
    }
}
