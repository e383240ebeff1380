/*
 * Binds Eam.Issue.VibInvalidFormat to a wrapper that inherits every path from VibNotInstalled. It
 * overrides only the reported type and the root accessor.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class VibInvalidFormat : VibNotInstalled {
        public VibInvalidFormat(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static VibInvalidFormat PropertyPath {
            get {
                return new VibInvalidFormat(MirroredType, "");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.VibInvalidFormat);
    }
}
