/*
 * Shows the passthrough state of one distributed virtual port. The constructor stores the port and
 * then appends a general section with its status. If Util reports problems, a configuration-issues
 * section follows, listing the network problems, then the other problems, then any extended
 * explanation.
 */
using System.Collections.Generic;
using Vmomi.Dvs;

namespace VpxClient.NetworkPassthrough
{
    public class FormPopupNPTDVPort : FormPopupNPTBase
    {
        private DistributedVirtualPort mDVPort = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Adds no rows; only the port constructor fills the popup.
        /// </summary>
        public FormPopupNPTDVPort()
        {
            InitializeComponent();
        }

        public FormPopupNPTDVPort(System.Drawing.Point desiredDesktopLocation, DistributedVirtualPort dvPort)
            : base(desiredDesktopLocation)
        {
            InitializeComponent();
            // Must be set before InitializeDvPortInformation, which reads it.
            this.mDVPort = dvPort;
            this.InitializeDvPortInformation();
        }

        /// <summary>
        /// Rows appear in call order: the heading and status first, and the issue rows only when
        /// HasNPTProblems is true for the port.
        /// </summary>
        private void InitializeDvPortInformation()
        {
            this.AddHeading(GENERAL_HEADING);
            this.AddProperty(STATUS_PROPERTY, Util.GetNPTDisplayStatus(this.mDVPort));

            if (Util.HasNPTProblems(this.mDVPort))
            {
                List<Util.ExplanationInfo> networkProblems = Util.GetDVPortNetworkProblemsExplanations(this.mDVPort, Util.Caller.DVPort);
                List<Util.ExplanationInfo> otherProblems = Util.GetDVPortOtherProblemsExplanations(this.mDVPort);
                Util.ExplanationInfo extendedExplanation = Util.GetDVPortExtendedProblemExplanation(this.mDVPort);

                this.AddHeading(CONFIG_ISSUES_HEADING);
                foreach (var problemInfo in networkProblems)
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
                // When a problem is reported but none of the three sources explains it, a single
                // info row with the no-reason text appears, so the issues heading never stands
                // empty.
                if (networkProblems.Count == 0 && otherProblems.Count == 0 && extendedExplanation == null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupNPTDVPort));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "FormPopupNPTDVPort";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
