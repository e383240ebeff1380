/*
 * EamFault meta-type for Eam.Fault.InvalidAgencyScope. It adds one path, the unknown compute
 * resources, returned as a ComputeResourceArray container.
 */
namespace VmomiSupport.MetaTypes.Eam.Fault {
    using System;
    
    
    public class InvalidAgencyScope : EamFault {
        
        private static System.Type MirroredType = typeof(global::Eam.Fault.InvalidAgencyScope);
        
        public InvalidAgencyScope(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static InvalidAgencyScope PropertyPath {
            get {
                return new InvalidAgencyScope(MirroredType, string.Empty);
            }
        }
        
        public VmomiSupport.MetaTypes.Vmomi.ComputeResourceArray UnknownComputeResource {
            get {
                // Builds _Path + _Resolver + unknownComputeResource and wraps it in a new
                // container on each call.
                return new VmomiSupport.MetaTypes.Vmomi.ComputeResourceArray(this._Provider, (this._Path + this._Resolver) 
                                + "unknownComputeResource");
            }
        }
    }
}
