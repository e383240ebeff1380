/*
 * Keeps a typed list of VmSuspended issues over QuabeVia.ArrayObject. The constructors and the
 * implicit array conversion pass straight to the base, while the members cast reads and forward
 * writes.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmSuspendedArray : global::QuabeVia.ArrayObject
   {
      public VmSuspendedArray() {}
      public VmSuspendedArray(global::System.Int32 capacity) : base (capacity) {}
      public VmSuspendedArray(global::Eam.Issue.VmSuspended[] c) : base (c) {}
      public static implicit operator VmSuspendedArray(Eam.Issue.VmSuspended[] rhs) { return new VmSuspendedArray(rhs); }

      /// <summary>
      /// The cast returns the element as a VmSuspended, and a stored element of any other type
      /// throws InvalidCastException.
      /// </summary>
      public new global::Eam.Issue.VmSuspended this[global::System.Int32 index] { get { return (global::Eam.Issue.VmSuspended) GetElement(index); } }
      public void Append(global::Eam.Issue.VmSuspended item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmSuspended val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmSuspended item) { base.Remove(item); }
   }
}
