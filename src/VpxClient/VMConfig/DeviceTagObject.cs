/*
 * Tracks the client-side edit state of one device spec during VM reconfiguration. It uses an
 * extended DeviceOp that separates Replaced and Replacement from plain remove and add, plus an
 * oldOp to restore on reinstatement and a partner link between replaced and replacing specs. The
 * Mark methods move op through its transitions, and UpdateVMODLOp writes op onto the spec's
 * Operation_. SanityCheck confirms that the owning spec's ClientTag points back to this object. It
 * also confirms that the op, Operation_ and FileOperation_ triple appears in the validsets table.
 */
namespace VpxClient.VMConfig
{
   using System;
   using System.Windows.Forms;
   using Vmomi.Vm.Device;

   public class DeviceTagObject
   {
      /// <summary>
      /// Each row is one permitted combination of extended op, spec Operation_ and FileOperation_.
      /// Nop is allowed only when both are null. Replaced pairs only with remove and Replacement
      /// only with add, and neither pairs with a file operation. For example, Edited with edit and
      /// replace passes, but Edited with a null operation fails.
      /// </summary>
      private ValidSet[] validsets = new ValidSet[] {
         new ValidSet(DeviceOp.Nop, null, null),   
         new ValidSet(DeviceOp.Added, VirtualDeviceSpec.Operation.add, null),
         new ValidSet(DeviceOp.Added, VirtualDeviceSpec.Operation.add, VirtualDeviceSpec.FileOperation.create),
         new ValidSet(DeviceOp.Edited, VirtualDeviceSpec.Operation.edit, null),
         new ValidSet(DeviceOp.Edited, VirtualDeviceSpec.Operation.edit, VirtualDeviceSpec.FileOperation.create),
         new ValidSet(DeviceOp.Edited, VirtualDeviceSpec.Operation.edit, VirtualDeviceSpec.FileOperation.replace),
         new ValidSet(DeviceOp.Removed, VirtualDeviceSpec.Operation.remove, null),
         new ValidSet(DeviceOp.Removed, VirtualDeviceSpec.Operation.remove, VirtualDeviceSpec.FileOperation.destroy),
         new ValidSet(DeviceOp.Replaced, VirtualDeviceSpec.Operation.remove, null),
         new ValidSet(DeviceOp.Replacement, VirtualDeviceSpec.Operation.add, null),
};



      public VirtualDeviceSpec owner;
      public HardwarePage page; // may be null

      // This is for HardwarePage to interpret
      public bool showAlways;   // should this device always be shown
                                // (regardless of resources?)

      // This is for HardwarePage to interpret
      public ListViewItem item; // For linking back to devicelist

      public DeviceOp op;    // the actual DeviceOp
      public DeviceOp oldOp; // DeviceOp to revert to if Removed

      // If op == Replaced or Replacement then this is link to the
      // "partner" device.
      public VirtualDeviceSpec partner;

      // If this DTO corresponds to an actual device (not an Added or a Replaced)
      // then this is a pointer to the original VirtualDevice object corresponding
      // to the spec.
      public VirtualDevice original; // may be null

      // Label for this device
      public string label;

      // Datastore to move disks to during reconfigure.
      public StorageSummaryInfo destinationStorage;  // may be null

      /// <summary>
      /// Every public constructor except the copy constructor funnels through here. It reads
      /// pg.ShowNormally, so the page argument is dereferenced, and oldOp always starts as Nop.
      /// </summary>
      protected DeviceTagObject(VirtualDeviceSpec pwner, HardwarePage pg, 
				VirtualDevice orig, DeviceOp initialOp,
				VirtualDeviceSpec pard, string lab,
				StorageSummaryInfo storage)
      {
         owner = pwner;
         page = pg;
         original = orig;
         op = initialOp;
         partner = pard;
         label = lab;
	 destinationStorage = storage;
	 showAlways = pg.ShowNormally;
	 oldOp = DeviceOp.Nop;
      }

      // Constructor to use when we are replacing an original
      public DeviceTagObject(VirtualDeviceSpec pwner, HardwarePage pg,
			     VirtualDeviceSpec replaces) :
	 this(pwner, pg, null, DeviceOp.Replacement, replaces, string.Empty, null)
      {
	 // The replacement takes its label from the replaced spec's tag when that label is non-empty,
	 // and otherwise from the replaced device's DeviceInfo.Label. If the replaced spec carries no
	 // DeviceTagObject as its ClientTag, the label stays empty.
	 DeviceTagObject dto = replaces.ClientTag as DeviceTagObject;
	 if (dto != null){
	    if (dto.label != string.Empty){
	       label = dto.label;
	    } else {
	       VpxDebug.Assert(replaces.Device.DeviceInfo != null,
			       "Replaced device has no DeviceInfo");
	       VpxDebug.Assert(replaces.Device.DeviceInfo == null || replaces.Device.DeviceInfo.Label != string.Empty,
			       "Replaced device has an empty name");
	       if (replaces.Device.DeviceInfo != null){
		  label = replaces.Device.DeviceInfo.Label;
	       }
	    }
	 }
      }

