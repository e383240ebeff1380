using System.Collections.Generic;
using System.Windows.Forms;

using QuabeVia;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.AllPathsDown
{
   /// <summary>
   /// This class is responsible for checking the datastore prerequisites for unmounting.
   /// </summary>
   public abstract class UnmountChecker
   {
      /// <summary>
      /// Receives each check as it is added and is told the overall result once the last pending
      /// check finishes.
      /// </summary>
      protected UnmountCheckerGUI mGUI;
      /// <summary>
      /// Holds only the checks still pending; each entry is removed when it finishes, so an empty
      /// map means all checks are done.
      /// </summary>
      private Dictionary<CheckID, PrerequisiteCheck> mChecks;
      /// <summary>
      /// Starts true and is ANDed with every finished check, so a single Error or Failed state
      /// makes the overall result false for good.
      /// </summary>
      private bool mCheckResult;

      /// <summary>
      /// Runs the checks.
      /// </summary>
      public abstract void RunChecks();

      /// <summary>
      /// This instance creates check objects and registers them with the GUI.
      /// </summary>
      protected abstract void RegisterChecks();

      /// <summary>
      /// Gets the task description.
      /// </summary>
      /// <value>The task description.</value>
      public virtual string TaskDescription
      {
         get
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Gets the entity description.
      /// </summary>
      /// <value>The entity description.</value>
      public virtual string EntityDescription
      {
         get
         {
            return string.Empty;
         }
      }

      /// <summary>
      /// Gets the warning.
      /// </summary>
      /// <value>The warning.</value>
      public virtual string Warning
      {
         get
         {
            return string.Empty;
         }
      }

      #region Constructor

      /// <summary>
      /// Initializes a new instance of the <see cref="T:UnmountChecker" /> class.
      /// </summary>
      /// <param name="gui">The GUI.</param>
      public UnmountChecker(UnmountCheckerGUI gui)
      {
         mGUI = gui;
         mChecks = new Dictionary<CheckID, PrerequisiteCheck>();
         mCheckResult = true;
         // Called from the base constructor, before any derived constructor body runs, so an
         // override must not depend on fields the derived constructor sets.
         RegisterChecks();
      }

      #endregion

      /// <summary>
      /// Adds the check.
      /// </summary>
      /// <param name="id">The identifier.</param>
      /// <param name="description">The description.</param>
      /// <param name="warning">The warning.</param>
      protected void AddCheck(CheckID id, string description, string warning)
      {
         PrerequisiteCheck check = new PrerequisiteCheck(id, description, warning);
         // Dictionary.Add throws on a duplicate id, so each CheckID can be registered only once
         // per checker.
         mChecks.Add(id, check);
         mGUI.AddCheck(check);
      }

      /// <summary>
      /// Indicates that a check was completed.
      /// </summary>
      /// <param name="id">The identifier.</param>
      /// <param name="state">The state.</param>
      protected void CheckFinished(CheckID id, PrerequisiteCheck.CheckState state)
      {
         VpxDebug.Assert(mChecks.ContainsKey(id), "A check with the specified id does not exist!");
         VpxDebug.Assert(state != PrerequisiteCheck.CheckState.Running, "Invalid state for a finished check!");
         // Warning still counts as passing; any other finished state fails the whole run.
         mCheckResult &= (state == PrerequisiteCheck.CheckState.Success || state == PrerequisiteCheck.CheckState.Warning);
         if (state == PrerequisiteCheck.CheckState.Warning) {
            // Only the warning of the most recent check to finish with Warning is kept on the GUI;
            // earlier ones are overwritten.
            mGUI.Warning = mChecks[id].Warning;
         }
         mChecks[id].State = state;
         // Finishing the same id twice fails here, because the indexer above throws once the id is
         // gone; each check must be finished exactly once.
         mChecks.Remove(id);

         if (mChecks.Count == 0) {
            // Called exactly once, when the last registered check finishes; if a check is never
            // finished, the GUI never gets a result.
            mGUI.Finish(mCheckResult);
         }
      }
   }
}
