/*
 * Keeps a typed list of VmPoweredOff issues over QuabeVia.ArrayObject. The base stores the
 * elements, and this class narrows the indexer, Append, Insert and Remove to VmPoweredOff.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmPoweredOffArray : global::QuabeVia.ArrayObject
   {
      public VmPoweredOffArray() {}
      public VmPoweredOffArray(global::System.Int32 capacity) : base (capacity) {}
      public VmPoweredOffArray(global::Eam.Issue.VmPoweredOff[] c) : base (c) {}
      /// <summary>
      /// Turns a VmPoweredOff[] into a new list through the array constructor, so array-typed
      /// values can be passed wherever this list type is required.
      /// </summary>
      public static implicit operator VmPoweredOffArray(Eam.Issue.VmPoweredOff[] rhs) { return new VmPoweredOffArray(rhs); }

      public new global::Eam.Issue.VmPoweredOff this[global::System.Int32 index] { get { return (global::Eam.Issue.VmPoweredOff) GetElement(index); } }
      public void Append(global::Eam.Issue.VmPoweredOff item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmPoweredOff val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmPoweredOff item) { base.Remove(item); }
   }
}
