/*
 * Collects HostPoweredOff items in a QuabeVia.ArrayObject. It adds typed constructors, an implicit
 * array conversion, a read-only typed indexer and typed Append, Insert and Remove.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class HostPoweredOffArray : QuabeVia.ArrayObject {
        
        public HostPoweredOffArray() {
        }
        
        public HostPoweredOffArray(int capacity) : 
                base(capacity) {
        }
        
        public HostPoweredOffArray(Eam.Issue.HostPoweredOff[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.HostPoweredOffArray(Eam.Issue.HostPoweredOff[] rhs) {
            return new Eam.Issue.HostPoweredOffArray(rhs);
        }
        
        /// <summary>
        /// Only a getter is declared here, and the new keyword hides the base indexer for typed
        /// reads.
        /// </summary>
        public new Eam.Issue.HostPoweredOff this[int index] {
            get {
                return ((Eam.Issue.HostPoweredOff)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.HostPoweredOff item) {
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.HostPoweredOff val) {
            // The object cast routes to the base Insert rather than back into this overload.
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.HostPoweredOff item) {
            this.Remove(((object)(item)));
        }
    }
}
