/*
 * Identifies an entity by an id and a scope string. A null scope is stored as empty, so equality
 * and the hash always compare two strings. The Service constructor uses the service's instance
 * UUID as the scope, and the id-only constructor uses an empty one. The same id under different
 * scopes gives distinct values.
 */
using VpxClientCommon;
using VmomiSupport;
namespace VpxClient.Licensing.InMemoryModel.Impl
{
    public class UniqueIdImpl : UniqueId
    {
        private readonly string mId;
        private readonly string mScope;

        #region PublicInterface

        public string Id { get { return mId; } }
        public string Scope { get { return mScope; } }

        #endregion PublicInterface

        #region Constructors

        /// <summary>
        /// Unique id based on managed object reference and scope.
        /// </summary>
        public UniqueIdImpl(string id, string scope)
        {
            VpxDebug.Assert(id != null, "Entity id cannot be null");
            mId = id;
            // Normalising null to empty keeps GetHashCode from calling a method on a null scope
            // and makes a null scope equal to an empty one.
            if (scope == null)
            {
                mScope = string.Empty;
            }
            else
            {
                mScope = scope;
            }
        }

        /// <summary>
        /// Reads the instance UUID through the service's content and About info, so both must be
        /// present.
        /// </summary>
        public UniqueIdImpl(string id, VmomiSupport.Service service)
            : this(id, service.ServiceInstanceContent.About.InstanceUuid)
        {
        }

        /// <summary>
        /// Unique id based on managed object reference (the scope defaults to be empty)
        /// </summary>
        public UniqueIdImpl(string id) : this(id, string.Empty)
        {
        }
        #endregion Constructors

        #region Operators

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            UniqueIdImpl uidj = obj as UniqueIdImpl;
            if (uidj == null)
            {
                return false;
            }

            return mId == uidj.Id && mScope == uidj.Scope;
        }

        /// <summary>
        /// Compares id and scope as strings. The casts to object keep the null tests from calling
        /// this operator again.
        /// </summary>
        public static bool operator ==(UniqueIdImpl a, UniqueIdImpl b)
        {
            if (System.Object.ReferenceEquals(a, b))
            {
                return true;
            }

            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }

            return a.Id == b.Id && a.Scope == b.Scope;
        }

        public static bool operator !=(UniqueIdImpl a, UniqueIdImpl b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            // XOR of the id and scope hashes; ids equal by Equals have equal id and scope, so
            // their hashes match.
            return mId.GetHashCode() ^ mScope.GetHashCode();
        }

        #endregion Operators
    }
}
