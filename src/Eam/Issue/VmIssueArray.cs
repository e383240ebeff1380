/*
 * Keeps a typed list of VmIssue over QuabeVia.ArrayObject. VmOrphaned, VmPoweredOff, VmSuspended,
 * VmWrongFolder and the other VmIssue subclasses can be appended, and the indexer returns them
 * typed as VmIssue. VmNotDeployed derives from AgentIssue instead, so it cannot be added here.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmIssueArray : global::QuabeVia.ArrayObject
   {
      public VmIssueArray() {}
      public VmIssueArray(global::System.Int32 capacity) : base (capacity) {}
      public VmIssueArray(global::Eam.Issue.VmIssue[] c) : base (c) {}
      public static implicit operator VmIssueArray(Eam.Issue.VmIssue[] rhs) { return new VmIssueArray(rhs); }

      public new global::Eam.Issue.VmIssue this[global::System.Int32 index] { get { return (global::Eam.Issue.VmIssue) GetElement(index); } }
      public void Append(global::Eam.Issue.VmIssue item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmIssue val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmIssue item) { base.Remove(item); }
   }
}
