/*
 * Holds a solution's license state in plain properties that callers fill in after construction.
 * Nothing is derived from the service or checked, so each value, including Uid and Connected, is
 * exactly what was last assigned.
 */
using VpxClientCommon;
using VmomiSupport;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
    /// <summary>
    /// Plain settable holder; cost comes only from the assigned VCLicenseCost.
    /// </summary>
    public class SolutionLicenseEntityImpl : SolutionLicenseEntity
    {
        private Service mService;
        private Vmomi.AboutInfo mAboutInfo;
        /// <summary>
        /// Starts null and stays null until a caller assigns it; nothing here builds it from the
        /// service.
        /// </summary>
        private UniqueId mUid;
        private string mName;
        /// <summary>
        /// Not read from the service, so it stays false until a caller sets it.
        /// </summary>
        private bool mConnected;
        private System.Collections.Generic.IList<string> mFeaturesInUse;
        private EvaluationData mEvaluationData;
        private double? mVCLicenseCost;
        /// <summary>
        /// A free-form string kept apart from the CostUnit enum that LicenseCost takes; LicenseCost
        /// never reads it.
        /// </summary>
        private string mCostUnit;

        #region LicenseEntity Members

        public Service Service
        {
            get { return mService; }
            set { mService = value; }
        }

        public Vmomi.AboutInfo AboutInfo
        {
            get { return mAboutInfo; }
            set { mAboutInfo = value; }
        }

        public UniqueId Uid
        {
            get { return mUid; }
            set { mUid = value; }
        }

        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        public bool Connected
        {
            get { return mConnected; }
            set { mConnected = value; }
        }

        public System.Collections.Generic.IList<string> FeaturesInUse
        {
            get { return mFeaturesInUse; }
            set { mFeaturesInUse = value; }
        }

        public EvaluationData EvaluationData
        {
            get { return mEvaluationData; }
            set { mEvaluationData = value; }
        }

        public double? VCLicenseCost
        {
            get
            {
               return mVCLicenseCost;
            }
            set
            {
               mVCLicenseCost = value;
            }
        }

        public string CostUnit
        {
            get { return mCostUnit; }
            set { mCostUnit = value; }
        }

        public double LicenseCost(CostUnit costUnit)
        {
            // The requested unit is ignored; a solution's cost is whatever was set, and 0 when
            // unset.
            if (VCLicenseCost != null)
            {
                // The cast unwraps the nullable and cannot throw here, because null was ruled out
                // just above; an assigned cost of 2.5 returns 2.5.
                return (double)VCLicenseCost;
            }
            return 0;
        }

        #endregion
    }
}
