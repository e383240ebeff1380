/*
 * Mirrors Eam.Issue.CannotAccessAgentVib on top of the VibNotInstalled wrapper. It adds
 * DownloadUrl as a leaf path typed string.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class CannotAccessAgentVib : VibNotInstalled {
        public CannotAccessAgentVib(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static CannotAccessAgentVib PropertyPath {
            get {
                return new CannotAccessAgentVib(MirroredType, "");
            }
        }
        
        public QuabeVia.PropertyPath DownloadUrl {
            get {
                return new QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "downloadUrl", typeof(string));
            }
        }
        
        /// <summary>
        /// Private to this class, so GetMyType reports Eam.Issue.CannotAccessAgentVib rather than
        /// the base wrapper's type.
        /// </summary>
        private static System.Type MirroredType = typeof(global::Eam.Issue.CannotAccessAgentVib);
    }
}
