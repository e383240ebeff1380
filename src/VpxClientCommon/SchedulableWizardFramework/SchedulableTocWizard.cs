using System.Windows.Forms;
using VpxClientCommon.WizardFramework;

namespace VpxClientCommon.SchedulableWizardFramework
{
   /// <summary>
   /// A wizard whose work can be scheduled as a task. With IsScheduling set, the schedule page
   /// (task name, description, when to run) is threaded in before the last page, and finishing
   /// builds ScheduledTaskSpec from it: the action comes from SetTaskAction (mMethodAction, made
   /// here for a new task), the task's entity from SetTaskManagedEntity (mManagedEntity) or its
   /// object from SetTaskManagedObject (mManagedObject). A wizard given the spec of an existing
   /// task starts from it (InitFromScheduledTaskSpec).
   /// </summary>
   public class SchedulableTocWizard : TocWizard
   {
      // The client's string table, read as VpxClient.Common.Localization.Resource reads it.
      private static readonly QuabeVia.Utils.StringResourceRepository sStrings =
         new QuabeVia.Utils.StringResourceRepository("VpxClient.vpxClientStrings", typeof(SchedulableTocWizard).Assembly);

      protected Vmomi.Action.MethodAction mMethodAction;
      protected Vmomi.ManagedEntity mManagedEntity;
      protected QuabeVia.ManagedObject mManagedObject;
      protected Vmomi.Scheduler.ScheduledTaskSpec mScheduledTaskSpec;
      protected SchedulePage mPageSchedule;

      private bool mIsScheduling;

      public SchedulableTocWizard()
      {
         mPageSchedule = new SchedulePage(this);
      }

      public virtual bool IsScheduling
      {
         get { return mIsScheduling; }
         set { mIsScheduling = value; }
      }

      public Vmomi.Scheduler.ScheduledTaskSpec ScheduledTaskSpec
      {
         get { return mScheduledTaskSpec; }
         set { mScheduledTaskSpec = value; }
      }

      /// <summary>
      /// The entity the task is created on.
      /// </summary>
      public Vmomi.ManagedEntity ManagedTaskEntity
      {
         get { return mManagedEntity; }
         set { mManagedEntity = value; }
      }

      /// <summary>
      /// The object of a task that is scheduled on an object rather than on an entity.
      /// </summary>
      public QuabeVia.ManagedObject ManagedObject
      {
         get { return mManagedObject; }
      }

      /// <summary>
      /// The method the task calls.
      /// </summary>
      public QuabeVia.MethodName MethodName
      {
         get { return mMethodAction != null ? mMethodAction.Name : null; }
         set
         {
            if (mMethodAction == null)
            {
               mMethodAction = new Vmomi.Action.MethodAction();
            }
            mMethodAction.Name = value;
         }
      }

      protected virtual void SetTaskAction()
      {
      }

      protected virtual void SetTaskManagedEntity()
      {
      }

      protected virtual void SetTaskManagedObject()
      {
      }

      /// <summary>
      /// Takes the action, the entity or object and the schedule from the spec given.
      /// </summary>
      protected virtual void InitFromScheduledTaskSpec()
      {
         if (mScheduledTaskSpec == null)
         {
            return;
         }
         mMethodAction = mScheduledTaskSpec.Action as Vmomi.Action.MethodAction;
         Vmomi.Scheduler.ScheduledTaskInfo info = mScheduledTaskSpec as Vmomi.Scheduler.ScheduledTaskInfo;
         if (info != null)
         {
            mManagedEntity = info.Entity;
            mManagedObject = info.TaskObject;
         }
         mPageSchedule.InitFrom(mScheduledTaskSpec);
      }

      protected override void InitWizard()
      {
         base.InitWizard();
         RestoreSchedulePages();
         if (mScheduledTaskSpec != null)
         {
            InitFromScheduledTaskSpec();
         }
      }

      /// <summary>
      /// While scheduling, threads the schedule page in before the last page if it is not in the
      /// thread.
      /// </summary>
      protected void RestoreSchedulePages()
      {
         if (IsScheduling && !mPages.IsReachable(mPageSchedule) && mPages.FirstPage != null)
         {
            mPages.InjectPageBefore(mPageSchedule, LastPage());
         }
      }

      /// <summary>
      /// The page a rethreaded path rejoins: the schedule page while scheduling, else the last page.
      /// </summary>
      protected TocWzPage GetLastPageForRethread()
      {
         if (IsScheduling && mPages.IsReachable(mPageSchedule))
         {
            return mPageSchedule;
         }
         return LastPage();
      }

      private TocWzPage LastPage()
      {
         TocWzPage last = null;
         mPages.ForAllFrom(mPages.FirstPage, delegate(TocWzPage page, object data) { last = page; return false; }, null);
         return last;
      }

      /// <summary>
      /// While scheduling, whether the user may create scheduled tasks on entity.
      /// </summary>
      protected bool HasPrivilegesForEntity(Vmomi.ManagedEntity entity)
      {
         if (!IsScheduling)
         {
            return true;
         }
         return entity != null && entity.Service.PermissionsManager.IsPrivilegeGrantedOnEntity(
            entity, VmomiSupport.PrivilegeIds.ScheduledTask.Create);
      }

      /// <summary>
      /// As HasPrivilegesForEntity, telling the user when the privilege is missing.
      /// </summary>
      public bool ValidateTaskPermissions(Vmomi.ManagedEntity entity)
      {
         if (HasPrivilegesForEntity(entity))
         {
            return true;
         }
         VpxClientCommon.Util.Dialogs.ShowError(sStrings.GetString("TaskScheduler.NoEntityPermissions"));
         return false;
      }

      /// <summary>
      /// While scheduling, builds the spec of the task from the pages.
      /// </summary>
      public override void DoFinish()
      {
         base.DoFinish();
         if (!IsScheduling)
         {
            return;
         }
         SetTaskManagedEntity();
         SetTaskManagedObject();
         if (mMethodAction == null)
         {
            mMethodAction = new Vmomi.Action.MethodAction();
         }
         SetTaskAction();
         Vmomi.Scheduler.ScheduledTaskSpec spec = new Vmomi.Scheduler.ScheduledTaskSpec();
         mPageSchedule.FillSpec(spec);
         spec.Action = mMethodAction;
         mScheduledTaskSpec = spec;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mPageSchedule.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
