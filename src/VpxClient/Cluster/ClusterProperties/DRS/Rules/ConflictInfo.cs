/*
 * Records a conflict between two DRS rules that share a virtual machine, and turns it into a
 * localized sentence as seen from either rule. The constructor stores both rules and both
 * machines. It asserts that both rules contain the first machine, which the description code
 * relies on. The public GetDescription picks the orientation by rule key, and the private overload
 * chooses a message from each rule's affinity flag. The second machine may be null and may be
 * filled in during a description call.
 */
using System;
using VpxClient.Common.Localization;
using VpxClient.Common;

namespace VpxClient.Cluster.ClusterProperties.DRS.Rules
{
   internal class ConflictInfo
   {
      private DrsRuleVm mDrsRule1;
      private DrsRuleVm mDrsRule2;
      private DrsMachine mDrsMachine1;
      private DrsMachine mDrsMachine2;

      public ConflictInfo(
         DrsRuleVm drsRule1,
         DrsRuleVm drsRule2,
         DrsMachine drsMachine1,
         DrsMachine drsMachine2)
      {
         mDrsRule1 = drsRule1;
         mDrsRule2 = drsRule2;
         mDrsMachine1 = drsMachine1;
         mDrsMachine2 = drsMachine2;

        if(Object.ReferenceEquals(mDrsMachine1, mDrsMachine2)) {
          VpxDebug.Assert(false);
        }

        VpxDebug.Assert(mDrsRule1.ContainsDrsMachine(mDrsMachine1));
        VpxDebug.Assert(mDrsRule2.ContainsDrsMachine(mDrsMachine1));
      }

      public string GetDescription(
         DrsRuleVm rule)
      {
         // Matching is by Key, not by reference. A rule matching neither key gets null, which
         // callers use to skip conflicts that do not involve that rule.
         if (rule.Key == mDrsRule1.Key)
         {
            return GetDescription(mDrsRule1, mDrsRule2);
         }
         else if (rule.Key == mDrsRule2.Key)
         {
            return GetDescription(mDrsRule2, mDrsRule1);
         }

         return null;
      }

      private string GetDescription(
         DrsRuleVm rule1,
         DrsRuleVm rule2)
      {
         string description = String.Empty;

         VpxDebug.Assert(rule1.ContainsDrsMachine(mDrsMachine1));
         VpxDebug.Assert(rule2.ContainsDrsMachine(mDrsMachine1));

         // When neither rule is an affinity rule, the final branch only asserts, so the caller
         // receives an empty string.
         if (rule1.GetAffinity())
         {
            if (rule2.GetAffinity())
            {
               //mDrsMachine1 is from the rule2
               description = String.Format(Resource.GetString("Rules.DrsMachine.VMAffinityRule"),
                  mDrsMachine1.GetDisplayName(), rule2.GetRuleName());
            }
            else if (mDrsMachine2 != null)
            {
               description = String.Format(Resource.GetString("Rules.DrsMachine.VMAndAntiAffinityRule"),
                  mDrsMachine1.GetDisplayName(), mDrsMachine2.GetDisplayName(), rule2.GetRuleName());
            }
            else
            {
               description = String.Format(Resource.GetString("Rules.DrsMachine.VMAntiAffinityRule"),
                  mDrsMachine1.GetDisplayName(), rule2.GetRuleName());
            }
         }
         else if (rule2.GetAffinity())
         {
            // This overwrites the stored second machine, so later calls see the value chosen here.
            // Example: if rule1 holds machines A and B and the first machine is B, index 1 yields
            // B, the keys match, and A is used instead.
            mDrsMachine2 = rule1.GetDrsMachineAt(1); // Rule conflict is only between 2 machines
            if (mDrsMachine2.Key == mDrsMachine1.Key)
            {
               mDrsMachine2 = rule1.GetDrsMachineAt(0);
            }
            description = String.Format(Resource.GetString("Rules.DrsMachine.VMAndAffinityRule"),
               mDrsMachine1.GetDisplayName(), mDrsMachine2.GetDisplayName(), rule2.GetRuleName());
         }
         else
         {
            //Should not go here; all valid combinations are handled above.
            VpxDebug.Assert(false);
         }

         return description;
      }
   }
}
