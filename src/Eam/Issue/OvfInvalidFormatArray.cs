/*
 * Presents a QuabeVia.ArrayObject as a list of OvfInvalidFormat. It offers typed construction, a
 * typed read indexer, and typed Append, Insert and Remove that only cast and delegate.
 */
namespace Eam.Issue {
    using System;
    
    
    [System.SerializableAttribute()]
    public class OvfInvalidFormatArray : QuabeVia.ArrayObject {
        
        public OvfInvalidFormatArray() {
        }
        
        public OvfInvalidFormatArray(int capacity) : 
                base(capacity) {
        }
        
        public OvfInvalidFormatArray(Eam.Issue.OvfInvalidFormat[] c) : 
                base(c) {
        }
        
        /// <summary>
        /// Lets an OvfInvalidFormat[] be assigned straight to this type, with the work done by the
        /// array constructor.
        /// </summary>
        public static implicit operator Eam.Issue.OvfInvalidFormatArray(Eam.Issue.OvfInvalidFormat[] rhs) {
            return new Eam.Issue.OvfInvalidFormatArray(rhs);
        }
        
        public new Eam.Issue.OvfInvalidFormat this[int index] {
            get {
                return ((Eam.Issue.OvfInvalidFormat)(this.GetElement(index)));
            }
        }
        
        public void Append(Eam.Issue.OvfInvalidFormat item) {
            this.Append(((object)(item)));
        }
        
        public void Insert(int index, Eam.Issue.OvfInvalidFormat val) {
            this.Insert(index, ((object)(val)));
        }
        
        public void Remove(Eam.Issue.OvfInvalidFormat item) {
            // The object cast selects the base Remove, because without it this method would
            // recurse.
            this.Remove(((object)(item)));
        }
    }
}
