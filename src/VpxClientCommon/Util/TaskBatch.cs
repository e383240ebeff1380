using System;
using System.Collections.Generic;
using System.Text;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// Tasks started together on several entities (a command on a selection): once all are added
   /// (DoneAddingTasks) and all have ended, the faults of those that failed are shown together in
   /// one message titled Title.
   /// </summary>
   public class TaskBatch
   {
      private readonly List<BatchTaskInfo> mTasks = new List<BatchTaskInfo>();
      private readonly object mLock = new object();
      private string mTitle = string.Empty;
      private bool mDoneAdding;
      private bool mReported;

      /// <summary>
      /// Developer menu test: when 2 or more, each batch reports at least this many failures,
      /// the missing ones as texts of TestWrapLen characters, to try the many-errors message.
      /// </summary>
      public static int TestFailureCount { get; set; }
      public static int TestWrapLen { get; set; }

      public string Title
      {
         get { return mTitle; }
         set { mTitle = value; }
      }

      public IList<BatchTaskInfo> Tasks
      {
         get { return mTasks.AsReadOnly(); }
      }

      /// <summary>
      /// A task to be started on entity; its InvocationHandler is the handler of the call that
      /// starts it.
      /// </summary>
      public BatchTaskInfo AddAsyncTask(Vmomi.ManagedEntity entity)
      {
         BatchTaskInfo info = new BatchTaskInfo(this, entity);
         lock (mLock)
         {
            mTasks.Add(info);
         }
         return info;
      }

      /// <summary>
      /// A task started already on entity.
      /// </summary>
      public BatchTaskInfo AddTask(Vmomi.ManagedEntity entity, Vmomi.Task task)
      {
         BatchTaskInfo info = AddAsyncTask(entity);
         info.Follow(task);
         return info;
      }

      public void DoneAddingTasks()
      {
         lock (mLock)
         {
            mDoneAdding = true;
         }
         ReportIfDone();
      }

      internal void OnTaskEnded(BatchTaskInfo info)
      {
         ReportIfDone();
      }

      private void ReportIfDone()
      {
         List<BatchTaskInfo> failed = new List<BatchTaskInfo>();
         lock (mLock)
         {
            if (!mDoneAdding || mReported)
            {
               return;
            }
            foreach (BatchTaskInfo info in mTasks)
            {
               if (!info.Ended)
               {
                  return;
               }
               if (info.Error != null)
               {
                  failed.Add(info);
               }
            }
            mReported = true;
         }
         int testFailures = TestFailureCount >= 2 ? TestFailureCount - failed.Count : 0;
         if (failed.Count == 0 && testFailures <= 0)
         {
            return;
         }
         StringBuilder message = new StringBuilder();
         foreach (BatchTaskInfo info in failed)
         {
            if (message.Length > 0)
            {
               message.AppendLine();
            }
            if (info.Entity != null)
            {
               message.Append(Helper.GetRootDisplayableName(info.Entity)).Append(": ");
            }
            message.Append(Dialogs.GetMessage(info.Error));
         }
         for (int i = 0; i < testFailures; i++)
         {
            if (message.Length > 0)
            {
               message.AppendLine();
            }
            message.Append(UnitTestHelper.GenerateLenString(TestWrapLen));
         }
         Dialogs.ShowError(message.ToString(), mTitle);
      }
   }
}
