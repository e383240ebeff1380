/*
 * Mirrors Eam.Issue.NoCustomAgentVmNetwork on top of the NoAgentVmNetwork wrapper, so it carries
 * that wrapper's paths as well. It adds two collection paths: one to the custom agent VM networks
 * and one to their names. Each collection path is _Path, then _Resolver, then a fixed name.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    using VmomiSupport.MetaTypes.Vmomi;
    
    public class NoCustomAgentVmNetwork : NoAgentVmNetwork {
        public NoCustomAgentVmNetwork(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static NoCustomAgentVmNetwork PropertyPath {
            get {
                return new NoCustomAgentVmNetwork(MirroredType, "");
            }
        }
        
        /// <summary>
        /// The networks are wrapped as NetworkArray, while their names sit under a separate
        /// "customAgentVmNetworkName" path.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.NetworkArray CustomAgentVmNetwork {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.NetworkArray(this._Provider, this._Path + this._Resolver + "customAgentVmNetwork");
            }
        }
        
        /// <summary>
        /// A path to a string array, the meta type VmomiSupport.MetaTypes.StringArray.
        /// </summary>
        public VmomiSupport.MetaTypes.StringArray CustomAgentVmNetworkName {
            get {
                return new VmomiSupport.MetaTypes.StringArray(this._Provider, this._Path + this._Resolver + "customAgentVmNetworkName");
            }
        }
        
        /// <summary>
        /// This private field hides the type field of the NoAgentVmNetwork base, so GetMyType
        /// reports the custom-network issue type.
        /// </summary>
        private static System.Type MirroredType = typeof(global::Eam.Issue.NoCustomAgentVmNetwork);
    }
}
