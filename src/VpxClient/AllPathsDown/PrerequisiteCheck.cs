using System;

namespace VpxClient.AllPathsDown
{
   /// <summary>
   /// One check run before a datastore or device is unmounted: what it checks, the warning it
   /// gives when it ends in Warning, and its state, which starts Running and is set once when the
   /// check finishes (StateChanged tells the row that shows it).
   /// </summary>
   public class PrerequisiteCheck
   {
      public enum CheckState
      {
         Running,
         Success,
         Warning,
         Error,
      }

      private CheckState mState = CheckState.Running;

      public event EventHandler StateChanged;

      public PrerequisiteCheck(CheckID id, string description, string warning)
      {
         ID = id;
         Description = description;
         Warning = warning;
      }

      public CheckID ID { get; private set; }

      public string Description { get; private set; }

      public string Warning { get; private set; }

      public CheckState State
      {
         get { return mState; }
         set
         {
            mState = value;
            if (StateChanged != null)
            {
               StateChanged(this, EventArgs.Empty);
            }
         }
      }
   }
}
