/*
 * Keeps a typed list of VmMarkedAsTemplate issues over QuabeVia.ArrayObject. It is built from
 * nothing, a capacity or a VmMarkedAsTemplate[], and the implicit conversion uses the array form.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmMarkedAsTemplateArray : global::QuabeVia.ArrayObject
   {
      public VmMarkedAsTemplateArray() {}
      public VmMarkedAsTemplateArray(global::System.Int32 capacity) : base (capacity) {}
      public VmMarkedAsTemplateArray(global::Eam.Issue.VmMarkedAsTemplate[] c) : base (c) {}
      public static implicit operator VmMarkedAsTemplateArray(Eam.Issue.VmMarkedAsTemplate[] rhs) { return new VmMarkedAsTemplateArray(rhs); }

      /// <summary>
      /// The cast succeeds for a VmMarkedAsTemplate or a subclass, and a null element comes back as
      /// null. Any other stored element throws InvalidCastException.
      /// </summary>
      public new global::Eam.Issue.VmMarkedAsTemplate this[global::System.Int32 index] { get { return (global::Eam.Issue.VmMarkedAsTemplate) GetElement(index); } }
      public void Append(global::Eam.Issue.VmMarkedAsTemplate item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmMarkedAsTemplate val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmMarkedAsTemplate item) { base.Remove(item); }
   }
}
