/*
 * Asks the user, through warning and yes/no dialogs, whether a storage DRS rule change should go
 * ahead when it clashes with other rules or with a VM's disk-affinity setting. Rule creation
 * enters through ShouldProceedWithCreatingRule, which stores its arguments in fields and then
 * branches on view type (pod or VM) and rule type to helpers that look for intra-VM and inter-VM
 * conflicts. Deleting a rule and toggling VMDK affinity are separate checks that use only their
 * arguments. On a Yes answer some paths also change editor state by removing rules, creating a
 * default intra-VM affinity rule or flipping IntraVmAffinity on automation options, so the
 * returned boolean is not the only effect.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
   public class SDRSRuleValidator
   {
      /// <summary>
      /// These fields are set by Initialize at the start of each ShouldProceedWithCreatingRule call
      /// and read by the private helpers; the deletion and VMDK-affinity checks do not use them.
      /// </summary>
      private Vmomi.VirtualMachine mSelectedVM;
      private StorageRule mEditedRule;
      private PodRuleType mRuleType;
      private List<Vmomi.VirtualMachine> mRuleVirtualMachines;
      private IStoragePodConfigImpl mSelectedPodEditor;
      private List<IStoragePodConfigImpl> mPodEditors;
      private ViewType mViewType;

      public bool ShouldProceedWithCreatingRule(Vmomi.VirtualMachine vm, 
                                                StorageRule editedRule,
                                                IStoragePodConfigImpl selectedPodEditor,
                                                List<IStoragePodConfigImpl> podEditors,
                                                List<Vmomi.VirtualMachine> ruleVMs, 
                                                PodRuleType ruleType,
                                                ViewType viewType)
      {
         // Initialize must run first because every helper below reads the fields rather than
         // taking parameters.
         Initialize(vm, editedRule, selectedPodEditor, podEditors, ruleVMs, ruleType, viewType);

         bool proceed = true;
         if (mViewType == ViewType.Pod)
         {
            proceed = ShouldProceedCreatingRuleForPod();            
         }
         else
         {
            proceed = ShouldProceedCreatingRuleForVM();
         }

         return proceed;
      }

      public bool ShouldProceedWithDeletingRule(StorageRule ruleToDelete, List<IStoragePodConfigImpl> podEditors)
      {
         string caption = Resource.GetString("EditPodForm.Rules.RemoveRuleCaption");
         string ruleWarning = Resource.GetString("EditPodForm.Rules.RemoveRuleWarning");
         // Only intra-VM affinity rules get the stronger conflict text, and only when some pod
         // editor still has a live inter-VM rule for the rule's first VM.
         if (ruleToDelete.RuleType == PodRuleType.IntraVMAffinity)
         {
            Vmomi.VirtualMachine vm = ruleToDelete.VirtualMachines[0];
            foreach (IStoragePodConfigImpl podEditor in podEditors)
            {
               ICollection<StorageRule> rules = podEditor.StorageRuleEditor.GetInterVMRulesForVM(vm);
               foreach (StorageRule rule in rules)
               {
                  if (!rule.MarkedForDeletion)
                  {
                     // Any live inter-VM rule switches the text; further matches just reassign the
                     // same string.
                     ruleWarning = Resource.GetString("EditPodForm.Rules.RemoveRuleConflictWarning");                     
                  }
               }
            }            
         }

         // The caller deletes only when the user answers Yes.
         return Dialogs.ShowWarning(ruleWarning, caption, 
                                    MessageBoxButtons.YesNo, 
                                    MessageBoxDefaultButton.Button1) == DialogResult.Yes;
      }

      public bool ShouldProceedChangingVMDKAffinitySetting(IStoragePodConfigImpl podEditor, 
                                                      Vmomi.VirtualMachine vm,
                                                      bool vmdkAffinity)
      {
         bool proceed = true;

         string caption = Resource.GetString("EditPodForm.Rules.RemoveRuleCaption");
         // Turning VMDK affinity on clashes with a live intra-VM rule for the VM, while turning it
         // off clashes with any live inter-VM rule.
         if (vmdkAffinity)
         {
            StorageRule intraVMRule = podEditor.StorageRuleEditor.GetIntraVMRuleForVM(vm);
            if (intraVMRule != null && !intraVMRule.MarkedForDeletion)
            {
               string msg = Resource.GetString("EditPodForm.VMSettings.ChangeToVMDKAffinityConflict");
               proceed = Dialogs.ShowWarning(msg, caption,
                                             MessageBoxButtons.YesNo,
                                             MessageBoxDefaultButton.Button1) == DialogResult.Yes;
               if (proceed)
               {
                  // The conflicting intra-VM rule is removed only after the user agrees.
                  podEditor.RemoveRule(intraVMRule);
               }
            }
         }
         else
         {
            ICollection<StorageRule> interVMRules = podEditor.StorageRuleEditor.GetInterVMRulesForVM(vm);
            foreach (StorageRule rule in interVMRules)
            {
               if (!rule.MarkedForDeletion)
               {
                  string msg = Resource.GetString("EditPodForm.VMSettings.ChangeToVMDKAntiAffinityConflict");
                  proceed = Dialogs.ShowWarning(msg, caption,
                                                MessageBoxButtons.YesNo,
                                                MessageBoxDefaultButton.Button1) == DialogResult.Yes;
                  // At most one prompt is shown, however many live inter-VM rules exist; the
                  // answer applies to all of them.
                  break;
               }
            }
         }


         return proceed;
      }

      private void Initialize(Vmomi.VirtualMachine vm, 
                              StorageRule editedRule, 
                              IStoragePodConfigImpl selectedPodEditor, 
                              List<IStoragePodConfigImpl> podEditors,
                              List<Vmomi.VirtualMachine> ruleVMs,
                              PodRuleType ruleType,
                              ViewType viewType)
      {
         mSelectedVM = vm;
         mEditedRule = editedRule;
         mSelectedPodEditor = selectedPodEditor;
         mPodEditors = podEditors;
         mRuleVirtualMachines = ruleVMs;
         mRuleType = ruleType;
         mViewType = viewType;
      }

      private bool ShouldProceedCreatingRuleForPod()
      {
         bool proceed = true;

         // In pod view only intra-VM anti-affinity and inter-VM anti-affinity are checked, so any
         // other rule type proceeds without a dialog.
         if (mRuleType == PodRuleType.IntraVMAntiAffinity)
         {
            proceed = ShouldProceedCreatingIntraVMRuleForPod();
         }
         else if (mRuleType == PodRuleType.InterVMAntiAffinity)
         {
            proceed = ShouldProceedCreatingInterVMRule();
         }

         return proceed;
      }

      private bool ShouldProceedCreatingIntraVMRuleForPod()
      {
         bool proceed = true;

         bool conflictsWithInterVMRule = ConflictsWithInterVMAntiAffinityRule();

         IVmAutomationOptionImpl option;
         // A VM with no automation option leaves option null, which is treated the same as VMDK
         // affinity being off.
         mSelectedPodEditor.VmAutomationEditor.VmAutomationOptions.TryGetValue(mSelectedVM.Suid, out option);

         bool conflictsWithExistingIntraVMSetting = false;
         // If the VM already has VMDK affinity on, that setting is the conflict and the search
         // through existing rules is skipped.
         if (option == null || !option.IntraVmAffinity)
         {
            foreach (IStoragePodConfigImpl podEditor in mPodEditors)
            {
               StorageRule rule = podEditor.StorageRuleEditor.GetIntraVMRuleForVM(mSelectedVM);
               // The rule being edited is excluded by reference, so re-saving a rule does not
               // conflict with itself.
               if (rule != null && rule != mEditedRule && !rule.MarkedForDeletion)
               {
                  if (rule.VirtualMachines[0].Id == mSelectedVM.Id)
                  {
                     conflictsWithExistingIntraVMSetting = true;
                     break;
                  }
               }
            }
         }
         else
         {
            conflictsWithExistingIntraVMSetting = true;
         }

         string caption = Resource.GetString("SDRSRules.ConflictingRulesCaption");         
         if (conflictsWithExistingIntraVMSetting)
         {
            string body = string.Empty;
            // The body names the VM setting when VMDK affinity caused the conflict, otherwise an
            // existing intra-VM rule.
            if (option != null && option.IntraVmAffinity)
            {
               body = Resource.GetString("SDRSRules.RuleConflictingVMSettingsText");
            }
            else
            {
               body = Resource.GetString("SDRSRules.ConflictingRulesText");
            }

            DialogResult result;
            // When an inter-VM rule also conflicts, a combined message replaces the body and a
            // warning dialog is shown instead of a yes/no question.
            if (conflictsWithInterVMRule)
            {
               body = Resource.GetString("SDRSRules.IntraVMAARuleConflictingWithVMDKAffnityAndInterVMRuleForPod");
               result = Dialogs.ShowWarning(body, caption);
            }
            else
            {
               result = Dialogs.ShowYesNoQs(body, caption);
            }
            proceed = result == DialogResult.Yes;            

            // After a Yes, VMDK affinity is switched off on the VM's option so the new
            // anti-affinity rule can apply; with no option there is nothing to update.
            if (proceed && option != null)
            {               
               option.IntraVmAffinity = false;
               mSelectedPodEditor.VmAutomationEditor.UpdateVmAutomationOption(mSelectedVM.Suid, option);
            }
         }
         else if (conflictsWithInterVMRule)
         {
            string body = Resource.GetString("SDRSRules.IntraVMAARuleConflictingWithInterVMRule");
            DialogResult result = Dialogs.ShowYesNoQs(body, caption);
            proceed = result == DialogResult.Yes;               
         }

         return proceed;
      }

      private bool ShouldProceedCreatingRuleForVM()
      {
         bool proceed = true;

         // In VM view both intra-VM affinity and anti-affinity are checked, unlike the pod-view
         // path, which checks only anti-affinity.
         if (mRuleType == PodRuleType.IntraVMAffinity
             || mRuleType == PodRuleType.IntraVMAntiAffinity)
         {
            proceed = ShouldProceedCreatingIntraVMRuleForVM();
         }
         else if (mRuleType == PodRuleType.InterVMAntiAffinity)
         {
            proceed = ShouldProceedCreatingInterVMRule();
         }

         return proceed;
      }

      private bool ShouldProceedCreatingIntraVMRuleForVM()
      {
         bool proceed = true;
         bool conflictsWithExistingIntraVMRule = false;
         // All pod editors are searched, not only the selected one, so a rule for the same VM in
         // another pod also counts.
         foreach (IStoragePodConfigImpl podEditor in mPodEditors)
         {
            StorageRule rule = podEditor.StorageRuleEditor.GetIntraVMRuleForVM(mSelectedVM);
            if (rule != null && rule != mEditedRule && !rule.MarkedForDeletion)
            {
               // With no selected VM, any live intra-VM rule other than the edited one counts as a
               // conflict.
               if (mSelectedVM == null 
                   || rule.VirtualMachines[0].Id == mSelectedVM.Id)
               {
                  conflictsWithExistingIntraVMRule = true;
                  break;
               }
            }
         }

         // This is false unless the new rule is intra-VM anti-affinity.
         bool conflictsWithInterVMAntiAffinityRule = ConflictsWithInterVMAntiAffinityRule();

         string caption = Resource.GetString("SDRSRules.ConflictingRulesCaption");
         if (conflictsWithExistingIntraVMRule)
         {
            string body = Resource.GetString("SDRSRules.ConflictingRulesText");

            if (conflictsWithInterVMAntiAffinityRule)
            {
               body = Resource.GetString("SDRSRules.IntraVMAARuleConflictingWithVMDKAffnityAndInterVMRuleForVM");

               DialogResult result = Dialogs.ShowWarning(body, caption);
               proceed = result == DialogResult.Yes; 
            }
            else
            {
               DialogResult result = Dialogs.ShowYesNoQs(body, caption);
               proceed = result == DialogResult.Yes; 
            }                                                            
         }
         else if(conflictsWithInterVMAntiAffinityRule)
         {            
            string body = Resource.GetString("SDRSRules.IntraVMAARuleConflictingWithInterVMRule");
            DialogResult result = Dialogs.ShowYesNoQs(body, caption);
            proceed = result == DialogResult.Yes;                                                      
         }
         return proceed;
      }

      private bool ShouldProceedCreatingInterVMRule()
      {
         bool proceed = true;

         // Keys are VM suids and values are display names of the rule's other VMs that still keep
         // their disks apart.
         Dictionary<string, string> vms = GetIntraVMAntiAffinityVMs();
         if (vms.Count > 0)
         {
            DialogResult result = DisplayWarningForInterVMRuleConflicts(vms);
            proceed = result == DialogResult.Yes;            

            // Only pod view applies the resolution here, by editing automation options; VM view
            // answers are handled by callers of this method.
            if (proceed && mViewType == ViewType.Pod)
            {
               // turn VMDK affinity on for edited virtual machines and remove existing Intra VM AA rules
               foreach (string vmSuid in vms.Keys)
               {
                  // The indexer finds the key because GetIntraVMAntiAffinityVMs added only suids
                  // that TryGetValue found in this same dictionary.
                  IVmAutomationOptionImpl vmOption = mSelectedPodEditor.VmAutomationEditor.VmAutomationOptions[vmSuid];
                  vmOption.IntraVmAffinity = true;
                  mSelectedPodEditor.VmAutomationEditor.UpdateVmAutomationOption(vmSuid, vmOption);                  
               }

               // Options are updated before the intra-VM rules are removed, so every listed VM
               // ends with VMDK affinity on and no separate intra-VM rule.
               foreach (string vmSuid in vms.Keys)
               {
                  Vmomi.VirtualMachine vm = mSelectedPodEditor.SuidToVMMap[vmSuid];
                  StorageRule rule = mSelectedPodEditor.StorageRuleEditor.GetIntraVMRuleForVM(vm);
                  if (rule != null)
                  {
                     mSelectedPodEditor.RemoveRule(rule);
                  }
               }
            }
         }
         else if (mViewType == ViewType.VM)
         {
            // In VM view with no conflicting VMs, the edited VM's own intra-VM rule is checked
            // instead.
            DialogResult result = DisplayWarningForInterVMRuleConflicts(null);
            // None means no dialog was shown because the VM already has a live intra-VM affinity
            // rule, so creation proceeds.
            proceed = result == DialogResult.Yes || result == DialogResult.None;            
            
            // A Yes here makes sure the VM ends with an active intra-VM affinity rule: one is
            // created if missing, replaces an anti-affinity rule, or is recreated if the existing
            // one is marked for deletion.
            if(result == DialogResult.Yes)
            {
               StorageRule rule = mSelectedPodEditor.StorageRuleEditor.GetIntraVMRuleForVM(mSelectedVM);
               if (rule == null)
               {
                  mSelectedPodEditor.CreateDefaultIntraVMAffinityRule(mSelectedVM);
               }
               else if (rule.RuleType == PodRuleType.IntraVMAntiAffinity)
               {
                  mSelectedPodEditor.RemoveRule(rule);
                  mSelectedPodEditor.CreateDefaultIntraVMAffinityRule(mSelectedVM);
               }
               else if (rule.RuleType == PodRuleType.IntraVMAffinity && rule.MarkedForDeletion)
               {
                  mSelectedPodEditor.CreateDefaultIntraVMAffinityRule(mSelectedVM);                  
               }
            }
         }

         return proceed;
      }

      private Dictionary<string, string> GetIntraVMAntiAffinityVMs()
      {
         Dictionary<string, string> vms = new Dictionary<string, string>();
         
         string vmName;
         // The selected VM is skipped; with no selected VM every rule VM is examined.
         foreach (Vmomi.VirtualMachine vm in mRuleVirtualMachines)
         {
            if (mSelectedVM == null || vm.Suid != mSelectedVM.Suid)
            {
               IVmAutomationOptionImpl vmOption;
               mSelectedPodEditor.VmAutomationEditor.VmAutomationOptions.TryGetValue(vm.Suid, out vmOption);
               // VMs without an automation option are left out, as are those that already have
               // VMDK affinity.
               if (vmOption != null && !vmOption.IntraVmAffinity)
               {
                  // A VM missing from the name map gets a null name, which later concatenation
                  // passes over.
                  mSelectedPodEditor.VMToNameMap.TryGetValue(vm, out vmName);
                  // Dictionary.Add throws if the same suid appears twice in the rule's VM list.
                  vms.Add(vm.Suid, vmName);
               }
            }            
         }

         return vms;
      }

      private DialogResult DisplayWarningForInterVMRuleConflicts(Dictionary<string, string> intraVMAAVMs)
      {                  
         // None is returned when no dialog is needed, which callers can tell apart from No.
         DialogResult result = DialogResult.None;
         string caption = Resource.GetString("SDRSRules.ConflictingRulesCaption");
         // A non-null dictionary means other rule VMs conflict; null means the selected VM's own
         // rule should be checked.
         if (intraVMAAVMs != null)
         {
            string vmList = GetConcatenatedVMNames(intraVMAAVMs.Values);
            // Pod view asks a yes/no question, while VM view shows a warning dialog.
            if (mViewType == ViewType.Pod)
            {
               string body = string.Format(Resource.GetString("SDRSRules.InterVMAARuleConflictingWithIntraVMAARuleForPod"), vmList);               
               result = Dialogs.ShowYesNoQs(body, caption);               
            }
            else
            {
               string body = string.Format(Resource.GetString("SDRSRules.InterVMAARuleConflictingWithIntraVMAARuleForVM"), vmList);
               result = Dialogs.ShowWarning(body, caption);                              
            }
         }
         else
         {
            StorageRule rule = mSelectedPodEditor.StorageRuleEditor.GetIntraVMRuleForVM(mSelectedVM);
            // The prompt appears when the VM lacks a live intra-VM affinity rule: none at all, an
            // anti-affinity rule, or an affinity rule marked for deletion.
            if (rule == null || rule.RuleType == PodRuleType.IntraVMAntiAffinity
                || (rule.RuleType == PodRuleType.IntraVMAffinity && rule.MarkedForDeletion))
            {
               string body = Resource.GetString("SDRSRules.InterVMRuleConflictingWithEditedVMRules");
               result = Dialogs.ShowYesNoQs(body, caption);               
            }
         }

         return result;
      }

      private static string GetConcatenatedVMNames(ICollection<string> vmNames)
      {
         string vmList = string.Empty;
         foreach (string name in vmNames)
         {
            // Names are joined with a comma and a line break, so "A", "B", "C" give "A,", "B,",
            // "C" on three lines; while the list is still empty the next name starts it, so a null
            // or empty first name is dropped.
            vmList = string.IsNullOrEmpty(vmList) 
                         ? name 
                         : string.Format("{0},{2}{1}", vmList,name,System.Environment.NewLine);
         }

         return vmList;
      }

      /// <summary>
      /// Only the selected pod editor's inter-VM rules for the selected VM are checked, and only
      /// when the new rule is intra-VM anti-affinity.
      /// </summary>
      private bool ConflictsWithInterVMAntiAffinityRule()
      {
         bool conflictsWithInterVM = false;
         if (mRuleType == PodRuleType.IntraVMAntiAffinity)
         {            
            ICollection<StorageRule> interVMRules = mSelectedPodEditor.StorageRuleEditor.GetInterVMRulesForVM(mSelectedVM);
            foreach (StorageRule rule in interVMRules)
            {
               // Rules marked for deletion are ignored, so a pending removal does not count as a
               // conflict.
               if (!rule.MarkedForDeletion)
               {
                  conflictsWithInterVM = true;
                  break;
               }
            }
         }
         return conflictsWithInterVM;
      }
   }
}
