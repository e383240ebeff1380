using System;
using System.Threading;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;

namespace VpxClientCommon
{
   /// <summary>
   /// Follows a task on the server until it ends: its info is read again every moment, each
   /// reading goes to the progress handler, and the end to the completion handler and to
   /// OnAnyTaskCompletion. A task that fails has its fault shown, unless the watch is Silent.
   /// The handlers run on the thread Watch was called on when that thread has a synchronization
   /// context (the UI thread), else on the thread of the first open form with OnMainThread, else
   /// on the watching thread.
   /// </summary>
   public class TaskMonitor
   {
      [Flags]
      public enum Options
      {
         None = 0,
         /// <summary>
         /// The fault of a failed task is not shown; the handler deals with it.
         /// </summary>
         Silent = 0x1,
         OnMainThread = 0x2,
         /// <summary>
         /// Watch returns once the task has ended.
         /// </summary>
         WaitForCompletion = 0x4,
      }

      public delegate void TaskCompletionHandler(TaskMonitor tm);
      public delegate void TaskProgressHandler(TaskMonitor tm);

      /// <summary>
      /// Raised for every watched task that ends, after its own handler.
      /// </summary>
      public static event TaskCompletionHandler OnAnyTaskCompletion;

      private const int POLL_INTERVAL = 500;

      private readonly Task mTask;
      private readonly MethodInvocation mInvocation;
      private readonly TaskCompletionHandler mCompletion;
      private readonly TaskProgressHandler mProgress;
      private readonly Options mOptions;
      private readonly SynchronizationContext mContext;
      private TaskInfo mInfo;

      private TaskMonitor(Task task, MethodInvocation mi, TaskCompletionHandler completion, TaskProgressHandler progress,
                          Options options)
      {
         mTask = task;
         mInvocation = mi;
         mCompletion = completion;
         mProgress = progress;
         mOptions = options;
         mContext = SynchronizationContext.Current;
      }

      /// <summary>
      /// The task's info as last read.
      /// </summary>
      public TaskInfo TaskInfo
      {
         get { return mInfo; }
      }

      /// <summary>
      /// The call that started the task, when the watch was given it.
      /// </summary>
      public MethodInvocation MethodInvocation
      {
         get { return mInvocation; }
      }

      public static TaskMonitor Watch(Task task)
      {
         return Watch(task, null, null, Options.None);
      }

      public static TaskMonitor Watch(Task task, Options options)
      {
         return Watch(task, null, null, options);
      }

      public static TaskMonitor Watch(Task task, MethodInvocation mi)
      {
         return Watch(task, mi, null, Options.None);
      }

      public static TaskMonitor Watch(Task task, MethodInvocation mi, Options options)
      {
         return Watch(task, mi, null, options);
      }

      public static TaskMonitor Watch(Task task, MethodInvocation mi, TaskCompletionHandler completion)
      {
         return Watch(task, mi, completion, Options.None);
      }

      public static TaskMonitor Watch(Task task, TaskCompletionHandler completion)
      {
         return Watch(task, null, completion, Options.None);
      }

      public static TaskMonitor Watch(Task task, TaskCompletionHandler completion, Options options)
      {
         return Watch(task, null, completion, options);
      }

      public static TaskMonitor Watch(Task task, TaskProgressHandler progress, MethodInvocation mi = null)
      {
         TaskMonitor monitor = new TaskMonitor(task, mi, null, progress, Options.None);
         monitor.Start();
         return monitor;
      }

      public static TaskMonitor Watch(Task task, MethodInvocation mi, TaskCompletionHandler completion, Options options)
      {
         TaskMonitor monitor = new TaskMonitor(task, mi, completion, null, options);
         monitor.Start();
         return monitor;
      }

      private static bool Ended(TaskInfo info)
      {
         return info.State_ == TaskInfo.State.success || info.State_ == TaskInfo.State.error;
      }

      /// <summary>
      /// Reads the info once; when the task has not ended, follows it here (WaitForCompletion) or
      /// on a thread of its own.
      /// </summary>
      private void Start()
      {
         mInfo = mTask.GetInfo();
         if (Ended(mInfo))
         {
            Dispatch(new MethodInvoker(Complete));
         }
         else if ((mOptions & Options.WaitForCompletion) != 0)
         {
            Follow();
         }
         else
         {
            Thread thread = new Thread(Follow);
            thread.IsBackground = true;
            thread.Name = "TaskMonitor";
            thread.Start();
         }
      }

      private void Follow()
      {
         try
         {
            while (true)
            {
               Thread.Sleep(POLL_INTERVAL);
               mInfo = mTask.GetInfo();
               if (Ended(mInfo))
               {
                  break;
               }
               if (mProgress != null)
               {
                  Dispatch(new MethodInvoker(Progress));
               }
            }
         }
         catch (Exception e)
         {
            // The task can no longer be read (the connection is gone): it is not followed further.
            QuabeVia.Utils.Log.Trace(e);
            return;
         }
         Dispatch(new MethodInvoker(Complete));
      }

      private void Progress()
      {
         mProgress(this);
      }

      private void Complete()
      {
         if (mInfo.State_ == TaskInfo.State.error && (mOptions & Options.Silent) == 0)
         {
            VpxClientCommon.Util.Dialogs.ShowTaskError(mInfo);
         }
         if (mCompletion != null)
         {
            mCompletion(this);
         }
         TaskCompletionHandler any = OnAnyTaskCompletion;
         if (any != null)
         {
            any(this);
         }
      }

      private void Dispatch(MethodInvoker action)
      {
         if ((mOptions & Options.WaitForCompletion) != 0 && SynchronizationContext.Current == mContext)
         {
            action();
         }
         else if (mContext != null)
         {
            mContext.Post(delegate { action(); }, null);
         }
         else if ((mOptions & Options.OnMainThread) != 0 && Application.OpenForms.Count > 0)
         {
            Application.OpenForms[0].BeginInvoke(action);
         }
         else
         {
            action();
         }
      }
   }
}
