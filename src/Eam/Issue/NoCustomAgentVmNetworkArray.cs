/*
 * Typed NoCustomAgentVmNetwork list built on QuabeVia.ArrayObject. It has constructors, an
 * implicit conversion from a plain array, a getter-only typed indexer, and Append, Insert and
 * Remove that delegate to the base.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class NoCustomAgentVmNetworkArray : QuabeVia.ArrayObject {
        
        public NoCustomAgentVmNetworkArray() {
        }
        
        public NoCustomAgentVmNetworkArray(int capacity) : 
                base(capacity) {
        }
        
        public NoCustomAgentVmNetworkArray(Eam.Issue.NoCustomAgentVmNetwork[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.NoCustomAgentVmNetworkArray(Eam.Issue.NoCustomAgentVmNetwork[] rhs) {
            return new Eam.Issue.NoCustomAgentVmNetworkArray(rhs);
        }
        
        public new Eam.Issue.NoCustomAgentVmNetwork this[int index] {
            get {
                // Casting an element of another type throws InvalidCastException.
                return ((Eam.Issue.NoCustomAgentVmNetwork)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.NoCustomAgentVmNetwork item) {
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.NoCustomAgentVmNetwork val) {
            // The object cast routes the call to the base Insert, because the typed argument would
            // rebind here and recurse.
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.NoCustomAgentVmNetwork item) {
            this.Remove(((object)(item)));
        }
    }
}
