namespace VmomiSupport.MetaTypes.Eam.Fault {
    using System;
    
    
    /// <summary>
    /// Runtime fault raised on failed login; adds no properties.
    /// </summary>
    public class InvalidLogin : EamRuntimeFault {
        
        private static System.Type MirroredType = typeof(global::Eam.Fault.InvalidLogin);
        
        public InvalidLogin(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        /// <summary>
        /// Returns the mirrored type so paths are resolved against InvalidLogin.
        /// </summary>
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        /// <summary>
        /// Root path with an empty prefix.
        /// </summary>
        public static InvalidLogin PropertyPath {
            get {
                return new InvalidLogin(MirroredType, string.Empty);
            }
        }
    }
}
