/*
 * Keeps a typed list of VmNotDeployed issues over QuabeVia.ArrayObject; these derive directly from
 * AgentIssue and declare no fields. The typed members only cast on read and forward Append, Insert
 * and Remove to the base.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmNotDeployedArray : global::QuabeVia.ArrayObject
   {
      public VmNotDeployedArray() {}
      public VmNotDeployedArray(global::System.Int32 capacity) : base (capacity) {}
      public VmNotDeployedArray(global::Eam.Issue.VmNotDeployed[] c) : base (c) {}
      /// <summary>
      /// Wraps a VmNotDeployed[] through the array constructor whenever one is assigned to this
      /// type.
      /// </summary>
      public static implicit operator VmNotDeployedArray(Eam.Issue.VmNotDeployed[] rhs) { return new VmNotDeployedArray(rhs); }

      public new global::Eam.Issue.VmNotDeployed this[global::System.Int32 index] { get { return (global::Eam.Issue.VmNotDeployed) GetElement(index); } }
      public void Append(global::Eam.Issue.VmNotDeployed item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmNotDeployed val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmNotDeployed item) { base.Remove(item); }
   }
}
