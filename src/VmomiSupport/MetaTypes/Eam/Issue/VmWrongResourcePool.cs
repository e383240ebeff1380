/*
 * Mirrors Eam.Issue.VmWrongResourcePool on top of the VmIssue wrapper. It adds two ResourcePool
 * paths, the current pool and the required pool.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class VmWrongResourcePool : VmIssue {
        public VmWrongResourcePool(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static VmWrongResourcePool PropertyPath {
            get {
                return new VmWrongResourcePool(MirroredType, "");
            }
        }
        
        /// <summary>
        /// Both pool properties return ResourcePool wrappers from the Vmomi namespace. The only
        /// difference is the appended name, "currentResourcePool" here and "requiredResourcePool"
        /// below.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.ResourcePool CurrentResourcePool {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "currentResourcePool");
            }
        }
        
        public VmomiSupport.MetaTypes.Vmomi.ResourcePool RequiredResourcePool {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.ResourcePool(this._Provider, this._Path + this._Resolver + "requiredResourcePool");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmWrongResourcePool);
    }
}
