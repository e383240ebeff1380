/*
 * Keeps a typed list of VmOrphaned issues over QuabeVia.ArrayObject. Each element carries the Vm
 * inherited from VmIssue. Constructors pass their argument to the base, and the other members cast
 * or forward.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmOrphanedArray : global::QuabeVia.ArrayObject
   {
      public VmOrphanedArray() {}
      public VmOrphanedArray(global::System.Int32 capacity) : base (capacity) {}
      public VmOrphanedArray(global::Eam.Issue.VmOrphaned[] c) : base (c) {}
      public static implicit operator VmOrphanedArray(Eam.Issue.VmOrphaned[] rhs) { return new VmOrphanedArray(rhs); }

      /// <summary>
      /// Read-only here, because only a getter is declared. A stored element that is not a
      /// VmOrphaned makes the cast throw InvalidCastException.
      /// </summary>
      public new global::Eam.Issue.VmOrphaned this[global::System.Int32 index] { get { return (global::Eam.Issue.VmOrphaned) GetElement(index); } }
      public void Append(global::Eam.Issue.VmOrphaned item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmOrphaned val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmOrphaned item) { base.Remove(item); }
   }
}
