/*
 * ArrayObject wrapper typed to OvfInvalidProperty. The typed constructors and conversion fill the
 * base, and the typed indexer and mutators cast to or from object around base calls.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class OvfInvalidPropertyArray : QuabeVia.ArrayObject {
        
        public OvfInvalidPropertyArray() {
        }
        
        public OvfInvalidPropertyArray(int capacity) : 
                base(capacity) {
        }
        
        public OvfInvalidPropertyArray(Eam.Issue.OvfInvalidProperty[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.OvfInvalidPropertyArray(Eam.Issue.OvfInvalidProperty[] rhs) {
            return new Eam.Issue.OvfInvalidPropertyArray(rhs);
        }
        
        public new Eam.Issue.OvfInvalidProperty this[int index] {
            get {
                // A stored element that is not an OvfInvalidProperty makes this cast throw
                // InvalidCastException.
                return ((Eam.Issue.OvfInvalidProperty)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.OvfInvalidProperty item) {
            // Upcast to object so the base Append runs rather than this overload.
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.OvfInvalidProperty val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.OvfInvalidProperty item) {
            this.Remove(((object)(item)));
        }
    }
}
