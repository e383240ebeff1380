/*
 * Keeps a typed list of VmWrongFolder issues over QuabeVia.ArrayObject. Each element holds its own
 * CurrentFolder and RequiredFolder. The list casts on read, and forwards Append, Insert and
 * Remove.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VmWrongFolderArray : global::QuabeVia.ArrayObject
   {
      public VmWrongFolderArray() {}
      public VmWrongFolderArray(global::System.Int32 capacity) : base (capacity) {}
      public VmWrongFolderArray(global::Eam.Issue.VmWrongFolder[] c) : base (c) {}
      public static implicit operator VmWrongFolderArray(Eam.Issue.VmWrongFolder[] rhs) { return new VmWrongFolderArray(rhs); }

      /// <summary>
      /// A stored element of another type throws InvalidCastException here rather than when it was
      /// added.
      /// </summary>
      public new global::Eam.Issue.VmWrongFolder this[global::System.Int32 index] { get { return (global::Eam.Issue.VmWrongFolder) GetElement(index); } }
      public void Append(global::Eam.Issue.VmWrongFolder item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VmWrongFolder val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VmWrongFolder item) { base.Remove(item); }
   }
}
