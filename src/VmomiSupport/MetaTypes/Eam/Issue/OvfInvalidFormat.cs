/*
 * Mirrors Eam.Issue.OvfInvalidFormat on top of the VmNotDeployed wrapper. It adds Error, the path
 * to a MethodFault.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class OvfInvalidFormat : VmNotDeployed {
        public OvfInvalidFormat(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static OvfInvalidFormat PropertyPath {
            get {
                return new OvfInvalidFormat(MirroredType, "");
            }
        }
        
        /// <summary>
        /// Wraps the "error" child path as a MethodFault from the Vmomi.Fault namespace, not as a
        /// typed leaf.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.Fault.MethodFault Error {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.Fault.MethodFault(this._Provider, this._Path + this._Resolver + "error");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.OvfInvalidFormat);
    }
}
