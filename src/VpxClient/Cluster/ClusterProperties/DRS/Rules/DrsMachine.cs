/*
 * Models one virtual machine as it appears under DRS VM rules: it records the rules the machine
 * belongs to and works out which pairs of those rules conflict over it. Attaching or detaching a
 * rule updates that record, notifies the machine's other rules through OnMachineAttached or
 * OnMachineDetached, and marks the cached conflict list stale. HasConflicts rebuilds the cache
 * only when it is stale. GetConflictInfos returns a copy of the cache without rebuilding it, so
 * call HasConflicts first to get a current result.
 */
using System;
using System.Collections;


namespace VpxClient.Cluster.ClusterProperties.DRS.Rules {
    public class DrsMachine {
        private Vmomi.VirtualMachine mVirtualMachine;
        /// <summary>
        /// Starts as the suid and is replaced by the inventory name when the lookup succeeds.
        /// </summary>
        private String mVirtualMachineName = String.Empty;
        private ArrayList mDrsRuleArray = new ArrayList(1);
        /// <summary>
        /// Dirty flag for mConflictInfos; it starts true so the first HasConflicts call builds the
        /// list.
        /// </summary>
        private bool mConflictInfoChanged = true;
        private ArrayList mConflictInfos = new ArrayList();

        /// <summary>
        /// The rule may be null, giving a machine attached to no rule; a null VM only trips the
        /// debug assert and leaves the name empty.
        /// </summary>
        public DrsMachine(Vmomi.VirtualMachine virtualMachine, DrsRuleVm drsRule) {
            mVirtualMachine = virtualMachine;
            VpxDebug.Assert(null != mVirtualMachine);
            if (drsRule != null) {
                mDrsRuleArray.Add(drsRule);
            }

            if (null != mVirtualMachine) {
                mVirtualMachineName = mVirtualMachine.Suid;
                try {
                    // If the inventory no longer knows the VM, ManagedObjectNotFound is caught and
                    // the suid set just above remains as the display name.
                    mVirtualMachineName = mVirtualMachine.Service.Inventory.GetName(mVirtualMachine);
                }
                catch (Vmomi.Fault.ManagedObjectNotFound) {
                    // ignore this exception just display the suid of the machine
                }
            }
        }

        /// <summary>
        /// Throws instead of returning null, so Key also throws for a machine built with a null VM.
        /// </summary>
        public String GetMachineSuid() {
            if (null != mVirtualMachine) {
                return mVirtualMachine.Suid;
            }
            else {
                throw new ApplicationException("VirtualMachine is null");
            }
        }

        public String Key {
            get {
                return GetMachineSuid();
            }
        }

        public Vmomi.VirtualMachine GetVirtualMachine() {
            return mVirtualMachine;
        }

        /// <summary>
        /// Rebuilds the conflict list if it is stale before reporting whether it has any entries.
        /// </summary>
        public bool HasConflicts() {
            UpdateConflictInfo();
            return mConflictInfos.Count > 0;
        }

        /// <summary>
        /// Returns a copy of the cached list, which may be stale if nothing has called HasConflicts
        /// since the last attach, detach or rule change.
        /// </summary>
        public ICollection GetConflictInfos() {
            return this.mConflictInfos.Clone() as ICollection;
        }

        private void UpdateConflictInfo() {
            if (mConflictInfoChanged) {
                mConflictInfos.Clear();

                // For each rule still in effect, only the rules it reports as conflicting and that
                // also contain this machine are paired and checked.
                foreach (DrsRuleVm rule in mDrsRuleArray) {
                    // Skip rules that are deleted. Rules are removed from this machine when deleted. Otherwise we will use 
                    // this rule next time we are to recalculate conflictinfos
                    if (rule.MarkedForDeletion) {
                        continue;
                    }

					if (rule.HasSoftConflicts) {
						ICollection conflictingDrsRules = rule.GetConflictingRules();
	
						// A pair can be visited from both sides, rule A then B and rule B then A,
						// so the same two rules may yield two entries.
						foreach (DrsRuleVm rule2 in conflictingDrsRules) {
							if (rule2.ContainsDrsMachine(this)) {
								ConflictInfo conflictInfo = GetConflictInfo(rule, rule2);
								if (conflictInfo != null) {
									this.mConflictInfos.Add(conflictInfo);
								}
							}
						}
					}
                }

                mConflictInfoChanged = false;
            }
        }

        public ICollection GetDrsRules() {
            if (this.mDrsRuleArray != null) {
                return this.mDrsRuleArray.Clone() as ICollection;
            }
            else {
                VpxDebug.Assert(false);
                return new ArrayList(0);
            }
        }

        // This method only checks if we can attach to the given rule. Multiple
        // attachments might be inplicitly resolved if the drs machine is
        // attached to multiple rules.
        public bool CanAttachToRule(DrsRuleVm drsRule) {
            return !AttachedToRule(drsRule);
        }

