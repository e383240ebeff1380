/*
 * Mirrors Eam.Issue.InsufficientIpAddresses on top of the VmPoweredOff wrapper. It adds a Network
 * property.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class InsufficientIpAddresses : VmPoweredOff {
        public InsufficientIpAddresses(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static InsufficientIpAddresses PropertyPath {
            get {
                return new InsufficientIpAddresses(MirroredType, "");
            }
        }
        
        /// <summary>
        /// Returns a Network wrapper built from _Path, _Resolver and "network", rather than a typed
        /// leaf path.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.Network Network {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.Network(this._Provider, this._Path + this._Resolver + "network");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.InsufficientIpAddresses);
    }
}
