// Stand-in for the management server (see Program.cs): the snapshots of virtual machines. A
// machine's snapshot property holds its snapshot tree: a snapshot taken goes below the current
// one and becomes current (a snapshot without memory is of the machine powered off); a revert
// makes the snapshot current and the machine takes the snapshot's power state; a removed
// snapshot's children move up to its parent (or go with it). A snapshot's tasks are its machine's.
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;
using Vmomi.Vm;

namespace ServerStandIn {
   internal partial class Methods {
      private void DefineSnapshot() {
         On("VirtualMachine.CreateSnapshot", c => TakeSnapshot(c.Target, (string)c["name"], (string)c["description"], true.Equals(c["memory"])));
         On("VirtualMachine.RevertToCurrentSnapshot", c => {
            ManagedObject current = Data.Get(mStore.Get(c.Target, "snapshot"), "currentSnapshot") as ManagedObject;
            if (current == null) {
               throw Fault<Vmomi.Fault.NotFound>("The virtual machine has no current snapshot");
            }
            RevertSnapshot(current);
         });
         On("VirtualMachine.RemoveAllSnapshots", c => {
            List<object> roots = Store.Items(Data.Get(mStore.Get(c.Target, "snapshot"), "rootSnapshotList"));
            mStore.Remove(roots.SelectMany(SnapshotsIn).ToList());
            mStore.Set(c.Target, "snapshot", null);
         });
         On("VirtualMachine.ConsolidateVMDisks", c => null);
         On("Vm.Snapshot.Revert", c => RevertSnapshot(c.Target));
         On("Vm.Snapshot.Remove", c => RemoveSnapshot(c.Target, (bool)c["removeChildren"]));
      }

      /// <summary>
      /// A snapshot below the current one: with memory, of the machine's power state; without,
      /// of a machine powered off (a revert to it powers the machine off).
      /// </summary>
      private ManagedObject TakeSnapshot(ManagedObject vm, string name, string description, bool memory) {
         object info = mStore.Get(vm, "snapshot") ?? Data.New(typeof(SnapshotInfo));
         ManagedObject snapshot = mStore.Create(typeof(Snapshot), "snapshot", null, null);
         object tree = Data.New(typeof(SnapshotTree), "snapshot", snapshot, "vm", vm, "name", name,
            "description", description ?? "", "createTime", DateTime.UtcNow,
            "state", memory ? mStore.Get(vm, "runtime.powerState") : "poweredOff", "replaySupported", false);
         object current = FindSnapshot(info, Data.Get(info, "currentSnapshot") as ManagedObject);
         object owner = current ?? info;
         string list = current == null ? "rootSnapshotList" : "childSnapshotList";
         List<object> items = Store.Items(Data.Get(owner, list));
         items.Add(tree);
         Data.Set(owner, list, items);
         Data.Set(info, "currentSnapshot", snapshot);
         mStore.Set(vm, "snapshot", info);
         return snapshot;
      }

      private void RevertSnapshot(ManagedObject snapshot) {
         ManagedObject vm = VmOfSnapshot(snapshot);
         object info = mStore.Get(vm, "snapshot");
         Data.Set(info, "currentSnapshot", snapshot);
         mStore.Touch(vm, "snapshot");
         Power(vm, Convert.ToString(Data.Get(FindSnapshot(info, snapshot), "state")));
      }

      private void RemoveSnapshot(ManagedObject snapshot, bool removeChildren) {
         ManagedObject vm = VmOfSnapshot(snapshot);
         object info = mStore.Get(vm, "snapshot");
         object tree = FindSnapshot(info, snapshot);
         object parent = ParentOfSnapshot(info, tree);
         object owner = parent ?? info;
         string list = parent == null ? "rootSnapshotList" : "childSnapshotList";
         List<object> items = Store.Items(Data.Get(owner, list));
         int at = items.IndexOf(tree);
         items.RemoveAt(at);
         List<object> children = Store.Items(Data.Get(tree, "childSnapshotList"));
         if (removeChildren) {
            mStore.Remove(SnapshotsIn(tree).ToList());
         } else {
            items.InsertRange(at, children);
            mStore.Remove(new[] { snapshot });
         }
         Data.Set(owner, list, items);
         ManagedObject current = Data.Get(info, "currentSnapshot") as ManagedObject;
         if (current != null && FindSnapshot(info, current) == null) {
            Data.Set(info, "currentSnapshot", Data.Get(parent, "snapshot"));
         }
         mStore.Set(vm, "snapshot", Store.Items(Data.Get(info, "rootSnapshotList")).Count == 0 ? null : info);
      }

      private ManagedObject VmOfSnapshot(ManagedObject snapshot) {
         ManagedObject vm = mStore.Objects.OfType<VirtualMachine>()
            .FirstOrDefault(v => FindSnapshot(mStore.Get(v, "snapshot"), snapshot) != null);
         if (vm == null) {
            throw Fault<Vmomi.Fault.ManagedObjectNotFound>("The snapshot has already been deleted", "obj", snapshot);
         }
         return vm;
      }

      /// <summary>
      /// The trees below (and including) each tree of the list or info: every snapshot node.
      /// </summary>
      private static IEnumerable<object> Trees(object owner) {
         string list = owner is SnapshotInfo ? "rootSnapshotList" : "childSnapshotList";
         foreach (object tree in Store.Items(Data.Get(owner, list))) {
            yield return tree;
            foreach (object below in Trees(tree)) {
               yield return below;
            }
         }
      }

      private static object FindSnapshot(object info, ManagedObject snapshot) {
         return info == null || snapshot == null ? null : Trees(info).FirstOrDefault(t => Data.Get(t, "snapshot") == snapshot);
      }

      private static object ParentOfSnapshot(object info, object tree) {
         return Trees(info).FirstOrDefault(t => Store.Items(Data.Get(t, "childSnapshotList")).Contains(tree));
      }

      private static IEnumerable<ManagedObject> SnapshotsIn(object tree) {
         return new[] { tree }.Concat(Trees(tree)).Select(t => (ManagedObject)Data.Get(t, "snapshot"));
      }
   }
}
