/*
 * Holds VmDeployed items in a QuabeVia.ArrayObject. It adds typed constructors, an implicit array
 * conversion, a typed read indexer and typed mutators.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class VmDeployedArray : QuabeVia.ArrayObject {
        
        public VmDeployedArray() {
        }
        
        public VmDeployedArray(int capacity) : 
                base(capacity) {
        }
        
        public VmDeployedArray(Eam.Issue.VmDeployed[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.VmDeployedArray(Eam.Issue.VmDeployed[] rhs) {
            return new Eam.Issue.VmDeployedArray(rhs);
        }
        
        public new Eam.Issue.VmDeployed this[int index] {
            get {
                // Subtypes such as HostPoweredOff pass this cast, while other types throw
                // InvalidCastException.
                return ((Eam.Issue.VmDeployed)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.VmDeployed item) {
            // The object cast targets the base Append instead of recursing into this overload.
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.VmDeployed val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.VmDeployed item) {
            this.Remove(((object)(item)));
        }
    }
}
