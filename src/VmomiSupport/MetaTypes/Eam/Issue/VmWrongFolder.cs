/*
 * Mirrors Eam.Issue.VmWrongFolder on top of the VmIssue wrapper. It adds two Folder paths, the
 * current folder and the required folder.
 */
namespace VmomiSupport.MetaTypes.Eam.Issue {
    using System;
    using QuabeVia;
    
    public class VmWrongFolder : VmIssue {
        public VmWrongFolder(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static VmWrongFolder PropertyPath {
            get {
                return new VmWrongFolder(MirroredType, "");
            }
        }
        
        /// <summary>
        /// Both folder properties return Folder wrappers. They differ only in the fixed name
        /// appended after _Resolver, "currentFolder" here and "requiredFolder" below.
        /// </summary>
        public VmomiSupport.MetaTypes.Vmomi.Folder CurrentFolder {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "currentFolder");
            }
        }
        
        public VmomiSupport.MetaTypes.Vmomi.Folder RequiredFolder {
            get {
                return new VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + this._Resolver + "requiredFolder");
            }
        }
        
        private static System.Type MirroredType = typeof(global::Eam.Issue.VmWrongFolder);
    }
}
