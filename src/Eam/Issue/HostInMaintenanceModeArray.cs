/*
 * Typed wrapper over QuabeVia.ArrayObject for HostInMaintenanceMode items. Constructors and an
 * implicit conversion from a plain array pass data to the base. The indexer and Append, Insert and
 * Remove forward to the base's object-based members with casts.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class HostInMaintenanceModeArray : QuabeVia.ArrayObject {
        
        public HostInMaintenanceModeArray() {
        }
        
        public HostInMaintenanceModeArray(int capacity) : 
                base(capacity) {
        }
        
        public HostInMaintenanceModeArray(Eam.Issue.HostInMaintenanceMode[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.HostInMaintenanceModeArray(Eam.Issue.HostInMaintenanceMode[] rhs) {
            return new Eam.Issue.HostInMaintenanceModeArray(rhs);
        }
        
        public new Eam.Issue.HostInMaintenanceMode this[int index] {
            get {
                // Throws InvalidCastException if the stored element is not a
                // HostInMaintenanceMode.
                return ((Eam.Issue.HostInMaintenanceMode)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.HostInMaintenanceMode item) {
            // The object cast makes this call bind to the base overload instead of recursing into
            // this method.
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.HostInMaintenanceMode val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.HostInMaintenanceMode item) {
            this.Remove(((object)(item)));
        }
    }
}
