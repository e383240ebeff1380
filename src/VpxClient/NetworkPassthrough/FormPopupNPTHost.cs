/*
 * Shows a host's passthrough state, based on its capability data. The constructor stores the
 * capability and appends the general status row. When Util reports problems, it adds one
 * explanation row for each entry in the host problem list, or the no-reason info row if that list
 * is empty.
 */
using System.Collections.Generic;
using Vmomi.Host;

namespace VpxClient.NetworkPassthrough
{
    public class FormPopupNPTHost : FormPopupNPTBase
    {
        private Capability mHostCapability = null;

        private System.ComponentModel.IContainer components = null;

        public FormPopupNPTHost()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The capability must be stored before InitializeHostInformation runs, since every Util
        /// call there reads it.
        /// </summary>
        public FormPopupNPTHost(System.Windows.Forms.Control invokedFromControl, Capability hostCapability)
            : base(invokedFromControl)
        {
            InitializeComponent();
            this.mHostCapability = hostCapability;
            this.InitializeHostInformation();
        }

        private void InitializeHostInformation()
        {
            this.AddHeading(GENERAL_HEADING);
            this.AddProperty(STATUS_PROPERTY, Util.GetNPTDisplayStatus(this.mHostCapability));

            if (Util.HasNPTProblems(this.mHostCapability))
            {
                // Util.Caller.Host tells the helper which popup is asking for the explanations.
                List<Util.ExplanationInfo> explanations = Util.GetHostProblemExplanations(this.mHostCapability, Util.Caller.Host);

                this.AddHeading(CONFIG_ISSUES_HEADING);
                foreach (var problemInfo in explanations)
                {
                    this.AddExplanation(problemInfo.Explanation, Util.GetExplanationImage(problemInfo));
                }
                // The list can be empty even though HasNPTProblems returned true; the info row
                // then stands in for a reason.
                if (explanations.Count == 0)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupNPTHost));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormPopupNPTHost";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
