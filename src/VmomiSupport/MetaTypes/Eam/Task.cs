/*
 * Meta-type for the Eam.Task managed type. GetMyType reports it, and PropertyPath returns a root
 * constructed with an empty path string.
 */
namespace VmomiSupport.MetaTypes.Eam {
    using System;
    
    
    public class Task : VmomiSupport.PropertyContainer {
        
        private static System.Type MirroredType = typeof(global::Eam.Task);
        
        public Task(System.Type pt, string pp) : 
                base(pt, pp) {
        }
        
        protected override System.Type GetMyType() {
            return MirroredType;
        }
        
        public static Task PropertyPath {
            get {
                return new Task(MirroredType, string.Empty);
            }
        }
        
        /// <summary>
        /// Runs once before first use of the class, setting MirroredType and constructing a
        /// MethodNameProvider for that type.
        /// </summary>
        static Task() {
            MirroredType = typeof(global::Eam.Task);
            QuabeVia.MethodNameProvider methodNameProvider = new QuabeVia.MethodNameProvider(MirroredType);
        }
    }
}
