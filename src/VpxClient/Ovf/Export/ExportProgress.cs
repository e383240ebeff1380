/*
 * Collects OVF export progress into one ProgressData object that a progress window can read, and
 * passes throttled percentages to the export's HttpNfcLease. The start, item, failure and
 * completion methods only write Description and State under a lock on ProgressData.
 * UpdateExportProgress also reports to the lease stored by SetLease, so SetLease has to run before
 * the first update.
 */
using System;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.Ovf.Export {
    public class ExportProgress {
        private Vmomi.HttpNfcLease mLease;        
        private int mLastTaskPercent;
        private TimeSpan mUpdateInterval;
        private DateTime mNextTaskUpdate;
        private ProgressData mProgressData;
        
        public ProgressData ProgressData {
            get {
                return mProgressData;
            }
        }
                      
        public ExportProgress() {
            mProgressData = new ProgressData();
            
            // These MinValue values make the first update pass both checks, because any time is
            // later than DateTime.MinValue and any clamped percent exceeds int.MinValue.
            mNextTaskUpdate = DateTime.MinValue;
            mLastTaskPercent = int.MinValue;
            mUpdateInterval = TimeSpan.MinValue;
        }

        public void ExportStarting(string templateName) {
            string progress = Resource.GetString("vpxClient.ExportBackgroundWork.Connecting");
            lock (mProgressData) {
                mProgressData.Description = progress;
            }
        }

        public void ExportFailed(string exceptionMessage, Vmomi.ManagedEntity me) {
            // Strings are looked up and formatted before the lock is taken, so the lock covers
            // only the field writes. A VirtualMachine gets the VM message and any other entity
            // gets the other one.
            string msg = (me is Vmomi.VirtualMachine ?
                Resource.GetString("vpxClient.ExportBackgroundWork.ExportVMFailed") :
                Resource.GetString("vpxClient.ExportBackgroundWork.ExportVSFailed"));
            msg = String.Format(msg, exceptionMessage);
            lock (mProgressData) {
                mProgressData.State = ProgressForm.State.Failed;
                mProgressData.Description = msg;
            }
        }

        public void ExportComplete() {
            string msg = Resource.GetString(
                "vpxClient.ExportBackgroundWork.ExportComplete");
            lock (mProgressData) {
                mProgressData.State = ProgressForm.State.Finished;
                mProgressData.Description = msg;
            }
        }

        public void SetLease(Vmomi.HttpNfcLease lease, Vmomi.HttpNfcLease.Info info){
            mLease = lease;
            // With a one-minute interval, an unchanged percent is sent again once the stored
            // next-update time is a minute old. After a report at t=0 the next time is t=5 s, so a
            // repeat goes out only after t=65 s.
            mUpdateInterval = new TimeSpan(0, 1, 0);
        }

        public void StartExportingItem(string progressDescription) {
            lock (mProgressData) {
                mProgressData.Description = progressDescription;
            }
        }

        public void UpdateExportProgress(long totalPosition,
                long totalCapacity) {
            lock (mProgressData) {
                VpxDebug.Assert(totalCapacity > 0);
                // Multiplying before dividing keeps the fraction, so 512 of 2048 gives 25.0. The
                // form gets this raw value, while the lease gets it truncated and clamped to
                // 0..100, so 100.7 becomes 100.
                float percentFloat =
                    (float) (totalPosition * 100) / (float) totalCapacity;
                mProgressData.Percent = percentFloat;
                DateTime now = DateTime.Now;

                if (mNextTaskUpdate < now) {
                    int percent = Math.Max(0,
                            Math.Min((int) percentFloat, 100));

                    // Don't update the progress unless it's different from last
                    // time. Don't update unless 5 seconds have passed.
                    // if equal then update will only be done if the lease has
                    // ellapsed for more than the amount of time that the export
                    // progress is supposed to be updated.
                    if ( (mLastTaskPercent < percent ||
                            mNextTaskUpdate.Add(mUpdateInterval) < now)) {

                        // Keep the lease alive.
                        mNextTaskUpdate = now.AddSeconds(5.0);

                        // Update the progress
                        mLastTaskPercent = percent;
                        mLease.Progress(percent);
                    }
                }
            };
        }

        public bool Cancelled {
            get {
                return mProgressData.Cancelled;
            }
        }
    }
}
