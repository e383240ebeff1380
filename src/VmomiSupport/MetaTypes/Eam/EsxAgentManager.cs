/*
 * Mirrors Eam.EsxAgentManager for path building. It exposes static method-name handles, which the
 * static constructor fills once, and two navigation properties that extend this wrapper's path to
 * its agency and issue collections. The root comes from the static PropertyPath accessor with an
 * empty path, and each child path is _Path, then _Resolver, then a fixed name.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    using QuabeVia;
    using VmomiSupport.MetaTypes.Eam;
    
    public class EsxAgentManager : EamObject {
        /// <summary>
        /// Null only until the static constructor assigns it. The MirroredType initializer runs
        /// before that body, so the provider receives a type that is already set.
        /// </summary>
        public static readonly QuabeVia.MethodName Resolve = null;
        
        public static readonly QuabeVia.MethodName ResolveAll = null;
        
        public static readonly QuabeVia.MethodName QueryIssue = null;
        
        public static readonly QuabeVia.MethodName QueryAgency = null;
        
        public static readonly QuabeVia.MethodName CreateAgency = null;
        
        public static readonly QuabeVia.MethodName ScanForUnknownAgentVm = null;
        
        public static readonly QuabeVia.MethodName GetAgency = null;
        
        public static readonly QuabeVia.MethodName GetIssue = null;

        private static System.Type MirroredType = typeof(global::Eam.EsxAgentManager);
        
        public EsxAgentManager(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static EsxAgentManager PropertyPath {
            get {
                return new EsxAgentManager(MirroredType, "");
            }
        }
        
        static EsxAgentManager() {
            QuabeVia.MethodNameProvider mnp = new QuabeVia.MethodNameProvider(MirroredType);
            Resolve = mnp["Resolve", "resolve"];
            ResolveAll = mnp["ResolveAll", "resolveAll"];
            QueryIssue = mnp["QueryIssue", "queryIssue"];
            QueryAgency = mnp["QueryAgency", "queryAgency"];
            CreateAgency = mnp["CreateAgency", "createAgency"];
            ScanForUnknownAgentVm = mnp["ScanForUnknownAgentVm", "scanForUnknownAgentVm"];
            // GetAgency and GetIssue pass the same spelling twice, unlike the upper-camel and
            // lower-camel pairs above.
            GetAgency = mnp["GetAgency", "GetAgency"];
            GetIssue = mnp["GetIssue", "GetIssue"];
        }
        
        /// <summary>
        /// Returns a collection wrapper. Indexing it with an Eam.Agency key yields an Agency
        /// wrapper whose path starts with this one.
        /// </summary>
        public AgencyArray Agency {
            get {
                return new AgencyArray(this._Provider, this._Path + this._Resolver + "agency");
            }
        }
        
        /// <summary>
        /// The issue collection uses IssueArray from the Issue namespace, named in full here.
        /// </summary>
        public VmomiSupport.MetaTypes.Eam.Issue.IssueArray Issue {
            get {
                return new VmomiSupport.MetaTypes.Eam.Issue.IssueArray(this._Provider, this._Path + this._Resolver + "issue");
            }
        }
    }
}
