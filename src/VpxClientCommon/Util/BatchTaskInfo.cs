using System;
using QuabeVia;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// One task of a TaskBatch: the entity it runs on, and once it has ended, its state, result or
   /// the fault that made it fail.
   /// </summary>
   public class BatchTaskInfo
   {
      private readonly TaskBatch mParent;
      private readonly Vmomi.ManagedEntity mEntity;
      private Vmomi.Task mTask;
      private Vmomi.TaskInfo.State mState = Vmomi.TaskInfo.State.queued;
      private Exception mError;
      private object mResult;
      private bool mEnded;

      internal BatchTaskInfo(TaskBatch parent, Vmomi.ManagedEntity entity)
      {
         mParent = parent;
         mEntity = entity;
      }

      public TaskBatch Parent
      {
         get { return mParent; }
      }

      public Vmomi.ManagedEntity Entity
      {
         get { return mEntity; }
      }

      public Vmomi.Task Task
      {
         get { return mTask; }
      }

      public Vmomi.TaskInfo.State State_
      {
         get { return mState; }
      }

      public Exception Error
      {
         get { return mError; }
      }

      public object Result
      {
         get { return mResult; }
      }

      public bool Ended
      {
         get { return mEnded; }
      }

      /// <summary>
      /// The handler of the call that starts the task: the task it returns is followed; a call that
      /// fails ends the task with its fault.
      /// </summary>
      public void InvocationHandler(MethodInvocation mi)
      {
         if (mi.Error != null)
         {
            End(Vmomi.TaskInfo.State.error, mi.Error, null);
            return;
         }
         Vmomi.Task task = mi.ReturnValue as Vmomi.Task;
         if (task == null)
         {
            End(Vmomi.TaskInfo.State.success, null, mi.ReturnValue);
            return;
         }
         Follow(task);
      }

      internal void Follow(Vmomi.Task task)
      {
         mTask = task;
         mState = Vmomi.TaskInfo.State.running;
         try
         {
            TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(OnTaskCompleted), TaskMonitor.Options.Silent);
         }
         catch (Exception e)
         {
            End(Vmomi.TaskInfo.State.error, e, null);
         }
      }

      private void OnTaskCompleted(TaskMonitor tm)
      {
         Vmomi.TaskInfo info = tm.TaskInfo;
         End(info.State_, info.Error, info.Result);
      }

      private void End(Vmomi.TaskInfo.State state, Exception error, object result)
      {
         mState = state;
         mError = error;
         mResult = result;
         mEnded = true;
         mParent.OnTaskEnded(this);
      }
   }
}
