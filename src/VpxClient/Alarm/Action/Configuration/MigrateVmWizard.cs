/*
 * Adapts the migration wizard to serve as an alarm action: it never schedules, skips the VM, type
 * and datastore pages, and exchanges its settings through the Action property.
 */
using System;
using Vmomi.Action;
using static Vmomi.Task;
using VpxClient.VMMigration;
using VpxClientCommon.WizardFramework;
using QuabeVia;
using VpxClient.Common.Localization;

namespace VpxClient.Alarm.Action.Configuration
{
   internal class MigrateVmWizard : MigrationWizard
   {

      public MethodAction Action 
      {
         get
         {
            // Each read rebuilds the action from the current wizard state, overwriting whatever
            // was last assigned.
            mMethodAction = MethodActionBuilder.InitMigrateAction(this);
            return mMethodAction;
         }
         set 
         {
            mMethodAction = value;
            if (mMethodAction != null)
            {
               InitFromScheduledTaskSpec();
            }
         }
      }

      public MigrateVmWizard() : base()
      {
        IsScheduling = false;
      }

      public override void AddPages()
      {
        base.AddPages();
        mPages.SkipPage(this.mPageVM);
        mPages.SkipPage(this.mPageType);
        mPages.SkipPage(this.mPageDatastore);
      }
   }
}
