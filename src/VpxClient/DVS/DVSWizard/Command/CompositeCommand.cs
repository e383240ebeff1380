/*
 * Runs a tree of update commands asynchronously. A child starts only after its parent reports OK,
 * and it receives the args that parent returned as its input. AddCommand builds the tree along
 * with a map from each command to its node. Execute queues the root's children, and
 * ExecutePendingCommands starts queued nodes up to a fixed limit at once. Each finished command
 * re-enters through CommandReturnHandler, which records its state, queues its children and pumps
 * the queue again. Once nothing is running or queued, the caller's handler receives one overall
 * result, which is Error if any command failed or threw.
 */
using System.Collections.Generic;
using QuabeVia.Utils;

namespace VpxClient.DVS.DVSWizard.Command
{
   internal class CompositeCommand : IDvsUpdateCommand
   {
      /// <summary>
      /// Caps how many commands run at the same time: with six ready nodes, four start and two wait
      /// in the queue until a running command returns.
      /// </summary>
      private const int MAX_EXECUTING_COMMANDS = 4;

      /// <summary>
      /// Root with no command, marked Executed and OK in the constructor so that
      /// AddChildrenToCommandsQueue accepts it like a finished parent.
      /// </summary>
      private readonly CommandTreeNode mRootNode;
      /// <summary>
      /// Maps each command to its node. The composite itself maps to the root, so passing the
      /// composite as a parent attaches a command under the root, and CommandReturnHandler uses
      /// this map to find a sender's node.
      /// </summary>
      private readonly Dictionary<IDvsUpdateCommand, CommandTreeNode> mCommandNodeMap;
      private readonly Queue<CommandTreeNode> mCommandsQueue = new Queue<CommandTreeNode>();
      
      private DvsUpdateCommandReturnHandler mReturnHandler;
      /// <summary>
      /// Number of commands started but not yet returned; it is raised before each Execute call and
      /// lowered on return or on an exception.
      /// </summary>
      private int mNumExecutingCommands;
      /// <summary>
      /// Overall result; it is reset to OK on each Execute and afterwards only ever changes to
      /// Error.
      /// </summary>
      private DvsUpdateCommandResult mResult;

      public CompositeCommand()
      {
         mRootNode = new CommandTreeNode();
         mRootNode.CommandState = CommandState.Executed;
         mRootNode.CommandResult = DvsUpdateCommandResult.OK;

         mCommandNodeMap = new Dictionary<IDvsUpdateCommand, CommandTreeNode>();
         mCommandNodeMap.Add(this, mRootNode);
      }

      public void AddCommand(IDvsUpdateCommand command, IDvsUpdateCommand parentCommand)
      {
         VpxDebug.Assert(command != null);
         CommandTreeNode newCommandNode = null, parentCommandNode = null;

         if (mCommandNodeMap.ContainsKey(command))
         {
            // Command already added, so return.
            return;
         }

         if (parentCommand != null)
         {
            mCommandNodeMap.TryGetValue(parentCommand, out parentCommandNode);
            VpxDebug.Assert(parentCommandNode != null, "The parent command cannot be found.");
         }

         // A null parent, or a parent that was never added (after the assert fires), attaches the
         // command under the root.
         if (parentCommandNode == null)
         {
            parentCommandNode = mRootNode;
         }

         newCommandNode = new CommandTreeNode();
         newCommandNode.Command = command;
         // Siblings are later queued in this list order, so they start in the order they were
         // added.
         parentCommandNode.ChildNodes.Add(newCommandNode);

         mCommandNodeMap.Add(command, newCommandNode);
      }

      public void Execute(DvsUpdateCommandReturnHandler returnHandler, DvsUpdateCommandArgs args)
      {
         mReturnHandler = returnHandler;
         mResult = DvsUpdateCommandResult.OK;

         // Root children receive empty args; if no command was added, nothing is queued and
         // ExecutePendingCommands reports OK at once.
         AddChildrenToCommandsQueue(mRootNode, DvsUpdateCommandArgs.Empty);
         ExecutePendingCommands();
      }

      public IEnumerable<IDvsUpdateCommand> GetCommands()
      {
         foreach (CommandTreeNode commandNode in GetCommandNodes(mRootNode))
         {
            if (commandNode.Command != null)
            {
               yield return commandNode.Command;
            }
         }
      }

