/*
 * Holds a user string, a group flag, a Vmomi authorization role and a propagate flag as one
 * mutable record; each property reads and writes its field directly, without validation, so unset
 * values stay null or false.
 */
namespace VpxClient
{
    public class UserRolePair
    {
        private string mUser;
        private bool mGroup;
        private Vmomi.AuthorizationManager.Role mRole;
        private bool mPropagate;

        public string User
        {
            get { return mUser; }
            set { mUser = value; }
        }
        public bool Group
        {
            get { return mGroup; }
            set { mGroup = value; }
        }
        public Vmomi.AuthorizationManager.Role Role
        {
            get { return mRole; }
            set { mRole = value; }
        }
        public bool Propagate
        {
            get { return mPropagate; }
            set { mPropagate = value; }
        }
    }
}
