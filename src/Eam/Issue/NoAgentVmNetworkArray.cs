/*
 * Wraps QuabeVia.ArrayObject so NoAgentVmNetwork items are added, inserted, removed and read by
 * type. Each typed member casts and hands off to the base.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class NoAgentVmNetworkArray : QuabeVia.ArrayObject {
        
        public NoAgentVmNetworkArray() {
        }
        
        public NoAgentVmNetworkArray(int capacity) : 
                base(capacity) {
        }
        
        public NoAgentVmNetworkArray(Eam.Issue.NoAgentVmNetwork[] c) : 
                base(c) {
        }
        
        /// <summary>
        /// Converts a plain NoAgentVmNetwork[] by calling the array constructor, so a typed array
        /// can be assigned directly.
        /// </summary>
        public static implicit operator Eam.Issue.NoAgentVmNetworkArray(Eam.Issue.NoAgentVmNetwork[] rhs) {
            return new Eam.Issue.NoAgentVmNetworkArray(rhs);
        }
        
        public new Eam.Issue.NoAgentVmNetwork this[int index] {
            get {
                return ((Eam.Issue.NoAgentVmNetwork)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.NoAgentVmNetwork item) {
            // Cast to object so the base Append is chosen instead of this overload.
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.NoAgentVmNetwork val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.NoAgentVmNetwork item) {
            this.Remove(((object)(item)));
        }
    }
}