      /// <summary>
      /// Yields the descendants of the given node depth-first, each node before its subtree; the
      /// starting node itself is not yielded, so the root never appears in GetCommands.
      /// </summary>
      private IEnumerable<CommandTreeNode> GetCommandNodes(CommandTreeNode commandNode)
      {
         if (commandNode != null && commandNode.ChildNodes != null)
         {
            foreach (CommandTreeNode childNode in commandNode.ChildNodes)
            {
               yield return childNode;
               if (childNode != null && childNode.ChildNodes != null && childNode.ChildNodes.Count > 0)
               {
                  foreach (CommandTreeNode childNode1 in GetCommandNodes(childNode))
                  {
                     yield return childNode1;
                  }
               }
            }
         }
      }

      private void ExecutePendingCommands()
      {
         while (mCommandsQueue.Count > 0 && mNumExecutingCommands < MAX_EXECUTING_COMMANDS)
         {
            CommandTreeNode commandNode = mCommandsQueue.Dequeue();
            try
            {
               // The state is set to Executing and the count raised before Execute is called, so a
               // command that calls its handler synchronously is handled in the right order.
               commandNode.CommandState = CommandState.Executing;
               ++mNumExecutingCommands;
               commandNode.Command.Execute(CommandReturnHandler, commandNode.InputArgs);
            }
            catch (System.Exception e)
            {
               Log.Trace(e);
               // A command that throws counts as finished with an error, and because its children
               // are not queued here, its subtree never runs.
               commandNode.CommandState = CommandState.Executed;
               --mNumExecutingCommands;
               mResult = DvsUpdateCommandResult.Error;
            }
         }

         // Children are queued only when their parent finishes, so once nothing is executing or
         // queued no further command can run; nodes skipped after a failed parent are not waited on.
         if (mNumExecutingCommands == 0 && mCommandsQueue.Count == 0 && mReturnHandler != null)
         {
            DvsUpdateCommandReturnHandler returnHandler = mReturnHandler;
            mReturnHandler = null;
            returnHandler(this, mResult, DvsUpdateCommandArgs.Empty);
         }
      }

      /// <summary>
      /// Called for every command's result, possibly synchronously from inside that command's
      /// Execute, which nests ExecutePendingCommands calls.
      /// </summary>
      private void CommandReturnHandler(IDvsUpdateCommand sender, DvsUpdateCommandResult result, DvsUpdateCommandArgs args)
      {
         --mNumExecutingCommands;
         if (result == DvsUpdateCommandResult.Error)
         {
            mResult = DvsUpdateCommandResult.Error;
         }

         VpxDebug.Assert(sender != null);
         CommandTreeNode commandNode;
         if (mCommandNodeMap.TryGetValue(sender, out commandNode))
         {
            commandNode.CommandState = CommandState.Executed;
            commandNode.CommandResult = result;
            // A failed node keeps result Error, so AddChildrenToCommandsQueue skips its subtree;
            // children of a successful node get its returned args, such as the switch from
            // DvsCreateCommand or the port map from FetchPortsCommand.
            AddChildrenToCommandsQueue(commandNode, args);
         }

         ExecutePendingCommands();
      }

      private void AddChildrenToCommandsQueue(CommandTreeNode commandNode, DvsUpdateCommandArgs inputArgs)
      {
         if (commandNode != null &&
             commandNode.ChildNodes != null &&
             commandNode.CommandState == CommandState.Executed &&
             commandNode.CommandResult == DvsUpdateCommandResult.OK)
         {
            foreach (CommandTreeNode childCommandNode in commandNode.ChildNodes)
            {
               // Only nodes that have never started are queued, so no node is queued twice.
               if (childCommandNode.Command != null && childCommandNode.CommandState == CommandState.NotExecuted)
               {
                  childCommandNode.InputArgs = inputArgs;
                  mCommandsQueue.Enqueue(childCommandNode);
               }
            }
         }
      }

      private bool HasPendingCommands()
      {
         foreach (CommandTreeNode commandNode in mCommandNodeMap.Values)
         {
            if (commandNode.CommandState != CommandState.Executed)
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Per-command bookkeeping; CommandState starts as NotExecuted because that is the enum's
      /// first member.
      /// </summary>
      private class CommandTreeNode
      {
         public IDvsUpdateCommand Command;
         public CommandState CommandState;
         public DvsUpdateCommandResult CommandResult;
         public DvsUpdateCommandArgs InputArgs = DvsUpdateCommandArgs.Empty;
         public readonly List<CommandTreeNode> ChildNodes = new List<CommandTreeNode>();
      }

      private enum CommandState
      {
         NotExecuted,
         Executing,
         Executed,
      };
   }
}
