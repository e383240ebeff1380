/*
 * Counts down a fixed number of steps and runs the callback on the call that brings the count to
 * exactly zero, or right away in the constructor when the count starts at zero.
 */
using System;
using VpxClient.Common.Localization;

namespace VpxClient.Licensing {
    public class TaskCompletionWatcher {
        private int mRemainingSteps;
        private System.Windows.Forms.MethodInvoker mOnLoadingComplete;

        public TaskCompletionWatcher(
            int remainingSteps, System.Windows.Forms.MethodInvoker onLoadingComplete) {
            if (onLoadingComplete == null) {
                throw new ArgumentException(
                    "Invalid parameter!", "onLoadingComplete");
            }
            mRemainingSteps = remainingSteps;
            mOnLoadingComplete = onLoadingComplete;
            if (mRemainingSteps == 0) {
                mOnLoadingComplete.Invoke();
            }
        }

        public void StepComleted() {
            // The decrement and the zero check share one lock, so concurrent callers each see a
            // distinct count.
            lock (this) {
                mRemainingSteps--;
                if (mRemainingSteps == 0) {
                    mOnLoadingComplete.Invoke();
                }
            }
        }
    }
}
