/*
 * Typed VmCorrupted list over QuabeVia.ArrayObject. It is made of thin casts around base storage
 * calls, plus an implicit conversion from VmCorrupted[].
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class VmCorruptedArray : QuabeVia.ArrayObject {
        
        public VmCorruptedArray() {
        }
        
        public VmCorruptedArray(int capacity) : 
                base(capacity) {
        }
        
        public VmCorruptedArray(Eam.Issue.VmCorrupted[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.VmCorruptedArray(Eam.Issue.VmCorrupted[] rhs) {
            return new Eam.Issue.VmCorruptedArray(rhs);
        }
        
        public new Eam.Issue.VmCorrupted this[int index] {
            get {
                // An element of another type makes this cast throw InvalidCastException.
                return ((Eam.Issue.VmCorrupted)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.VmCorrupted item) {
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.VmCorrupted val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.VmCorrupted item) {
            // Cast to object so the base Remove is chosen, because otherwise this overload would
            // call itself.
            this.Remove(((object)(item)));
        }
    }
}
