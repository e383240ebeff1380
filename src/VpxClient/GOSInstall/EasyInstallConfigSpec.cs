/*
 * Carries what an install needs: the media, the account and key strings passed to the answer-file
 * builder, and the work paths that EasyInstall fills and reads directly.
 */
namespace VpxClient.GOSInstall
{
    public class EasyInstallConfigSpec {

        protected EasyInstallMedia      mInstallMedia;
        protected string                mAdminUserName;
        protected string                mAdminPassword;
        protected string                mRootPassword;
        protected string                mProductKey;
        protected string                mOrganization;
        /// <summary>
        /// Public and not set by this constructor; PreparePaths writes the temp directory, mkisofs
        /// path and tools directory, and Cleanup reads the temp directory.
        /// </summary>
        public EasyInstallWorkPaths     mPaths;

        /// <summary>
        /// Only the media is created here, with Unknown type and an empty location; the string
        /// settings stay null until assigned.
        /// </summary>
        public EasyInstallConfigSpec() {
            mInstallMedia   =  new EasyInstallMedia();
        }

        public string RootPassword {
            get {
                return mRootPassword;
            }
            set {
                mRootPassword = value;
            }
        }

        public string ProductKey {
            get {
                return mProductKey;
            }
            set {
                mProductKey = value;
            }
        }

        public string Organization {
            get {
                return mOrganization;
            }
            set {
                mOrganization = value;
            }
        }

        public string AdminUserName {
            get {
                return mAdminUserName;
            }
            set {
                mAdminUserName = value;
            }
        }

        public string AdminPassword {
            get {
                return mAdminPassword;
            }
            set {
                mAdminPassword = value;
            }
        }

        public EasyInstallMedia InstallMedia {
            get {
                return mInstallMedia;
            }
            set {
                mInstallMedia = value;
            }
        }
    }
}
