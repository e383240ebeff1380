/*
 * Holds VibNotInstalled issues in a QuabeVia.ArrayObject and narrows its members to that type. It
 * can be built empty, from a capacity passed straight to the base, or from a VibNotInstalled[],
 * which the implicit conversion also accepts. Reads cast back to VibNotInstalled, and writes
 * forward to the base methods.
 */
namespace Eam.Issue
{
      using System;
      using VirtualInfrastructure = global::QuabeVia;
      using Eam.Issue;

   [global::System.Serializable]
   public class VibNotInstalledArray : global::QuabeVia.ArrayObject
   {
      public VibNotInstalledArray() {}
      public VibNotInstalledArray(global::System.Int32 capacity) : base (capacity) {}
      public VibNotInstalledArray(global::Eam.Issue.VibNotInstalled[] c) : base (c) {}
      public static implicit operator VibNotInstalledArray(Eam.Issue.VibNotInstalled[] rhs) { return new VibNotInstalledArray(rhs); }

      public new global::Eam.Issue.VibNotInstalled this[global::System.Int32 index] { get { return (global::Eam.Issue.VibNotInstalled) GetElement(index); } }
      public void Append(global::Eam.Issue.VibNotInstalled item) { base.Append(item); }
      public void Insert(global::System.Int32 index, global::Eam.Issue.VibNotInstalled val) { base.Insert(index, val); }
      public void Remove(global::Eam.Issue.VibNotInstalled item) { base.Remove(item); }
   }
}
