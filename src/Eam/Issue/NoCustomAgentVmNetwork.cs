/*
 * Extends NoAgentVmNetwork with two settable lists, network references and their names. Each list
 * is held in a protected field behind a plain property tagged with a FilteredAs name, and
 * NewInstance creates the concrete type.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    public class NoCustomAgentVmNetwork : Eam.Issue.NoAgentVmNetwork {
        
        protected Vmomi.NetworkArray mCustomAgentVmNetwork;
        
        protected QuabeVia.StringArray mCustomAgentVmNetworkName;
        
        public static new Eam.Issue.NoCustomAgentVmNetwork NewInstance() {
            return ((Eam.Issue.NoCustomAgentVmNetwork)(QuabeVia.DataObject.New(typeof(Eam.Issue.NoCustomAgentVmNetwork))));
        }
        
        [QuabeVia.FilteredAsAttribute("customAgentVmNetwork")]
        public Vmomi.NetworkArray CustomAgentVmNetwork {
            get {
                return this.mCustomAgentVmNetwork;
            }
            set {
                // Stored as given with no check, so nothing keeps this list and
                // CustomAgentVmNetworkName the same length.
                this.mCustomAgentVmNetwork = value;
            }
        }
        
        /// <summary>
        /// Neither list is marked Optional, unlike Error on OvfInvalidFormat.
        /// </summary>
        [QuabeVia.FilteredAsAttribute("customAgentVmNetworkName")]
        public QuabeVia.StringArray CustomAgentVmNetworkName {
            get {
                return this.mCustomAgentVmNetworkName;
            }
            set {
                this.mCustomAgentVmNetworkName = value;
            }
        }
    }
}
