/*
 * Mirrors Eam.Issue.MissingAgentIpPool on top of the VmPoweredOff wrapper. It adds a Network
 * property.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class MissingAgentIpPool : VmPoweredOff {
        public MissingAgentIpPool(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static MissingAgentIpPool PropertyPath {
            get {
                return new MissingAgentIpPool(MirroredType, "");
            }
        }
        
        /// <summary>
        /// Builds the "network" child path and wraps it as a Network, not as a typed leaf.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.Network Network {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "network");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.MissingAgentIpPool);
    }
}
