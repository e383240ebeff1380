/*
 * Keeps a typed list of VmPoweredOn issues over QuabeVia.ArrayObject. Each typed member either
 * casts an element read from the base or forwards its argument to the matching base method.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmPoweredOnArray : global::QuabeVia.ArrayObject
   {
      public VmPoweredOnArray() {}
      public VmPoweredOnArray(global::System.Int32 capacity) : base (capacity) {}
      public VmPoweredOnArray(global::Eam.Issue.VmPoweredOn[] c) : base (c) {}
      public static implicit operator VmPoweredOnArray(Eam.Issue.VmPoweredOn[] rhs) { return new VmPoweredOnArray(rhs); }

      public new global::Eam.Issue.VmPoweredOn this[global::System.Int32 index] { get { return (global::Eam.Issue.VmPoweredOn) GetElement(index); } }
      public void Append(global::Eam.Issue.VmPoweredOn item) { base.Append(item); }
      /// <summary>
      /// The index and item pass to the base Insert unchanged, so its index rules apply here as
      /// well.
      /// </summary>
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmPoweredOn val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmPoweredOn item) { base.Remove(item); }
   }
}