      // Constructor to use when we are adding a non existing device
      public DeviceTagObject(VirtualDeviceSpec pwner, HardwarePage pg,
                             string lab) :
	 this(pwner, pg, null, DeviceOp.Added, null, lab, null)
      {
      }

      // Constructor to use when we are adding a non existing device
      // whose spec does not exist yet
      public DeviceTagObject(HardwarePage pg, string lab) :
	 this(null, pg, null, DeviceOp.Nop, null, lab, null)
      {
      }

      // Constructor to use when we are editing an original device
      public DeviceTagObject(VirtualDeviceSpec pwner, HardwarePage pg,
			     VirtualDevice orig) :
         this(pwner, pg, orig, DeviceOp.Nop, null, string.Empty, null)
      {
      }

      // Another constructor to use when we are editing an original device
      // whose spec has not been generated yet
      public DeviceTagObject(VirtualDeviceSpec pwner, HardwarePage pg, 
			     DeviceOp op) :
         this(pwner, pg, null, op, null, string.Empty, null)
      {
      }

      /// <summary>
      /// The copy leaves owner and partner null and trims the label. SanityCheck against a non-null
      /// spec therefore fails on the owner comparison until owner is assigned.
      /// </summary>
      public DeviceTagObject(DeviceTagObject dto)
      {
         page = dto.page;
         showAlways = dto.showAlways;
         item = dto.item;
         op = dto.op;
         oldOp = dto.oldOp;
         original = dto.original;
         label = dto.label != null ? dto.label.Trim() : null;
	 destinationStorage = dto.destinationStorage;
      }

      /// <summary>
      /// Only the object links are cleared; item, label and destinationStorage are kept.
      /// </summary>
      public void Dispose(bool disposing)
      {
         if (disposing)
         {
            owner = null;
            page = null;
            original = null;
            partner = null;
         }
      }

      /// <summary>
      /// The owner must match exactly, including both being null. A non-null owner must also carry
      /// this object as its ClientTag before the table lookup runs. Returns true only when some
      /// validsets row matches.
      /// </summary>
      public bool SanityCheck(VirtualDeviceSpec pwner)
      {
         if (pwner != owner)
         {
            QuabeVia.Utils.Log.Trace("ConfigEditor: DeviceTagObject.SanityCheck: owner doesn't match");
            return false;
         }
         if (pwner != null && (pwner.ClientTag != this))
         {
            QuabeVia.Utils.Log.Trace("ConfigEditor: DeviceTagObject.SanityCheck: owner's ClientTag is not this object");
            return false;
         }
         // With a null owner the first check passes, and both operations are then treated as
         // null.
         bool fail = true;
         foreach (ValidSet vs in validsets)
         {
            if (vs.Matches(op, owner != null ? owner.Operation_ : null, owner != null ? owner.FileOperation_ : null))
            {
               fail = false;
               break;
            }
         }
         if (fail)
         {
            // The log records the failing triple, with null written for a missing owner or
            // operation, to show which combination had no table row.
            QuabeVia.Utils.Log.Trace("ConfigEditor: DeviceTagObject.SanityCheck failure:");
            QuabeVia.Utils.Log.Trace("   Extended op = " + Enum.GetName(typeof(DeviceOp), op));
            if (owner == null || owner.Operation_ == null)
            {
               QuabeVia.Utils.Log.Trace("   VMODL op = null");
            }
            else
            {
               QuabeVia.Utils.Log.Trace("   VMODL op = " + Enum.GetName(typeof(VirtualDeviceSpec.Operation), owner.Operation_.Value));
            }
            if (owner == null || owner.FileOperation_ == null)
            {
               QuabeVia.Utils.Log.Trace("   fileop = null");
            }
            else
            {
               QuabeVia.Utils.Log.Trace("   fileop = " + ConfigHelpers.StringifyEnum(owner.FileOperation_.Value));
            }
         }
         return !fail;
      }

