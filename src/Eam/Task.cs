/*
 * Declares Task as a QuabeVia managed object with no members of its own. TaskArray is a typed list
 * that casts its elements to Task when they are read.
 */
namespace Eam {
    using System;
    using System.Web.Services;
    using System.Xml.Serialization;
    using System.Collections;
    
    /// <remarks/>
    [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
    [System.SerializableAttribute()]
    public class Task : QuabeVia.ManagedObject {
        
        /// <summary>
        /// Only this assembly and subclasses can construct a Task.
        /// </summary>
        protected internal Task() {}
    }
    /// <remarks/>
    [System.SerializableAttribute()]
    public class TaskArray : QuabeVia.ArrayObject {
        
        public TaskArray() {}
        public TaskArray(int capacity):base(capacity){}
        public TaskArray(Task[] c):base((ICollection)c){}
        public static implicit operator TaskArray(Task[] rhs) {  return new TaskArray(rhs); }
        public Task this[int index] {
            get {return (Task)GetElement(index);	    }
        }
        public void Append(Task item) { base.Append(item);}
        public void Insert(int index, Task val) {base.Insert(index, val);}
        public void Remove(Task item) {base.Remove(item);}
    }
}
