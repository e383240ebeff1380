/*
 * Binds Eam.Issue.VmPoweredOn to a wrapper derived from VmIssue that adds no properties of its
 * own.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class VmPoweredOn : VmIssue {
        public VmPoweredOn(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static VmPoweredOn PropertyPath {
            get {
                return new VmPoweredOn(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmPoweredOn);
    }
}
