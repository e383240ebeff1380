/*
 * Wraps QuabeVia.ArrayObject for VibInvalidFormat items. The typed constructors, conversion,
 * read-only indexer and mutators all pass through to base members.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class VibInvalidFormatArray : QuabeVia.ArrayObject {
        
        public VibInvalidFormatArray() {
        }
        
        public VibInvalidFormatArray(int capacity) : 
                base(capacity) {
        }
        
        public VibInvalidFormatArray(Eam.Issue.VibInvalidFormat[] c) : 
                base(c) {
        }
        
        public static implicit operator Eam.Issue.VibInvalidFormatArray(Eam.Issue.VibInvalidFormat[] rhs) {
            return new Eam.Issue.VibInvalidFormatArray(rhs);
        }
        
        /// <summary>
        /// Getter only, and new hides the base indexer so reads come back typed.
        /// </summary>
        public new Eam.Issue.VibInvalidFormat this[int index] {
            get {
                return ((Eam.Issue.VibInvalidFormat)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.VibInvalidFormat item) {
            // The object cast makes the base Append the target, because passing the typed item
            // would call this method again.
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.VibInvalidFormat val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.VibInvalidFormat item) {
            this.Remove(((object)(item)));
        }
    }
}
