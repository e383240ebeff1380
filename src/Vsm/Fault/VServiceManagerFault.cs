/*
 * Defines VServiceManagerFault, a MethodFault subclass that adds no data of its own, and
 * VServiceManagerFaultArray, a typed list of such faults. Every constructor only forwards to the
 * matching MethodFault constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using Vmomi;
using QuabeVia;

namespace Vsm.Fault {
   [Serializable]
   [VmodlVersion("vsm.version.version1")]
   public class VServiceManagerFault : QuabeVia.MethodFault {
      /// <summary>
      /// Limited to this assembly and subclasses. The message constructor is the only public way to
      /// create one.
      /// </summary>
      protected internal VServiceManagerFault() {
      }
      public VServiceManagerFault(string message) : base(message) { 
      }
      protected VServiceManagerFault(string message, Exception inner) : base(message, inner) {
      }
      /// <summary>
      /// Serialization constructor. What gets restored is decided entirely by MethodFault.
      /// </summary>
      protected VServiceManagerFault(SerializationInfo info, StreamingContext context) : base (info, context) {
      }
   } // VServiceManagerFault

   /// <summary>
   /// The indexer casts each stored element back to VServiceManagerFault, so an element of another
   /// type throws InvalidCastException.
   /// </summary>
   [Serializable]
   public class VServiceManagerFaultArray : ArrayObject {
      public VServiceManagerFaultArray() {
      }
      public VServiceManagerFaultArray(int capacity) : base(capacity) {
      }
      public VServiceManagerFaultArray(VServiceManagerFault[] c) : base(c) {
      }

      public static implicit operator VServiceManagerFaultArray(VServiceManagerFault[] rhs) {
         return new VServiceManagerFaultArray(rhs);
      }

      public new VServiceManagerFault this[int index] => ((VServiceManagerFault)base.GetElement(index));
      public void Append(VServiceManagerFault item) => base.Append(item);
      public void Insert(int index, VServiceManagerFault val) => base.Insert(index, val);
      public void Remove(VServiceManagerFault item) => base.Remove(item);
   }
} // Vsm.Fault
