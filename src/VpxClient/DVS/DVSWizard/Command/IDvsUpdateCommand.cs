/*
 * Execute runs a switch update and reports back through the handler. The handler receives the
 * command itself, an OK or Error result and the args.
 */
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.DVSWizard.Command
{
   public delegate void DvsUpdateCommandReturnHandler(IDvsUpdateCommand sender, DvsUpdateCommandResult result, DvsUpdateCommandArgs args);

   public enum DvsUpdateCommandResult
   {
      OK,
      Error
   }

   public interface IDvsUpdateCommand
   {
      void Execute(DvsUpdateCommandReturnHandler returnHandler, DvsUpdateCommandArgs args);
   }
}
