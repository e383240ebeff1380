/*
 * Keeps a typed list of VmWrongResourcePool issues over QuabeVia.ArrayObject. Each element pairs a
 * CurrentResourcePool with the RequiredResourcePool it should be in. The constructors and the
 * implicit conversion pass their argument to the base.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmWrongResourcePoolArray : global::QuabeVia.ArrayObject
   {
      public VmWrongResourcePoolArray() {}
      public VmWrongResourcePoolArray(global::System.Int32 capacity) : base (capacity) {}
      public VmWrongResourcePoolArray(global::Eam.Issue.VmWrongResourcePool[] c) : base (c) {}
      public static implicit operator VmWrongResourcePoolArray(Eam.Issue.VmWrongResourcePool[] rhs) { return new VmWrongResourcePoolArray(rhs); }

      /// <summary>
      /// Casts the base element back to VmWrongResourcePool. A null element stays null, and any
      /// other type throws InvalidCastException.
      /// </summary>
      public new global::Eam.Issue.VmWrongResourcePool this[global::System.Int32 index] { get { return (global::Eam.Issue.VmWrongResourcePool) GetElement(index); } }
      public void Append(global::Eam.Issue.VmWrongResourcePool item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmWrongResourcePool val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmWrongResourcePool item) { base.Remove(item); }
   }
}
