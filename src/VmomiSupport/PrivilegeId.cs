/*
 * Wraps a privilege name so that ids compare by their string; PermissionsManager grants an id when
 * its Value equals one of a role's privilege strings exactly, case included.
 */
using System;

namespace VmomiSupport {
   /// <summary>
   /// The id of a privilege, such as "VirtualMachine.Interact.PowerOn". Two ids are equal when
   /// their values are.
   /// </summary>
   public class PrivilegeId {
      private readonly string mValue;

      public PrivilegeId(string value) {
         // Equals and GetHashCode read mValue with no null check, so it must never be null.
         if (value == null) {
            throw new ArgumentNullException("value");
         }
         mValue = value;
      }

      public static PrivilegeId From(string value) {
         return new PrivilegeId(value);
      }

      public string Value {
         get { return mValue; }
      }

      public override bool Equals(object obj) {
         PrivilegeId other = obj as PrivilegeId;
         return other != null && other.mValue == mValue;
      }

      public override int GetHashCode() {
         return mValue.GetHashCode();
      }

      public static bool operator ==(PrivilegeId a, PrivilegeId b) {
         // Checks null first so that two nulls are equal and a null left side never calls Equals.
         return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
      }

      public static bool operator !=(PrivilegeId a, PrivilegeId b) {
         return !(a == b);
      }

      public override string ToString() {
         return mValue;
      }
   }
}
