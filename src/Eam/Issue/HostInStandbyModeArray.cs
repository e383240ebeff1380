/*
 * Gives a HostInStandbyMode-typed face to QuabeVia.ArrayObject. Each typed member only casts and
 * delegates to the base, where the storage lives.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class HostInStandbyModeArray : QuabeVia.ArrayObject {
        
        public HostInStandbyModeArray() {
        }
        
        public HostInStandbyModeArray(int capacity) : 
                base(capacity) {
        }
        
        public HostInStandbyModeArray(Eam.Issue.HostInStandbyMode[] c) : 
                base(c) {
        }
        
        /// <summary>
        /// Lets a HostInStandbyMode[] be passed wherever this wrapper is expected, through the
        /// array constructor.
        /// </summary>
        public static implicit operator Eam.Issue.HostInStandbyModeArray(Eam.Issue.HostInStandbyMode[] rhs) {
            return new Eam.Issue.HostInStandbyModeArray(rhs);
        }
        
        public new Eam.Issue.HostInStandbyMode this[int index] {
            get {
                return ((Eam.Issue.HostInStandbyMode)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.HostInStandbyMode item) {
            // Upcasting to object selects the base Append, because calling with the typed item
            // would pick this overload again.
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.HostInStandbyMode val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.HostInStandbyMode item) {
            this.Remove(((object)(item)));
        }
    }
}
