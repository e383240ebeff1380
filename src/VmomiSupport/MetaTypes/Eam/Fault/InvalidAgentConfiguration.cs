/*
 * Path wrappers for this fault: from the static root, InvalidAgentConfiguration_ descends into
 * agent config paths and InvalidField is a string leaf.
 */
namespace VmomiSupport.MetaTypes.Eam.Fault {
    public class InvalidAgentConfiguration : EamFault {
        private static System.Type MirroredType = typeof(global::Eam.Fault.InvalidAgentConfiguration);
        public InvalidAgentConfiguration(System.Type pt, string pp) : base(pt, pp) {
        }

        protected override System.Type GetMyType() {
            return MirroredType;
        }

        public static InvalidAgentConfiguration PropertyPath {
            get {
                return new InvalidAgentConfiguration(MirroredType, "");
            }
        }

        /// <summary>
        /// Eam.Agent resolves to the wrapper namespace, not global::Eam; the underscore avoids the
        /// enclosing class's name.
        /// </summary>
        public Eam.Agent.ConfigInfo InvalidAgentConfiguration_ {
            get {
                return new Eam.Agent.ConfigInfo(this._Provider, this._Path + this._Resolver + "invalidAgentConfiguration");
            }
        }

        public QuabeVia.PropertyPath InvalidField {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "invalidField", typeof(string));
            }
        }
    }
}
