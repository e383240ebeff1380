/*
 * Typed list of NoAgentVmDatastore over QuabeVia.ArrayObject. The typed members are thin casts
 * around the base's object-based storage calls.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class NoAgentVmDatastoreArray : QuabeVia.ArrayObject {
        
        public NoAgentVmDatastoreArray() {
        }
        
        public NoAgentVmDatastoreArray(int capacity) : 
                base(capacity) {
        }
        
        public NoAgentVmDatastoreArray(Eam.Issue.NoAgentVmDatastore[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.NoAgentVmDatastoreArray(Eam.Issue.NoAgentVmDatastore[] rhs) {
            return new Eam.Issue.NoAgentVmDatastoreArray(rhs);
        }
        
        public new Eam.Issue.NoAgentVmDatastore this[int index] {
            get {
                // The cast throws InvalidCastException when the stored element has another type,
                // and a null element passes through as null.
                return ((Eam.Issue.NoAgentVmDatastore)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.NoAgentVmDatastore item) {
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.NoAgentVmDatastore val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.NoAgentVmDatastore item) {
            // Without the object cast, overload resolution would choose this method, and it would
            // call itself until the stack overflows.
            this.Remove(((object)(item)));
        }
    }
}