      public void UpdateVMODLOp(VirtualDeviceSpec spec)
      {
         VpxDebug.Assert(spec.ClientTag == this);
         // Replaced maps to remove and Replacement maps to add, the same as Removed and Added, so
         // the distinction survives only in op. FileOperation_ is never touched here.
         switch (op)
         {
            case DeviceOp.Nop:
               spec.Operation_ = null;
               break;
            case DeviceOp.Added:
               spec.Operation_ = VirtualDeviceSpec.Operation.add;
               break;
            case DeviceOp.Edited:
               spec.Operation_ = VirtualDeviceSpec.Operation.edit;
               break;
            case DeviceOp.Removed:
               spec.Operation_ = VirtualDeviceSpec.Operation.remove;
               break;
            case DeviceOp.Replaced:
               spec.Operation_ = VirtualDeviceSpec.Operation.remove;
               break;
            case DeviceOp.Replacement:
               spec.Operation_ = VirtualDeviceSpec.Operation.add;
               break;
         }
      }

      public void MarkDirty()
      {
         // Only Nop changes: it becomes Edited and the owner's Operation_ is updated to edit.
         // Added, Edited and Replacement are already dirty and stay as they are, while Removed and
         // Replaced only raise an assertion.
         switch (op)
         {
            case DeviceOp.Nop:
               op = DeviceOp.Edited;
               oldOp = DeviceOp.Nop;
               if (owner != null)
               {
                  UpdateVMODLOp(owner);
               }
               break;
            case DeviceOp.Removed:
            case DeviceOp.Replaced:
               VpxDebug.Assert(false, "Tried to mark a removed/replaced device dirty");
               break;
         }
      }

      public void MarkRemoved()
      {
         // The current op is saved in oldOp so that MarkReinstated can restore it. Calling this on
         // an already Removed device does nothing, which keeps the first saved oldOp. The spec's
         // Operation_ is not updated here.
         if (op == DeviceOp.Added || op == DeviceOp.Replacement)
         {
            VpxDebug.Assert(false, "Attempting to remove an added/replacement device");
         }
         else if (op == DeviceOp.Replaced)
         {
            VpxDebug.Assert(false, "Attempting to remove a replaced device");
         }
         else if (op != DeviceOp.Removed)
         {
            oldOp = op;
            op = DeviceOp.Removed;
         }
      }

      public void MarkReinstated()
      {
         if (op != DeviceOp.Removed && op != DeviceOp.Replaced)
         {
            VpxDebug.Assert(false, "Attempt to reinstate a device that's not removed");
            return;
         }
         // A Replaced device has oldOp Nop, set by MarkReplaced, so reinstating it returns op to
         // Nop. Any other saved op is coerced to Edited.
         if (oldOp != DeviceOp.Edited && oldOp != DeviceOp.Nop)
         {
            VpxDebug.Assert(false, "Removed device has invalid old DeviceOp");
            oldOp = DeviceOp.Edited;
         }
         op = oldOp;
         oldOp = DeviceOp.Nop;
      }

      /// <summary>
      /// This runs unconditionally, discarding whatever op was current, and oldOp becomes Nop.
      /// </summary>
      public void MarkReplaced(VirtualDeviceSpec rep)
      {
         op = DeviceOp.Replaced;
         oldOp = DeviceOp.Nop;
         partner = rep;
      }

      public void MarkUnreplaced()
      {
         if (op == DeviceOp.Replaced)
         {
            VpxDebug.Assert(partner != null);
         }
         else
         {
            VpxDebug.Assert(false, "Tried to un-replace a non-replaced device!");
         }
      }

      private struct ValidSet
      {
         private DeviceOp devop;
         private VirtualDeviceSpec.Operation? vmodlop;
         private VirtualDeviceSpec.FileOperation? fileop;

         public ValidSet(DeviceOp d, VirtualDeviceSpec.Operation? v, VirtualDeviceSpec.FileOperation? f)
         {
            devop = d;
            vmodlop = v;
            fileop = f;
         }

         /// <summary>
         /// Nullable parts must agree in nullness as well as value: a null operation matches only a
         /// null row entry. For example, (Removed, remove, null) fails a row of (Removed, remove,
         /// destroy).
         /// </summary>
         public bool Matches(DeviceOp d, VirtualDeviceSpec.Operation? v, VirtualDeviceSpec.FileOperation? f)
         {
            if (d != devop)
            {
               return false;
            }
            if (v != null)
            { 
               if (vmodlop == null || (vmodlop.Value != v.Value))
               {
                  return false;
               }
            }
            else
            {
               if (vmodlop != null)
               {
                  return false;
               }
            }
            if (f != null)
            {
               if (fileop == null || (fileop.Value != f.Value))
               {
                  return false;
               }
            }
            else
            {
               if (fileop != null)
               {
                  return false;
               }
            }
            return true;
         }
      }
   }
}
