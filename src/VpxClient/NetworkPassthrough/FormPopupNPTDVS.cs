/*
 * Shows the passthrough state of a distributed switch from its capability data. The general
 * section gives the status. When Util reports a problem, an issues section follows with one row:
 * the switch's explanation, or the no-reason info text if there is none.
 */
namespace VpxClient.NetworkPassthrough
{
    public class FormPopupNPTDVS : FormPopupNPTBase
    {
        private Vmomi.DistributedVirtualSwitch.Capability mDvsCapability = null;

        private System.ComponentModel.IContainer components = null;

        public FormPopupNPTDVS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The capability is stored before the rows are built because InitializeDVSInformation
        /// reads it.
        /// </summary>
        public FormPopupNPTDVS(System.Windows.Forms.Control invokedFromControl, Vmomi.DistributedVirtualSwitch.Capability dvsCapability)
            : base(invokedFromControl)
        {
            InitializeComponent();
            this.mDvsCapability = dvsCapability;
            this.InitializeDVSInformation();
        }

        private void InitializeDVSInformation()
        {
            this.AddHeading(GENERAL_HEADING);
            this.AddProperty(STATUS_PROPERTY, Util.GetNPTDisplayStatus(this.mDvsCapability));

            if (Util.HasNPTProblems(this.mDvsCapability))
            {
                // The switch has at most one explanation, unlike the port and vNIC popups, which
                // gather lists.
                var extendedExplanation = Util.GetDVSProblemExplanation(this.mDvsCapability);

                this.AddHeading(CONFIG_ISSUES_HEADING);
                if (extendedExplanation != null)
                {
                    this.AddExplanation(extendedExplanation.Explanation, Util.GetExplanationImage(extendedExplanation));
                }
                else
                {
                    // Keeps the issues heading from standing empty when a problem is reported
                    // without a reason.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupNPTDVS));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormPopupNPTDVS";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
