/*
 * Shows a popup describing one physical NIC's NPT state. The constructor stores the card and its
 * host, applies the resource layout, then adds rows through the base class's heading, property and
 * explanation helpers, which places rows in call order. The status row always appears, and an
 * issues section follows only when the card reports NPT problems.
 */
using System.Collections.Generic;
using Vmomi.Host;
using Vmomi;

namespace VpxClient.NetworkPassthrough
{
    public class FormPopupNPTPnic : FormPopupNPTBase
    {
        private PhysicalNic mPnic = null;
        private HostSystem mHost = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form without a card or host, so no information rows are added.
        /// </summary>
        public FormPopupNPTPnic()
        {
            InitializeComponent();
        }

        public FormPopupNPTPnic(System.Windows.Forms.Control invokedFromControl, PhysicalNic pNic, HostSystem host)
            : base(invokedFromControl)
        {
            // Both fields are read while the rows are built, so they are assigned first.
            this.mPnic = pNic;
            this.mHost = host;
            InitializeComponent();
            this.InitializePnicInformation();
        }

        private void InitializePnicInformation()
        {
            this.AddHeading(GENERAL_HEADING);
            this.AddProperty(STATUS_PROPERTY, Util.GetNPTDisplayStatus(this.mPnic));

            if (Util.HasNPTProblems(this.mPnic))
            {
                // The explanations need the host as well as the card itself.
                List<Util.ExplanationInfo> problemsExplanations = Util.GetPNicProblemExplanations(this.mPnic, this.mHost);
                this.AddHeading(CONFIG_ISSUES_HEADING);
                // Each row's image is chosen from that explanation's own info.
                foreach (var problemInfo in problemsExplanations)
                {
                    this.AddExplanation(problemInfo.Explanation, Util.GetExplanationImage(problemInfo));
                }
                // An empty explanation list still gets a generic info row, so the issues heading
                // never stands alone.
                if (problemsExplanations.Count == 0)
                {
                    this.AddExplanation(NO_REASON_EXPLANATION, Util.GetImage(Util.Images.Info));
                }
            }
        }

        /// <summary>
        /// Components are released only on explicit disposal, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Applies form properties stored in resources under "$this" while layout is suspended.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupNPTPnic));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormPopupNPTPnic";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