        public String GetDisplayName() {
            return this.mVirtualMachineName;
        }
        
        public void DetachFromRule(DrsRuleVm drsRule) {
            // The Contains guard makes a repeated detach do nothing, including the call back to
            // the rule and the notification.
            if (this.mDrsRuleArray.Contains(drsRule)) {
                this.mDrsRuleArray.Remove(drsRule);
                drsRule.DetachDrsMachine(this);
                this.mConflictInfoChanged = true;

                NotifyDetached(drsRule);
            }
        }

        /// <summary>
        /// Called when one of this machine's rules changes; it only marks the cache stale, and the
        /// conflicts are rebuilt on the next HasConflicts call.
        /// </summary>
        public void OnDrsRuleChanged(DrsRuleVm drsRule) {
            this.mConflictInfoChanged = true;

            // Remove reference to deleted rules since we don't want to swap them out
            // when updating conflictinfos
            if (drsRule.MarkedForDeletion) {
                // Dropping the rule here also keeps it out of later attach and detach
                // notifications.
                mDrsRuleArray.Remove(drsRule);
            }
        }

        public bool AttachedToRule(DrsRuleVm drsRule) {
            bool contains = false;
            if (this.mDrsRuleArray != null) {
                contains = this.mDrsRuleArray.Contains(drsRule);
            }
            return contains;
        }

        public void AttachToRule(DrsRuleVm drsRule) {
            // Null rules and rules already attached are ignored, with no notification and no cache
            // change.
            if (drsRule != null && !AttachedToRule(drsRule)) {
                this.mDrsRuleArray.Add(drsRule);
                this.mConflictInfoChanged = true;

                NotifyAttached(drsRule);
            }
        }

        private void NotifyAttached(DrsRuleVm drsRule) {
            // Send a notification to all non affected rules
            foreach (DrsRuleVm otherRule in this.mDrsRuleArray) {
                // Rules are compared by Key, so the rule just attached, which is now in the list,
                // is skipped.
                if (otherRule.Key != drsRule.Key) {
                    otherRule.OnMachineAttached(drsRule, this);
                }
            }
        }

        private void NotifyDetached(DrsRuleVm drsRule) {
            // Send a notification to all non affected rules
            foreach (DrsRuleVm otherRule in this.mDrsRuleArray) {
                if (otherRule.Key != drsRule.Key) {
                    otherRule.OnMachineDetached(drsRule, this);
                }
            }
        }

        /// <summary>
        /// Returns null for a rule paired with itself and for two anti-affinity rules; otherwise
        /// the anti-affinity rule is always passed first to GetAntiAffinityConflict.
        /// </summary>
        private ConflictInfo GetConflictInfo(DrsRuleVm rule1, DrsRuleVm rule2)
        {
            if (rule1.Key == rule2.Key)
            {
                return null;
            }

            if (rule1.GetAffinity() == false) {
                if (rule2.GetAffinity()) {
                    return this.GetAntiAffinityConflict(rule1, rule2);
                }
                else {
                    return null;
                }
            }
            else if (rule1.GetAffinity()) {
                if (rule2.GetAffinity()) {
                    return GetAffinityConflict(rule1, rule2);
                }
                else {
                    // Arguments are swapped because rule2 is the anti-affinity rule here.
                    return GetAntiAffinityConflict(rule2, rule1);
                }
            }

            VpxDebug.Assert(false);
            return null;
        }

        /// <summary>
        /// Two affinity rules sharing this machine always give a conflict entry.
        /// </summary>
        private ConflictInfo GetAffinityConflict(DrsRuleVm rule1, DrsRuleVm rule2) {
            VpxDebug.Assert(rule1.ContainsDrsMachine(this));
            VpxDebug.Assert(rule2.ContainsDrsMachine(this));
            return new ConflictInfo(rule1, rule2, this, null);
        }

        /// <summary>
        /// Returns a ConflictInfo object
        /// </summary>
        /// <param name="rule1"> Rule1 should be an anti-affinity DrsRule.</param>
        /// <param name="rule2"> Rule2 should be a positive affinity rule.</param>
        private ConflictInfo GetAntiAffinityConflict(DrsRuleVm rule1, DrsRuleVm rule2) {
            ICollection rule1Machines = rule1.GetAttachedMachines();
            int numConflictingMachines = 0;

            foreach (DrsMachine machine in rule1Machines) {
                if (rule2.ContainsDrsMachine(machine)) {
                    numConflictingMachines++;
                }
            }

            // Counts the anti-affinity rule's machines that the affinity rule also holds. Example:
            // anti {A,B,C} with affinity {A,B} gives 2, so there is a conflict; with affinity
            // {A,D} it gives 1, so the result is null.
            if (numConflictingMachines > 1) {
                return new ConflictInfo(rule1, rule2, this, null);
            }
            else {
                return null;
            }
        }
    }
}
