/*
 * Shows the passthrough state of one virtual machine network adapter. The status and the problem
 * check use only the device, its option and its runtime states. The host capability and the switch
 * feed only the other-problems list. Issue rows follow in a fixed order: the VM problems, then the
 * other problems, then any extended explanation, and finally a no-reason info row if all of these
 * are empty.
 */
using System.Collections.Generic;
using Vmomi.Vm;
using Vmomi.Vm.Device;

using Vmomi.Host;
using Capability = Vmomi.Host.Capability;

namespace VpxClient.NetworkPassthrough
{
    public class FormPopupNPTVMVnic : FormPopupNPTBase
    {
        private VirtualEthernetCard mDevice = null;
        private VirtualEthernetCardOption mDeviceOption = null;
        private DeviceRuntimeInfoArray mDeviceStates = null;
        private Capability mHostCapability = null;
        /// <summary>
        /// Kept only for the other-problems lookup; it may be null if the caller passes none.
        /// </summary>
        private Vmomi.DistributedVirtualSwitch mDVS = null;

        private System.ComponentModel.IContainer components = null;

        public FormPopupNPTVMVnic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All five inputs are stored before InitializeVnicInformation, since the Util calls there
        /// read them.
        /// </summary>
        public FormPopupNPTVMVnic(System.Windows.Forms.Control invokedFromControl, VirtualEthernetCard device, VirtualEthernetCardOption deviceOption, DeviceRuntimeInfoArray deviceStates, Capability hostCapability, Vmomi.DistributedVirtualSwitch dvs)
            : base(invokedFromControl)
        {
            InitializeComponent();
            this.mDevice = device;
            this.mDeviceOption = deviceOption;
            this.mDeviceStates = deviceStates;
            this.mHostCapability = hostCapability;
            this.mDVS = dvs;
            this.InitializeVnicInformation();
        }

        private void InitializeVnicInformation()
        {
            this.AddHeading(GENERAL_HEADING);
            this.AddProperty(STATUS_PROPERTY, Util.GetNPTDisplayStatus(this.mDevice, this.mDeviceOption, this.mDeviceStates));

            if (Util.HasNPTProblems(this.mDevice, this.mDeviceOption, this.mDeviceStates))
            {
                // Util.Caller.VMVnic identifies this popup as the caller, as the other popups do
                // with their own Caller value.
                List<Util.ExplanationInfo> vmProblems = Util.GetVNicVMProblemsExplanations(this.mDevice, this.mDeviceStates, Util.Caller.VMVnic);
                // The only call that uses the host capability and the switch, so problems outside
                // the VM itself come from here.
                List<Util.ExplanationInfo> otherProblems = Util.GetVNicOtherProblemsExplanations(this.mDevice, this.mDeviceStates, this.mHostCapability, this.mDVS);
                Util.ExplanationInfo extendedExplanation = Util.GetVNicExtendedProblemExplanation(this.mDevice, this.mDeviceStates);

                this.AddHeading(CONFIG_ISSUES_HEADING);

                foreach (var problemInfo in vmProblems)
                {
                    this.AddExplanation(problemInfo.Explanation, Util.GetExplanationImage(problemInfo));
                }

                foreach (var problemInfo in otherProblems)
                {
                    this.AddExplanation(problemInfo.Explanation, Util.GetExplanationImage(problemInfo));
                }

                if (extendedExplanation != null)
                {
                    this.AddExplanation(extendedExplanation.Explanation, Util.GetExplanationImage(extendedExplanation));
                }
                // If all three sources are empty, for example two empty lists and a null extended
                // explanation, one info row with the no-reason text is added so the issues heading
                // does not stand alone.
                if (vmProblems.Count == 0 && otherProblems.Count == 0 && extendedExplanation == null)
                {
                    this.AddExplanation(NO_REASON_EXPLANATION, Util.GetImage(Util.Images.Info));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupNPTVMVnic));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormPopupNPTVMVnic";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
