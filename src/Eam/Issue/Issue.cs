/*
 * Models an issue as a data object with an integer key, a text description and a time. It also
 * provides a typed list for carrying several issues together.
 */
namespace Eam.Issue {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    
    /// <remarks/>
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    [System.SerializableAttribute()]
    public class Issue : Vmomi.DynamicData {
            
        [QuabeVia.FilteredAsAttribute("key")]
        public int Key{
            get {
                return this.mKey;
            }
            set {
                this.mKey = value;
            }
        }
        
        [QuabeVia.FilteredAsAttribute("description")]
        public string Description{
            get {
                return this.mDescription;
            }
            set {
                this.mDescription = value;
            }
        }
        
        [QuabeVia.FilteredAsAttribute("time")]
        public System.DateTime Time{
            get {
                return this.mTime;
            }
            set {
                this.mTime = value;
            }
        }
        /// <summary>
        /// Key starts at -1 rather than 0, and Description starts as an empty string rather than
        /// null.
        /// </summary>
        protected int mKey = -1;
        protected string mDescription = "";
        /// <summary>
        /// DateTime.Now is read each time an instance is constructed. An unset Time therefore holds
        /// the local clock time of creation, with Kind set to DateTimeKind.Local.
        /// </summary>
        protected System.DateTime mTime = System.DateTime.Now;

        /// <summary>
        /// Builds the instance through QuabeVia.DataObject.New and casts the result to Issue.
        /// </summary>
        public static Issue NewInstance() {
            return (Issue)QuabeVia.DataObject.New(typeof(Issue));
        }
}
}
namespace Eam.Issue {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    
    /// <remarks/>
    [System.SerializableAttribute()]
    public class IssueArray : QuabeVia.ArrayObject {
        
        /// <summary>
        /// Typed list of Issue, used by RuntimeInfo.Issue and returned by EamObject.QueryIssue.
        /// </summary>
        public IssueArray() {}
        public IssueArray(int capacity):base(capacity){}
        public IssueArray(Issue[] c):base((ICollection)c){}
        public static implicit operator IssueArray(Issue[] rhs) {  return new IssueArray(rhs); }
        public Issue this[int index] {
            get {return (Issue)GetElement(index);	    }
        }
        public void Append(Issue item) { base.Append(item);}
        public void Insert(int index, Issue val) {base.Insert(index, val);}
        public void Remove(Issue item) {base.Remove(item);}
    }
}
