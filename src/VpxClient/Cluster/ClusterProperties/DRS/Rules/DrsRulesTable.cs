/*
 * Keeps, for one VM rule, a table of every cluster machine with a flag saying whether it belongs
 * to that rule. RebuildTable fills the table from the editor's machine list, then marks the
 * machines already attached to the rule. The UI flips Marked on the items. UpdateDrsRuleMachines
 * then applies only the changed flags to the rule and rebuilds the table, so the new state becomes
 * the starting state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   internal class VirtualMachineItem
   {
	  public DrsMachine DrsMachine
	  {
		 get { return mDrsMachine; }
	  }

	  /// <summary>
	  /// Each assignment recomputes MarkedModified against the starting value, so toggling back
	  /// undoes it: with a starting value of true, setting false gives modified true, and setting
	  /// true again gives false.
	  /// </summary>
	  public bool Marked
	  {
		 get	{ return mMarked; }
		 set	{	mMarked = value; mMarkedModified = (mMarked != mMarkedInitial); }
	  }
	  public bool MarkedModified
	  {
		 get	{ return mMarkedModified; }
	  }

	  /// <summary>
	  /// The starting flag stays false, so a later Marked = true counts as a change.
	  /// </summary>
	  public VirtualMachineItem(DrsMachine drsMachine)
	  {
		 VpxDebug.Assert(null != drsMachine);
		 mDrsMachine = drsMachine;
		 // The name is captured once here, so ToString does not follow later renames of the
		 // machine.
		 mName = mDrsMachine.GetDisplayName();
	  }

	  public VirtualMachineItem(DrsMachine drsMachine, bool isMarked)
	  {
		 VpxDebug.Assert(null != drsMachine);
		 mMarkedInitial = mMarked = isMarked;
		 mDrsMachine = drsMachine;
		 mName = mDrsMachine.GetDisplayName();
	  }

	  public override string ToString()
	  {
		 if (null == mDrsMachine)
		 {
		   return VpxClient.Common.Localization.Resource.GetString("Common.Rules.NullParen");
		 }
		 return(String.Format("{0}", mName));
	  }

	  private DrsMachine mDrsMachine;
	  private bool mMarked = false;
	  private bool mMarkedInitial = false;
	  private bool mMarkedModified = false;
	  private string mName = String.Empty;
   }

   internal class VirtualMachineTable
   {
	  /// <summary>
	  /// Returns the live Values view of the current hashtable. RebuildTable swaps in a new table,
	  /// so callers must fetch this again after UpdateDrsRuleMachines.
	  /// </summary>
	  public ICollection GetCollection()
	  {
		 return(mVirtualMachineTable.Values);
	  }

	  public VirtualMachineTable(DrsRuleVm rule, IClusterRulesEditor editor)
	  {
		 mDrsRule = rule;
		 mRulesEditor = editor;
		 VpxDebug.Assert(null != mRulesEditor);
		 RebuildTable();
	  }

	  private void RebuildTable()
	  {
		 if (null != mVirtualMachineTable)
		 {
			mVirtualMachineTable.Clear();
		 }
		 mVirtualMachineTable = new Hashtable();

		 if (null != mRulesEditor)
		 {		   
			// The first pass adds every machine as unmarked. Hashtable.Add throws if two machines
			// share a Key.
			foreach(DrsMachine machine in mRulesEditor.GetDrsMachinesCollection())
			{
			   Object		key		  = machine.Key;
			   VirtualMachineItem	newItem	  = new VirtualMachineItem(machine, false);
			   mVirtualMachineTable.Add(key, newItem);
			}
		 }
		 if (null != mDrsRule)
		 {
			foreach(DrsMachine machine in mDrsRule.GetAttachedMachines())
			{
			   Object		key		  = machine.Key;
			   VirtualMachineItem	newItem	  = new VirtualMachineItem(machine, true);
			   // The indexer overwrites the unmarked entry with a marked one. It also adds
			   // attached machines that are missing from the editor's list.
			   mVirtualMachineTable[key] = newItem;
			}
		 }
	  }

	  public ICollection GetMarkedItems()
	  {
		 ArrayList items = new ArrayList();
		 foreach(VirtualMachineItem vmItem in mVirtualMachineTable.Values)
		 {
		   if (vmItem.Marked)
		   {
			 items.Add(vmItem);
		   }
		 }
		 return (items);
	  }

	  public void UpdateDrsRuleMachines()
	  {
		 if (null != mDrsRule)
		 {
			foreach(VirtualMachineItem vmItem in mVirtualMachineTable.Values)
			{
			   // Unchanged items are skipped, so the rule only receives real attach and detach
			   // calls.
			   if (vmItem.MarkedModified)
			   {
				  if (vmItem.Marked)
				  {
					 mDrsRule.AttachDrsMachine(vmItem.DrsMachine);
				  }
				  else
				  {
					 mDrsRule.DetachDrsMachine(vmItem.DrsMachine);
				  }
			   }
			}
			RebuildTable();
		 }
	  }

	  private IClusterRulesEditor mRulesEditor;
	  private Hashtable		  mVirtualMachineTable = new Hashtable();
	  private DrsRuleVm		  mDrsRule;
   }
}
