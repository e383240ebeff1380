/*
 * Defines NoPermission, a RuntimeFault that carries a managed object and a privilege id, and
 * NoPermissionArray, a typed list of such faults. Both properties only read and write their
 * backing fields. Every constructor hands its arguments straight to the matching RuntimeFault
 * constructor.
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
   public class NoPermission : QuabeVia.RuntimeFault {
      protected QuabeVia.ManagedObject mObject;
      /// <summary>
      /// Defaults to an empty string, while mObject starts null.
      /// </summary>
      protected string mPrivilegeId = "";

      [FilteredAs("object")]
      public QuabeVia.ManagedObject Object {
         get {
            return mObject;
         }
         set {
            mObject = value;
         }
      }

      [FilteredAs("privilegeId")]
      public string PrivilegeId {
         get {
            return mPrivilegeId;
         }
         set {
            mPrivilegeId = value;
         }
      }

      /// <summary>
      /// Limited to this assembly and subclasses. Outside code can only use the public message
      /// constructor.
      /// </summary>
      protected internal NoPermission() {
      }
      public NoPermission(string message) : base(message) { 
      }
      protected NoPermission(string message, Exception inner) : base(message, inner) {
      }
      /// <summary>
      /// Forwards to RuntimeFault's serialization constructor. Nothing here reads Object or
      /// PrivilegeId back from info.
      /// </summary>
      protected NoPermission(SerializationInfo info, StreamingContext context) : base (info, context) {
      }
   } // NoPermission

   /// <summary>
   /// The indexer casts each stored element back to NoPermission, so an element of another type
   /// throws InvalidCastException.
   /// </summary>
   [Serializable]
   public class NoPermissionArray : ArrayObject {
      public NoPermissionArray() {
      }
      public NoPermissionArray(int capacity) : base(capacity) {
      }
      public NoPermissionArray(NoPermission[] c) : base(c) {
      }

      public static implicit operator NoPermissionArray(NoPermission[] rhs) {
         return new NoPermissionArray(rhs);
      }

      public new NoPermission this[int index] => ((NoPermission)base.GetElement(index));
      public void Append(NoPermission item) => base.Append(item);
      public void Insert(int index, NoPermission val) => base.Insert(index, val);
      public void Remove(NoPermission item) => base.Remove(item);
   }
} // Vsm.Fault
