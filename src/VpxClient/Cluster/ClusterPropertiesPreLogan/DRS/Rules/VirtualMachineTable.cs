using System.Collections;

using VpxClientCommon.Util;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS.Rules
{
   /// <summary>
   /// A wrapper that wraps virtual machine items present in a cluster
   /// associating each virtual machine item with a DrsRule (if any)
   /// </summary>
   internal class VirtualMachineTable
   {
      private DrsRule mDrsRule;
      private IClusterRulesEditor mRulesEditor;

      private Hashtable mVirtualMachineTable = new Hashtable();
 
      /// <summary>
      /// Associate the provided DrsRule with all virtual machines that are candidate for DRS
      /// </summary>
      public VirtualMachineTable(DrsRule rule, IClusterRulesEditor editor)
      {
         mDrsRule = rule;
         mRulesEditor = editor;
         VpxDebug.Assert(null != mRulesEditor);

         RebuildTable();
      }

      /// <summary>
      /// Retrieve a collection of all virtual machine items
      /// </summary>
      /// <returns>a collection of virtual machine item objects</returns>
      public ICollection GetCollection()
      {
         return mVirtualMachineTable.Values;
      }

      /// <summary>
      /// Clear and build the virtual machine table
      /// </summary>
      private void RebuildTable()
      {
         if (null != mVirtualMachineTable)
         {
            // GetCollection returns the table's live Values view, not a copy. Clearing here
            // empties any view handed out before, so callers must fetch the collection again after
            // a rebuild.
            mVirtualMachineTable.Clear();
         }
         mVirtualMachineTable = new Hashtable();

         if (null != mRulesEditor)
         {
            // iterate through all drs machines believed to be in the cluster and
            // add an entry in the table for each of them
            ICollection drsMachines = mRulesEditor.GetDrsMachinesCollection();
            foreach (DrsMachine drsMachine in drsMachines)
            {
               object key = drsMachine.Key;
               
               VirtualMachineItem item = new VirtualMachineItem( drsMachine, false );

               // Hashtable.Add throws on a duplicate key, so the editor's collection must not
               // repeat a machine key.
               mVirtualMachineTable.Add(key, item);
            }
         }

         // With no rule, every machine stays unmarked.
         if (null != mDrsRule)
         {
            // Theoretically everything should already be set up, but we want to make
            // sure that we're only capturing the drs machines present in the rule
            ICollection attachedMachines = mDrsRule.GetAttachedMachines();
            foreach (DrsMachine attachedMachine in attachedMachines)
            {
               object key = attachedMachine.Key;

               VirtualMachineItem item = new VirtualMachineItem( attachedMachine, true );

               // The indexer overwrites, so an attached machine replaces its unmarked entry. A
               // machine that is attached but missing from the editor's collection is added here
               // too.
               mVirtualMachineTable[key] = item;
            }
         }
      }

      /// <summary>
      /// Retrieve a collection of marked virtualmachine items
      /// </summary>
      /// <returns>a collection of virtual machine items that are marked in the table</returns>
      public ICollection GetMarkedItems()
      {
         // Unlike GetCollection, this returns a separate list that a later rebuild does not
         // change.
         ArrayList markedItems = new ArrayList();

         foreach (VirtualMachineItem item in mVirtualMachineTable.Values)
         {
            if (item.Marked)
            {
               markedItems.Add(item);
            }
         }

         return markedItems;
      }

      /// <summary>
      /// Commit the changes of the marks in the virtual machine table
      /// against the DrsRule provided in the constructor
      /// </summary>
      public void UpdateDrsRuleMachines()
      {
         if (null != mDrsRule)
         {
            foreach (VirtualMachineItem item in mVirtualMachineTable.Values)
            {
               // Only items whose mark changed are attached or detached; the rest are left alone.
               if (item.MarkedModified)
               {
                  if (item.Marked)
                  {
                     mDrsRule.AttachDrsMachine(item.DrsMachine);
                  }
                  else
                  {
                     mDrsRule.DetachDrsMachine(item.DrsMachine);
                  }
               }
            }
            // Entries are recreated from the rule's current attachments, so later calls start from
            // fresh items rather than the committed ones.
            RebuildTable();
         }
      }
   }
}
