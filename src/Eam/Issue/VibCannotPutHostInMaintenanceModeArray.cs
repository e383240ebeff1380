/*
 * Typed list of VibCannotPutHostInMaintenanceMode over QuabeVia.ArrayObject. It adds no storage of
 * its own, and each typed member casts and delegates to the base.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class VibCannotPutHostInMaintenanceModeArray : QuabeVia.ArrayObject {
        
        public VibCannotPutHostInMaintenanceModeArray() {
        }
        
        public VibCannotPutHostInMaintenanceModeArray(int capacity) : 
                base(capacity) {
        }
        
        public VibCannotPutHostInMaintenanceModeArray(Eam.Issue.VibCannotPutHostInMaintenanceMode[] c) : 
                base(c) {
        }
        
        /// <summary>
        /// Implicit conversion from a plain array, done by the array constructor, so callers can
        /// assign VibCannotPutHostInMaintenanceMode[] directly.
        /// </summary>
        public static implicit operator Eam.Issue.VibCannotPutHostInMaintenanceModeArray(Eam.Issue.VibCannotPutHostInMaintenanceMode[] rhs) {
            return new Eam.Issue.VibCannotPutHostInMaintenanceModeArray(rhs);
        }
        
        public new Eam.Issue.VibCannotPutHostInMaintenanceMode this[int index] {
            get {
                // Throws InvalidCastException for a stored element of any other type.
                return ((Eam.Issue.VibCannotPutHostInMaintenanceMode)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.VibCannotPutHostInMaintenanceMode item) {
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.VibCannotPutHostInMaintenanceMode val) {
            // Without the cast to object, this call would bind to this same overload and recurse.
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.VibCannotPutHostInMaintenanceMode item) {
            this.Remove(((object)(item)));
        }
    }
}
