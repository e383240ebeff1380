using System;
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules {
    /// <summary>
    /// Helper class to have the InitDialog event fired once.
    /// Does work arround that Dialog forms might send more than.
    /// Do not use it with non dialog forms. WM_POST works differently there.
    /// </summary>
    internal class InitDialog {
        /// <summary>
        /// Cleared after the single call so the handler and form are no longer referenced by this
        /// helper.
        /// </summary>
        private EventHandler mOnInitDialog;
        private Form mForm;
        private bool mFirstTimeActivated = true;

        /// <param name="form">Reference to the form that's initialization should be listened to.</param>
        /// <param name="onInitDialog">The event to be called once.</param>
        public InitDialog(Form form, EventHandler onInitDialog) {
            this.mForm = form;
            mOnInitDialog = onInitDialog;
            form.Activated += new EventHandler(this.form_Activated);
        }

        /// <param name="form">Reference to the form that's initialization should be listened to.</param>
        /// <param name="onInitDialog">The event to be called once.</param>
        public static void Hookup(Form form, EventHandler onInitDialog) {
            // No reference is kept; the Activated subscription holds the instance until it
            // unsubscribes itself.
            new InitDialog(form, onInitDialog);
        }
        private void form_Activated(object sender, EventArgs e) {
            if (mFirstTimeActivated) {
                // Cleared before the handler runs, so an activation raised from inside the handler
                // does not call it again.
                mFirstTimeActivated = false;
                if (mOnInitDialog != null) {
                    mOnInitDialog(this, EventArgs.Empty);
                    // A new delegate with the same target and method compares equal, so this
                    // removes the one added in the constructor.
                    mForm.Activated -= new EventHandler(this.form_Activated);
                    mOnInitDialog = null;
                }
            }
        }
    }
}
