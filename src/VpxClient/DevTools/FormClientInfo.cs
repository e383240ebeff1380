/*
 * Builds a resizable tool-window form with one tab page holding a RequestView, taking layout and
 * text from the form's resources.
 */
namespace VpxClient.DevTools
{
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FormClientInfo : Form
    {
        private TabControl mTabControl;
        private TabPage staticTabCommandLog;
        private RequestView mRequestView;
        private Container components;

        // Methods
        public FormClientInfo()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Owned components are released only on an explicit dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended on all three containers while resources are applied, then resumes
        /// without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(FormClientInfo));
            this.mTabControl = new TabControl();
            this.staticTabCommandLog = new TabPage();
            this.mRequestView = new RequestView();
            this.mTabControl.SuspendLayout();
            this.staticTabCommandLog.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.mTabControl, "mTabControl");
            this.mTabControl.Controls.Add(this.staticTabCommandLog);
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SelectedIndex = 0;
            this.staticTabCommandLog.Controls.Add(this.mRequestView);
            manager.ApplyResources(this.staticTabCommandLog, "staticTabCommandLog");
            this.staticTabCommandLog.Name = "staticTabCommandLog";
            manager.ApplyResources(this.mRequestView, "mRequestView");
            this.mRequestView.Name = "mRequestView";
            manager.ApplyResources(this, "$this");
            base.Controls.Add(this.mTabControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Name = "FormClientInfo";
            this.mTabControl.ResumeLayout(false);
            this.staticTabCommandLog.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
